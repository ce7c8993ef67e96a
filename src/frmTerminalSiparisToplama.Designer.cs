namespace WS
{
    partial class frmTerminalSiparisToplama
    {
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEvrak;
        private System.Windows.Forms.TabPage tabOkutma;
        private System.Windows.Forms.TabPage tabDetay;
        private System.Windows.Forms.TabPage tabKontrol;
        private System.Windows.Forms.TabPage tabStokArama;
        private System.Windows.Forms.Label lblDepoEtiket;
        private System.Windows.Forms.ComboBox cmbDepo;
        private System.Windows.Forms.Label lblvrakTarihiEtiket;
        private System.Windows.Forms.DateTimePicker dtEvrakTarihi;
        private System.Windows.Forms.Label lblRampaNoEtiket;
        private System.Windows.Forms.TextBox txtRampaNo;
        private System.Windows.Forms.Label lblCariKoduEtiket;
        private System.Windows.Forms.TextBox txtCariKodu;
        private System.Windows.Forms.Label lblUnvanEtiket;
        private System.Windows.Forms.TextBox txtUnvan;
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
        private System.Windows.Forms.Label lblSeriEtiket;
        private System.Windows.Forms.TextBox txtSeri;
        private System.Windows.Forms.Label lblMiktarEtiket;
        private System.Windows.Forms.TextBox txtMiktar;
        private System.Windows.Forms.Label lblKoliNoEtiket;
        private System.Windows.Forms.TextBox txtKoliNo;
        private System.Windows.Forms.Label lblKoliAdiEtiket;
        private System.Windows.Forms.TextBox txtKoliAdi;
        private System.Windows.Forms.Label lblHedefAdresKoduEtiket;
        private System.Windows.Forms.TextBox txtHedefAdresKodu;
        private System.Windows.Forms.Label lblPartiLottanCagirEtiket;
        private System.Windows.Forms.TextBox txtPartiLottanCagir;
        private System.Windows.Forms.Button btnEkle;
        private System.Windows.Forms.Button btnEtiketBasimEvragi;
        private System.Windows.Forms.Button btnDinamikDepo;
        private System.Windows.Forms.Button btnPartiLotCagirTemizle;
        private System.Windows.Forms.ListView lvListeUstBilgi;
        private System.Windows.Forms.PictureBox pictureSatirSil;
        private System.Windows.Forms.Label lblSatirSil;
        private System.Windows.Forms.ListView lvListeUstBilgiKontrol;
        private System.Windows.Forms.Button btnDinamikDepodaGosterKontrol;
        private System.Windows.Forms.Label lblDinamikDepoStokKoduEtiket;
        private System.Windows.Forms.TextBox txtDinamikDepoStokKodu;
        private System.Windows.Forms.Label lblDinamikDepoAdresKoduEtiket;
        private System.Windows.Forms.TextBox txtDinamikDepoAdresKodu;
        private System.Windows.Forms.Label lblStokKoduAramaEtiket;
        private System.Windows.Forms.TextBox txtStokKoduArama;
        private System.Windows.Forms.Label lblStokAdiAramaEtiket;
        private System.Windows.Forms.TextBox txtStokAdiArama;
        private System.Windows.Forms.Button btnArama;
        private System.Windows.Forms.Button btnCE;
        private System.Windows.Forms.ListView lvListeStokArama;
        private System.Windows.Forms.ListView lvPartiLot;
        private System.Windows.Forms.Button btnDevam;

        private void InitializeComponent()
        {
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEvrak = new System.Windows.Forms.TabPage();
            this.tabOkutma = new System.Windows.Forms.TabPage();
            this.tabDetay = new System.Windows.Forms.TabPage();
            this.tabKontrol = new System.Windows.Forms.TabPage();
            this.tabStokArama = new System.Windows.Forms.TabPage();
            this.lblDepoEtiket = new System.Windows.Forms.Label();
            this.cmbDepo = new System.Windows.Forms.ComboBox();
            this.lblvrakTarihiEtiket = new System.Windows.Forms.Label();
            this.dtEvrakTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblRampaNoEtiket = new System.Windows.Forms.Label();
            this.txtRampaNo = new System.Windows.Forms.TextBox();
            this.lblCariKoduEtiket = new System.Windows.Forms.Label();
            this.txtCariKodu = new System.Windows.Forms.TextBox();
            this.lblUnvanEtiket = new System.Windows.Forms.Label();
            this.txtUnvan = new System.Windows.Forms.TextBox();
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
            this.lblSeriEtiket = new System.Windows.Forms.Label();
            this.txtSeri = new System.Windows.Forms.TextBox();
            this.lblMiktarEtiket = new System.Windows.Forms.Label();
            this.txtMiktar = new System.Windows.Forms.TextBox();
            this.lblKoliNoEtiket = new System.Windows.Forms.Label();
            this.txtKoliNo = new System.Windows.Forms.TextBox();
            this.lblKoliAdiEtiket = new System.Windows.Forms.Label();
            this.txtKoliAdi = new System.Windows.Forms.TextBox();
            this.lblHedefAdresKoduEtiket = new System.Windows.Forms.Label();
            this.txtHedefAdresKodu = new System.Windows.Forms.TextBox();
            this.lblPartiLottanCagirEtiket = new System.Windows.Forms.Label();
            this.txtPartiLottanCagir = new System.Windows.Forms.TextBox();
            this.btnEkle = new System.Windows.Forms.Button();
            this.btnEtiketBasimEvragi = new System.Windows.Forms.Button();
            this.btnDinamikDepo = new System.Windows.Forms.Button();
            this.btnPartiLotCagirTemizle = new System.Windows.Forms.Button();
            this.lvListeUstBilgi = new System.Windows.Forms.ListView();
            this.pictureSatirSil = new System.Windows.Forms.PictureBox();
            this.lblSatirSil = new System.Windows.Forms.Label();
            this.lvListeUstBilgiKontrol = new System.Windows.Forms.ListView();
            this.btnDinamikDepodaGosterKontrol = new System.Windows.Forms.Button();
            this.lblDinamikDepoStokKoduEtiket = new System.Windows.Forms.Label();
            this.txtDinamikDepoStokKodu = new System.Windows.Forms.TextBox();
            this.lblDinamikDepoAdresKoduEtiket = new System.Windows.Forms.Label();
            this.txtDinamikDepoAdresKodu = new System.Windows.Forms.TextBox();
            this.lblStokKoduAramaEtiket = new System.Windows.Forms.Label();
            this.txtStokKoduArama = new System.Windows.Forms.TextBox();
            this.lblStokAdiAramaEtiket = new System.Windows.Forms.Label();
            this.txtStokAdiArama = new System.Windows.Forms.TextBox();
            this.btnArama = new System.Windows.Forms.Button();
            this.btnCE = new System.Windows.Forms.Button();
            this.lvListeStokArama = new System.Windows.Forms.ListView();
            this.lvPartiLot = new System.Windows.Forms.ListView();
            this.btnDevam = new System.Windows.Forms.Button();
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
            // lblvrakTarihiEtiket
            // 
            this.lblvrakTarihiEtiket.Location = new System.Drawing.Point(4, 32);
            this.lblvrakTarihiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblvrakTarihiEtiket.Text = "Tarih";
            // 
            // dtEvrakTarihi
            // 
            this.dtEvrakTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEvrakTarihi.Location = new System.Drawing.Point(82, 30);
            this.dtEvrakTarihi.Size = new System.Drawing.Size(146, 21);
            // 
            // lblRampaNoEtiket
            // 
            this.lblRampaNoEtiket.Location = new System.Drawing.Point(4, 58);
            this.lblRampaNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblRampaNoEtiket.Text = "Rampa";
            // 
            // txtRampaNo
            // 
            this.txtRampaNo.Location = new System.Drawing.Point(82, 56);
            this.txtRampaNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblCariKoduEtiket
            // 
            this.lblCariKoduEtiket.Location = new System.Drawing.Point(4, 84);
            this.lblCariKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblCariKoduEtiket.Text = "Cari Kodu";
            // 
            // txtCariKodu
            // 
            this.txtCariKodu.Location = new System.Drawing.Point(82, 82);
            this.txtCariKodu.Size = new System.Drawing.Size(146, 20);
            this.txtCariKodu.GotFocus += new System.EventHandler(this.txtCariKodu_GotFocus);
            // 
            // lblUnvanEtiket
            // 
            this.lblUnvanEtiket.Location = new System.Drawing.Point(4, 110);
            this.lblUnvanEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblUnvanEtiket.Text = "Ünvan";
            // 
            // txtUnvan
            // 
            this.txtUnvan.Location = new System.Drawing.Point(82, 108);
            this.txtUnvan.Size = new System.Drawing.Size(146, 20);
            this.txtUnvan.GotFocus += new System.EventHandler(this.txtUnvan_GotFocus);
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
            this.txtBarkod.GotFocus += new System.EventHandler(this.txtBarkod_GotFocus);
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
            this.txtPartiKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartiKodu_KeyDown);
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
            this.txtLotNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLotNo_KeyDown);
            // 
            // lblSeriEtiket
            // 
            this.lblSeriEtiket.Location = new System.Drawing.Point(4, 136);
            this.lblSeriEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblSeriEtiket.Text = "Seri No";
            // 
            // txtSeri
            // 
            this.txtSeri.Location = new System.Drawing.Point(82, 134);
            this.txtSeri.Size = new System.Drawing.Size(146, 20);
            this.txtSeri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeri_KeyDown);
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
            // 
            // lblKoliNoEtiket
            // 
            this.lblKoliNoEtiket.Location = new System.Drawing.Point(4, 188);
            this.lblKoliNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblKoliNoEtiket.Text = "Koli No";
            // 
            // txtKoliNo
            // 
            this.txtKoliNo.Text = "1";
            this.txtKoliNo.Location = new System.Drawing.Point(82, 186);
            this.txtKoliNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblKoliAdiEtiket
            // 
            this.lblKoliAdiEtiket.Location = new System.Drawing.Point(4, 214);
            this.lblKoliAdiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblKoliAdiEtiket.Text = "Koli Adı";
            // 
            // txtKoliAdi
            // 
            this.txtKoliAdi.Location = new System.Drawing.Point(82, 212);
            this.txtKoliAdi.Size = new System.Drawing.Size(146, 20);
            // 
            // lblHedefAdresKoduEtiket
            // 
            this.lblHedefAdresKoduEtiket.Location = new System.Drawing.Point(4, 240);
            this.lblHedefAdresKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblHedefAdresKoduEtiket.Text = "Hedef Adres";
            // 
            // txtHedefAdresKodu
            // 
            this.txtHedefAdresKodu.Location = new System.Drawing.Point(82, 238);
            this.txtHedefAdresKodu.Size = new System.Drawing.Size(146, 20);
            this.txtHedefAdresKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHedefAdresKodu_KeyDown);
            // 
            // lblPartiLottanCagirEtiket
            // 
            this.lblPartiLottanCagirEtiket.Location = new System.Drawing.Point(4, 266);
            this.lblPartiLottanCagirEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblPartiLottanCagirEtiket.Text = "Parti Lot";
            // 
            // txtPartiLottanCagir
            // 
            this.txtPartiLottanCagir.Location = new System.Drawing.Point(82, 264);
            this.txtPartiLottanCagir.Size = new System.Drawing.Size(146, 20);
            this.txtPartiLottanCagir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartiLottanCagir_KeyDown);
            // 
            // btnEkle
            // 
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Location = new System.Drawing.Point(4, 290);
            this.btnEkle.Size = new System.Drawing.Size(110, 26);
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnEtiketBasimEvragi
            // 
            this.btnEtiketBasimEvragi.Text = "Etiket";
            this.btnEtiketBasimEvragi.Location = new System.Drawing.Point(118, 290);
            this.btnEtiketBasimEvragi.Size = new System.Drawing.Size(110, 26);
            this.btnEtiketBasimEvragi.Click += new System.EventHandler(this.btnEtiketBasimEvragi_Click);
            // 
            // btnDinamikDepo
            // 
            this.btnDinamikDepo.Text = "Nereden?";
            this.btnDinamikDepo.Location = new System.Drawing.Point(4, 320);
            this.btnDinamikDepo.Size = new System.Drawing.Size(110, 26);
            this.btnDinamikDepo.Click += new System.EventHandler(this.btnDinamikDepo_Click);
            // 
            // btnPartiLotCagirTemizle
            // 
            this.btnPartiLotCagirTemizle.Text = "Temizle";
            this.btnPartiLotCagirTemizle.Location = new System.Drawing.Point(118, 320);
            this.btnPartiLotCagirTemizle.Size = new System.Drawing.Size(110, 26);
            this.btnPartiLotCagirTemizle.Click += new System.EventHandler(this.btnPartiLotCagirTemizle_Click);
            // 
            // lvListeUstBilgi
            // 
            this.lvListeUstBilgi.FullRowSelect = true;
            this.lvListeUstBilgi.HideSelection = false;
            this.lvListeUstBilgi.View = System.Windows.Forms.View.Details;
            this.lvListeUstBilgi.Columns.Add("Stok Kodu", 60);
            this.lvListeUstBilgi.Columns.Add("Stok Adı", 60);
            this.lvListeUstBilgi.Columns.Add("Miktar", 40);
            this.lvListeUstBilgi.Columns.Add("Parti", 40);
            this.lvListeUstBilgi.Columns.Add("Lot", 30);
            this.lvListeUstBilgi.Columns.Add("Adres", 40);
            this.lvListeUstBilgi.Columns.Add("Satır", 30);
            this.lvListeUstBilgi.Columns.Add("Rampa", 40);
            this.lvListeUstBilgi.Columns.Add("Koli", 30);
            this.lvListeUstBilgi.Columns.Add("Koli Adı", 40);
            this.lvListeUstBilgi.Columns.Add("Etiket", 0);
            this.lvListeUstBilgi.Columns.Add("Takip", 0);
            this.lvListeUstBilgi.Location = new System.Drawing.Point(4, 4);
            this.lvListeUstBilgi.Size = new System.Drawing.Size(224, 120);
            this.lvListeUstBilgi.SelectedIndexChanged += new System.EventHandler(this.lvListeUstBilgi_SelectedIndexChanged);
            // 
            // pictureSatirSil
            // 
            this.pictureSatirSil.BackColor = System.Drawing.Color.IndianRed;
            this.pictureSatirSil.Visible = false;
            this.pictureSatirSil.Location = new System.Drawing.Point(4, 128);
            this.pictureSatirSil.Size = new System.Drawing.Size(20, 20);
            this.pictureSatirSil.Click += new System.EventHandler(this.pictureSatirSil_Click);
            // 
            // lblSatirSil
            // 
            this.lblSatirSil.Text = "Satırı Sil";
            this.lblSatirSil.Visible = false;
            this.lblSatirSil.Location = new System.Drawing.Point(118, 128);
            this.lblSatirSil.Size = new System.Drawing.Size(110, 20);
            // 
            // lvListeUstBilgiKontrol
            // 
            this.lvListeUstBilgiKontrol.FullRowSelect = true;
            this.lvListeUstBilgiKontrol.HideSelection = false;
            this.lvListeUstBilgiKontrol.View = System.Windows.Forms.View.Details;
            this.lvListeUstBilgiKontrol.Columns.Add("Satır", 30);
            this.lvListeUstBilgiKontrol.Columns.Add("Stok Kodu", 70);
            this.lvListeUstBilgiKontrol.Columns.Add("Sipariş", 40);
            this.lvListeUstBilgiKontrol.Columns.Add("Toplanan", 40);
            this.lvListeUstBilgiKontrol.Columns.Add("Kalan", 40);
            this.lvListeUstBilgiKontrol.Location = new System.Drawing.Point(4, 4);
            this.lvListeUstBilgiKontrol.Size = new System.Drawing.Size(224, 110);
            this.lvListeUstBilgiKontrol.SelectedIndexChanged += new System.EventHandler(this.lvListeUstBilgiKontrol_SelectedIndexChanged);
            // 
            // btnDinamikDepodaGosterKontrol
            // 
            this.btnDinamikDepodaGosterKontrol.Text = "Nerede?";
            this.btnDinamikDepodaGosterKontrol.Visible = false;
            this.btnDinamikDepodaGosterKontrol.Location = new System.Drawing.Point(4, 118);
            this.btnDinamikDepodaGosterKontrol.Size = new System.Drawing.Size(224, 26);
            this.btnDinamikDepodaGosterKontrol.Click += new System.EventHandler(this.btnDinamikDepodaGosterKontrol_Click);
            // 
            // lblDinamikDepoStokKoduEtiket
            // 
            this.lblDinamikDepoStokKoduEtiket.Location = new System.Drawing.Point(4, 150);
            this.lblDinamikDepoStokKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblDinamikDepoStokKoduEtiket.Text = "Stok Kodu";
            // 
            // txtDinamikDepoStokKodu
            // 
            this.txtDinamikDepoStokKodu.Location = new System.Drawing.Point(82, 148);
            this.txtDinamikDepoStokKodu.Size = new System.Drawing.Size(146, 20);
            this.txtDinamikDepoStokKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDinamikDepoStokKodu_KeyDown);
            // 
            // lblDinamikDepoAdresKoduEtiket
            // 
            this.lblDinamikDepoAdresKoduEtiket.Location = new System.Drawing.Point(4, 176);
            this.lblDinamikDepoAdresKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblDinamikDepoAdresKoduEtiket.Text = "Adresler";
            // 
            // txtDinamikDepoAdresKodu
            // 
            this.txtDinamikDepoAdresKodu.ReadOnly = true;
            this.txtDinamikDepoAdresKodu.Location = new System.Drawing.Point(82, 174);
            this.txtDinamikDepoAdresKodu.Size = new System.Drawing.Size(146, 20);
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
            this.lvListeStokArama.Size = new System.Drawing.Size(224, 80);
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
            this.lvPartiLot.Location = new System.Drawing.Point(4, 170);
            this.lvPartiLot.Size = new System.Drawing.Size(224, 60);
            this.lvPartiLot.SelectedIndexChanged += new System.EventHandler(this.lvPartiLot_SelectedIndexChanged);
            // 
            // btnDevam
            // 
            this.btnDevam.Text = "Devam";
            this.btnDevam.Visible = false;
            this.btnDevam.Location = new System.Drawing.Point(4, 234);
            this.btnDevam.Size = new System.Drawing.Size(224, 26);
            this.btnDevam.Click += new System.EventHandler(this.btnDevam_Click);
            // 
            // tabEvrak
            // 
            this.tabEvrak.AutoScroll = true;
            this.tabEvrak.Text = "Evrak";
            this.tabEvrak.Controls.Add(this.lblDepoEtiket);
            this.tabEvrak.Controls.Add(this.cmbDepo);
            this.tabEvrak.Controls.Add(this.lblvrakTarihiEtiket);
            this.tabEvrak.Controls.Add(this.dtEvrakTarihi);
            this.tabEvrak.Controls.Add(this.lblRampaNoEtiket);
            this.tabEvrak.Controls.Add(this.txtRampaNo);
            this.tabEvrak.Controls.Add(this.lblCariKoduEtiket);
            this.tabEvrak.Controls.Add(this.txtCariKodu);
            this.tabEvrak.Controls.Add(this.lblUnvanEtiket);
            this.tabEvrak.Controls.Add(this.txtUnvan);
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
            this.tabOkutma.Controls.Add(this.lblSeriEtiket);
            this.tabOkutma.Controls.Add(this.txtSeri);
            this.tabOkutma.Controls.Add(this.lblMiktarEtiket);
            this.tabOkutma.Controls.Add(this.txtMiktar);
            this.tabOkutma.Controls.Add(this.lblKoliNoEtiket);
            this.tabOkutma.Controls.Add(this.txtKoliNo);
            this.tabOkutma.Controls.Add(this.lblKoliAdiEtiket);
            this.tabOkutma.Controls.Add(this.txtKoliAdi);
            this.tabOkutma.Controls.Add(this.lblHedefAdresKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtHedefAdresKodu);
            this.tabOkutma.Controls.Add(this.lblPartiLottanCagirEtiket);
            this.tabOkutma.Controls.Add(this.txtPartiLottanCagir);
            this.tabOkutma.Controls.Add(this.btnEkle);
            this.tabOkutma.Controls.Add(this.btnEtiketBasimEvragi);
            this.tabOkutma.Controls.Add(this.btnDinamikDepo);
            this.tabOkutma.Controls.Add(this.btnPartiLotCagirTemizle);
            // 
            // tabDetay
            // 
            this.tabDetay.AutoScroll = true;
            this.tabDetay.Text = "Toplanan";
            this.tabDetay.Controls.Add(this.lvListeUstBilgi);
            this.tabDetay.Controls.Add(this.pictureSatirSil);
            this.tabDetay.Controls.Add(this.lblSatirSil);
            // 
            // tabKontrol
            // 
            this.tabKontrol.AutoScroll = true;
            this.tabKontrol.Text = "Sipariş";
            this.tabKontrol.Controls.Add(this.lvListeUstBilgiKontrol);
            this.tabKontrol.Controls.Add(this.btnDinamikDepodaGosterKontrol);
            this.tabKontrol.Controls.Add(this.lblDinamikDepoStokKoduEtiket);
            this.tabKontrol.Controls.Add(this.txtDinamikDepoStokKodu);
            this.tabKontrol.Controls.Add(this.lblDinamikDepoAdresKoduEtiket);
            this.tabKontrol.Controls.Add(this.txtDinamikDepoAdresKodu);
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
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabEvrak);
            this.tabControl1.Controls.Add(this.tabOkutma);
            this.tabControl1.Controls.Add(this.tabDetay);
            this.tabControl1.Controls.Add(this.tabKontrol);
            this.tabControl1.Controls.Add(this.tabStokArama);
            // 
            // frmTerminalSiparisToplama
            // 
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmTerminalSiparisToplama";
            this.Text = "Sipariş Toplama";
            this.Closed += new System.EventHandler(this.frmTerminalSiparisToplama_Closed);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
