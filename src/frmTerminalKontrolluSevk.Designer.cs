namespace WS
{
    partial class frmTerminalKontrolluSevk
    {
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEvrak;
        private System.Windows.Forms.TabPage tabOkutma;
        private System.Windows.Forms.TabPage tabDetay;
        private System.Windows.Forms.TabPage tabSeri;
        private System.Windows.Forms.TabPage tabStokArama;
        private System.Windows.Forms.Label lblDepoEtiket;
        private System.Windows.Forms.ComboBox cmbDepo;
        private System.Windows.Forms.Label lblEvrakSeriEtiket;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.Label lblEvrakSiraEtiket;
        private System.Windows.Forms.TextBox txtEvrakSira;
        private System.Windows.Forms.Label lblvrakTarihiEtiket;
        private System.Windows.Forms.DateTimePicker dtEvrakTarihi;
        private System.Windows.Forms.Label lblEvraginKayitTarihiEtiket;
        private System.Windows.Forms.DateTimePicker dtpEvraginKayitTarihi;
        private System.Windows.Forms.Label lblDovizTipiEtiket;
        private System.Windows.Forms.ComboBox cmbDovizTipi;
        private System.Windows.Forms.Label lblAdresKoduEtiket;
        private System.Windows.Forms.TextBox txtAdresKodu;
        private System.Windows.Forms.Label lblBarkodEtiket;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label lblStokKoduEtiket;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.Label lblStokAdiEtiket;
        private System.Windows.Forms.TextBox txtStokAdi;
        private System.Windows.Forms.Label lblUreticiKoduEtiket;
        private System.Windows.Forms.TextBox txtUreticiKodu;
        private System.Windows.Forms.Label lblBirimEtiket;
        private System.Windows.Forms.ComboBox cmbBirim;
        private System.Windows.Forms.Label lblBirimAdi;
        private System.Windows.Forms.Label lblCevrimEtiket;
        private System.Windows.Forms.TextBox txtCevrim;
        private System.Windows.Forms.Label lblPartiKoduEtiket;
        private System.Windows.Forms.TextBox txtPartiKodu;
        private System.Windows.Forms.Label lblLotNoEtiket;
        private System.Windows.Forms.TextBox txtLotNo;
        private System.Windows.Forms.Label lblSKTEtiket;
        private System.Windows.Forms.DateTimePicker dtpSKT;
        private System.Windows.Forms.Label lblSeriEtiket;
        private System.Windows.Forms.TextBox txtSeri;
        private System.Windows.Forms.Label lblMiktarEtiket;
        private System.Windows.Forms.TextBox txtMiktar;
        private System.Windows.Forms.Label lblKoliNoEtiket;
        private System.Windows.Forms.TextBox txtKoliNo;
        private System.Windows.Forms.Label lblKoliAdiEtiket;
        private System.Windows.Forms.TextBox txtKoliAdi;
        private System.Windows.Forms.Label lblKalan;
        private System.Windows.Forms.Button btnEkle;
        private System.Windows.Forms.ListView lvListeUstBilgiEvrak;
        private System.Windows.Forms.Label lblAmbalajIciMiktarEtiket;
        private System.Windows.Forms.TextBox txtAmbalajIciMiktar;
        private System.Windows.Forms.PictureBox pictureSatirSil;
        private System.Windows.Forms.Label lblSatirSil;
        private System.Windows.Forms.Label lblSeriNumarasiEtiket;
        private System.Windows.Forms.TextBox txtSeriNumarasi;
        private System.Windows.Forms.ListView lvListeSeriHizliGiris;
        private System.Windows.Forms.PictureBox pictureSatirSilSeriNumarasi;
        private System.Windows.Forms.PictureBox pictureBoxClearSeriler;
        private System.Windows.Forms.Label lblStokKoduAramaEtiket;
        private System.Windows.Forms.TextBox txtStokKoduArama;
        private System.Windows.Forms.Label lblStokAdiAramaEtiket;
        private System.Windows.Forms.TextBox txtStokAdiArama;
        private System.Windows.Forms.Button btnArama;
        private System.Windows.Forms.Button btnCE;

        private void InitializeComponent()
        {
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEvrak = new System.Windows.Forms.TabPage();
            this.tabOkutma = new System.Windows.Forms.TabPage();
            this.tabDetay = new System.Windows.Forms.TabPage();
            this.tabSeri = new System.Windows.Forms.TabPage();
            this.tabStokArama = new System.Windows.Forms.TabPage();
            this.lblDepoEtiket = new System.Windows.Forms.Label();
            this.cmbDepo = new System.Windows.Forms.ComboBox();
            this.lblEvrakSeriEtiket = new System.Windows.Forms.Label();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.lblEvrakSiraEtiket = new System.Windows.Forms.Label();
            this.txtEvrakSira = new System.Windows.Forms.TextBox();
            this.lblvrakTarihiEtiket = new System.Windows.Forms.Label();
            this.dtEvrakTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblEvraginKayitTarihiEtiket = new System.Windows.Forms.Label();
            this.dtpEvraginKayitTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblDovizTipiEtiket = new System.Windows.Forms.Label();
            this.cmbDovizTipi = new System.Windows.Forms.ComboBox();
            this.lblAdresKoduEtiket = new System.Windows.Forms.Label();
            this.txtAdresKodu = new System.Windows.Forms.TextBox();
            this.lblBarkodEtiket = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.lblStokKoduEtiket = new System.Windows.Forms.Label();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.lblStokAdiEtiket = new System.Windows.Forms.Label();
            this.txtStokAdi = new System.Windows.Forms.TextBox();
            this.lblUreticiKoduEtiket = new System.Windows.Forms.Label();
            this.txtUreticiKodu = new System.Windows.Forms.TextBox();
            this.lblBirimEtiket = new System.Windows.Forms.Label();
            this.cmbBirim = new System.Windows.Forms.ComboBox();
            this.lblBirimAdi = new System.Windows.Forms.Label();
            this.lblCevrimEtiket = new System.Windows.Forms.Label();
            this.txtCevrim = new System.Windows.Forms.TextBox();
            this.lblPartiKoduEtiket = new System.Windows.Forms.Label();
            this.txtPartiKodu = new System.Windows.Forms.TextBox();
            this.lblLotNoEtiket = new System.Windows.Forms.Label();
            this.txtLotNo = new System.Windows.Forms.TextBox();
            this.lblSKTEtiket = new System.Windows.Forms.Label();
            this.dtpSKT = new System.Windows.Forms.DateTimePicker();
            this.lblSeriEtiket = new System.Windows.Forms.Label();
            this.txtSeri = new System.Windows.Forms.TextBox();
            this.lblMiktarEtiket = new System.Windows.Forms.Label();
            this.txtMiktar = new System.Windows.Forms.TextBox();
            this.lblKoliNoEtiket = new System.Windows.Forms.Label();
            this.txtKoliNo = new System.Windows.Forms.TextBox();
            this.lblKoliAdiEtiket = new System.Windows.Forms.Label();
            this.txtKoliAdi = new System.Windows.Forms.TextBox();
            this.lblKalan = new System.Windows.Forms.Label();
            this.btnEkle = new System.Windows.Forms.Button();
            this.lvListeUstBilgiEvrak = new System.Windows.Forms.ListView();
            this.lblAmbalajIciMiktarEtiket = new System.Windows.Forms.Label();
            this.txtAmbalajIciMiktar = new System.Windows.Forms.TextBox();
            this.pictureSatirSil = new System.Windows.Forms.PictureBox();
            this.lblSatirSil = new System.Windows.Forms.Label();
            this.lblSeriNumarasiEtiket = new System.Windows.Forms.Label();
            this.txtSeriNumarasi = new System.Windows.Forms.TextBox();
            this.lvListeSeriHizliGiris = new System.Windows.Forms.ListView();
            this.pictureSatirSilSeriNumarasi = new System.Windows.Forms.PictureBox();
            this.pictureBoxClearSeriler = new System.Windows.Forms.PictureBox();
            this.lblStokKoduAramaEtiket = new System.Windows.Forms.Label();
            this.txtStokKoduArama = new System.Windows.Forms.TextBox();
            this.lblStokAdiAramaEtiket = new System.Windows.Forms.Label();
            this.txtStokAdiArama = new System.Windows.Forms.TextBox();
            this.btnArama = new System.Windows.Forms.Button();
            this.btnCE = new System.Windows.Forms.Button();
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
            this.cmbDepo.Enabled = false;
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
            // lblEvraginKayitTarihiEtiket
            // 
            this.lblEvraginKayitTarihiEtiket.Location = new System.Drawing.Point(4, 110);
            this.lblEvraginKayitTarihiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblEvraginKayitTarihiEtiket.Text = "Kayıt Tarihi";
            // 
            // dtpEvraginKayitTarihi
            // 
            this.dtpEvraginKayitTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEvraginKayitTarihi.Location = new System.Drawing.Point(82, 108);
            this.dtpEvraginKayitTarihi.Size = new System.Drawing.Size(146, 21);
            // 
            // lblDovizTipiEtiket
            // 
            this.lblDovizTipiEtiket.Location = new System.Drawing.Point(4, 136);
            this.lblDovizTipiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblDovizTipiEtiket.Text = "Döviz";
            // 
            // cmbDovizTipi
            // 
            this.cmbDovizTipi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDovizTipi.Items.AddRange(new object[] { "Seçiniz", "TL", "USD", "EUR" });
            this.cmbDovizTipi.Location = new System.Drawing.Point(82, 134);
            this.cmbDovizTipi.Size = new System.Drawing.Size(146, 21);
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
            this.txtAdresKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAdresKodu_KeyDown);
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
            // lblStokAdiEtiket
            // 
            this.lblStokAdiEtiket.Location = new System.Drawing.Point(4, 84);
            this.lblStokAdiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblStokAdiEtiket.Text = "Stok Adı";
            // 
            // txtStokAdi
            // 
            this.txtStokAdi.ReadOnly = true;
            this.txtStokAdi.Location = new System.Drawing.Point(82, 82);
            this.txtStokAdi.Size = new System.Drawing.Size(146, 20);
            // 
            // lblUreticiKoduEtiket
            // 
            this.lblUreticiKoduEtiket.Location = new System.Drawing.Point(4, 110);
            this.lblUreticiKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblUreticiKoduEtiket.Text = "Üretici Kodu";
            // 
            // txtUreticiKodu
            // 
            this.txtUreticiKodu.ReadOnly = true;
            this.txtUreticiKodu.Location = new System.Drawing.Point(82, 108);
            this.txtUreticiKodu.Size = new System.Drawing.Size(146, 20);
            // 
            // lblBirimEtiket
            // 
            this.lblBirimEtiket.Location = new System.Drawing.Point(4, 136);
            this.lblBirimEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblBirimEtiket.Text = "Birim";
            // 
            // cmbBirim
            // 
            this.cmbBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBirim.Location = new System.Drawing.Point(82, 134);
            this.cmbBirim.Size = new System.Drawing.Size(146, 21);
            // 
            // lblBirimAdi
            // 
            this.lblBirimAdi.Text = "";
            this.lblBirimAdi.Location = new System.Drawing.Point(4, 160);
            this.lblBirimAdi.Size = new System.Drawing.Size(224, 20);
            // 
            // lblCevrimEtiket
            // 
            this.lblCevrimEtiket.Location = new System.Drawing.Point(4, 186);
            this.lblCevrimEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblCevrimEtiket.Text = "Çevrim";
            // 
            // txtCevrim
            // 
            this.txtCevrim.Text = "1";
            this.txtCevrim.Location = new System.Drawing.Point(82, 184);
            this.txtCevrim.Size = new System.Drawing.Size(146, 20);
            // 
            // lblPartiKoduEtiket
            // 
            this.lblPartiKoduEtiket.Location = new System.Drawing.Point(4, 212);
            this.lblPartiKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblPartiKoduEtiket.Text = "Parti";
            // 
            // txtPartiKodu
            // 
            this.txtPartiKodu.Location = new System.Drawing.Point(82, 210);
            this.txtPartiKodu.Size = new System.Drawing.Size(146, 20);
            this.txtPartiKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartiKodu_KeyDown);
            // 
            // lblLotNoEtiket
            // 
            this.lblLotNoEtiket.Location = new System.Drawing.Point(4, 238);
            this.lblLotNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblLotNoEtiket.Text = "Lot";
            // 
            // txtLotNo
            // 
            this.txtLotNo.Text = "0";
            this.txtLotNo.Location = new System.Drawing.Point(82, 236);
            this.txtLotNo.Size = new System.Drawing.Size(146, 20);
            this.txtLotNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLotNo_KeyDown);
            // 
            // lblSKTEtiket
            // 
            this.lblSKTEtiket.Location = new System.Drawing.Point(4, 264);
            this.lblSKTEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSKTEtiket.Text = "SKT";
            // 
            // dtpSKT
            // 
            this.dtpSKT.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSKT.Location = new System.Drawing.Point(82, 262);
            this.dtpSKT.Size = new System.Drawing.Size(146, 21);
            // 
            // lblSeriEtiket
            // 
            this.lblSeriEtiket.Location = new System.Drawing.Point(4, 290);
            this.lblSeriEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSeriEtiket.Text = "Seri No";
            // 
            // txtSeri
            // 
            this.txtSeri.Location = new System.Drawing.Point(82, 288);
            this.txtSeri.Size = new System.Drawing.Size(146, 20);
            this.txtSeri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeri_KeyDown);
            // 
            // lblMiktarEtiket
            // 
            this.lblMiktarEtiket.Location = new System.Drawing.Point(4, 316);
            this.lblMiktarEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblMiktarEtiket.Text = "Miktar";
            // 
            // txtMiktar
            // 
            this.txtMiktar.Text = "0";
            this.txtMiktar.Location = new System.Drawing.Point(82, 314);
            this.txtMiktar.Size = new System.Drawing.Size(146, 20);
            // 
            // lblKoliNoEtiket
            // 
            this.lblKoliNoEtiket.Location = new System.Drawing.Point(4, 342);
            this.lblKoliNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblKoliNoEtiket.Text = "Koli No";
            // 
            // txtKoliNo
            // 
            this.txtKoliNo.Text = "1";
            this.txtKoliNo.Location = new System.Drawing.Point(82, 340);
            this.txtKoliNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblKoliAdiEtiket
            // 
            this.lblKoliAdiEtiket.Location = new System.Drawing.Point(4, 368);
            this.lblKoliAdiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblKoliAdiEtiket.Text = "Koli Adı";
            // 
            // txtKoliAdi
            // 
            this.txtKoliAdi.Location = new System.Drawing.Point(82, 366);
            this.txtKoliAdi.Size = new System.Drawing.Size(146, 20);
            // 
            // lblKalan
            // 
            this.lblKalan.Text = "Kalan : 0";
            this.lblKalan.Location = new System.Drawing.Point(4, 392);
            this.lblKalan.Size = new System.Drawing.Size(224, 20);
            // 
            // btnEkle
            // 
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Location = new System.Drawing.Point(4, 416);
            this.btnEkle.Size = new System.Drawing.Size(224, 26);
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // lvListeUstBilgiEvrak
            // 
            this.lvListeUstBilgiEvrak.FullRowSelect = true;
            this.lvListeUstBilgiEvrak.HideSelection = false;
            this.lvListeUstBilgiEvrak.View = System.Windows.Forms.View.Details;
            this.lvListeUstBilgiEvrak.Columns.Add("Guid", 0);
            this.lvListeUstBilgiEvrak.Columns.Add("Stok Kodu", 60);
            this.lvListeUstBilgiEvrak.Columns.Add("Stok Adı", 60);
            this.lvListeUstBilgiEvrak.Columns.Add("Miktar", 40);
            this.lvListeUstBilgiEvrak.Columns.Add("Parti", 40);
            this.lvListeUstBilgiEvrak.Columns.Add("Lot", 30);
            this.lvListeUstBilgiEvrak.Columns.Add("Satır", 30);
            this.lvListeUstBilgiEvrak.Columns.Add("Sipariş", 0);
            this.lvListeUstBilgiEvrak.Location = new System.Drawing.Point(4, 4);
            this.lvListeUstBilgiEvrak.Size = new System.Drawing.Size(224, 120);
            this.lvListeUstBilgiEvrak.SelectedIndexChanged += new System.EventHandler(this.lvListeUstBilgi_SelectedIndexChanged);
            // 
            // lblAmbalajIciMiktarEtiket
            // 
            this.lblAmbalajIciMiktarEtiket.Location = new System.Drawing.Point(4, 130);
            this.lblAmbalajIciMiktarEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblAmbalajIciMiktarEtiket.Text = "Ambalaj İçi";
            // 
            // txtAmbalajIciMiktar
            // 
            this.txtAmbalajIciMiktar.Text = "1";
            this.txtAmbalajIciMiktar.Location = new System.Drawing.Point(82, 128);
            this.txtAmbalajIciMiktar.Size = new System.Drawing.Size(146, 20);
            // 
            // pictureSatirSil
            // 
            this.pictureSatirSil.BackColor = System.Drawing.Color.IndianRed;
            this.pictureSatirSil.Visible = false;
            this.pictureSatirSil.Location = new System.Drawing.Point(4, 154);
            this.pictureSatirSil.Size = new System.Drawing.Size(20, 20);
            this.pictureSatirSil.Click += new System.EventHandler(this.pictureSatirSil_Click);
            // 
            // lblSatirSil
            // 
            this.lblSatirSil.Text = "Satırı Sil";
            this.lblSatirSil.Visible = false;
            this.lblSatirSil.Location = new System.Drawing.Point(118, 154);
            this.lblSatirSil.Size = new System.Drawing.Size(110, 20);
            // 
            // lblSeriNumarasiEtiket
            // 
            this.lblSeriNumarasiEtiket.Location = new System.Drawing.Point(4, 6);
            this.lblSeriNumarasiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSeriNumarasiEtiket.Text = "Seri No";
            // 
            // txtSeriNumarasi
            // 
            this.txtSeriNumarasi.Location = new System.Drawing.Point(82, 4);
            this.txtSeriNumarasi.Size = new System.Drawing.Size(146, 20);
            this.txtSeriNumarasi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeriNumarasi_KeyDown);
            // 
            // lvListeSeriHizliGiris
            // 
            this.lvListeSeriHizliGiris.FullRowSelect = true;
            this.lvListeSeriHizliGiris.HideSelection = false;
            this.lvListeSeriHizliGiris.View = System.Windows.Forms.View.Details;
            this.lvListeSeriHizliGiris.Columns.Add("Seri No", 90);
            this.lvListeSeriHizliGiris.Columns.Add("Stok Kodu", 60);
            this.lvListeSeriHizliGiris.Columns.Add("Miktar", 30);
            this.lvListeSeriHizliGiris.Columns.Add("Kayıt", 40);
            this.lvListeSeriHizliGiris.Location = new System.Drawing.Point(4, 30);
            this.lvListeSeriHizliGiris.Size = new System.Drawing.Size(224, 140);
            this.lvListeSeriHizliGiris.SelectedIndexChanged += new System.EventHandler(this.lvListeSeriHizliGiris_SelectedIndexChanged);
            // 
            // pictureSatirSilSeriNumarasi
            // 
            this.pictureSatirSilSeriNumarasi.BackColor = System.Drawing.Color.IndianRed;
            this.pictureSatirSilSeriNumarasi.Location = new System.Drawing.Point(4, 174);
            this.pictureSatirSilSeriNumarasi.Size = new System.Drawing.Size(20, 20);
            this.pictureSatirSilSeriNumarasi.Click += new System.EventHandler(this.pictureSatirSilSeriNumarasi_Click);
            // 
            // pictureBoxClearSeriler
            // 
            this.pictureBoxClearSeriler.BackColor = System.Drawing.Color.IndianRed;
            this.pictureBoxClearSeriler.Location = new System.Drawing.Point(118, 174);
            this.pictureBoxClearSeriler.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxClearSeriler.Click += new System.EventHandler(this.pictureBoxClearSeriler_Click);
            // 
            // lblStokKoduAramaEtiket
            // 
            this.lblStokKoduAramaEtiket.Location = new System.Drawing.Point(4, 6);
            this.lblStokKoduAramaEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblStokKoduAramaEtiket.Text = "Stok Kodu";
            // 
            // txtStokKoduArama
            // 
            this.txtStokKoduArama.Location = new System.Drawing.Point(82, 4);
            this.txtStokKoduArama.Size = new System.Drawing.Size(146, 20);
            this.txtStokKoduArama.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokKoduArama_KeyDown);
            // 
            // lblStokAdiAramaEtiket
            // 
            this.lblStokAdiAramaEtiket.Location = new System.Drawing.Point(4, 32);
            this.lblStokAdiAramaEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblStokAdiAramaEtiket.Text = "Stok Adı";
            // 
            // txtStokAdiArama
            // 
            this.txtStokAdiArama.Location = new System.Drawing.Point(82, 30);
            this.txtStokAdiArama.Size = new System.Drawing.Size(146, 20);
            this.txtStokAdiArama.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokAdiArama_KeyDown);
            // 
            // btnArama
            // 
            this.btnArama.Text = "Ara";
            this.btnArama.Location = new System.Drawing.Point(4, 56);
            this.btnArama.Size = new System.Drawing.Size(110, 26);
            this.btnArama.Click += new System.EventHandler(this.btnArama_Click);
            // 
            // btnCE
            // 
            this.btnCE.Text = "Temizle";
            this.btnCE.Location = new System.Drawing.Point(118, 56);
            this.btnCE.Size = new System.Drawing.Size(110, 26);
            this.btnCE.Click += new System.EventHandler(this.btnCE_Click);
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
            this.tabEvrak.Controls.Add(this.lblEvraginKayitTarihiEtiket);
            this.tabEvrak.Controls.Add(this.dtpEvraginKayitTarihi);
            this.tabEvrak.Controls.Add(this.lblDovizTipiEtiket);
            this.tabEvrak.Controls.Add(this.cmbDovizTipi);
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
            this.tabOkutma.Controls.Add(this.lblStokAdiEtiket);
            this.tabOkutma.Controls.Add(this.txtStokAdi);
            this.tabOkutma.Controls.Add(this.lblUreticiKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtUreticiKodu);
            this.tabOkutma.Controls.Add(this.lblBirimEtiket);
            this.tabOkutma.Controls.Add(this.cmbBirim);
            this.tabOkutma.Controls.Add(this.lblBirimAdi);
            this.tabOkutma.Controls.Add(this.lblCevrimEtiket);
            this.tabOkutma.Controls.Add(this.txtCevrim);
            this.tabOkutma.Controls.Add(this.lblPartiKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtPartiKodu);
            this.tabOkutma.Controls.Add(this.lblLotNoEtiket);
            this.tabOkutma.Controls.Add(this.txtLotNo);
            this.tabOkutma.Controls.Add(this.lblSKTEtiket);
            this.tabOkutma.Controls.Add(this.dtpSKT);
            this.tabOkutma.Controls.Add(this.lblSeriEtiket);
            this.tabOkutma.Controls.Add(this.txtSeri);
            this.tabOkutma.Controls.Add(this.lblMiktarEtiket);
            this.tabOkutma.Controls.Add(this.txtMiktar);
            this.tabOkutma.Controls.Add(this.lblKoliNoEtiket);
            this.tabOkutma.Controls.Add(this.txtKoliNo);
            this.tabOkutma.Controls.Add(this.lblKoliAdiEtiket);
            this.tabOkutma.Controls.Add(this.txtKoliAdi);
            this.tabOkutma.Controls.Add(this.lblKalan);
            this.tabOkutma.Controls.Add(this.btnEkle);
            // 
            // tabDetay
            // 
            this.tabDetay.AutoScroll = true;
            this.tabDetay.Text = "Detay";
            this.tabDetay.Controls.Add(this.lvListeUstBilgiEvrak);
            this.tabDetay.Controls.Add(this.lblAmbalajIciMiktarEtiket);
            this.tabDetay.Controls.Add(this.txtAmbalajIciMiktar);
            this.tabDetay.Controls.Add(this.pictureSatirSil);
            this.tabDetay.Controls.Add(this.lblSatirSil);
            // 
            // tabSeri
            // 
            this.tabSeri.AutoScroll = true;
            this.tabSeri.Text = "Seri";
            this.tabSeri.Controls.Add(this.lblSeriNumarasiEtiket);
            this.tabSeri.Controls.Add(this.txtSeriNumarasi);
            this.tabSeri.Controls.Add(this.lvListeSeriHizliGiris);
            this.tabSeri.Controls.Add(this.pictureSatirSilSeriNumarasi);
            this.tabSeri.Controls.Add(this.pictureBoxClearSeriler);
            // 
            // tabStokArama
            // 
            this.tabStokArama.AutoScroll = true;
            this.tabStokArama.Text = "Stok Ara";
            this.tabStokArama.Controls.Add(this.lblStokKoduAramaEtiket);
            this.tabStokArama.Controls.Add(this.txtStokKoduArama);
            this.tabStokArama.Controls.Add(this.lblStokAdiAramaEtiket);
            this.tabStokArama.Controls.Add(this.txtStokAdiArama);
            this.tabStokArama.Controls.Add(this.btnArama);
            this.tabStokArama.Controls.Add(this.btnCE);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabEvrak);
            this.tabControl1.Controls.Add(this.tabOkutma);
            this.tabControl1.Controls.Add(this.tabDetay);
            this.tabControl1.Controls.Add(this.tabSeri);
            this.tabControl1.Controls.Add(this.tabStokArama);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // frmTerminalKontrolluSevk
            // 
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmTerminalKontrolluSevk";
            this.Text = "Kontrollü Sevk";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
