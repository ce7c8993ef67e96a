namespace WS
{
    partial class frmTerminalMillilestirme
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEvrak;
        private System.Windows.Forms.TabPage tabOkutma;
        private System.Windows.Forms.Label lblKaynakDepoEtiket;
        private System.Windows.Forms.ComboBox cmbKaynakDepo;
        private System.Windows.Forms.Label lblHedefDepoEtiket;
        private System.Windows.Forms.ComboBox cmbHedefDepo;
        private System.Windows.Forms.Label lblEvrakSeriEtiket;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.Label lblEvrakSiraEtiket;
        private System.Windows.Forms.TextBox txtEvrakSira;
        private System.Windows.Forms.Label lblvrakTarihiEtiket;
        private System.Windows.Forms.DateTimePicker dtEvrakTarihi;
        private System.Windows.Forms.Label lblAdresKoduEtiket;
        private System.Windows.Forms.TextBox txtAdresKodu;
        private System.Windows.Forms.Label lblBarkodEtiket;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label lblStokKoduEtiket;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.Label lblBirimEtiket;
        private System.Windows.Forms.ComboBox cmbBirim;
        private System.Windows.Forms.Label lblPartiKoduEtiket;
        private System.Windows.Forms.TextBox txtPartiKodu;
        private System.Windows.Forms.Label lblLotNoEtiket;
        private System.Windows.Forms.TextBox txtLotNo;
        private System.Windows.Forms.Label lblKoliNoEtiket;
        private System.Windows.Forms.TextBox txtKoliNo;
        private System.Windows.Forms.Label lblHedefAdresKoduEtiket;
        private System.Windows.Forms.TextBox txtHedefAdresKodu;
        private System.Windows.Forms.Label lblMiktarEtiket;
        private System.Windows.Forms.TextBox txtMiktar;

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEvrak = new System.Windows.Forms.TabPage();
            this.tabOkutma = new System.Windows.Forms.TabPage();
            this.lblKaynakDepoEtiket = new System.Windows.Forms.Label();
            this.cmbKaynakDepo = new System.Windows.Forms.ComboBox();
            this.lblHedefDepoEtiket = new System.Windows.Forms.Label();
            this.cmbHedefDepo = new System.Windows.Forms.ComboBox();
            this.lblEvrakSeriEtiket = new System.Windows.Forms.Label();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.lblEvrakSiraEtiket = new System.Windows.Forms.Label();
            this.txtEvrakSira = new System.Windows.Forms.TextBox();
            this.lblvrakTarihiEtiket = new System.Windows.Forms.Label();
            this.dtEvrakTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblAdresKoduEtiket = new System.Windows.Forms.Label();
            this.txtAdresKodu = new System.Windows.Forms.TextBox();
            this.lblBarkodEtiket = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.lblStokKoduEtiket = new System.Windows.Forms.Label();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.lblBirimEtiket = new System.Windows.Forms.Label();
            this.cmbBirim = new System.Windows.Forms.ComboBox();
            this.lblPartiKoduEtiket = new System.Windows.Forms.Label();
            this.txtPartiKodu = new System.Windows.Forms.TextBox();
            this.lblLotNoEtiket = new System.Windows.Forms.Label();
            this.txtLotNo = new System.Windows.Forms.TextBox();
            this.lblKoliNoEtiket = new System.Windows.Forms.Label();
            this.txtKoliNo = new System.Windows.Forms.TextBox();
            this.lblHedefAdresKoduEtiket = new System.Windows.Forms.Label();
            this.txtHedefAdresKodu = new System.Windows.Forms.TextBox();
            this.lblMiktarEtiket = new System.Windows.Forms.Label();
            this.txtMiktar = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKaynakDepoEtiket
            // 
            this.lblKaynakDepoEtiket.Location = new System.Drawing.Point(4, 6);
            this.lblKaynakDepoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblKaynakDepoEtiket.Text = "Kaynak Depo";
            // 
            // cmbKaynakDepo
            // 
            this.cmbKaynakDepo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKaynakDepo.Location = new System.Drawing.Point(82, 4);
            this.cmbKaynakDepo.Size = new System.Drawing.Size(146, 21);
            this.cmbKaynakDepo.SelectedIndexChanged += new System.EventHandler(this.cmbKaynakDepo_SelectedIndexChanged);
            // 
            // lblHedefDepoEtiket
            // 
            this.lblHedefDepoEtiket.Location = new System.Drawing.Point(4, 32);
            this.lblHedefDepoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblHedefDepoEtiket.Text = "Hedef Depo";
            // 
            // cmbHedefDepo
            // 
            this.cmbHedefDepo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHedefDepo.Location = new System.Drawing.Point(82, 30);
            this.cmbHedefDepo.Size = new System.Drawing.Size(146, 21);
            this.cmbHedefDepo.SelectedIndexChanged += new System.EventHandler(this.cmbHedefDepo_SelectedIndexChanged);
            // 
            // lblEvrakSeriEtiket
            // 
            this.lblEvrakSeriEtiket.Location = new System.Drawing.Point(4, 58);
            this.lblEvrakSeriEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblEvrakSeriEtiket.Text = "Evrak Seri";
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.Location = new System.Drawing.Point(82, 56);
            this.txtEvrakSeri.Size = new System.Drawing.Size(146, 20);
            // 
            // lblEvrakSiraEtiket
            // 
            this.lblEvrakSiraEtiket.Location = new System.Drawing.Point(4, 84);
            this.lblEvrakSiraEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblEvrakSiraEtiket.Text = "Evrak Sıra";
            // 
            // txtEvrakSira
            // 
            this.txtEvrakSira.Location = new System.Drawing.Point(82, 82);
            this.txtEvrakSira.Size = new System.Drawing.Size(146, 20);
            // 
            // lblvrakTarihiEtiket
            // 
            this.lblvrakTarihiEtiket.Location = new System.Drawing.Point(4, 110);
            this.lblvrakTarihiEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblvrakTarihiEtiket.Text = "Tarih";
            // 
            // dtEvrakTarihi
            // 
            this.dtEvrakTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEvrakTarihi.Location = new System.Drawing.Point(82, 108);
            this.dtEvrakTarihi.Size = new System.Drawing.Size(146, 21);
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
            // lblBirimEtiket
            // 
            this.lblBirimEtiket.Location = new System.Drawing.Point(4, 84);
            this.lblBirimEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblBirimEtiket.Text = "Birim";
            // 
            // cmbBirim
            // 
            this.cmbBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBirim.Location = new System.Drawing.Point(82, 82);
            this.cmbBirim.Size = new System.Drawing.Size(146, 21);
            // 
            // lblPartiKoduEtiket
            // 
            this.lblPartiKoduEtiket.Location = new System.Drawing.Point(4, 110);
            this.lblPartiKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblPartiKoduEtiket.Text = "Parti";
            // 
            // txtPartiKodu
            // 
            this.txtPartiKodu.Location = new System.Drawing.Point(82, 108);
            this.txtPartiKodu.Size = new System.Drawing.Size(146, 20);
            // 
            // lblLotNoEtiket
            // 
            this.lblLotNoEtiket.Location = new System.Drawing.Point(4, 136);
            this.lblLotNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblLotNoEtiket.Text = "Lot";
            // 
            // txtLotNo
            // 
            this.txtLotNo.Text = "0";
            this.txtLotNo.Location = new System.Drawing.Point(82, 134);
            this.txtLotNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblKoliNoEtiket
            // 
            this.lblKoliNoEtiket.Location = new System.Drawing.Point(4, 162);
            this.lblKoliNoEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblKoliNoEtiket.Text = "Koli No";
            // 
            // txtKoliNo
            // 
            this.txtKoliNo.Text = "1";
            this.txtKoliNo.Location = new System.Drawing.Point(82, 160);
            this.txtKoliNo.Size = new System.Drawing.Size(146, 20);
            // 
            // lblHedefAdresKoduEtiket
            // 
            this.lblHedefAdresKoduEtiket.Location = new System.Drawing.Point(4, 188);
            this.lblHedefAdresKoduEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblHedefAdresKoduEtiket.Text = "Hedef Adres";
            // 
            // txtHedefAdresKodu
            // 
            this.txtHedefAdresKodu.Location = new System.Drawing.Point(82, 186);
            this.txtHedefAdresKodu.Size = new System.Drawing.Size(146, 20);
            // 
            // lblMiktarEtiket
            // 
            this.lblMiktarEtiket.Location = new System.Drawing.Point(4, 214);
            this.lblMiktarEtiket.Size = new System.Drawing.Size(76, 20);
            this.lblMiktarEtiket.Text = "Miktar";
            // 
            // txtMiktar
            // 
            this.txtMiktar.Text = "0";
            this.txtMiktar.Location = new System.Drawing.Point(82, 212);
            this.txtMiktar.Size = new System.Drawing.Size(146, 20);
            this.txtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiktar_KeyDown);
            // 
            // tabEvrak
            // 
            this.tabEvrak.AutoScroll = true;
            this.tabEvrak.Text = "Evrak";
            this.tabEvrak.Controls.Add(this.lblKaynakDepoEtiket);
            this.tabEvrak.Controls.Add(this.cmbKaynakDepo);
            this.tabEvrak.Controls.Add(this.lblHedefDepoEtiket);
            this.tabEvrak.Controls.Add(this.cmbHedefDepo);
            this.tabEvrak.Controls.Add(this.lblEvrakSeriEtiket);
            this.tabEvrak.Controls.Add(this.txtEvrakSeri);
            this.tabEvrak.Controls.Add(this.lblEvrakSiraEtiket);
            this.tabEvrak.Controls.Add(this.txtEvrakSira);
            this.tabEvrak.Controls.Add(this.lblvrakTarihiEtiket);
            this.tabEvrak.Controls.Add(this.dtEvrakTarihi);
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
            this.tabOkutma.Controls.Add(this.lblBirimEtiket);
            this.tabOkutma.Controls.Add(this.cmbBirim);
            this.tabOkutma.Controls.Add(this.lblPartiKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtPartiKodu);
            this.tabOkutma.Controls.Add(this.lblLotNoEtiket);
            this.tabOkutma.Controls.Add(this.txtLotNo);
            this.tabOkutma.Controls.Add(this.lblKoliNoEtiket);
            this.tabOkutma.Controls.Add(this.txtKoliNo);
            this.tabOkutma.Controls.Add(this.lblHedefAdresKoduEtiket);
            this.tabOkutma.Controls.Add(this.txtHedefAdresKodu);
            this.tabOkutma.Controls.Add(this.lblMiktarEtiket);
            this.tabOkutma.Controls.Add(this.txtMiktar);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabEvrak);
            this.tabControl1.Controls.Add(this.tabOkutma);
            // 
            // frmTerminalMillilestirme
            // 
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmTerminalMillilestirme";
            this.Text = "Millileştirme";
            this.Load += new System.EventHandler(this.frmTerminalMillilestirme_Load);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
