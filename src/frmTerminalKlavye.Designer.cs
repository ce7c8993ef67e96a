namespace WS
{
    partial class frmTerminalKlavye
    {
        private System.Windows.Forms.TextBox txtYazi;
        private System.Windows.Forms.Button btnBosluk;
        private System.Windows.Forms.Button btnSil;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnIptal;

        private void InitializeComponent()
        {
            this.txtYazi = new System.Windows.Forms.TextBox();
            this.btnBosluk = new System.Windows.Forms.Button();
            this.btnSil = new System.Windows.Forms.Button();
            this.btnTamam = new System.Windows.Forms.Button();
            this.btnIptal = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtYazi
            // 
            this.txtYazi.Location = new System.Drawing.Point(4, 4);
            this.txtYazi.Size = new System.Drawing.Size(232, 20);
            // 
            // the keys: one button a character, ten to a row
            // 
            string tuslar = "1234567890QWERTYUIOPĞÜASDFGHJKLŞİZXCVBNMÖÇ.-";
            for (int i = 0; i < tuslar.Length; i++)
            {
                System.Windows.Forms.Button tus = new System.Windows.Forms.Button();
                tus.Location = new System.Drawing.Point(4 + (i % 10) * 23, 30 + (i / 10) * 26);
                tus.Size = new System.Drawing.Size(22, 24);
                tus.Text = tuslar[i].ToString();
                tus.Click += new System.EventHandler(this.Tus_Click);
                this.Controls.Add(tus);
            }
            // 
            // btnBosluk
            // 
            this.btnBosluk.Location = new System.Drawing.Point(4, 160);
            this.btnBosluk.Size = new System.Drawing.Size(114, 24);
            this.btnBosluk.Text = "Boşluk";
            this.btnBosluk.Click += new System.EventHandler(this.btnBosluk_Click);
            // 
            // btnSil
            // 
            this.btnSil.Location = new System.Drawing.Point(122, 160);
            this.btnSil.Size = new System.Drawing.Size(114, 24);
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnTamam
            // 
            this.btnTamam.Location = new System.Drawing.Point(4, 190);
            this.btnTamam.Size = new System.Drawing.Size(114, 28);
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.Location = new System.Drawing.Point(122, 190);
            this.btnIptal.Size = new System.Drawing.Size(114, 28);
            this.btnIptal.Text = "İptal";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // frmTerminalKlavye
            // 
            this.AcceptButton = this.btnTamam;
            this.CancelButton = this.btnIptal;
            this.ClientSize = new System.Drawing.Size(240, 224);
            this.Controls.Add(this.txtYazi);
            this.Controls.Add(this.btnBosluk);
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.btnIptal);
            this.Name = "frmTerminalKlavye";
            this.Text = "Klavye";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
