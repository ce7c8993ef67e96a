namespace WS
{
    partial class frmTerminalEtiketBasim
    {
        private System.Windows.Forms.Label lblStokKodu;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.Label lblStokAdi;
        private System.Windows.Forms.TextBox txtStokAdi;
        private System.Windows.Forms.Label lblBarkod;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label lblAdet;
        private System.Windows.Forms.TextBox txtAdet;
        private System.Windows.Forms.Label lblYazici;
        private System.Windows.Forms.ComboBox cmbYazici;
        private System.Windows.Forms.Button btnYazdir;
        private System.Windows.Forms.Button btnKapat;

        private void InitializeComponent()
        {
            this.lblStokKodu = new System.Windows.Forms.Label();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.lblStokAdi = new System.Windows.Forms.Label();
            this.txtStokAdi = new System.Windows.Forms.TextBox();
            this.lblBarkod = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.lblAdet = new System.Windows.Forms.Label();
            this.txtAdet = new System.Windows.Forms.TextBox();
            this.lblYazici = new System.Windows.Forms.Label();
            this.cmbYazici = new System.Windows.Forms.ComboBox();
            this.btnYazdir = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStokKodu
            // 
            this.lblStokKodu.Location = new System.Drawing.Point(4, 10);
            this.lblStokKodu.Size = new System.Drawing.Size(70, 20);
            this.lblStokKodu.Text = "Stok Kodu";
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.Location = new System.Drawing.Point(76, 8);
            this.txtStokKodu.Size = new System.Drawing.Size(160, 20);
            this.txtStokKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokKodu_KeyDown);
            // 
            // lblStokAdi
            // 
            this.lblStokAdi.Location = new System.Drawing.Point(4, 38);
            this.lblStokAdi.Size = new System.Drawing.Size(70, 20);
            this.lblStokAdi.Text = "Stok Adı";
            // 
            // txtStokAdi
            // 
            this.txtStokAdi.Location = new System.Drawing.Point(76, 36);
            this.txtStokAdi.ReadOnly = true;
            this.txtStokAdi.Size = new System.Drawing.Size(160, 20);
            // 
            // lblBarkod
            // 
            this.lblBarkod.Location = new System.Drawing.Point(4, 66);
            this.lblBarkod.Size = new System.Drawing.Size(70, 20);
            this.lblBarkod.Text = "Barkod";
            // 
            // txtBarkod
            // 
            this.txtBarkod.Location = new System.Drawing.Point(76, 64);
            this.txtBarkod.Size = new System.Drawing.Size(160, 20);
            // 
            // lblAdet
            // 
            this.lblAdet.Location = new System.Drawing.Point(4, 94);
            this.lblAdet.Size = new System.Drawing.Size(70, 20);
            this.lblAdet.Text = "Adet";
            // 
            // txtAdet
            // 
            this.txtAdet.Location = new System.Drawing.Point(76, 92);
            this.txtAdet.Size = new System.Drawing.Size(160, 20);
            this.txtAdet.Text = "1";
            // 
            // lblYazici
            // 
            this.lblYazici.Location = new System.Drawing.Point(4, 122);
            this.lblYazici.Size = new System.Drawing.Size(70, 20);
            this.lblYazici.Text = "Yazıcı";
            // 
            // cmbYazici
            // 
            this.cmbYazici.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYazici.Location = new System.Drawing.Point(76, 120);
            this.cmbYazici.Size = new System.Drawing.Size(160, 21);
            // 
            // btnYazdir
            // 
            this.btnYazdir.Location = new System.Drawing.Point(4, 152);
            this.btnYazdir.Size = new System.Drawing.Size(114, 28);
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(122, 152);
            this.btnKapat.Size = new System.Drawing.Size(114, 28);
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmTerminalEtiketBasim
            // 
            this.CancelButton = this.btnKapat;
            this.ClientSize = new System.Drawing.Size(240, 186);
            this.Controls.Add(this.lblStokKodu);
            this.Controls.Add(this.txtStokKodu);
            this.Controls.Add(this.lblStokAdi);
            this.Controls.Add(this.txtStokAdi);
            this.Controls.Add(this.lblBarkod);
            this.Controls.Add(this.txtBarkod);
            this.Controls.Add(this.lblAdet);
            this.Controls.Add(this.txtAdet);
            this.Controls.Add(this.lblYazici);
            this.Controls.Add(this.cmbYazici);
            this.Controls.Add(this.btnYazdir);
            this.Controls.Add(this.btnKapat);
            this.Name = "frmTerminalEtiketBasim";
            this.Text = "Etiket Basım";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
