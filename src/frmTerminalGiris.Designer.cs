namespace WS
{
    partial class frmTerminalGiris
    {
        private System.Windows.Forms.Label lblKullaniciAdi;
        private System.Windows.Forms.Label lblSifre;
        private System.Windows.Forms.Label lblTerminalNo;
        private System.Windows.Forms.TextBox txtKullaniciAdi;
        private System.Windows.Forms.TextBox txtSifre;
        private System.Windows.Forms.TextBox txtTerminalNo;
        private System.Windows.Forms.Button btnGiris;

        private void InitializeComponent()
        {
            this.lblKullaniciAdi = new System.Windows.Forms.Label();
            this.lblSifre = new System.Windows.Forms.Label();
            this.lblTerminalNo = new System.Windows.Forms.Label();
            this.txtKullaniciAdi = new System.Windows.Forms.TextBox();
            this.txtSifre = new System.Windows.Forms.TextBox();
            this.txtTerminalNo = new System.Windows.Forms.TextBox();
            this.btnGiris = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKullaniciAdi
            // 
            this.lblKullaniciAdi.Location = new System.Drawing.Point(10, 20);
            this.lblKullaniciAdi.Size = new System.Drawing.Size(90, 20);
            this.lblKullaniciAdi.Text = "Kullanıcı Adı";
            // 
            // txtKullaniciAdi
            // 
            this.txtKullaniciAdi.Location = new System.Drawing.Point(100, 18);
            this.txtKullaniciAdi.Size = new System.Drawing.Size(125, 20);
            this.txtKullaniciAdi.TabIndex = 0;
            // 
            // lblSifre
            // 
            this.lblSifre.Location = new System.Drawing.Point(10, 50);
            this.lblSifre.Size = new System.Drawing.Size(90, 20);
            this.lblSifre.Text = "Şifre";
            // 
            // txtSifre
            // 
            this.txtSifre.Location = new System.Drawing.Point(100, 48);
            this.txtSifre.PasswordChar = '*';
            this.txtSifre.Size = new System.Drawing.Size(125, 20);
            this.txtSifre.TabIndex = 1;
            // 
            // lblTerminalNo
            // 
            this.lblTerminalNo.Location = new System.Drawing.Point(10, 80);
            this.lblTerminalNo.Size = new System.Drawing.Size(90, 20);
            this.lblTerminalNo.Text = "Terminal No";
            // 
            // txtTerminalNo
            // 
            this.txtTerminalNo.Location = new System.Drawing.Point(100, 78);
            this.txtTerminalNo.Size = new System.Drawing.Size(125, 20);
            this.txtTerminalNo.TabIndex = 2;
            // 
            // btnGiris
            // 
            this.btnGiris.Location = new System.Drawing.Point(100, 115);
            this.btnGiris.Size = new System.Drawing.Size(125, 30);
            this.btnGiris.TabIndex = 3;
            this.btnGiris.Text = "Giriş";
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // frmTerminalGiris
            // 
            this.AcceptButton = this.btnGiris;
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.lblKullaniciAdi);
            this.Controls.Add(this.txtKullaniciAdi);
            this.Controls.Add(this.lblSifre);
            this.Controls.Add(this.txtSifre);
            this.Controls.Add(this.lblTerminalNo);
            this.Controls.Add(this.txtTerminalNo);
            this.Controls.Add(this.btnGiris);
            this.Name = "frmTerminalGiris";
            this.Text = "Terminal Giriş";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
