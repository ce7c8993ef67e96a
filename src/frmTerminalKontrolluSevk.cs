using System.Web.Services;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace WS
{
    public partial class frmTerminalKontrolluSevk : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();
        IslemlerOffline islemlerOffline = new IslemlerOffline();

        /// <summary>
        /// The sales responsibility centre of the order, set by the menu.
        /// </summary>
        public static string siparisSorumlulukMerkezi = "";

        string MbtTakipNoAna = System.Guid.NewGuid().ToString();
        bool siparisToplamaYapilmismi;
        bool stokBulundumu = false;
        int sto_detay_takip = 0;
        double cevrim = 1;
        double pay = 1;
        double pay2 = 0;
        double pay3 = 0;
        double pay4 = 0;
        bool fifoVarmi = false;
        string fifoTipi = "";
        bool uniqueEtiketMi = false;
        string uniqueEtiketBarkodu = "";
        string kutuMiktari = "1";
        string etiketDepoNo = "0";
        string etiketAdresKodu = "";
        string etiketAdrestekiMiktar = "0";

        string sip_Guid = "";
        string secilenSatirID = "0";
        string secilenStokKodu = "";
        string secilenSatirNo = "0";
        string secilenMiktar = "0";
        string secilenPartiKodu = "";
        string secilenLotNo = "";
        string secilenSeriNumarasi = "";
        int secilenIndex = -1;
        int hizliSeriOkumaIndex = 0;

        /// <summary>
        /// Opens on the order that the menu gives: its warehouse and currency chosen, its lines
        /// of this document listed.
        /// </summary>
        public frmTerminalKontrolluSevk()
        {
            InitializeComponent();
            siparisToplamaYapilmismi = siparisToplama;
            Text = gelenEvrakSeri + "-" + gelenEvrakSira + " " + gelenMusteriKodu;
            foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
                if (depo["dep_no"].ToString() == islemYapilanDepoNo.ToString())
                    cmbDepo.SelectedIndex = cmbDepo.Items.Count - 1;
            }
            cmbDovizTipi.SelectedIndex = gelenSipDovizCinsi + 1;
            fifoTipi = ws.depodaUgulanacakDepoTipiIrsaliye(islemYapilanDepoNo.ToString());
            fifoVarmi = fifoTipi != "";
            txtEvrakSeri.Text = sth_evrakno_seri;
            txtEvrakSira.Text = sth_evrakno_sira;
        }

        /// <summary>
        /// Clears the line after each save so the next scan starts afresh; the header stays.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
            stokBulundumu = false;
            sto_detay_takip = 0;
            cevrim = 1;
            uniqueEtiketMi = false;
            uniqueEtiketBarkodu = "";
            kutuMiktari = "1";
            etiketDepoNo = "0";
            etiketAdresKodu = "";
            etiketAdrestekiMiktar = "0";
            foreach (TextBox kutu in new TextBox[] { txtBarkod, txtStokKodu, txtStokAdi, txtUreticiKodu, txtPartiKodu })
                kutu.Text = "";
            txtLotNo.Text = "0";
            txtMiktar.Text = "0";
            txtKoliNo.Text = "1";
            txtCevrim.Text = "1";
            lblKalan.Text = "Kalan : 0";
            cmbBirim.Items.Clear();
            txtAdresKodu.Text = frmTerminalGiris.varsayilanAdresDepoNoOlsun ? islemYapilanDepoNo.ToString() : "";
            txtBarkod.BackColor = System.Drawing.Color.Red;
            txtBarkod.Focus();
        }

        /// <summary>
        /// Once a line is saved the document's dates, series, number and currency can no longer
        /// change, and the title shows how many lines it holds.
        /// </summary>
        void EvrakUstBilgiKilitle(System.DateTime evrakTarihi, int tip, int cins, System.DateTime kayitTarihi)
        {
            dtEvrakTarihi.Enabled = false;
            dtpEvraginKayitTarihi.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            cmbDovizTipi.Enabled = false;
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi).ToString();
        }

        /// <summary>
        /// Lists the document's lines: guid, stock, name, quantity, lot code, lot number, line
        /// number and the order line, in the columns that the line selection reads.
        /// </summary>
        void EvrakDetayYukle(int tip, int cins)
        {
            lvListeUstBilgiEvrak.Items.Clear();
            foreach (System.Data.DataRow dr in ws.EvrakSatirlari(txtEvrakSeri.Text, txtEvrakSira.Text, cins, gelenEvrakTip, gelenNormalIade).Tables[0].Rows)
            {
                ListViewItem lvi = new ListViewItem(dr["sth_Guid"].ToString());
                foreach (string kolon in new string[] { "sth_stok_kod", "sto_isim", "sth_miktar", "sth_parti_kodu", "sth_lot_no", "sth_satirno", "sth_sip_uid" })
                    lvi.SubItems.Add(dr[kolon].ToString());
                lvListeUstBilgiEvrak.Items.Add(lvi);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControl1.SelectedIndex == 2)
                EvrakDetayYukle(gelen_sth_tip, gelen_sth_cins);
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtBarkod.Text != "")
                StokBilgileriniYukle("BARKOD", txtBarkod.Text);
        }

        /// <summary>
        /// Finds the stock by code or name and takes the first one found into the line.
        /// </summary>
        private void btnArama_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable bulunan = ws.StokAramasiYap(txtStokKoduArama.Text, txtStokAdiArama.Text).Tables["STOKARAMA"];
            if (bulunan.Rows.Count == 0)
            {
                txtStokKoduArama.BackColor = System.Drawing.Color.Red;
                return;
            }
            tabControl1.SelectedIndex = 1;
            txtStokKodu.Text = bulunan.Rows[0]["sto_kod"].ToString();
            StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
        }

        /// <summary>
        /// Enter on a scanned serial lists it and saves it as one unit of the line's stock: into
        /// the device's own database when the terminal works offline, through the service
        /// otherwise, which marks it saved ("EVET").
        /// </summary>
        private void txtSeriNumarasi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtSeriNumarasi.Text == "")
                return;
            hizliSeriOkumaIndex = lvListeSeriHizliGiris.Items.Add(new ListViewItem(new string[] { txtSeriNumarasi.Text, txtStokKodu.Text, "1", "" })).Index;
            if (frmTerminalGiris.TERMINALOFFLINE)
                EkleSeriHizliV2Offline(txtSeriNumarasi.Text, txtStokKodu.Text);
            else
                EkleSeriHizliGiristenSave(txtSeriNumarasi.Text, txtStokKodu.Text);
            txtSeriNumarasi.SelectAll();
            txtSeriNumarasi.Focus();
        }

        private void lvListeSeriHizliGiris_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            secilenSeriNumarasi = "";
            secilenIndex = -1;
            if (lvListeSeriHizliGiris.SelectedItems.Count == 0)
                return;
            secilenSeriNumarasi = lvListeSeriHizliGiris.SelectedItems[0].Text;
            secilenIndex = lvListeSeriHizliGiris.SelectedItems[0].Index;
        }

        #region - Metodlar -
        /// <summary>
        /// Only Enter triggers a lookup, so each typed character doesn't hit the database; other
        /// keys pass through untouched.
        /// </summary>
        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // An empty code skips the lookup; whitespace-only text is not empty here and still
                // gets looked up.
                if (txtStokKodu.Text != "")
                {
                    StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
                }
                else
                {
                    txtStokKodu.Focus();
                }
            }
        }
        #endregion
    }
}
