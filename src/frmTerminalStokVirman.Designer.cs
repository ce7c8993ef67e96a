namespace WS
{
    partial class frmTerminalStokVirman
    {
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEvrak;
        private System.Windows.Forms.TabPage tabCikan;
        private System.Windows.Forms.TabPage tabGiren;
        private System.Windows.Forms.TabPage tabDetay;
        private System.Windows.Forms.TabPage tabStokArama;
        private System.Windows.Forms.Label lblDepoEtiket;
        private System.Windows.Forms.ComboBox cmbDepo;
        private System.Windows.Forms.Label lblEvrakSeriEtiket;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.Label lblEvrakSiraEtiket;
        private System.Windows.Forms.TextBox txtEvrakSira;
        private System.Windows.Forms.Label lblvrakTarihiEtiket;
        private System.Windows.Forms.DateTimePicker dtEvrakTarihi;
        private System.Windows.Forms.Label lblCariKoduEtiket;
        private System.Windows.Forms.TextBox txtCariKodu;
        private System.Windows.Forms.Label lblUnvanEtiket;
        private System.Windows.Forms.TextBox txtUnvan;
        private System.Windows.Forms.Button btnYeniFis;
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
        private System.Windows.Forms.Button btnVirmanlanacakStok;
        private System.Windows.Forms.Button btnCikanStokAra;
        private System.Windows.Forms.PictureBox pictureSanalKlavye;
        private System.Windows.Forms.Label lblBarkod2Etiket;
        private System.Windows.Forms.TextBox txtBarkod2;
        private System.Windows.Forms.Label lblStokKodu2Etiket;
        private System.Windows.Forms.TextBox txtStokKodu2;
        private System.Windows.Forms.Label lblPartiKodu2Etiket;
        private System.Windows.Forms.TextBox txtPartiKodu2;
        private System.Windows.Forms.Label lblLotNo2Etiket;
        private System.Windows.Forms.TextBox txtLotNo2;
        private System.Windows.Forms.Label lblMiktar2Etiket;
        private System.Windows.Forms.TextBox txtMiktar2;
        private System.Windows.Forms.Label lblKoliNo2Etiket;
        private System.Windows.Forms.TextBox txtKoliNo2;
        private System.Windows.Forms.Button btnAnaStogaGec;
        private System.Windows.Forms.Button btnGirenStokAra;
        private System.Windows.Forms.Button btnEkle;
        private System.Windows.Forms.Button btnEtiketBasimEvragi;
        private System.Windows.Forms.PictureBox pictureBoxYeniStok;
        private System.Windows.Forms.ListView lvListeUstBilgi;
        private System.Windows.Forms.Label lblYeniMiktarEtiket;
        private System.Windows.Forms.TextBox txtYeniMiktar;
        private System.Windows.Forms.Button btnMiktarDegistir;
        private System.Windows.Forms.PictureBox pictureSatirSil;
        private System.Windows.Forms.Label lblSatirSil;
        private System.Windows.Forms.Label lblStokKoduAramaEtiket;
        private System.Windows.Forms.TextBox txtStokKoduArama;
        private System.Windows.Forms.Label lblStokAdiAramaEtiket;
        private System.Windows.Forms.TextBox txtStokAdiArama;
        private System.Windows.Forms.CheckBox chkVirmanSecimi;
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
            this.tabCikan = new System.Windows.Forms.TabPage();
            this.tabGiren = new System.Windows.Forms.TabPage();
            this.tabDetay = new System.Windows.Forms.TabPage();
            this.tabStokArama = new System.Windows.Forms.TabPage();
            this.lblDepoEtiket = new System.Windows.Forms.Label();
            this.cmbDepo = new System.Windows.Forms.ComboBox();
            this.lblEvrakSeriEtiket = new System.Windows.Forms.Label();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.lblEvrakSiraEtiket = new System.Windows.Forms.Label();
            this.txtEvrakSira = new System.Windows.Forms.TextBox();
            this.lblvrakTarihiEtiket = new System.Windows.Forms.Label();
            this.dtEvrakTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblCariKoduEtiket = new System.Windows.Forms.Label();
            this.txtCariKodu = new System.Windows.Forms.TextBox();
            this.lblUnvanEtiket = new System.Windows.Forms.Label();
            this.txtUnvan = new System.Windows.Forms.TextBox();
            this.btnYeniFis = new System.Windows.Forms.Button();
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
            this.btnVirmanlanacakStok = new System.Windows.Forms.Button();
            this.btnCikanStokAra = new System.Windows.Forms.Button();
            this.pictureSanalKlavye = new System.Windows.Forms.PictureBox();
            this.lblBarkod2Etiket = new System.Windows.Forms.Label();
            this.txtBarkod2 = new System.Windows.Forms.TextBox();
            this.lblStokKodu2Etiket = new System.Windows.Forms.Label();
            this.txtStokKodu2 = new System.Windows.Forms.TextBox();
            this.lblPartiKodu2Etiket = new System.Windows.Forms.Label();
            this.txtPartiKodu2 = new System.Windows.Forms.TextBox();
            this.lblLotNo2Etiket = new System.Windows.Forms.Label();
            this.txtLotNo2 = new System.Windows.Forms.TextBox();
            this.lblMiktar2Etiket = new System.Windows.Forms.Label();
            this.txtMiktar2 = new System.Windows.Forms.TextBox();
            this.lblKoliNo2Etiket = new System.Windows.Forms.Label();
            this.txtKoliNo2 = new System.Windows.Forms.TextBox();
            this.btnAnaStogaGec = new System.Windows.Forms.Button();
            this.btnGirenStokAra = new System.Windows.Forms.Button();
            this.btnEkle = new System.Windows.Forms.Button();
            this.btnEtiketBasimEvragi = new System.Windows.Forms.Button();
            this.pictureBoxYeniStok = new System.Windows.Forms.PictureBox();
            this.lvListeUstBilgi = new System.Windows.Forms.ListView();
            this.lblYeniMiktarEtiket = new System.Windows.Forms.Label();
            this.txtYeniMiktar = new System.Windows.Forms.TextBox();
            this.btnMiktarDegistir = new System.Windows.Forms.Button();
            this.pictureSatirSil = new System.Windows.Forms.PictureBox();
            this.lblSatirSil = new System.Windows.Forms.Label();
            this.lblStokKoduAramaEtiket = new System.Windows.Forms.Label();
            this.txtStokKoduArama = new System.Windows.Forms.TextBox();
            this.lblStokAdiAramaEtiket = new System.Windows.Forms.Label();
            this.txtStokAdiArama = new System.Windows.Forms.TextBox();
            this.chkVirmanSecimi = new System.Windows.Forms.CheckBox();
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
            // lblCariKoduEtiket
            // 
            this.lblCariKoduEtiket.Location = new System.Drawing.Point(4, 110);
            this.lblCariKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblCariKoduEtiket.Text = "Cari Kodu";
            // 
            // txtCariKodu
            // 
            this.txtCariKodu.Location = new System.Drawing.Point(82, 108);
            this.txtCariKodu.Size = new System.Drawing.Size(146, 20);
            this.txtCariKodu.GotFocus += new System.EventHandler(this.txtCariKodu_GotFocus);
            // 
            // lblUnvanEtiket
            // 
            this.lblUnvanEtiket.Location = new System.Drawing.Point(4, 136);
            this.lblUnvanEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblUnvanEtiket.Text = "Ünvan";
            // 
            // txtUnvan
            // 
            this.txtUnvan.Location = new System.Drawing.Point(82, 134);
            this.txtUnvan.Size = new System.Drawing.Size(146, 20);
            this.txtUnvan.GotFocus += new System.EventHandler(this.txtUnvan_GotFocus);
            // 
            // btnYeniFis
            // 
            this.btnYeniFis.Text = "Yeni Fiş";
            this.btnYeniFis.Location = new System.Drawing.Point(4, 160);
            this.btnYeniFis.Size = new System.Drawing.Size(224, 26);
            this.btnYeniFis.Click += new System.EventHandler(this.btnYeniFis_Click);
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
            // btnVirmanlanacakStok
            // 
            this.btnVirmanlanacakStok.Text = "Giren Stok";
            this.btnVirmanlanacakStok.Location = new System.Drawing.Point(4, 212);
            this.btnVirmanlanacakStok.Size = new System.Drawing.Size(110, 26);
            this.btnVirmanlanacakStok.Click += new System.EventHandler(this.btnVirmanlanacakStok_Click);
            // 
            // btnCikanStokAra
            // 
            this.btnCikanStokAra.Text = "Stok Ara";
            this.btnCikanStokAra.Location = new System.Drawing.Point(118, 212);
            this.btnCikanStokAra.Size = new System.Drawing.Size(110, 26);
            this.btnCikanStokAra.Click += new System.EventHandler(this.btnCikanStokAra_Click);
            // 
            // pictureSanalKlavye
            // 
            this.pictureSanalKlavye.BackColor = System.Drawing.Color.IndianRed;
            this.pictureSanalKlavye.Location = new System.Drawing.Point(4, 242);
            this.pictureSanalKlavye.Size = new System.Drawing.Size(20, 20);
            this.pictureSanalKlavye.Click += new System.EventHandler(this.pictureSanalKlavye_Click);
            // 
            // lblBarkod2Etiket
            // 
            this.lblBarkod2Etiket.Location = new System.Drawing.Point(4, 6);
            this.lblBarkod2Etiket.Size = new System.Drawing.Size(76, 20);
            this.lblBarkod2Etiket.Text = "Barkod";
            // 
            // txtBarkod2
            // 
            this.txtBarkod2.Location = new System.Drawing.Point(82, 4);
            this.txtBarkod2.Size = new System.Drawing.Size(146, 20);
            this.txtBarkod2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkod2_KeyDown);
            // 
            // lblStokKodu2Etiket
            // 
            this.lblStokKodu2Etiket.Location = new System.Drawing.Point(4, 32);
            this.lblStokKodu2Etiket.Size = new System.Drawing.Size(76, 20);
            this.lblStokKodu2Etiket.Text = "Stok Kodu";
            // 
            // txtStokKodu2
            // 
            this.txtStokKodu2.Location = new System.Drawing.Point(82, 30);
            this.txtStokKodu2.Size = new System.Drawing.Size(146, 20);
            this.txtStokKodu2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokKodu2_KeyDown);
            // 
            // lblPartiKodu2Etiket
            // 
            this.lblPartiKodu2Etiket.Location = new System.Drawing.Point(4, 58);
            this.lblPartiKodu2Etiket.Size = new System.Drawing.Size(76, 20);
            this.lblPartiKodu2Etiket.Text = "Parti";
            // 
            // txtPartiKodu2
            // 
            this.txtPartiKodu2.Location = new System.Drawing.Point(82, 56);
            this.txtPartiKodu2.Size = new System.Drawing.Size(146, 20);
            // 
            // lblLotNo2Etiket
            // 
            this.lblLotNo2Etiket.Location = new System.Drawing.Point(4, 84);
            this.lblLotNo2Etiket.Size = new System.Drawing.Size(76, 20);
            this.lblLotNo2Etiket.Text = "Lot";
            // 
            // txtLotNo2
            // 
            this.txtLotNo2.Text = "0";
            this.txtLotNo2.Location = new System.Drawing.Point(82, 82);
            this.txtLotNo2.Size = new System.Drawing.Size(146, 20);
            // 
            // lblMiktar2Etiket
            // 
            this.lblMiktar2Etiket.Location = new System.Drawing.Point(4, 110);
            this.lblMiktar2Etiket.Size = new System.Drawing.Size(76, 20);
            this.lblMiktar2Etiket.Text = "Miktar";
            // 
            // txtMiktar2
            // 
            this.txtMiktar2.Text = "0";
            this.txtMiktar2.Location = new System.Drawing.Point(82, 108);
            this.txtMiktar2.Size = new System.Drawing.Size(146, 20);
            // 
            // lblKoliNo2Etiket
            // 
            this.lblKoliNo2Etiket.Location = new System.Drawing.Point(4, 136);
            this.lblKoliNo2Etiket.Size = new System.Drawing.Size(76, 20);
            this.lblKoliNo2Etiket.Text = "Koli No";
            // 
            // txtKoliNo2
            // 
            this.txtKoliNo2.Text = "1";
            this.txtKoliNo2.Location = new System.Drawing.Point(82, 134);
            this.txtKoliNo2.Size = new System.Drawing.Size(146, 20);
            // 
            // btnAnaStogaGec
            // 
            this.btnAnaStogaGec.Text = "Çıkan Stok";
            this.btnAnaStogaGec.Location = new System.Drawing.Point(4, 160);
            this.btnAnaStogaGec.Size = new System.Drawing.Size(110, 26);
            this.btnAnaStogaGec.Click += new System.EventHandler(this.btnAnaStogaGec_Click);
            // 
            // btnGirenStokAra
            // 
            this.btnGirenStokAra.Text = "Stok Ara";
            this.btnGirenStokAra.Location = new System.Drawing.Point(118, 160);
            this.btnGirenStokAra.Size = new System.Drawing.Size(110, 26);
            this.btnGirenStokAra.Click += new System.EventHandler(this.btnGirenStokAra_Click);
            // 
            // btnEkle
            // 
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Location = new System.Drawing.Point(4, 190);
            this.btnEkle.Size = new System.Drawing.Size(110, 26);
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnEtiketBasimEvragi
            // 
            this.btnEtiketBasimEvragi.Text = "Etiket";
            this.btnEtiketBasimEvragi.Location = new System.Drawing.Point(118, 190);
            this.btnEtiketBasimEvragi.Size = new System.Drawing.Size(110, 26);
            this.btnEtiketBasimEvragi.Click += new System.EventHandler(this.btnEtiketBasimEvragi_Click);
            // 
            // pictureBoxYeniStok
            // 
            this.pictureBoxYeniStok.BackColor = System.Drawing.Color.IndianRed;
            this.pictureBoxYeniStok.Location = new System.Drawing.Point(4, 220);
            this.pictureBoxYeniStok.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxYeniStok.Click += new System.EventHandler(this.pictureBoxYeniStok_Click);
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
            // pictureSatirSil
            // 
            this.pictureSatirSil.BackColor = System.Drawing.Color.IndianRed;
            this.pictureSatirSil.Visible = false;
            this.pictureSatirSil.Location = new System.Drawing.Point(4, 184);
            this.pictureSatirSil.Size = new System.Drawing.Size(20, 20);
            this.pictureSatirSil.Click += new System.EventHandler(this.pictureSatirSil_Click);
            // 
            // lblSatirSil
            // 
            this.lblSatirSil.Text = "Satırı Sil";
            this.lblSatirSil.Visible = false;
            this.lblSatirSil.Location = new System.Drawing.Point(118, 184);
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
            // chkVirmanSecimi
            // 
            this.chkVirmanSecimi.Text = "Giren stok için";
            this.chkVirmanSecimi.Location = new System.Drawing.Point(4, 56);
            this.chkVirmanSecimi.Size = new System.Drawing.Size(224, 20);
            // 
            // btnArama
            // 
            this.btnArama.Text = "Ara";
            this.btnArama.Location = new System.Drawing.Point(4, 80);
            this.btnArama.Size = new System.Drawing.Size(110, 26);
            this.btnArama.Click += new System.EventHandler(this.btnArama_Click);
            // 
            // btnCE
            // 
            this.btnCE.Text = "Temizle";
            this.btnCE.Location = new System.Drawing.Point(118, 80);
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
            this.lvListeStokArama.Location = new System.Drawing.Point(4, 110);
            this.lvListeStokArama.Size = new System.Drawing.Size(224, 80);
            this.lvListeStokArama.SelectedIndexChanged += new System.EventHandler(this.lvListeStokArama_SelectedIndexChanged);
            // 
            // lvPartiLot
            // 
            this.lvPartiLot.FullRowSelect = true;
            this.lvPartiLot.HideSelection = false;
            this.lvPartiLot.View = System.Windows.Forms.View.Details;
            this.lvPartiLot.Columns.Add("Parti", 60);
            this.lvPartiLot.Columns.Add("Lot", 30);
            this.lvPartiLot.Columns.Add("SKT", 70);
            this.lvPartiLot.Columns.Add("Miktar", 50);
            this.lvPartiLot.Location = new System.Drawing.Point(4, 194);
            this.lvPartiLot.Size = new System.Drawing.Size(224, 60);
            this.lvPartiLot.SelectedIndexChanged += new System.EventHandler(this.lvPartiLot_SelectedIndexChanged);
            // 
            // btnDevam
            // 
            this.btnDevam.Text = "Devam";
            this.btnDevam.Visible = false;
            this.btnDevam.Location = new System.Drawing.Point(4, 258);
            this.btnDevam.Size = new System.Drawing.Size(224, 26);
            this.btnDevam.Click += new System.EventHandler(this.btnDevam_Click);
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
            this.tabEvrak.Controls.Add(this.lblCariKoduEtiket);
            this.tabEvrak.Controls.Add(this.txtCariKodu);
            this.tabEvrak.Controls.Add(this.lblUnvanEtiket);
            this.tabEvrak.Controls.Add(this.txtUnvan);
            this.tabEvrak.Controls.Add(this.btnYeniFis);
            // 
            // tabCikan
            // 
            this.tabCikan.AutoScroll = true;
            this.tabCikan.Text = "Çıkan Stok";
            this.tabCikan.Controls.Add(this.lblAdresKoduEtiket);
            this.tabCikan.Controls.Add(this.txtAdresKodu);
            this.tabCikan.Controls.Add(this.lblBarkodEtiket);
            this.tabCikan.Controls.Add(this.txtBarkod);
            this.tabCikan.Controls.Add(this.lblStokKoduEtiket);
            this.tabCikan.Controls.Add(this.txtStokKodu);
            this.tabCikan.Controls.Add(this.lblPartiKoduEtiket);
            this.tabCikan.Controls.Add(this.txtPartiKodu);
            this.tabCikan.Controls.Add(this.lblLotNoEtiket);
            this.tabCikan.Controls.Add(this.txtLotNo);
            this.tabCikan.Controls.Add(this.lblSeriEtiket);
            this.tabCikan.Controls.Add(this.txtSeri);
            this.tabCikan.Controls.Add(this.lblMiktarEtiket);
            this.tabCikan.Controls.Add(this.txtMiktar);
            this.tabCikan.Controls.Add(this.lblKoliNoEtiket);
            this.tabCikan.Controls.Add(this.txtKoliNo);
            this.tabCikan.Controls.Add(this.btnVirmanlanacakStok);
            this.tabCikan.Controls.Add(this.btnCikanStokAra);
            this.tabCikan.Controls.Add(this.pictureSanalKlavye);
            // 
            // tabGiren
            // 
            this.tabGiren.AutoScroll = true;
            this.tabGiren.Text = "Giren Stok";
            this.tabGiren.Controls.Add(this.lblBarkod2Etiket);
            this.tabGiren.Controls.Add(this.txtBarkod2);
            this.tabGiren.Controls.Add(this.lblStokKodu2Etiket);
            this.tabGiren.Controls.Add(this.txtStokKodu2);
            this.tabGiren.Controls.Add(this.lblPartiKodu2Etiket);
            this.tabGiren.Controls.Add(this.txtPartiKodu2);
            this.tabGiren.Controls.Add(this.lblLotNo2Etiket);
            this.tabGiren.Controls.Add(this.txtLotNo2);
            this.tabGiren.Controls.Add(this.lblMiktar2Etiket);
            this.tabGiren.Controls.Add(this.txtMiktar2);
            this.tabGiren.Controls.Add(this.lblKoliNo2Etiket);
            this.tabGiren.Controls.Add(this.txtKoliNo2);
            this.tabGiren.Controls.Add(this.btnAnaStogaGec);
            this.tabGiren.Controls.Add(this.btnGirenStokAra);
            this.tabGiren.Controls.Add(this.btnEkle);
            this.tabGiren.Controls.Add(this.btnEtiketBasimEvragi);
            this.tabGiren.Controls.Add(this.pictureBoxYeniStok);
            // 
            // tabDetay
            // 
            this.tabDetay.AutoScroll = true;
            this.tabDetay.Text = "Detay";
            this.tabDetay.Controls.Add(this.lvListeUstBilgi);
            this.tabDetay.Controls.Add(this.lblYeniMiktarEtiket);
            this.tabDetay.Controls.Add(this.txtYeniMiktar);
            this.tabDetay.Controls.Add(this.btnMiktarDegistir);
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
            this.tabStokArama.Controls.Add(this.chkVirmanSecimi);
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
            this.tabControl1.Controls.Add(this.tabCikan);
            this.tabControl1.Controls.Add(this.tabGiren);
            this.tabControl1.Controls.Add(this.tabDetay);
            this.tabControl1.Controls.Add(this.tabStokArama);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // frmTerminalStokVirman
            // 
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmTerminalStokVirman";
            this.Text = "Stok Virman";
            this.Closed += new System.EventHandler(this.frmTerminalStokVirman_Closed);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
