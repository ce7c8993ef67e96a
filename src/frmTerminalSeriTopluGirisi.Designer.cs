namespace WS
{
    partial class frmTerminalSeriTopluGirisi
    {
        private System.Windows.Forms.Label lblStokKodu;
        private System.Windows.Forms.Label lblAdresKodu;
        private System.Windows.Forms.TextBox txtAdresKodu;
        private System.Windows.Forms.Label lblSeriNo;
        private System.Windows.Forms.TextBox txtSeriNo;
        private System.Windows.Forms.ListView lvSeriler;
        private System.Windows.Forms.Label lblOkutulan;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnIptal;

        private void InitializeComponent()
        {
            this.lblStokKodu = new System.Windows.Forms.Label();
            this.lblAdresKodu = new System.Windows.Forms.Label();
            this.txtAdresKodu = new System.Windows.Forms.TextBox();
            this.lblSeriNo = new System.Windows.Forms.Label();
            this.txtSeriNo = new System.Windows.Forms.TextBox();
            this.lvSeriler = new System.Windows.Forms.ListView();
            this.lblOkutulan = new System.Windows.Forms.Label();
            this.btnTamam = new System.Windows.Forms.Button();
            this.btnIptal = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStokKodu
            // 
            this.lblStokKodu.Location = new System.Drawing.Point(4, 4);
            this.lblStokKodu.Size = new System.Drawing.Size(232, 20);
            // 
            // lblAdresKodu
            // 
            this.lblAdresKodu.Location = new System.Drawing.Point(4, 30);
            this.lblAdresKodu.Size = new System.Drawing.Size(60, 20);
            this.lblAdresKodu.Text = "Adres";
            // 
            // txtAdresKodu
            // 
            this.txtAdresKodu.Location = new System.Drawing.Point(70, 28);
            this.txtAdresKodu.Size = new System.Drawing.Size(166, 20);
            // 
            // lblSeriNo
            // 
            this.lblSeriNo.Location = new System.Drawing.Point(4, 56);
            this.lblSeriNo.Size = new System.Drawing.Size(60, 20);
            this.lblSeriNo.Text = "Seri No";
            // 
            // txtSeriNo
            // 
            this.txtSeriNo.Location = new System.Drawing.Point(70, 54);
            this.txtSeriNo.Size = new System.Drawing.Size(166, 20);
            this.txtSeriNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeriNo_KeyDown);
            // 
            // lvSeriler
            // 
            this.lvSeriler.Columns.Add("Seri No", 130);
            this.lvSeriler.Columns.Add("Adres", 90);
            this.lvSeriler.FullRowSelect = true;
            this.lvSeriler.Location = new System.Drawing.Point(4, 80);
            this.lvSeriler.Size = new System.Drawing.Size(232, 150);
            this.lvSeriler.View = System.Windows.Forms.View.Details;
            // 
            // lblOkutulan
            // 
            this.lblOkutulan.Location = new System.Drawing.Point(4, 240);
            this.lblOkutulan.Size = new System.Drawing.Size(40, 20);
            this.lblOkutulan.Text = "0";
            // 
            // btnTamam
            // 
            this.btnTamam.Location = new System.Drawing.Point(50, 236);
            this.btnTamam.Size = new System.Drawing.Size(90, 28);
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.Location = new System.Drawing.Point(146, 236);
            this.btnIptal.Size = new System.Drawing.Size(90, 28);
            this.btnIptal.Text = "İptal";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // frmTerminalSeriTopluGirisi
            // 
            this.ClientSize = new System.Drawing.Size(240, 270);
            this.Controls.Add(this.lblStokKodu);
            this.Controls.Add(this.lblAdresKodu);
            this.Controls.Add(this.txtAdresKodu);
            this.Controls.Add(this.lblSeriNo);
            this.Controls.Add(this.txtSeriNo);
            this.Controls.Add(this.lvSeriler);
            this.Controls.Add(this.lblOkutulan);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.btnIptal);
            this.Name = "frmTerminalSeriTopluGirisi";
            this.Text = "Seri Girişi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
