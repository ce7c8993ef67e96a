/*
 * A Windows Forms terminal screen that builds a document line by line from scanned stock, using
 * one web service instance held in the ws field for every lookup and save. The menu sets the
 * static fields before the form is created, and the constructor copies the type and kind, sets the
 * title by direction, and fills the warehouse, salesperson and responsibility-centre lists.
 * Pressing Enter in the barcode or stock-code box calls StokBilgileriniYukle, which fills the line
 * from the stock row it finds or resets the screen when none is found. Opening the third tab, or
 * changing a line's quantity, reloads the document's lines.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    public partial class frmTerminalIrsaliye : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        #region Gelen Evrak Bilgileri

        /// <summary>
        /// Set by the menu before the screen opens: the movement's type, kind, document type and
        /// normal/return codes, and the direction ("G" goods received, "C" goods sent).
        /// </summary>
        public static int gelenTip = -1;
        /// <summary>
        /// Like gelenTip, this stays -1 until the menu sets it; the constructor copies it into
        /// cins.
        /// </summary>
        public static int gelenCins = -1;
        public static int gelenEvrakTip = -1;
        public static int gelenNormalIade = -1;
        public static int gelenDisTicaretTuru = 0;
        public static string evrakTipi = "";
        public static string normalIade = "";
        public static string girisCikisTipi = "";
        /// <summary>
        /// The constructor copies the series and number into the text boxes, so they must be set
        /// before the form is created.
        /// </summary>
        public static string sth_evrakno_seri = "";
        public static string sth_evrakno_sira = "";

        #endregion

        int tip;
        int cins;
        int islemYapilanDepoNo = 0;
        string MbtTakipNoAna = Guid.NewGuid().ToString();

        /// <summary>
        /// These fields describe the stock last found by StokBilgileriniYukle and are overwritten
        /// on each successful lookup.
        /// </summary>
        bool stokBulundumu = false;
        int sto_detay_takip = 0;
        double cevrim = 1;
        string stokKdvOrani = "0";
        /// <summary>
        /// When true, each successful stock lookup goes on to EkleFifoHizli.
        /// </summary>
        bool fifoVarmi = false;
        string fifoTipi = "";
        bool uniqueEtiketMi = false;
        string uniqueEtiketBarkodu = "";
        string kutuMiktari = "1";
        string etiketDepoNo = "0";
        string etiketAdresKodu = "";
        string etiketAdrestekiMiktar = "0";

        string secilenMusteriKodu = "";
        string cari_temsilci_kodu = "";
        string secilenAdresNo = "";
        string secilenPlasiyerKodu = "";
        string secilenSorumlulukMerkezi = "";
        string secilenStokKodu = "";
        string secilenDetayTakip = "";
        string secilenPartiKodu = "";
        string secilenLotNo = "";
        string secilenSatirID = "0";
        string secilenMiktar = "0";
        string secilenSatirNo = "0";
        /// <summary>
        /// Identifies the line whose quantity btnMiktarDegistir_Click changes; it starts empty.
        /// </summary>
        string secilenGuid = "";

        public frmTerminalIrsaliye()
        {
            InitializeComponent();
            // The statics are read once here, so changing gelenTip or gelenCins later does not
            // affect a form that is already open.
            tip = gelenTip;
            cins = gelenCins;
            Text = girisCikisTipi == "G" ? "İrsaliye Giriş" : "İrsaliye Çıkış";
            // Each warehouse is listed as "number;name", taken from the DEPOLAR table of a single
            // service call.
            foreach (DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
            }
            EvrakEkrani.PlasiyerleriDoldur(ws, cmbPlasiyer);
            EvrakEkrani.SorumlulukMerkezleriniDoldur(ws, cmbSorumlukMerkezi);
            // The salesperson code is the text before the first ';', so "P01;Name" gives "P01",
            // while the responsibility centre keeps the whole text.
            cmbPlasiyer.SelectedIndexChanged += delegate { secilenPlasiyerKodu = cmbPlasiyer.Text.Split(';')[0]; };
            cmbSorumlukMerkezi.SelectedIndexChanged += delegate { secilenSorumlulukMerkezi = cmbSorumlukMerkezi.Text; };
            txtEvrakSeri.Text = sth_evrakno_seri;
            txtEvrakSira.Text = sth_evrakno_sira;
        }

        /// <summary>
        /// Finds the stock of a scanned barcode or a typed stock code and fills the line from it:
        /// name, tracking, VAT code, the quantity in the warehouse, and a unique label's box,
        /// warehouse and address.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
            // When no row is found, the screen is reset and a not-found message is shown, and none
            // of the stock fields below are set.
            if (dr == null)
            {
                EvrakBaslangicDegerleri();
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
                return;
            }
            stokBulundumu = true;
            // Only the exact value "1" marks a unique label.
            uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
            kutuMiktari = dr["KUTUMIKTARI"].ToString();
            etiketDepoNo = dr["DEPONO"].ToString();
            etiketAdresKodu = dr["ADRESKODU"].ToString();
            etiketAdrestekiMiktar = dr["ADRESTEKIMIKTAR"].ToString();
            txtStokAdi.Text = dr["sto_isim"].ToString();
            txtUreticiKodu.Text = dr["sto_uretici_kodu"].ToString();
            stokKdvOrani = dr["sto_toptan_vergi"].ToString();
            // int.Parse throws if the column is empty or not a whole number.
            sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
            // The quantity is for today in islemYapilanDepoNo and is shown with three decimals, so
            // 12.5 appears as "12.500".
            lblDepodakiMiktar.Text = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, DateTime.Today).ToString("0.000");
            if (fifoVarmi)
                EkleFifoHizli();
        }

        /// <summary>
        /// Once a line is saved the document's header (warehouse, date, series, number and
        /// customer) can no longer change, and the title shows how many lines it holds.
        /// </summary>
        private void EvrakUstBilgiKilitle(string depoNo, DateTime evrakTarihi, int tip, int cins)
        {
            cmbDepo.Enabled = false;
            dtEvrakTarihi.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            txtMusteriKodu.Enabled = false;
            // The title is replaced by the line count from the service, overwriting the direction
            // title set in the constructor.
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi).ToString();
        }

        private void EvrakDetayYukle(int tip, int cins)
        {
            // The lines are chosen by the series and number boxes, the kind, and the static
            // document-type and normal/return codes.
            EvrakEkrani.SatirlariListele(ws, lvListeUstBilgi, txtEvrakSeri.Text, txtEvrakSira.Text, cins, gelenEvrakTip, gelenNormalIade);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is the third tab, the one that shows the document's lines.
            if (tabControl1.SelectedIndex == 2)
                EvrakDetayYukle(tip, cins);
        }

        private void btnMiktarDegistir_Click(object sender, EventArgs e)
        {
            EvrakEkrani.MiktarDegistir(ws, txtYeniMiktar, secilenGuid);
            // The list is reloaded so that it shows the new quantity.
            EvrakDetayYukle(tip, cins);
        }

        private void AdresleriDoldur(string CariKodu)
        {
            DataSet ds = ws.CariHesapAdresleri(CariKodu);
            DataTable dt = ds.Tables["CARI_HESAP_ADRESLERI_ARAMA"];
            lvListeAdresler.Items.Clear();

            // The list is cleared before this check, so a missing table leaves it empty.
            if (dt == null) return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // Deleted rows are skipped, because reading their columns would throw.
                if (dr.RowState != DataRowState.Deleted)
                {
                    ListViewItem itm = new ListViewItem(dr["adr_adres_no"].ToString());
                    // The address parts are joined with single spaces, so an empty part leaves two
                    // spaces next to each other.
                    itm.SubItems.Add(dr["adr_cadde"].ToString() + " " + dr["adr_mahalle"].ToString() + " " + dr["adr_sokak"].ToString() + " " + dr["adr_Semt"].ToString() + " " + dr["adr_Daire_No"].ToString() + " " + dr["adr_ilce"].ToString() + " " + dr["adr_il"].ToString());
                    lvListeAdresler.Items.Add(itm);
                }
            }
        }

        private void Yazicilar()
        {
            // Printers are looked up by the warehouse number as text; islemYapilanDepoNo starts at
            // 0.
            frmTerminalEtiketBasim.DepoYazicilari(islemYapilanDepoNo.ToString());
        }

        private void YazicilarStok()
        {
            frmTerminalEtiketBasim.DepoStokYazicilari(islemYapilanDepoNo.ToString());
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter on an empty box only keeps the focus there and starts no lookup.
                if (txtBarkod.Text != "")
                    StokBilgileriniYukle("BARKOD", txtBarkod.Text);
                else
                    txtBarkod.Focus();
            }
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtStokKodu.Text != "")
                    StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
                else
                    txtStokKodu.Focus();
            }
        }
    }
}
