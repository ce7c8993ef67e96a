namespace WS
{
    partial class frmTerminalAnaMenu
    {
        private System.Windows.Forms.Label lblSiparis;
        private System.Windows.Forms.TextBox txtSiparisSeri;
        private System.Windows.Forms.TextBox txtSiparisSira;
        private System.Windows.Forms.Button btnIrsaliyeGiris;
        private System.Windows.Forms.Button btnIrsaliyeCikis;
        private System.Windows.Forms.Button btnSatisFaturasi;
        private System.Windows.Forms.Button btnFasonGiris;
        private System.Windows.Forms.Button btnFasonCikis;
        private System.Windows.Forms.Button btnDepolarArasiSevk;
        private System.Windows.Forms.Button btnKontrolluDepolarArasiSevk;
        private System.Windows.Forms.Button btnSiparisToplama;
        private System.Windows.Forms.Button btnKontrolluSevkGiris;
        private System.Windows.Forms.Button btnKontrolluSevkCikis;
        private System.Windows.Forms.Button btnUretimeSevk;
        private System.Windows.Forms.Button btnMillilestirme;
        private System.Windows.Forms.Button btnStokVirman;
        private System.Windows.Forms.Button btnStokVirmanReceteli;

        private void InitializeComponent()
        {
            this.lblSiparis = new System.Windows.Forms.Label();
            this.txtSiparisSeri = new System.Windows.Forms.TextBox();
            this.txtSiparisSira = new System.Windows.Forms.TextBox();
            this.btnIrsaliyeGiris = new System.Windows.Forms.Button();
            this.btnIrsaliyeCikis = new System.Windows.Forms.Button();
            this.btnSatisFaturasi = new System.Windows.Forms.Button();
            this.btnFasonGiris = new System.Windows.Forms.Button();
            this.btnFasonCikis = new System.Windows.Forms.Button();
            this.btnDepolarArasiSevk = new System.Windows.Forms.Button();
            this.btnKontrolluDepolarArasiSevk = new System.Windows.Forms.Button();
            this.btnSiparisToplama = new System.Windows.Forms.Button();
            this.btnKontrolluSevkGiris = new System.Windows.Forms.Button();
            this.btnKontrolluSevkCikis = new System.Windows.Forms.Button();
            this.btnUretimeSevk = new System.Windows.Forms.Button();
            this.btnMillilestirme = new System.Windows.Forms.Button();
            this.btnStokVirman = new System.Windows.Forms.Button();
            this.btnStokVirmanReceteli = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSiparis
            // 
            this.lblSiparis.Location = new System.Drawing.Point(8, 10);
            this.lblSiparis.Size = new System.Drawing.Size(100, 20);
            this.lblSiparis.Text = "Sipariş/İş Emri/Exim";
            // 
            // txtSiparisSeri
            // 
            this.txtSiparisSeri.Location = new System.Drawing.Point(110, 8);
            this.txtSiparisSeri.Size = new System.Drawing.Size(56, 20);
            // 
            // txtSiparisSira
            // 
            this.txtSiparisSira.Location = new System.Drawing.Point(170, 8);
            this.txtSiparisSira.Size = new System.Drawing.Size(62, 20);
            // 
            // btnIrsaliyeGiris
            // 
            this.btnIrsaliyeGiris.Location = new System.Drawing.Point(8, 36);
            this.btnIrsaliyeGiris.Size = new System.Drawing.Size(224, 28);
            this.btnIrsaliyeGiris.Text = "İrsaliye Giriş";
            this.btnIrsaliyeGiris.Click += new System.EventHandler(this.btnIrsaliyeGiris_Click);
            // 
            // btnIrsaliyeCikis
            // 
            this.btnIrsaliyeCikis.Location = new System.Drawing.Point(8, 68);
            this.btnIrsaliyeCikis.Size = new System.Drawing.Size(224, 28);
            this.btnIrsaliyeCikis.Text = "İrsaliye Çıkış";
            this.btnIrsaliyeCikis.Click += new System.EventHandler(this.btnIrsaliyeCikis_Click);
            // 
            // btnSatisFaturasi
            // 
            this.btnSatisFaturasi.Location = new System.Drawing.Point(8, 100);
            this.btnSatisFaturasi.Size = new System.Drawing.Size(224, 28);
            this.btnSatisFaturasi.Text = "Satış Faturası";
            this.btnSatisFaturasi.Click += new System.EventHandler(this.btnSatisFaturasi_Click);
            // 
            // btnFasonGiris
            // 
            this.btnFasonGiris.Location = new System.Drawing.Point(8, 132);
            this.btnFasonGiris.Size = new System.Drawing.Size(224, 28);
            this.btnFasonGiris.Text = "Fason Giriş";
            this.btnFasonGiris.Click += new System.EventHandler(this.btnFasonGiris_Click);
            // 
            // btnFasonCikis
            // 
            this.btnFasonCikis.Location = new System.Drawing.Point(8, 164);
            this.btnFasonCikis.Size = new System.Drawing.Size(224, 28);
            this.btnFasonCikis.Text = "Fason Çıkış";
            this.btnFasonCikis.Click += new System.EventHandler(this.btnFasonCikis_Click);
            // 
            // btnDepolarArasiSevk
            // 
            this.btnDepolarArasiSevk.Location = new System.Drawing.Point(8, 196);
            this.btnDepolarArasiSevk.Size = new System.Drawing.Size(224, 28);
            this.btnDepolarArasiSevk.Text = "Depolar Arası Sevk";
            this.btnDepolarArasiSevk.Click += new System.EventHandler(this.btnDepolarArasiSevk_Click);
            // 
            // btnKontrolluDepolarArasiSevk
            // 
            this.btnKontrolluDepolarArasiSevk.Location = new System.Drawing.Point(8, 228);
            this.btnKontrolluDepolarArasiSevk.Size = new System.Drawing.Size(224, 28);
            this.btnKontrolluDepolarArasiSevk.Text = "Kontrollü Depo Sevk (Sipariş)";
            this.btnKontrolluDepolarArasiSevk.Click += new System.EventHandler(this.btnKontrolluDepolarArasiSevk_Click);
            // 
            // btnSiparisToplama
            // 
            this.btnSiparisToplama.Location = new System.Drawing.Point(8, 260);
            this.btnSiparisToplama.Size = new System.Drawing.Size(224, 28);
            this.btnSiparisToplama.Text = "Sipariş Toplama (Sipariş)";
            this.btnSiparisToplama.Click += new System.EventHandler(this.btnSiparisToplama_Click);
            // 
            // btnKontrolluSevkGiris
            // 
            this.btnKontrolluSevkGiris.Location = new System.Drawing.Point(8, 292);
            this.btnKontrolluSevkGiris.Size = new System.Drawing.Size(224, 28);
            this.btnKontrolluSevkGiris.Text = "Kontrollü Mal Kabul (Sipariş)";
            this.btnKontrolluSevkGiris.Click += new System.EventHandler(this.btnKontrolluSevkGiris_Click);
            // 
            // btnKontrolluSevkCikis
            // 
            this.btnKontrolluSevkCikis.Location = new System.Drawing.Point(8, 324);
            this.btnKontrolluSevkCikis.Size = new System.Drawing.Size(224, 28);
            this.btnKontrolluSevkCikis.Text = "Kontrollü Sevk (Sipariş)";
            this.btnKontrolluSevkCikis.Click += new System.EventHandler(this.btnKontrolluSevkCikis_Click);
            // 
            // btnUretimeSevk
            // 
            this.btnUretimeSevk.Location = new System.Drawing.Point(8, 356);
            this.btnUretimeSevk.Size = new System.Drawing.Size(224, 28);
            this.btnUretimeSevk.Text = "Üretime Sevk (İş Emri)";
            this.btnUretimeSevk.Click += new System.EventHandler(this.btnUretimeSevk_Click);
            // 
            // btnMillilestirme
            // 
            this.btnMillilestirme.Location = new System.Drawing.Point(8, 388);
            this.btnMillilestirme.Size = new System.Drawing.Size(224, 28);
            this.btnMillilestirme.Text = "Millileştirme (Exim Kodu)";
            this.btnMillilestirme.Click += new System.EventHandler(this.btnMillilestirme_Click);
            // 
            // btnStokVirman
            // 
            this.btnStokVirman.Location = new System.Drawing.Point(8, 420);
            this.btnStokVirman.Size = new System.Drawing.Size(224, 28);
            this.btnStokVirman.Text = "Stok Virman";
            this.btnStokVirman.Click += new System.EventHandler(this.btnStokVirman_Click);
            // 
            // btnStokVirmanReceteli
            // 
            this.btnStokVirmanReceteli.Location = new System.Drawing.Point(8, 452);
            this.btnStokVirmanReceteli.Size = new System.Drawing.Size(224, 28);
            this.btnStokVirmanReceteli.Text = "Reçeteli Virman";
            this.btnStokVirmanReceteli.Click += new System.EventHandler(this.btnStokVirmanReceteli_Click);
            // 
            // frmTerminalAnaMenu
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.lblSiparis);
            this.Controls.Add(this.txtSiparisSeri);
            this.Controls.Add(this.txtSiparisSira);
            this.Controls.Add(this.btnIrsaliyeGiris);
            this.Controls.Add(this.btnIrsaliyeCikis);
            this.Controls.Add(this.btnSatisFaturasi);
            this.Controls.Add(this.btnFasonGiris);
            this.Controls.Add(this.btnFasonCikis);
            this.Controls.Add(this.btnDepolarArasiSevk);
            this.Controls.Add(this.btnKontrolluDepolarArasiSevk);
            this.Controls.Add(this.btnSiparisToplama);
            this.Controls.Add(this.btnKontrolluSevkGiris);
            this.Controls.Add(this.btnKontrolluSevkCikis);
            this.Controls.Add(this.btnUretimeSevk);
            this.Controls.Add(this.btnMillilestirme);
            this.Controls.Add(this.btnStokVirman);
            this.Controls.Add(this.btnStokVirmanReceteli);
            this.Name = "frmTerminalAnaMenu";
            this.Text = "Ana Menü";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
