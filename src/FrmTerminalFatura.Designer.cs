namespace WS
{
    partial class FrmTerminalFatura
    {
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEvrak;
        private System.Windows.Forms.TabPage tabOkutma;
        private System.Windows.Forms.Label lblDepoEtiket;
        private System.Windows.Forms.ComboBox cmbDepo;
        private System.Windows.Forms.Label lblEvrakSeriEtiket;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.Label lblEvrakSiraEtiket;
        private System.Windows.Forms.TextBox txtEvrakSira;
        private System.Windows.Forms.Label lblvrakTarihiEtiket;
        private System.Windows.Forms.DateTimePicker dtEvrakTarihi;
        private System.Windows.Forms.Label lblMusteriKoduEtiket;
        private System.Windows.Forms.TextBox txtMusteriKodu;
        private System.Windows.Forms.Label lblBelgeNoEtiket;
        private System.Windows.Forms.TextBox txtBelgeNo;
        private System.Windows.Forms.Label lblSorumlukMerkeziEtiket;
        private System.Windows.Forms.ComboBox cmbSorumlukMerkezi;
        private System.Windows.Forms.Label lblProjeKoduEtiket;
        private System.Windows.Forms.TextBox txtProjeKodu;
        private System.Windows.Forms.Label lblAdresKoduEtiket;
        private System.Windows.Forms.TextBox txtAdresKodu;
        private System.Windows.Forms.Label lblBarkodEtiket;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label lblStokKoduEtiket;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.Label lblPartiKoduEtiket;
        private System.Windows.Forms.TextBox txtPartiKodu;
        private System.Windows.Forms.Label lblLotNoEtiket;
        private System.Windows.Forms.TextBox txtLotNo;
        private System.Windows.Forms.Label lblSKTEtiket;
        private System.Windows.Forms.DateTimePicker dtpSKT;
        private System.Windows.Forms.Label lblMiktarEtiket;
        private System.Windows.Forms.TextBox txtMiktar;
        private System.Windows.Forms.Label lblFiyatEtiket;
        private System.Windows.Forms.TextBox txtFiyat;
        private System.Windows.Forms.Label lblKoliNoEtiket;
        private System.Windows.Forms.TextBox txtKoliNo;
        private System.Windows.Forms.CheckBox chkSil;

        private void InitializeComponent()
        {
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEvrak = new System.Windows.Forms.TabPage();
            this.tabOkutma = new System.Windows.Forms.TabPage();
            this.lblDepoEtiket = new System.Windows.Forms.Label();
            this.cmbDepo = new System.Windows.Forms.ComboBox();
            this.lblEvrakSeriEtiket = new System.Windows.Forms.Label();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.lblEvrakSiraEtiket = new System.Windows.Forms.Label();
            this.txtEvrakSira = new System.Windows.Forms.TextBox();
            this.lblvrakTarihiEtiket = new System.Windows.Forms.Label();
            this.dtEvrakTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblMusteriKoduEtiket = new System.Windows.Forms.Label();
            this.txtMusteriKodu = new System.Windows.Forms.TextBox();
            this.lblBelgeNoEtiket = new System.Windows.Forms.Label();
            this.txtBelgeNo = new System.Windows.Forms.TextBox();
            this.lblSorumlukMerkeziEtiket = new System.Windows.Forms.Label();
            this.cmbSorumlukMerkezi = new System.Windows.Forms.ComboBox();
            this.lblProjeKoduEtiket = new System.Windows.Forms.Label();
            this.txtProjeKodu = new System.Windows.Forms.TextBox();
            this.lblAdresKoduEtiket = new System.Windows.Forms.Label();
            this.txtAdresKodu = new System.Windows.Forms.TextBox();
            this.lblBarkodEtiket = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.lblStokKoduEtiket = new System.Windows.Forms.Label();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.lblPartiKoduEtiket = new System.Windows.Forms.Label();
            this.txtPartiKodu = new System.Windows.Forms.TextBox();
            this.lblLotNoEtiket = new System.Windows.Forms.Label();
            this.txtLotNo = new System.Windows.Forms.TextBox();
            this.lblSKTEtiket = new System.Windows.Forms.Label();
            this.dtpSKT = new System.Windows.Forms.DateTimePicker();
            this.lblMiktarEtiket = new System.Windows.Forms.Label();
            this.txtMiktar = new System.Windows.Forms.TextBox();
            this.lblFiyatEtiket = new System.Windows.Forms.Label();
            this.txtFiyat = new System.Windows.Forms.TextBox();
            this.lblKoliNoEtiket = new System.Windows.Forms.Label();
            this.txtKoliNo = new System.Windows.Forms.TextBox();
            this.chkSil = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDepoEtiket
            // 
            this.lblDepoEtiket.Location = new System.Drawing.Point(4, 6);
            this.lblDepoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblDepoEtiket.Text = "Depo";
            // 
            // cmbDepo
            // 
            this.cmbDepo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepo.Location = new System.Drawing.Point(82, 4);
            this.cmbDepo.Size = new System.Drawing.Size(146, 21);
            this.cmbDepo.SelectedIndexChanged += new System.EventHandler(this.cmbDepo_SelectedIndexChanged);
            // 
            // lblEvrakSeriEtiket
            // 
            this.lblEvrakSeriEtiket.Location = new System.Drawing.Point(4, 32);
            this.lblEvrakSeriEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblEvrakSeriEtiket.Text = "Evrak Seri";
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.Location = new System.Drawing.Point(82, 30);
            this.txtEvrakSeri.Size = new System.Drawing.Size(146, 20);
            // 
            // lblEvrakSiraEtiket
            // 
            this.lblEvrakSiraEtiket.Location = new System.Drawing.Point(4, 58);
            this.lblEvrakSiraEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblEvrakSiraEtiket.Text = "Evrak Sıra";
            // 
            // txtEvrakSira
            // 
            this.txtEvrakSira.Location = new System.Drawing.Point(82, 56);
            this.txtEvrakSira.Size = new System.Drawing.Size(146, 20);
            // 
            // lblvrakTarihiEtiket
            // 
            this.lblvrakTarihiEtiket.Location = new System.Drawing.Point(4, 84);
            this.lblvrakTarihiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblvrakTarihiEtiket.Text = "Tarih";
            // 
            // dtEvrakTarihi
            // 
            this.dtEvrakTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEvrakTarihi.Location = new System.Drawing.Point(82, 82);
            this.dtEvrakTarihi.Size = new System.Drawing.Size(146, 21);
            // 
            // lblMusteriKoduEtiket
            // 
            this.lblMusteriKoduEtiket.Location = new System.Drawing.Point(4, 110);
            this.lblMusteriKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblMusteriKoduEtiket.Text = "Müşteri";
            // 
            // txtMusteriKodu
            // 
            this.txtMusteriKodu.Location = new System.Drawing.Point(82, 108);
            this.txtMusteriKodu.Size = new System.Drawing.Size(146, 20);
            // 
            // lblBelgeNoEtiket
            // 
            this.lblBelgeNoEtiket.Location = new System.Drawing.Point(4, 136);
            this.lblBelgeNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblBelgeNoEtiket.Text = "Belge No";
            // 
            // txtBelgeNo
            // 
            this.txtBelgeNo.Location = new System.Drawing.Point(82, 134);
            this.txtBelgeNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblSorumlukMerkeziEtiket
            // 
            this.lblSorumlukMerkeziEtiket.Location = new System.Drawing.Point(4, 162);
            this.lblSorumlukMerkeziEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSorumlukMerkeziEtiket.Text = "Sor. Merkezi";
            // 
            // cmbSorumlukMerkezi
            // 
            this.cmbSorumlukMerkezi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSorumlukMerkezi.Location = new System.Drawing.Point(82, 160);
            this.cmbSorumlukMerkezi.Size = new System.Drawing.Size(146, 21);
            // 
            // lblProjeKoduEtiket
            // 
            this.lblProjeKoduEtiket.Location = new System.Drawing.Point(4, 188);
            this.lblProjeKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblProjeKoduEtiket.Text = "Proje";
            // 
            // txtProjeKodu
            // 
            this.txtProjeKodu.Location = new System.Drawing.Point(82, 186);
            this.txtProjeKodu.Size = new System.Drawing.Size(146, 20);
            // 
            // lblAdresKoduEtiket
            // 
            this.lblAdresKoduEtiket.Location = new System.Drawing.Point(4, 6);
            this.lblAdresKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblAdresKoduEtiket.Text = "Adres";
            // 
            // txtAdresKodu
            // 
            this.txtAdresKodu.Location = new System.Drawing.Point(82, 4);
            this.txtAdresKodu.Size = new System.Drawing.Size(146, 20);
            // 
            // lblBarkodEtiket
            // 
            this.lblBarkodEtiket.Location = new System.Drawing.Point(4, 32);
            this.lblBarkodEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblBarkodEtiket.Text = "Barkod";
            // 
            // txtBarkod
            // 
            this.txtBarkod.Location = new System.Drawing.Point(82, 30);
            this.txtBarkod.Size = new System.Drawing.Size(146, 20);
            this.txtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkod_KeyDown);
            // 
            // lblStokKoduEtiket
            // 
            this.lblStokKoduEtiket.Location = new System.Drawing.Point(4, 58);
            this.lblStokKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblStokKoduEtiket.Text = "Stok Kodu";
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.Location = new System.Drawing.Point(82, 56);
            this.txtStokKodu.Size = new System.Drawing.Size(146, 20);
            this.txtStokKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokKodu_KeyDown);
            // 
            // lblPartiKoduEtiket
            // 
            this.lblPartiKoduEtiket.Location = new System.Drawing.Point(4, 84);
            this.lblPartiKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblPartiKoduEtiket.Text = "Parti";
            // 
            // txtPartiKodu
            // 
            this.txtPartiKodu.Location = new System.Drawing.Point(82, 82);
            this.txtPartiKodu.Size = new System.Drawing.Size(146, 20);
            // 
            // lblLotNoEtiket
            // 
            this.lblLotNoEtiket.Location = new System.Drawing.Point(4, 110);
            this.lblLotNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblLotNoEtiket.Text = "Lot";
            // 
            // txtLotNo
            // 
            this.txtLotNo.Text = "0";
            this.txtLotNo.Location = new System.Drawing.Point(82, 108);
            this.txtLotNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblSKTEtiket
            // 
            this.lblSKTEtiket.Location = new System.Drawing.Point(4, 136);
            this.lblSKTEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSKTEtiket.Text = "SKT";
            // 
            // dtpSKT
            // 
            this.dtpSKT.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSKT.Location = new System.Drawing.Point(82, 134);
            this.dtpSKT.Size = new System.Drawing.Size(146, 21);
            // 
            // lblMiktarEtiket
            // 
            this.lblMiktarEtiket.Location = new System.Drawing.Point(4, 162);
            this.lblMiktarEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblMiktarEtiket.Text = "Miktar";
            // 
            // txtMiktar
            // 
            this.txtMiktar.Text = "0";
            this.txtMiktar.Location = new System.Drawing.Point(82, 160);
            this.txtMiktar.Size = new System.Drawing.Size(146, 20);
            this.txtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiktar_KeyDown);
            // 
            // lblFiyatEtiket
            // 
            this.lblFiyatEtiket.Location = new System.Drawing.Point(4, 188);
            this.lblFiyatEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblFiyatEtiket.Text = "Fiyat";
            // 
            // txtFiyat
            // 
            this.txtFiyat.Text = "0";
            this.txtFiyat.Location = new System.Drawing.Point(82, 186);
            this.txtFiyat.Size = new System.Drawing.Size(146, 20);
            // 
            // lblKoliNoEtiket
            // 
            this.lblKoliNoEtiket.Location = new System.Drawing.Point(4, 214);
            this.lblKoliNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblKoliNoEtiket.Text = "Koli No";
            // 
            // txtKoliNo
            // 
            this.txtKoliNo.Text = "1";
            this.txtKoliNo.Location = new System.Drawing.Point(82, 212);
            this.txtKoliNo.Size = new System.Drawing.Size(146, 20);
            // 
            // chkSil
            // 
            this.chkSil.Text = "Sil";
            this.chkSil.Location = new System.Drawing.Point(4, 238);
            this.chkSil.Size = new System.Drawing.Size(224, 20);
            // 
            // tabEvrak
            // 
            this.tabEvrak.AutoScroll = true;
            this.tabEvrak.Text = "Evrak";
            this.tabEvrak.Controls.Add(this.lblDepoEtiket);
            this.tabEvrak.Controls.Add(this.cmbDepo);
            this.tabEvrak.Controls.Add(this.lblEvrakSeriEtiket);
            this.tabEvrak.Controls.Add(this.txtEvrakSeri);
            this.tabEvrak.Controls.Add(this.lblEvrakSiraEtiket);
            this.tabEvrak.Controls.Add(this.txtEvrakSira);
            this.tabEvrak.Controls.Add(this.lblvrakTarihiEtiket);
            this.tabEvrak.Controls.Add(this.dtEvrakTarihi);
            this.tabEvrak.Controls.Add(this.lblMusteriKoduEtiket);
            this.tabEvrak.Controls.Add(this.txtMusteriKodu);
            this.tabEvrak.Controls.Add(this.lblBelgeNoEtiket);
            this.tabEvrak.Controls.Add(this.txtBelgeNo);
            this.tabEvrak.Controls.Add(this.lblSorumlukMerkeziEtiket);
            this.tabEvrak.Controls.Add(this.cmbSorumlukMerkezi);
            this.tabEvrak.Controls.Add(this.lblProjeKoduEtiket);
            this.tabEvrak.Controls.Add(this.txtProjeKodu);
            // 
            // tabOkutma
            // 
            this.tabOkutma.AutoScroll = true;
            this.tabOkutma.Text = "Okutma";
            this.tabOkutma.Controls.Add(this.lblAdresKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtAdresKodu);
            this.tabOkutma.Controls.Add(this.lblBarkodEtiket);
            this.tabOkutma.Controls.Add(this.txtBarkod);
            this.tabOkutma.Controls.Add(this.lblStokKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtStokKodu);
            this.tabOkutma.Controls.Add(this.lblPartiKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtPartiKodu);
            this.tabOkutma.Controls.Add(this.lblLotNoEtiket);
            this.tabOkutma.Controls.Add(this.txtLotNo);
            this.tabOkutma.Controls.Add(this.lblSKTEtiket);
            this.tabOkutma.Controls.Add(this.dtpSKT);
            this.tabOkutma.Controls.Add(this.lblMiktarEtiket);
            this.tabOkutma.Controls.Add(this.txtMiktar);
            this.tabOkutma.Controls.Add(this.lblFiyatEtiket);
            this.tabOkutma.Controls.Add(this.txtFiyat);
            this.tabOkutma.Controls.Add(this.lblKoliNoEtiket);
            this.tabOkutma.Controls.Add(this.txtKoliNo);
            this.tabOkutma.Controls.Add(this.chkSil);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabEvrak);
            this.tabControl1.Controls.Add(this.tabOkutma);
            // 
            // FrmTerminalFatura
            // 
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmTerminalFatura";
            this.Text = "Satış Faturası";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
