using System;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// The main menu: one button per screen, each setting what the screen reads from its caller
    /// before it shows the screen.
    /// </summary>
    public partial class frmTerminalAnaMenu : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        public frmTerminalAnaMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The waybill: goods received ("G", movement type 0, document type 13) or sent ("C",
        /// movement type 1, document type 1), a new document each time.
        /// </summary>
        void IrsaliyeAc(string girisCikisTipi, int tip, int evrakTip)
        {
            frmTerminalIrsaliye.girisCikisTipi = girisCikisTipi;
            frmTerminalIrsaliye.gelenTip = tip;
            frmTerminalIrsaliye.gelenCins = 0;
            frmTerminalIrsaliye.gelenEvrakTip = evrakTip;
            frmTerminalIrsaliye.gelenNormalIade = 0;
            frmTerminalIrsaliye.gelenDisTicaretTuru = 0;
            frmTerminalIrsaliye.evrakTipi = "IRS";
            frmTerminalIrsaliye.normalIade = "N";
            frmTerminalIrsaliye.sth_evrakno_seri = "";
            frmTerminalIrsaliye.sth_evrakno_sira = "";
            new frmTerminalIrsaliye().Show();
        }

        private void btnIrsaliyeGiris_Click(object sender, EventArgs e)
        {
            IrsaliyeAc("G", 0, 13);
        }

        private void btnIrsaliyeCikis_Click(object sender, EventArgs e)
        {
            IrsaliyeAc("C", 1, 1);
        }

        /// <summary>
        /// The subcontract document: goods back from the subcontractor ("G", movement type 0,
        /// document type 13) or sent to it ("C", movement type 1, document type 1).
        /// </summary>
        void FasonAc(string girisCikisTipi, int tip, int evrakTip)
        {
            FrmTerminalFasonGirisCikis.girisCikisTipi = girisCikisTipi;
            FrmTerminalFasonGirisCikis.gelenTip = tip;
            FrmTerminalFasonGirisCikis.gelenCins = 0;
            FrmTerminalFasonGirisCikis.gelenEvrakTip = evrakTip;
            FrmTerminalFasonGirisCikis.gelenNormalIade = 0;
            FrmTerminalFasonGirisCikis.gelenDisTicaretTuru = 0;
            FrmTerminalFasonGirisCikis.evrakTipi = "FASON";
            FrmTerminalFasonGirisCikis.normalIade = "N";
            new FrmTerminalFasonGirisCikis().Show();
        }

        private void btnFasonGiris_Click(object sender, EventArgs e)
        {
            FasonAc("G", 0, 13);
        }

        private void btnFasonCikis_Click(object sender, EventArgs e)
        {
            FasonAc("C", 1, 1);
        }

        /// <summary>
        /// The transfer between two warehouses: movement type 2, document type 2.
        /// </summary>
        private void btnDepolarArasiSevk_Click(object sender, EventArgs e)
        {
            frmTerminalDepolarArasiSevk.tip = 2;
            frmTerminalDepolarArasiSevk.cins = 0;
            frmTerminalDepolarArasiSevk.gelenEvrakTip = 2;
            frmTerminalDepolarArasiSevk.gelenNormalIade = 0;
            frmTerminalDepolarArasiSevk.gelenDisTicaretTuru = 0;
            frmTerminalDepolarArasiSevk.evrakTipi = "DAT";
            frmTerminalDepolarArasiSevk.normalIade = "N";
            new frmTerminalDepolarArasiSevk().Show();
        }

        /// <summary>
        /// The transfer checked against the transfer order whose series and number are typed on
        /// the menu; the order gives the warehouses.
        /// </summary>
        private void btnKontrolluDepolarArasiSevk_Click(object sender, EventArgs e)
        {
            string[] depolar = ws.DepolarArasiSiparisDepolari(txtSiparisSeri.Text, txtSiparisSira.Text);
            if (depolar[0] == "")
            {
                MessageBox.Show("Sipariş bulunamadı.");
                return;
            }
            frmTerminalKontrolluDepolarArasiSevk.gelenEvrakSeri = txtSiparisSeri.Text;
            frmTerminalKontrolluDepolarArasiSevk.gelenEvrakSira = txtSiparisSira.Text;
            frmTerminalKontrolluDepolarArasiSevk.gelenKaynakDepo = depolar[1];
            frmTerminalKontrolluDepolarArasiSevk.gelenHedefDepo = depolar[0];
            frmTerminalKontrolluDepolarArasiSevk.tip = 2;
            frmTerminalKontrolluDepolarArasiSevk.cins = 0;
            frmTerminalKontrolluDepolarArasiSevk.gelenEvrakTip = 2;
            frmTerminalKontrolluDepolarArasiSevk.gelenNormalIade = 0;
            frmTerminalKontrolluDepolarArasiSevk.gelenDisTicaretTuru = 0;
            frmTerminalKontrolluDepolarArasiSevk.evrakTipi = "DAT";
            frmTerminalKontrolluDepolarArasiSevk.normalIade = "N";
            new frmTerminalKontrolluDepolarArasiSevk().Show();
        }

        /// <summary>
        /// The transfer to production for the work order whose code is typed in the menu's series
        /// box; the work order gives the warehouses and the project.
        /// </summary>
        private void btnUretimeSevk_Click(object sender, EventArgs e)
        {
            string[] depolar = ws.IsEmriDepolari(txtSiparisSeri.Text);
            if (depolar[0] == "")
            {
                MessageBox.Show("İş emri bulunamadı.");
                return;
            }
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenIsEmriNo = txtSiparisSeri.Text;
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenProjeKodu = ws.IsEmriProjeKoduGetir(txtSiparisSeri.Text);
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenKaynakDepo = depolar[0];
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenHedefDepo = depolar[1];
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenTip = 2;
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenCins = 0;
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenEvrakTip = 2;
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenNormalIade = 0;
            frmTerminalKontrolluDepolarArasiSevkUretim.gelenDisTicaretTuru = 0;
            new frmTerminalKontrolluDepolarArasiSevkUretim().Show();
        }

        /// <summary>
        /// Nationalization: bonded goods move to free stock under the export/import code typed in
        /// the menu's first box (movement type 2, document type 2).
        /// </summary>
        private void btnMillilestirme_Click(object sender, EventArgs e)
        {
            frmTerminalMillilestirme millilestirme = new frmTerminalMillilestirme();
            millilestirme.eximKodu = txtSiparisSeri.Text;
            millilestirme.evrakTipi = "MILLILESTIRME";
            millilestirme.normalIade = "N";
            millilestirme.girisCikisTipi = "C";
            millilestirme.gelenTip = 2;
            millilestirme.gelenCins = 0;
            millilestirme.gelenEvrakTip = 2;
            millilestirme.gelenNormalIade = 0;
            millilestirme.gelenDisTicaretTuru = 0;
            millilestirme.Show();
        }

        /// <summary>
        /// Stock virement: one stock goes out (movement type 1) and another comes in, on a
        /// virement slip (kind 3, document type 6).
        /// </summary>
        private void btnStokVirman_Click(object sender, EventArgs e)
        {
            frmTerminalStokVirman.baslikYazisi = "Stok Virman";
            frmTerminalStokVirman.gelenTip = 1;
            frmTerminalStokVirman.gelenCins = 3;
            frmTerminalStokVirman.gelenEvrakTip = 6;
            frmTerminalStokVirman.gelenNormalIade = 0;
            frmTerminalStokVirman.gelenDisTicaretTuru = 0;
            frmTerminalStokVirman.evrakTipi = "VIRMAN";
            frmTerminalStokVirman.normalIade = "N";
            frmTerminalStokVirman.girisCikisTipi = "C";
            new frmTerminalStokVirman().Show();
        }

        /// <summary>
        /// Virement by recipe, on a virement slip as the plain virement.
        /// </summary>
        private void btnStokVirmanReceteli_Click(object sender, EventArgs e)
        {
            frmTerminalStokVirmanReceteli.baslikYazisi = "Reçeteli Virman";
            frmTerminalStokVirmanReceteli.gelenTip = 1;
            frmTerminalStokVirmanReceteli.gelenCins = 3;
            frmTerminalStokVirmanReceteli.gelenEvrakTip = 6;
            frmTerminalStokVirmanReceteli.gelenNormalIade = 0;
            frmTerminalStokVirmanReceteli.gelenDisTicaretTuru = 0;
            frmTerminalStokVirmanReceteli.evrakTipi = "VIRMAN";
            frmTerminalStokVirmanReceteli.normalIade = "N";
            frmTerminalStokVirmanReceteli.girisCikisTipi = "C";
            new frmTerminalStokVirmanReceteli().Show();
        }

        /// <summary>
        /// Order picking for the order whose series and number are typed on the menu; the order
        /// gives its customer, sales rep, project and responsibility centre.
        /// </summary>
        private void btnSiparisToplama_Click(object sender, EventArgs e)
        {
            System.Data.DataTable siparis = ws.SiparisBilgileri(txtSiparisSeri.Text, txtSiparisSira.Text).Tables[0];
            if (siparis.Rows.Count == 0)
            {
                MessageBox.Show("Sipariş bulunamadı.");
                return;
            }
            frmTerminalSiparisToplama.gelenEvrakSeri = txtSiparisSeri.Text;
            frmTerminalSiparisToplama.gelenEvrakSira = txtSiparisSira.Text;
            frmTerminalSiparisToplama.gelenMusteriKodu = siparis.Rows[0]["sip_musteri_kod"].ToString();
            frmTerminalSiparisToplama.gelenPlasiyerKodu = siparis.Rows[0]["sip_satici_kod"].ToString();
            frmTerminalSiparisToplama.gelenProjeKodu = siparis.Rows[0]["sip_projekodu"].ToString();
            frmTerminalSiparisToplama.siparisSorumlulukMerkezi = siparis.Rows[0]["sip_stok_sormerk"].ToString();
            frmTerminalSiparisToplama.gelen_sip_tip = Convert.ToInt32(siparis.Rows[0]["sip_tip"]);
            frmTerminalSiparisToplama.gelen_sip_cins = Convert.ToInt32(siparis.Rows[0]["sip_cins"]);
            frmTerminalSiparisToplama.ParcaliSevkiyatKodu = "";
            frmTerminalSiparisToplama.gelenTip = 1;
            frmTerminalSiparisToplama.gelenCins = 0;
            frmTerminalSiparisToplama.evrakTipi = "SIPARISTOPLAMA";
            frmTerminalSiparisToplama.normalIade = "N";
            frmTerminalSiparisToplama.girisCikisTipi = "C";
            new frmTerminalSiparisToplama().Show();
        }

        /// <summary>
        /// The order-checked receipt ("G", movement type 0, document type 13) or dispatch ("C",
        /// movement type 1, document type 1) against the order whose series and number are typed
        /// on the menu: the order gives its customer, sales rep, project, currency, responsibility
        /// centre and warehouse; a new waybill of the order's series.
        /// </summary>
        void KontrolluSevkAc(string girisCikisTipi, int tip, int evrakTip)
        {
            System.Data.DataTable siparis = ws.SiparisBilgileri(txtSiparisSeri.Text, txtSiparisSira.Text).Tables[0];
            if (siparis.Rows.Count == 0)
            {
                MessageBox.Show("Sipariş bulunamadı.");
                return;
            }
            frmTerminalKontrolluSevk.gelenEvrakSeri = txtSiparisSeri.Text;
            frmTerminalKontrolluSevk.gelenEvrakSira = txtSiparisSira.Text;
            frmTerminalKontrolluSevk.gelenMusteriKodu = siparis.Rows[0]["sip_musteri_kod"].ToString();
            frmTerminalKontrolluSevk.gelenPlasiyerKodu = siparis.Rows[0]["sip_satici_kod"].ToString();
            frmTerminalKontrolluSevk.gelenProjeKodu = siparis.Rows[0]["sip_projekodu"].ToString();
            frmTerminalKontrolluSevk.gelenSipDovizCinsi = Convert.ToInt32(siparis.Rows[0]["sip_doviz_cinsi"]);
            frmTerminalKontrolluSevk.siparisSorumlulukMerkezi = siparis.Rows[0]["sip_stok_sormerk"].ToString();
            frmTerminalKontrolluSevk.islemYapilanDepoNo = Convert.ToInt32(siparis.Rows[0]["sip_depono"]);
            frmTerminalKontrolluSevk.gelen_sip_tip = Convert.ToInt32(siparis.Rows[0]["sip_tip"]);
            frmTerminalKontrolluSevk.gelen_sip_cins = Convert.ToInt32(siparis.Rows[0]["sip_cins"]);
            frmTerminalKontrolluSevk.ParcaliSevkiyatKodu = "";
            frmTerminalKontrolluSevk.gelen_sth_tip = tip;
            frmTerminalKontrolluSevk.gelen_sth_cins = 0;
            frmTerminalKontrolluSevk.gelenEvrakTip = evrakTip;
            frmTerminalKontrolluSevk.gelenNormalIade = 0;
            frmTerminalKontrolluSevk.gelenDisTicaretTuru = 0;
            frmTerminalKontrolluSevk.evrakTipi = "IRS";
            frmTerminalKontrolluSevk.normalIade = "N";
            frmTerminalKontrolluSevk.girisCikisTipi = girisCikisTipi;
            frmTerminalKontrolluSevk.sth_evrakno_seri = txtSiparisSeri.Text;
            frmTerminalKontrolluSevk.sth_evrakno_sira = (ws.SonIrsaliyeEvrakNo(txtSiparisSeri.Text, tip, 0, 0, evrakTip) + 1).ToString();
            new frmTerminalKontrolluSevk().Show();
        }

        private void btnKontrolluSevkGiris_Click(object sender, EventArgs e)
        {
            KontrolluSevkAc("G", 0, 13);
        }

        private void btnKontrolluSevkCikis_Click(object sender, EventArgs e)
        {
            KontrolluSevkAc("C", 1, 1);
        }

        /// <summary>
        /// The sales invoice: goods sent (movement type 1, document type 4), a new document.
        /// </summary>
        private void btnSatisFaturasi_Click(object sender, EventArgs e)
        {
            FrmTerminalFatura.girisCikisTipi = "C";
            FrmTerminalFatura.evrakTipi = "SATISFATURASI";
            FrmTerminalFatura.normalIade = "N";
            FrmTerminalFatura.gelenTip = 1;
            FrmTerminalFatura.gelenCins = 0;
            FrmTerminalFatura.gelenEvrakTip = 4;
            FrmTerminalFatura.gelenNormalIade = 0;
            FrmTerminalFatura.gelenDisTicaretTuru = 0;
            FrmTerminalFatura.sth_evrakno_seri = "";
            FrmTerminalFatura.sth_evrakno_sira = "";
            new FrmTerminalFatura().Show();
        }
    }
}
