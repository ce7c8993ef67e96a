namespace WS
{
    partial class frmTerminalAnaMenu
    {
        private System.Windows.Forms.Button btnIrsaliyeGiris;
        private System.Windows.Forms.Button btnIrsaliyeCikis;
        private System.Windows.Forms.Button btnSatisFaturasi;
        private System.Windows.Forms.Button btnFasonGiris;
        private System.Windows.Forms.Button btnFasonCikis;
        private System.Windows.Forms.Button btnDepolarArasiSevk;

        private void InitializeComponent()
        {
            this.btnIrsaliyeGiris = new System.Windows.Forms.Button();
            this.btnIrsaliyeCikis = new System.Windows.Forms.Button();
            this.btnSatisFaturasi = new System.Windows.Forms.Button();
            this.btnFasonGiris = new System.Windows.Forms.Button();
            this.btnFasonCikis = new System.Windows.Forms.Button();
            this.btnDepolarArasiSevk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnIrsaliyeGiris
            // 
            this.btnIrsaliyeGiris.Location = new System.Drawing.Point(8, 8);
            this.btnIrsaliyeGiris.Size = new System.Drawing.Size(224, 28);
            this.btnIrsaliyeGiris.Text = "İrsaliye Giriş";
            this.btnIrsaliyeGiris.Click += new System.EventHandler(this.btnIrsaliyeGiris_Click);
            // 
            // btnIrsaliyeCikis
            // 
            this.btnIrsaliyeCikis.Location = new System.Drawing.Point(8, 40);
            this.btnIrsaliyeCikis.Size = new System.Drawing.Size(224, 28);
            this.btnIrsaliyeCikis.Text = "İrsaliye Çıkış";
            this.btnIrsaliyeCikis.Click += new System.EventHandler(this.btnIrsaliyeCikis_Click);
            // 
            // btnSatisFaturasi
            // 
            this.btnSatisFaturasi.Location = new System.Drawing.Point(8, 72);
            this.btnSatisFaturasi.Size = new System.Drawing.Size(224, 28);
            this.btnSatisFaturasi.Text = "Satış Faturası";
            this.btnSatisFaturasi.Click += new System.EventHandler(this.btnSatisFaturasi_Click);
            // 
            // btnFasonGiris
            // 
            this.btnFasonGiris.Location = new System.Drawing.Point(8, 104);
            this.btnFasonGiris.Size = new System.Drawing.Size(224, 28);
            this.btnFasonGiris.Text = "Fason Giriş";
            this.btnFasonGiris.Click += new System.EventHandler(this.btnFasonGiris_Click);
            // 
            // btnFasonCikis
            // 
            this.btnFasonCikis.Location = new System.Drawing.Point(8, 136);
            this.btnFasonCikis.Size = new System.Drawing.Size(224, 28);
            this.btnFasonCikis.Text = "Fason Çıkış";
            this.btnFasonCikis.Click += new System.EventHandler(this.btnFasonCikis_Click);
            // 
            // btnDepolarArasiSevk
            // 
            this.btnDepolarArasiSevk.Location = new System.Drawing.Point(8, 168);
            this.btnDepolarArasiSevk.Size = new System.Drawing.Size(224, 28);
            this.btnDepolarArasiSevk.Text = "Depolar Arası Sevk";
            this.btnDepolarArasiSevk.Click += new System.EventHandler(this.btnDepolarArasiSevk_Click);
            // 
            // frmTerminalAnaMenu
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.btnIrsaliyeGiris);
            this.Controls.Add(this.btnIrsaliyeCikis);
            this.Controls.Add(this.btnSatisFaturasi);
            this.Controls.Add(this.btnFasonGiris);
            this.Controls.Add(this.btnFasonCikis);
            this.Controls.Add(this.btnDepolarArasiSevk);
            this.Name = "frmTerminalAnaMenu";
            this.Text = "Ana Menü";
            this.ResumeLayout(false);
        }
    }
}
