namespace WS
{
    partial class frmTerminalYeniStok
    {
        private System.Windows.Forms.Label lblStokKodu;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.Label lblStokAdi;
        private System.Windows.Forms.TextBox txtStokAdi;
        private System.Windows.Forms.Label lblBirim;
        private System.Windows.Forms.TextBox txtBirim;
        private System.Windows.Forms.Label lblBarkod;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Button btnKapat;

        private void InitializeComponent()
        {
            this.lblStokKodu = new System.Windows.Forms.Label();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.lblStokAdi = new System.Windows.Forms.Label();
            this.txtStokAdi = new System.Windows.Forms.TextBox();
            this.lblBirim = new System.Windows.Forms.Label();
            this.txtBirim = new System.Windows.Forms.TextBox();
            this.lblBarkod = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.btnKaydet = new System.Windows.Forms.Button();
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
            this.txtStokAdi.Size = new System.Drawing.Size(160, 20);
            // 
            // lblBirim
            // 
            this.lblBirim.Location = new System.Drawing.Point(4, 66);
            this.lblBirim.Size = new System.Drawing.Size(70, 20);
            this.lblBirim.Text = "Birim";
            // 
            // txtBirim
            // 
            this.txtBirim.Location = new System.Drawing.Point(76, 64);
            this.txtBirim.Size = new System.Drawing.Size(160, 20);
            this.txtBirim.Text = "ADET";
            // 
            // lblBarkod
            // 
            this.lblBarkod.Location = new System.Drawing.Point(4, 94);
            this.lblBarkod.Size = new System.Drawing.Size(70, 20);
            this.lblBarkod.Text = "Barkod";
            // 
            // txtBarkod
            // 
            this.txtBarkod.Location = new System.Drawing.Point(76, 92);
            this.txtBarkod.Size = new System.Drawing.Size(160, 20);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new System.Drawing.Point(4, 124);
            this.btnKaydet.Size = new System.Drawing.Size(114, 28);
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(122, 124);
            this.btnKapat.Size = new System.Drawing.Size(114, 28);
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmTerminalYeniStok
            // 
            this.AcceptButton = this.btnKaydet;
            this.CancelButton = this.btnKapat;
            this.ClientSize = new System.Drawing.Size(240, 158);
            this.Controls.Add(this.lblStokKodu);
            this.Controls.Add(this.txtStokKodu);
            this.Controls.Add(this.lblStokAdi);
            this.Controls.Add(this.txtStokAdi);
            this.Controls.Add(this.lblBirim);
            this.Controls.Add(this.txtBirim);
            this.Controls.Add(this.lblBarkod);
            this.Controls.Add(this.txtBarkod);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.btnKapat);
            this.Name = "frmTerminalYeniStok";
            this.Text = "Yeni Stok";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
