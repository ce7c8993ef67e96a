namespace WS
{
    partial class frmTerminalIrsaliye
    {
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEvrak;
        private System.Windows.Forms.TabPage tabOkutma;
        private System.Windows.Forms.TabPage tabDetay;
        private System.Windows.Forms.TabPage tabStokArama;
        private System.Windows.Forms.TabPage tabCari;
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
        private System.Windows.Forms.PictureBox pictureBoxMusteriSec;
        private System.Windows.Forms.Label lblBelgeNoEtiket;
        private System.Windows.Forms.TextBox txtBelgeNo;
        private System.Windows.Forms.Label lblPlasiyerEtiket;
        private System.Windows.Forms.ComboBox cmbPlasiyer;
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
        private System.Windows.Forms.Label lblStokAdiEtiket;
        private System.Windows.Forms.TextBox txtStokAdi;
        private System.Windows.Forms.Label lblUreticiKoduEtiket;
        private System.Windows.Forms.TextBox txtUreticiKodu;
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
        private System.Windows.Forms.Label lblCevrimEtiket;
        private System.Windows.Forms.TextBox txtCevrim;
        private System.Windows.Forms.Label lblFiyatEtiket;
        private System.Windows.Forms.TextBox txtFiyat;
        private System.Windows.Forms.Label lblKoliNoEtiket;
        private System.Windows.Forms.TextBox txtKoliNo;
        private System.Windows.Forms.Label lblDepodakiMiktar;
        private System.Windows.Forms.CheckBox chkSil;
        private System.Windows.Forms.Button btnEkle;
        private System.Windows.Forms.Button btnEtiketBasimEvragi;
        private System.Windows.Forms.ListView lvListeUstBilgi;
        private System.Windows.Forms.Label lblYeniMiktarEtiket;
        private System.Windows.Forms.TextBox txtYeniMiktar;
        private System.Windows.Forms.Button btnMiktarDegistir;
        private System.Windows.Forms.Label lblEtiketMiktariEtiket;
        private System.Windows.Forms.TextBox txtEtiketMiktari;
        private System.Windows.Forms.PictureBox pictureSatirSil;
        private System.Windows.Forms.Label lblSatirSil;
        private System.Windows.Forms.Label lblStokKoduAramaEtiket;
        private System.Windows.Forms.TextBox txtStokKoduArama;
        private System.Windows.Forms.Label lblStokAdiAramaEtiket;
        private System.Windows.Forms.TextBox txtStokAdiArama;
        private System.Windows.Forms.Button btnArama;
        private System.Windows.Forms.Button btnCE;
        private System.Windows.Forms.ListView lvListeStokArama;
        private System.Windows.Forms.ListView lvPartiLot;
        private System.Windows.Forms.Button btnDevam;
        private System.Windows.Forms.Label lblCariKoduEtiket;
        private System.Windows.Forms.TextBox txtCariKodu;
        private System.Windows.Forms.Label lblUnvanEtiket;
        private System.Windows.Forms.TextBox txtUnvan;
        private System.Windows.Forms.Button btnCariAra;
        private System.Windows.Forms.Button btnCariAramaTemizle;
        private System.Windows.Forms.ListView lvListeMusteri;
        private System.Windows.Forms.ListView lvListeAdresler;
        private System.Windows.Forms.Button btnCariSecDevamEt;

        private void InitializeComponent()
        {
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEvrak = new System.Windows.Forms.TabPage();
            this.tabOkutma = new System.Windows.Forms.TabPage();
            this.tabDetay = new System.Windows.Forms.TabPage();
            this.tabStokArama = new System.Windows.Forms.TabPage();
            this.tabCari = new System.Windows.Forms.TabPage();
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
            this.pictureBoxMusteriSec = new System.Windows.Forms.PictureBox();
            this.lblBelgeNoEtiket = new System.Windows.Forms.Label();
            this.txtBelgeNo = new System.Windows.Forms.TextBox();
            this.lblPlasiyerEtiket = new System.Windows.Forms.Label();
            this.cmbPlasiyer = new System.Windows.Forms.ComboBox();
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
            this.lblStokAdiEtiket = new System.Windows.Forms.Label();
            this.txtStokAdi = new System.Windows.Forms.TextBox();
            this.lblUreticiKoduEtiket = new System.Windows.Forms.Label();
            this.txtUreticiKodu = new System.Windows.Forms.TextBox();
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
            this.lblCevrimEtiket = new System.Windows.Forms.Label();
            this.txtCevrim = new System.Windows.Forms.TextBox();
            this.lblFiyatEtiket = new System.Windows.Forms.Label();
            this.txtFiyat = new System.Windows.Forms.TextBox();
            this.lblKoliNoEtiket = new System.Windows.Forms.Label();
            this.txtKoliNo = new System.Windows.Forms.TextBox();
            this.lblDepodakiMiktar = new System.Windows.Forms.Label();
            this.chkSil = new System.Windows.Forms.CheckBox();
            this.btnEkle = new System.Windows.Forms.Button();
            this.btnEtiketBasimEvragi = new System.Windows.Forms.Button();
            this.lvListeUstBilgi = new System.Windows.Forms.ListView();
            this.lblYeniMiktarEtiket = new System.Windows.Forms.Label();
            this.txtYeniMiktar = new System.Windows.Forms.TextBox();
            this.btnMiktarDegistir = new System.Windows.Forms.Button();
            this.lblEtiketMiktariEtiket = new System.Windows.Forms.Label();
            this.txtEtiketMiktari = new System.Windows.Forms.TextBox();
            this.pictureSatirSil = new System.Windows.Forms.PictureBox();
            this.lblSatirSil = new System.Windows.Forms.Label();
            this.lblStokKoduAramaEtiket = new System.Windows.Forms.Label();
            this.txtStokKoduArama = new System.Windows.Forms.TextBox();
            this.lblStokAdiAramaEtiket = new System.Windows.Forms.Label();
            this.txtStokAdiArama = new System.Windows.Forms.TextBox();
            this.btnArama = new System.Windows.Forms.Button();
            this.btnCE = new System.Windows.Forms.Button();
            this.lvListeStokArama = new System.Windows.Forms.ListView();
            this.lvPartiLot = new System.Windows.Forms.ListView();
            this.btnDevam = new System.Windows.Forms.Button();
            this.lblCariKoduEtiket = new System.Windows.Forms.Label();
            this.txtCariKodu = new System.Windows.Forms.TextBox();
            this.lblUnvanEtiket = new System.Windows.Forms.Label();
            this.txtUnvan = new System.Windows.Forms.TextBox();
            this.btnCariAra = new System.Windows.Forms.Button();
            this.btnCariAramaTemizle = new System.Windows.Forms.Button();
            this.lvListeMusteri = new System.Windows.Forms.ListView();
            this.lvListeAdresler = new System.Windows.Forms.ListView();
            this.btnCariSecDevamEt = new System.Windows.Forms.Button();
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
            this.txtEvrakSeri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEvrakSeri_KeyDown);
            this.txtEvrakSeri.LostFocus += new System.EventHandler(this.txtEvrakSeri_LostFocus);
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
            this.txtEvrakSira.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEvrakSira_KeyDown);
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
            this.txtMusteriKodu.ReadOnly = true;
            this.txtMusteriKodu.Location = new System.Drawing.Point(82, 108);
            this.txtMusteriKodu.Size = new System.Drawing.Size(146, 20);
            // 
            // pictureBoxMusteriSec
            // 
            this.pictureBoxMusteriSec.BackColor = System.Drawing.Color.IndianRed;
            this.pictureBoxMusteriSec.Location = new System.Drawing.Point(4, 134);
            this.pictureBoxMusteriSec.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxMusteriSec.Click += new System.EventHandler(this.pictureBoxMusteriSec_Click);
            // 
            // lblBelgeNoEtiket
            // 
            this.lblBelgeNoEtiket.Location = new System.Drawing.Point(4, 160);
            this.lblBelgeNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblBelgeNoEtiket.Text = "Belge No";
            // 
            // txtBelgeNo
            // 
            this.txtBelgeNo.Location = new System.Drawing.Point(82, 158);
            this.txtBelgeNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblPlasiyerEtiket
            // 
            this.lblPlasiyerEtiket.Location = new System.Drawing.Point(4, 186);
            this.lblPlasiyerEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblPlasiyerEtiket.Text = "Plasiyer";
            // 
            // cmbPlasiyer
            // 
            this.cmbPlasiyer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlasiyer.Location = new System.Drawing.Point(82, 184);
            this.cmbPlasiyer.Size = new System.Drawing.Size(146, 21);
            // 
            // lblSorumlukMerkeziEtiket
            // 
            this.lblSorumlukMerkeziEtiket.Location = new System.Drawing.Point(4, 212);
            this.lblSorumlukMerkeziEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSorumlukMerkeziEtiket.Text = "Sor. Merkezi";
            // 
            // cmbSorumlukMerkezi
            // 
            this.cmbSorumlukMerkezi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSorumlukMerkezi.Location = new System.Drawing.Point(82, 210);
            this.cmbSorumlukMerkezi.Size = new System.Drawing.Size(146, 21);
            // 
            // lblProjeKoduEtiket
            // 
            this.lblProjeKoduEtiket.Location = new System.Drawing.Point(4, 238);
            this.lblProjeKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblProjeKoduEtiket.Text = "Proje";
            // 
            // txtProjeKodu
            // 
            this.txtProjeKodu.Location = new System.Drawing.Point(82, 236);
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
            // lblPartiKoduEtiket
            // 
            this.lblPartiKoduEtiket.Location = new System.Drawing.Point(4, 136);
            this.lblPartiKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblPartiKoduEtiket.Text = "Parti";
            // 
            // txtPartiKodu
            // 
            this.txtPartiKodu.Location = new System.Drawing.Point(82, 134);
            this.txtPartiKodu.Size = new System.Drawing.Size(146, 20);
            this.txtPartiKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartiKodu_KeyDown);
            // 
            // lblLotNoEtiket
            // 
            this.lblLotNoEtiket.Location = new System.Drawing.Point(4, 162);
            this.lblLotNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblLotNoEtiket.Text = "Lot";
            // 
            // txtLotNo
            // 
            this.txtLotNo.Text = "0";
            this.txtLotNo.Location = new System.Drawing.Point(82, 160);
            this.txtLotNo.Size = new System.Drawing.Size(146, 20);
            this.txtLotNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLotNo_KeyDown);
            // 
            // lblSKTEtiket
            // 
            this.lblSKTEtiket.Location = new System.Drawing.Point(4, 188);
            this.lblSKTEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSKTEtiket.Text = "SKT";
            // 
            // dtpSKT
            // 
            this.dtpSKT.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSKT.Location = new System.Drawing.Point(82, 186);
            this.dtpSKT.Size = new System.Drawing.Size(146, 21);
            // 
            // lblSeriEtiket
            // 
            this.lblSeriEtiket.Location = new System.Drawing.Point(4, 214);
            this.lblSeriEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSeriEtiket.Text = "Seri No";
            // 
            // txtSeri
            // 
            this.txtSeri.Location = new System.Drawing.Point(82, 212);
            this.txtSeri.Size = new System.Drawing.Size(146, 20);
            this.txtSeri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeri_KeyDown);
            // 
            // lblMiktarEtiket
            // 
            this.lblMiktarEtiket.Location = new System.Drawing.Point(4, 240);
            this.lblMiktarEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblMiktarEtiket.Text = "Miktar";
            // 
            // txtMiktar
            // 
            this.txtMiktar.Text = "0";
            this.txtMiktar.Location = new System.Drawing.Point(82, 238);
            this.txtMiktar.Size = new System.Drawing.Size(146, 20);
            this.txtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiktar_KeyDown);
            // 
            // lblCevrimEtiket
            // 
            this.lblCevrimEtiket.Location = new System.Drawing.Point(4, 266);
            this.lblCevrimEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblCevrimEtiket.Text = "Çevrim";
            // 
            // txtCevrim
            // 
            this.txtCevrim.Text = "1";
            this.txtCevrim.Location = new System.Drawing.Point(82, 264);
            this.txtCevrim.Size = new System.Drawing.Size(146, 20);
            this.txtCevrim.TextChanged += new System.EventHandler(this.txtCevrim_TextChanged);
            // 
            // lblFiyatEtiket
            // 
            this.lblFiyatEtiket.Location = new System.Drawing.Point(4, 292);
            this.lblFiyatEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblFiyatEtiket.Text = "Fiyat";
            // 
            // txtFiyat
            // 
            this.txtFiyat.Text = "0";
            this.txtFiyat.Location = new System.Drawing.Point(82, 290);
            this.txtFiyat.Size = new System.Drawing.Size(146, 20);
            // 
            // lblKoliNoEtiket
            // 
            this.lblKoliNoEtiket.Location = new System.Drawing.Point(4, 318);
            this.lblKoliNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblKoliNoEtiket.Text = "Koli No";
            // 
            // txtKoliNo
            // 
            this.txtKoliNo.Text = "1";
            this.txtKoliNo.Location = new System.Drawing.Point(82, 316);
            this.txtKoliNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblDepodakiMiktar
            // 
            this.lblDepodakiMiktar.Text = "0.000";
            this.lblDepodakiMiktar.Location = new System.Drawing.Point(4, 342);
            this.lblDepodakiMiktar.Size = new System.Drawing.Size(224, 20);
            // 
            // chkSil
            // 
            this.chkSil.Text = "Sil";
            this.chkSil.Location = new System.Drawing.Point(4, 366);
            this.chkSil.Size = new System.Drawing.Size(224, 20);
            // 
            // btnEkle
            // 
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Location = new System.Drawing.Point(4, 390);
            this.btnEkle.Size = new System.Drawing.Size(110, 26);
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnEtiketBasimEvragi
            // 
            this.btnEtiketBasimEvragi.Text = "Etiket";
            this.btnEtiketBasimEvragi.Location = new System.Drawing.Point(118, 390);
            this.btnEtiketBasimEvragi.Size = new System.Drawing.Size(110, 26);
            this.btnEtiketBasimEvragi.Click += new System.EventHandler(this.btnEtiketBasimEvragi_Click);
            // 
            // lvListeUstBilgi
            // 
            this.lvListeUstBilgi.FullRowSelect = true;
            this.lvListeUstBilgi.HideSelection = false;
            this.lvListeUstBilgi.View = System.Windows.Forms.View.Details;
            this.lvListeUstBilgi.Columns.Add("ID", 0);
            this.lvListeUstBilgi.Columns.Add("Stok Kodu", 60);
            this.lvListeUstBilgi.Columns.Add("Stok Adı", 60);
            this.lvListeUstBilgi.Columns.Add("Miktar", 40);
            this.lvListeUstBilgi.Columns.Add("Parti", 40);
            this.lvListeUstBilgi.Columns.Add("Lot", 30);
            this.lvListeUstBilgi.Columns.Add("Satır", 30);
            this.lvListeUstBilgi.Columns.Add("Guid", 0);
            this.lvListeUstBilgi.Location = new System.Drawing.Point(4, 4);
            this.lvListeUstBilgi.Size = new System.Drawing.Size(224, 120);
            this.lvListeUstBilgi.SelectedIndexChanged += new System.EventHandler(this.lvListeUstBilgi_SelectedIndexChanged);
            // 
            // lblYeniMiktarEtiket
            // 
            this.lblYeniMiktarEtiket.Location = new System.Drawing.Point(4, 130);
            this.lblYeniMiktarEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblYeniMiktarEtiket.Text = "Yeni Miktar";
            // 
            // txtYeniMiktar
            // 
            this.txtYeniMiktar.Text = "0";
            this.txtYeniMiktar.Location = new System.Drawing.Point(82, 128);
            this.txtYeniMiktar.Size = new System.Drawing.Size(146, 20);
            // 
            // btnMiktarDegistir
            // 
            this.btnMiktarDegistir.Text = "Miktar Değiştir";
            this.btnMiktarDegistir.Enabled = false;
            this.btnMiktarDegistir.Location = new System.Drawing.Point(4, 154);
            this.btnMiktarDegistir.Size = new System.Drawing.Size(224, 26);
            this.btnMiktarDegistir.Click += new System.EventHandler(this.btnMiktarDegistir_Click);
            // 
            // lblEtiketMiktariEtiket
            // 
            this.lblEtiketMiktariEtiket.Location = new System.Drawing.Point(4, 186);
            this.lblEtiketMiktariEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblEtiketMiktariEtiket.Text = "Etiket Miktarı";
            // 
            // txtEtiketMiktari
            // 
            this.txtEtiketMiktari.Text = "1";
            this.txtEtiketMiktari.Location = new System.Drawing.Point(82, 184);
            this.txtEtiketMiktari.Size = new System.Drawing.Size(146, 20);
            // 
            // pictureSatirSil
            // 
            this.pictureSatirSil.BackColor = System.Drawing.Color.IndianRed;
            this.pictureSatirSil.Visible = false;
            this.pictureSatirSil.Location = new System.Drawing.Point(4, 210);
            this.pictureSatirSil.Size = new System.Drawing.Size(20, 20);
            this.pictureSatirSil.Click += new System.EventHandler(this.pictureSatirSil_Click);
            // 
            // lblSatirSil
            // 
            this.lblSatirSil.Text = "Satırı Sil";
            this.lblSatirSil.Visible = false;
            this.lblSatirSil.Location = new System.Drawing.Point(118, 210);
            this.lblSatirSil.Size = new System.Drawing.Size(110, 20);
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
            this.txtStokKoduArama.GotFocus += new System.EventHandler(this.txtStokKoduArama_GotFocus);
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
            this.txtStokAdiArama.GotFocus += new System.EventHandler(this.txtStokAdiArama_GotFocus);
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
            // lvListeStokArama
            // 
            this.lvListeStokArama.FullRowSelect = true;
            this.lvListeStokArama.HideSelection = false;
            this.lvListeStokArama.View = System.Windows.Forms.View.Details;
            this.lvListeStokArama.Columns.Add("Stok Kodu", 70);
            this.lvListeStokArama.Columns.Add("Stok Adı", 110);
            this.lvListeStokArama.Columns.Add("Takip", 40);
            this.lvListeStokArama.Location = new System.Drawing.Point(4, 86);
            this.lvListeStokArama.Size = new System.Drawing.Size(224, 90);
            this.lvListeStokArama.SelectedIndexChanged += new System.EventHandler(this.lvListeStokArama_SelectedIndexChanged);
            // 
            // lvPartiLot
            // 
            this.lvPartiLot.FullRowSelect = true;
            this.lvPartiLot.HideSelection = false;
            this.lvPartiLot.View = System.Windows.Forms.View.Details;
            this.lvPartiLot.Columns.Add("Parti", 80);
            this.lvPartiLot.Columns.Add("Lot", 40);
            this.lvPartiLot.Columns.Add("SKT", 80);
            this.lvPartiLot.Location = new System.Drawing.Point(4, 180);
            this.lvPartiLot.Size = new System.Drawing.Size(224, 60);
            this.lvPartiLot.SelectedIndexChanged += new System.EventHandler(this.lvPartiLot_SelectedIndexChanged);
            // 
            // btnDevam
            // 
            this.btnDevam.Text = "Devam";
            this.btnDevam.Visible = false;
            this.btnDevam.Location = new System.Drawing.Point(4, 244);
            this.btnDevam.Size = new System.Drawing.Size(224, 26);
            this.btnDevam.Click += new System.EventHandler(this.btnDevam_Click);
            // 
            // lblCariKoduEtiket
            // 
            this.lblCariKoduEtiket.Location = new System.Drawing.Point(4, 6);
            this.lblCariKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblCariKoduEtiket.Text = "Cari Kodu";
            // 
            // txtCariKodu
            // 
            this.txtCariKodu.Location = new System.Drawing.Point(82, 4);
            this.txtCariKodu.Size = new System.Drawing.Size(146, 20);
            this.txtCariKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCariKodu_KeyDown);
            this.txtCariKodu.GotFocus += new System.EventHandler(this.txtCariKodu_GotFocus);
            // 
            // lblUnvanEtiket
            // 
            this.lblUnvanEtiket.Location = new System.Drawing.Point(4, 32);
            this.lblUnvanEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblUnvanEtiket.Text = "Ünvan";
            // 
            // txtUnvan
            // 
            this.txtUnvan.Location = new System.Drawing.Point(82, 30);
            this.txtUnvan.Size = new System.Drawing.Size(146, 20);
            this.txtUnvan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnvan_KeyDown);
            this.txtUnvan.GotFocus += new System.EventHandler(this.txtUnvan_GotFocus);
            // 
            // btnCariAra
            // 
            this.btnCariAra.Text = "Ara";
            this.btnCariAra.Location = new System.Drawing.Point(4, 56);
            this.btnCariAra.Size = new System.Drawing.Size(110, 26);
            this.btnCariAra.Click += new System.EventHandler(this.btnCariAra_Click);
            // 
            // btnCariAramaTemizle
            // 
            this.btnCariAramaTemizle.Text = "Temizle";
            this.btnCariAramaTemizle.Location = new System.Drawing.Point(118, 56);
            this.btnCariAramaTemizle.Size = new System.Drawing.Size(110, 26);
            this.btnCariAramaTemizle.Click += new System.EventHandler(this.btnCariAramaTemizle_Click);
            // 
            // lvListeMusteri
            // 
            this.lvListeMusteri.FullRowSelect = true;
            this.lvListeMusteri.HideSelection = false;
            this.lvListeMusteri.View = System.Windows.Forms.View.Details;
            this.lvListeMusteri.Columns.Add("Kod", 60);
            this.lvListeMusteri.Columns.Add("Ünvan", 100);
            this.lvListeMusteri.Columns.Add("V.D.", 40);
            this.lvListeMusteri.Columns.Add("Temsilci", 0);
            this.lvListeMusteri.Location = new System.Drawing.Point(4, 86);
            this.lvListeMusteri.Size = new System.Drawing.Size(224, 90);
            this.lvListeMusteri.SelectedIndexChanged += new System.EventHandler(this.lvListeMusteri_SelectedIndexChanged);
            // 
            // lvListeAdresler
            // 
            this.lvListeAdresler.FullRowSelect = true;
            this.lvListeAdresler.HideSelection = false;
            this.lvListeAdresler.View = System.Windows.Forms.View.Details;
            this.lvListeAdresler.Columns.Add("No", 30);
            this.lvListeAdresler.Columns.Add("Adres", 170);
            this.lvListeAdresler.Location = new System.Drawing.Point(4, 180);
            this.lvListeAdresler.Size = new System.Drawing.Size(224, 50);
            // 
            // btnCariSecDevamEt
            // 
            this.btnCariSecDevamEt.Text = "Seç ve Devam Et";
            this.btnCariSecDevamEt.Visible = false;
            this.btnCariSecDevamEt.Location = new System.Drawing.Point(4, 234);
            this.btnCariSecDevamEt.Size = new System.Drawing.Size(224, 26);
            this.btnCariSecDevamEt.Click += new System.EventHandler(this.btnCariSecDevamEt_Click);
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
            this.tabEvrak.Controls.Add(this.pictureBoxMusteriSec);
            this.tabEvrak.Controls.Add(this.lblBelgeNoEtiket);
            this.tabEvrak.Controls.Add(this.txtBelgeNo);
            this.tabEvrak.Controls.Add(this.lblPlasiyerEtiket);
            this.tabEvrak.Controls.Add(this.cmbPlasiyer);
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
            this.tabOkutma.Controls.Add(this.lblStokAdiEtiket);
            this.tabOkutma.Controls.Add(this.txtStokAdi);
            this.tabOkutma.Controls.Add(this.lblUreticiKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtUreticiKodu);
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
            this.tabOkutma.Controls.Add(this.lblCevrimEtiket);
            this.tabOkutma.Controls.Add(this.txtCevrim);
            this.tabOkutma.Controls.Add(this.lblFiyatEtiket);
            this.tabOkutma.Controls.Add(this.txtFiyat);
            this.tabOkutma.Controls.Add(this.lblKoliNoEtiket);
            this.tabOkutma.Controls.Add(this.txtKoliNo);
            this.tabOkutma.Controls.Add(this.lblDepodakiMiktar);
            this.tabOkutma.Controls.Add(this.chkSil);
            this.tabOkutma.Controls.Add(this.btnEkle);
            this.tabOkutma.Controls.Add(this.btnEtiketBasimEvragi);
            // 
            // tabDetay
            // 
            this.tabDetay.AutoScroll = true;
            this.tabDetay.Text = "Detay";
            this.tabDetay.Controls.Add(this.lvListeUstBilgi);
            this.tabDetay.Controls.Add(this.lblYeniMiktarEtiket);
            this.tabDetay.Controls.Add(this.txtYeniMiktar);
            this.tabDetay.Controls.Add(this.btnMiktarDegistir);
            this.tabDetay.Controls.Add(this.lblEtiketMiktariEtiket);
            this.tabDetay.Controls.Add(this.txtEtiketMiktari);
            this.tabDetay.Controls.Add(this.pictureSatirSil);
            this.tabDetay.Controls.Add(this.lblSatirSil);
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
            this.tabStokArama.Controls.Add(this.lvListeStokArama);
            this.tabStokArama.Controls.Add(this.lvPartiLot);
            this.tabStokArama.Controls.Add(this.btnDevam);
            // 
            // tabCari
            // 
            this.tabCari.AutoScroll = true;
            this.tabCari.Text = "Cari";
            this.tabCari.Controls.Add(this.lblCariKoduEtiket);
            this.tabCari.Controls.Add(this.txtCariKodu);
            this.tabCari.Controls.Add(this.lblUnvanEtiket);
            this.tabCari.Controls.Add(this.txtUnvan);
            this.tabCari.Controls.Add(this.btnCariAra);
            this.tabCari.Controls.Add(this.btnCariAramaTemizle);
            this.tabCari.Controls.Add(this.lvListeMusteri);
            this.tabCari.Controls.Add(this.lvListeAdresler);
            this.tabCari.Controls.Add(this.btnCariSecDevamEt);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabEvrak);
            this.tabControl1.Controls.Add(this.tabOkutma);
            this.tabControl1.Controls.Add(this.tabDetay);
            this.tabControl1.Controls.Add(this.tabStokArama);
            this.tabControl1.Controls.Add(this.tabCari);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // frmTerminalIrsaliye
            // 
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmTerminalIrsaliye";
            this.Text = "İrsaliye";
            this.Closed += new System.EventHandler(this.frmTerminalIrsaliye_Closed);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
