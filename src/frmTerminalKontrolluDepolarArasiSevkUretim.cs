/*
 * Runs a terminal screen that moves stock for a production work order from a source warehouse to a
 * target warehouse, one scanned line at a time. The caller fills the static gelen* fields before
 * opening the form, and the constructor and the two warehouse SelectedIndexChanged handlers turn
 * them into the chosen warehouses, slip series and slip number. A barcode or stock code lookup
 * fills the line and its tracking state. Ekle then checks address, quantity, party, lot or
 * serials, label, stock and order remainder before it saves the slip line through ws and writes
 * target and source address placements. After a save the line is cleared and the slip header
 * locked, so further lines join the same slip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace WS
{
    public partial class frmTerminalKontrolluDepolarArasiSevkUretim : Form
    {
        #region Gelen Sevk İşlemi Bilgileri

        /// <summary>
        /// The gelen* fields are static, so they must hold the work order, warehouses and slip
        /// codes before the form is constructed. The constructor reads them once, and Ekle reads
        /// the work order and both warehouse numbers again at save time. gelenKaynakDepo and
        /// gelenHedefDepo are warehouse numbers as text, compared with each row's dep_no to
        /// preselect the combos; the default "0" selects nothing unless a warehouse numbered 0 is
        /// listed.
        /// </summary>
        public static string gelenIsEmriNo = "";
        public static string gelenHedefDepo = "0";
        public static string gelenKaynakDepo = "0";
        public static string gelenProjeKodu = "";
        /// <summary>
        /// gelenTip and gelenCins are copied into tip and cins by the constructor. gelenEvrakTip
        /// and gelenNormalIade go unchanged into the series, number and row-number requests and the
        /// slip-line save, and gelenDisTicaretTuru goes only into the save.
        /// </summary>
        public static int gelenTip = -1;
        public static int gelenCins = -1;
        public static int gelenEvrakTip = -1;
        public static int gelenNormalIade = -1;
        public static int gelenDisTicaretTuru = -1;
        /// <summary>
        /// evrakTipi and normalIade are fixed codes sent with every address placement; evrakTipi
        /// also goes to the duplicate-label check and to the line count shown in the title.
        /// </summary>
        public static string evrakTipi = "TSPL";
        public static string normalIade = "Sİ";
        public static string girisCikisTipi = "";

        #endregion

        /// <summary>
        /// One instance is created with the form and carries every lookup and save the form makes,
        /// starting with the warehouse list read in the constructor.
        /// </summary>
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// tip and cins are fixed from the static fields at construction. The row-number request,
        /// slip-line save and header lock use these copies, while the series and number lookups
        /// read the static fields directly.
        /// </summary>
        int tip;
        int cins;
        /// <summary>
        /// islemYapilanDepoNo (source) and islemYapilacakHedefDepo (target) are set only by the two
        /// combo SelectedIndexChanged handlers. Both stay 0 until a selection is made, and Ekle
        /// refuses to save while they are equal, so nothing can be saved with neither combo chosen.
        /// </summary>
        int islemYapilanDepoNo = 0;
        int islemYapilacakHedefDepo = 0;
        /// <summary>
        /// One GUID per form instance, sent with the slip line and every placement of every line
        /// saved here. Each line also gets its own GUID in Ekle, so the rows of one session share
        /// this value while lines differ by the second one.
        /// </summary>
        string MiroliaTakipNoAna = Guid.NewGuid().ToString();
        /// <summary>
        /// fifoVarmi and fifoTipi are set only from the source warehouse's type in
        /// cmbDepo_SelectedIndexChanged.
        /// </summary>
        bool fifoVarmi = false;
        string fifoTipi = "";
        /// <summary>
        /// The line state below is filled by StokBilgileriniYukle and reset by
        /// EvrakBaslangicDegerleri. stokBulundumu gates Ekle, and sto_detay_takip selects the
        /// tracking checks: 1 needs a party code, 2 needs a party code and a lot, and 3 needs
        /// scanned serials.
        /// </summary>
        bool stokBulundumu = false;
        int sto_detay_takip = 0;
        /// <summary>
        /// The unique-label fields come from the lookup row: whether the item is a unique label,
        /// its barcode, and the warehouse, address and quantity where it sits. The quantity is kept
        /// as text and parsed in Ekle.
        /// </summary>
        bool uniqueEtiketMi = false;
        string uniqueEtiketBarkodu = "";
        string etiketDepoNo = "0";
        string etiketAdresKodu = "";
        string etiketAdrestekiMiktar = "0";

        /// <summary>
        /// Opens on the work order that the menu gives, with its source and target warehouses
        /// chosen.
        /// </summary>
        public frmTerminalKontrolluDepolarArasiSevkUretim()
        {
            InitializeComponent();
            tip = gelenTip;
            cins = gelenCins;
            // The title shows the work order and project code until the first saved line replaces
            // it with the slip's line count.
            Text = gelenIsEmriNo + " " + gelenProjeKodu;
            // Both combos list every warehouse as "number;name", the form the handlers split on
            // ';'. When a row's number matches the incoming source or target, that row is selected
            // as soon as it is added, which raises that combo's SelectedIndexChanged event.
            foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbKaynakDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
                cmbHedefDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
                if (depo["dep_no"].ToString() == gelenKaynakDepo)
                    cmbKaynakDepo.SelectedIndex = cmbKaynakDepo.Items.Count - 1;
                if (depo["dep_no"].ToString() == gelenHedefDepo)
                    cmbHedefDepo.SelectedIndex = cmbHedefDepo.Items.Count - 1;
            }
        }

        private void cmbHedefDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the number before the first ';', e.g. "5;Finished" gives 5; text without a
            // number there makes Convert.ToInt32 throw.
            islemYapilacakHedefDepo = Convert.ToInt32(cmbHedefDepo.Text.Split(';')[0]);
        }

        /// <summary>
        /// A series given, the number of a new transfer in it comes from the service: one past
        /// the series' last.
        /// </summary>
        private void txtEvrakSeri_LostFocus(object sender, EventArgs e)
        {
            // An empty series sends focus back to the series field, so the number is never filled
            // without one. Otherwise a last number of 41, for example, gives 42. The lookup reads
            // the static gelenCins, gelenTip and gelenEvrakTip.
            if (txtEvrakSeri.Text == "")
                txtEvrakSeri.Focus();
            else
                txtEvrakSira.Text = (ws.SonStokHarEvrakNoDeposuz(txtEvrakSeri.Text, gelenCins, gelenTip, gelenEvrakTip) + 1).ToString();
        }

        /// <summary>
        /// Clears the line after each save so the next scan starts afresh; the header and the
        /// target address stay.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
            // Clearing stokBulundumu and the label fields makes Ekle refuse the next save until a
            // new barcode or stock code lookup succeeds. It also keeps a previous unique label
            // from being checked against the next item.
            stokBulundumu = false;
            sto_detay_takip = 0;
            uniqueEtiketMi = false;
            uniqueEtiketBarkodu = "";
            etiketDepoNo = "0";
            etiketAdresKodu = "";
            etiketAdrestekiMiktar = "0";
            txtBarkod.Text = "";
            txtStokKodu.Text = "";
            txtPartiKodu.Text = "";
            // Lot and quantity default to "0", and Ekle rejects a quantity that is not above 0, so
            // a quantity must be put in before the next save. The box number defaults to "1".
            txtLotNo.Text = "0";
            txtMiktar.Text = "0";
            txtKoliNo.Text = "1";
            // With the login setting varsayilanAdresDepoNoOlsun, the source address is prefilled
            // with the source warehouse number, as the source combo handler also does; otherwise
            // it is left empty.
            txtAdresKodu.Text = frmTerminalGiris.varsayilanAdresDepoNoOlsun ? islemYapilanDepoNo.ToString() : "";
            // The red barcode field marks that a scan is awaited.
            txtBarkod.BackColor = Color.Red;
            txtBarkod.Focus();
        }

        /// <summary>
        /// Once a line is saved the transfer's warehouses, date, series and number can no longer
        /// change, and the title shows how many lines it holds.
        /// </summary>
        void EvrakUstBilgiKilitle(string kaynakDepoNo, string hedefDepoNo, DateTime evrakTarihi, int tip, int cins)
        {
            // Locking the source and target combos, the date, the series and the number keeps
            // later lines on the same slip header; nothing in this form unlocks them.
            cmbKaynakDepo.Enabled = false;
            cmbHedefDepo.Enabled = false;
            dtEvrakTarihi.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            // The title becomes the count that ws.EvraktaOkutulanSatirSayisi returns for this
            // series and number, with evrakTipi and the "C" code.
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C").ToString();
        }

        /// <summary>
        /// Fills the line from the stock that a barcode or stock code finds: its tracking and a
        /// unique label's box, warehouse and address.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // StokBilgisi.Yukle is given the text boxes and the source warehouse. This method
            // reads only the returned row, and null means nothing was found.
            System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
            if (dr == null)
            {
                // A miss clears the whole line first, so no field or flag from an earlier item
                // survives. StokBilgisi.Bulunamadi is then called with the lookup kind and both
                // entry fields.
                EvrakBaslangicDegerleri();
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
                return;
            }
            stokBulundumu = true;
            // A unique label is marked by UNIQUEETIKET equal to "1"; any other value, empty
            // included, counts as an ordinary item.
            uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
            etiketDepoNo = dr["DEPONO"].ToString();
            etiketAdresKodu = dr["ADRESKODU"].ToString();
            etiketAdrestekiMiktar = dr["ADRESTEKIMIKTAR"].ToString();
            // The tracking code decides the party, lot and serial checks in Ekle: 0 and unlisted
            // values need none, 1 a party code, 2 a party and lot, and 3 serials.
            sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with a non-empty field starts a lookup, so single characters arriving
            // from a scan or keyboard do not each trigger one.
            if (e.KeyCode == Keys.Enter && txtBarkod.Text != "")
                StokBilgileriniYukle("BARKOD", txtBarkod.Text);
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            // Works like the barcode field, but the text is looked up as a stock code.
            if (e.KeyCode == Keys.Enter && txtStokKodu.Text != "")
                StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
        }

        #region Ekle - MIROLIA Akışı (Unique Etiket + Üretim Kayıt Kontrolü)

        /// <summary>
        /// Saves one scanned line. Each failing check marks or focuses the field concerned and
        /// stops without saving. The checks run in this order: connection, warehouses, header,
        /// stock, addresses, box, quantity, tracking, label, stock levels and order remainder, and
        /// only then the slip line and placements are written.
        /// </summary>
        private void Ekle()
        {
            bool sonuc;
            // Without a working connection nothing is checked or saved; the message only says the
            // system cannot be reached.
            if (!WS.Terminal_Islemler.WebServisBaglantiTesti())
            {
                System.Windows.Forms.MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
            }
            else
            {
                // A transfer needs two different warehouses. Equal numbers, including both still
                // 0, send the user to the first tab to pick the target.
                if (islemYapilanDepoNo == islemYapilacakHedefDepo)
                {
                    tabControl1.SelectedIndex = 0;
                    cmbHedefDepo.Focus();
                }
                else
                {
                    #region Evrak No & Satır No Kontrol

                    // An empty series or number sends the user to the first tab with that field
                    // marked red; the number is normally filled from the series lookup.
                    if (txtEvrakSeri.Text == "")
                    {
                        tabControl1.SelectedIndex = 0;
                        txtEvrakSeri.BackColor = Color.Red;
                        txtEvrakSeri.Focus();
                    }
                    else
                    {
                        if (txtEvrakSira.Text == "")
                        {
                            tabControl1.SelectedIndex = 0;
                            txtEvrakSira.BackColor = Color.Red;
                            txtEvrakSira.Focus();
                        }
                        else
                        {
                            #endregion

                            #region Stok, Parti, Adres kontrolleri

                            // A line can be saved only after a lookup set stokBulundumu; typing a
                            // stock code without pressing Enter leaves it false.
                            if (stokBulundumu == false) { txtBarkod.BackColor = Color.Red; txtBarkod.Focus(); return; }

                            if (txtStokKodu.Text == "") { txtBarkod.BackColor = Color.Red; txtBarkod.Focus(); return; }

                            // With dynamic warehouses on, a source address is required for every
                            // item, serial ones included.
                            if (frmTerminalGiris.dinamikDepoAktif && txtAdresKodu.Text == "") { txtAdresKodu.BackColor = Color.Red; txtAdresKodu.Focus(); return; }

                            // For non-serial items the source address must exist in the source
                            // warehouse and the target address must exist in the target warehouse.
                            // "X", in either case, skips the source check; the target address has
                            // no such exception. Serial items skip both checks here, because each
                            // serial is later taken out at the address stored with it.
                            if (frmTerminalGiris.dinamikDepoAktif && sto_detay_takip != 3)
                            {
                                if (txtAdresKodu.Text == "") { txtAdresKodu.BackColor = Color.Red; txtAdresKodu.Focus(); return; }

                                if (txtAdresKodu.Text.ToUpper() != "X")
                                {
                                    if (!ws.AdresKoduVarmi(txtAdresKodu.Text, islemYapilanDepoNo.ToString())) { txtAdresKodu.BackColor = Color.Red; txtAdresKodu.Focus(); return; }
                                }
                                txtAdresKodu.BackColor = Color.LightGreen;

                                if (txtHedefAdresKodu.Text == "") { txtHedefAdresKodu.BackColor = Color.Red; txtHedefAdresKodu.Focus(); return; }
                                if (!ws.AdresKoduVarmi(txtHedefAdresKodu.Text, islemYapilacakHedefDepo.ToString())) { txtHedefAdresKodu.BackColor = Color.Red; txtHedefAdresKodu.Focus(); return; }
                                txtHedefAdresKodu.BackColor = Color.LightGreen;
                            }

                            // A selected source warehouse is also required, since its number feeds
                            // every stock and address check below.
                            if (cmbKaynakDepo.SelectedIndex < 0) { cmbKaynakDepo.Focus(); return; }

                            #endregion

                            #region Koli No

                            // An empty box number defaults to "1", because it is later parsed as
                            // an integer for each placement; any other text must be a whole
                            // number.
                            if (txtKoliNo.Text == "") { txtKoliNo.Text = "1"; }
                            if (!int.TryParse(txtKoliNo.Text, out _)) { txtKoliNo.BackColor = Color.Red; txtKoliNo.SelectAll(); txtKoliNo.Focus(); return; }

                            #endregion

                            #region Miktar

                            // An empty quantity is marked red and nothing is saved.
                            if (txtMiktar.Text == "")
                            {
                                txtMiktar.BackColor = Color.Red;
                                txtMiktar.SelectAll();
                                txtMiktar.Focus();
                            }
                            else
                            {

                                // The quantity must be a number greater than 0 and no more than
                                // 99999999.
                                if (!double.TryParse(txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
                                {
                                    txtMiktar.BackColor = Color.Red;
                                    txtMiktar.SelectAll();
                                    txtMiktar.Focus();
                                }
                                else
                                {

                                    if (double.Parse(txtMiktar.Text) > 99999999)
                                    {
                                        txtMiktar.BackColor = Color.Red;
                                        txtMiktar.SelectAll();
                                        txtMiktar.Focus();
                                    }
                                    else
                                    {

                                        // Green marks a quantity that passed both the parse check
                                        // and the range check.
                                        txtMiktar.BackColor = Color.LightGreen;

                                        #endregion

                                        #region Parti/Lot Kontrol

                                        // Tracking 1 needs only a non-empty party code; the code
                                        // is not looked up against the stock here.
                                        if (sto_detay_takip == 1)
                                        {
                                            if (txtPartiKodu.Text == "")
                                            {
                                                txtPartiKodu.BackColor = Color.Red;
                                                txtPartiKodu.Focus();
                                                return;
                                            }
                                            txtPartiKodu.BackColor = Color.LightGreen;
                                        }
                                        else
                                        {
                                            // Tracking 2 needs a party and a lot, and
                                            // ws.StokPartiLotKartiVarmi must accept the stock,
                                            // party and lot together, e.g. stock S1, party P7, lot
                                            // 2. A refused combination marks the party field.
                                            if ((sto_detay_takip == 2) || (sto_detay_takip == 1))
                                            {
                                                if (txtPartiKodu.Text == "")
                                                {
                                                    txtPartiKodu.BackColor = Color.Red;
                                                    txtPartiKodu.Focus();
                                                    return;
                                                }

                                                if (txtLotNo.Text == "")
                                                {
                                                    txtLotNo.BackColor = Color.Red;
                                                    txtLotNo.Focus();
                                                    return;
                                                }

                                                if (!ws.StokPartiLotKartiVarmi(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text)))
                                                {
                                                    txtPartiKodu.BackColor = Color.Red;
                                                    txtPartiKodu.SelectAll();
                                                    txtPartiKodu.Focus();
                                                    return;
                                                }
                                                txtPartiKodu.BackColor = Color.LightGreen;
                                                txtLotNo.BackColor = Color.LightGreen;
                                            }
                                            else
                                            {

                                                // For serial-tracked items the loop repeats until
                                                // serials are counted or the user gives up. After
                                                // the dialog closes, a non-zero counted quantity
                                                // ends the loop. Otherwise the question asks whether
                                                // to give up: Yes clears the line and stops, and No
                                                // goes round and opens the dialog again. Serials
                                                // counted before this save skip the dialog.
                                                if (sto_detay_takip == 3) { while (true) { 
                                                    // The serial entry opens while no serial is
                                                    // counted.
                                                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0 || Terminal_SeriListesi.okutulanMiktar == 0)
                                                    {
                                                        frmTerminalSeriTopluGirisi.okutulacakStokKodu = txtStokKodu.Text;
                                                        frmTerminalSeriTopluGirisi seriTopluGirisi = new frmTerminalSeriTopluGirisi();
                                                        seriTopluGirisi.ShowDialog();
                                                    }
                                                    
                                                    if (Terminal_SeriListesi.okutulanMiktar != 0) { break; }
                                                    if (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) { EvrakBaslangicDegerleri(); return; }
                                                } }
                                            }
                                        }

                                        #endregion

                                        #region Unique Etiket Kontrolü

                                        // For a unique label, two checks run before any quantity
                                        // check. The label must not already have been read on this
                                        // slip at this source warehouse and address, and
                                        // ws.UretimKaydiVarmi must not return 0 for its barcode.
                                        // Either failure shows a message and stops with the line
                                        // still filled; the message names the party code as the
                                        // work order.
                                        if (uniqueEtiketMi)
                                        {
                                            if (ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(uniqueEtiketBarkodu, txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C", islemYapilanDepoNo.ToString(), txtAdresKodu.Text) == true) { System.Windows.Forms.MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir."); return; }

                                            if (ws.UretimKaydiVarmi(uniqueEtiketBarkodu) == 0) { MessageBox.Show("'" + this.txtPartiKodu.Text + "' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız" + "\n" + "İŞ EMRİ NO = " + this.txtPartiKodu.Text); return; }

                                        }

                                        #endregion

                                        #region Diğer Stok, Parti, Adres ve Miktar Değişkenlerini Tanımla

                                        // The values sent with the slip line are copied from the
                                        // fields here; the checks above already showed the
                                        // quantity parses.
                                        string stokKodu = "";
                                        string partiKodu = "";
                                        string seriNo = "";
                                        string barkod = "";
                                        int lotNo = 0;
                                        double miktar = 0;

                                        stokKodu = txtStokKodu.Text;
                                        partiKodu = txtPartiKodu.Text;
                                        // The serial number sent with the slip is always empty.
                                        // The numeric lot goes in lotNo, which stays 0 when the
                                        // lot field is empty.
                                        seriNo = "";
                                        barkod = txtBarkod.Text;

                                        miktar = double.Parse(txtMiktar.Text);

                                        // The lot is parsed only when its field has text, e.g. "3"
                                        // gives 3 and "" leaves 0. This lot is sent with the line
                                        // and its placements and used in the party stock checks.
                                        if (txtLotNo.Text != "")
                                        {
                                            lotNo = int.Parse(txtLotNo.Text);
                                        }

                                        #endregion

                                        #region UniqueEtiket Seçili DepoNo ve AdresKodu Kontrolü

                                        // With dynamic warehouses on, a scanned unique label must
                                        // lie in the selected source warehouse, and the quantity
                                        // may not exceed what the label's address holds.
                                        double sistemdekiMiktar = 0;

                                        if (uniqueEtiketMi && frmTerminalGiris.dinamikDepoAktif)
                                        {
                                            if (islemYapilanDepoNo.ToString() != etiketDepoNo)
                                            {
                                                MessageBox.Show("Okutulan Etiket Seçili Depoda Bulunmamaktadır." + "\n" + "Etiketin bulundugu Depo:" + etiketDepoNo + " " + "Adres:" + etiketAdresKodu);
                                                txtMiktar.SelectAll();
                                                txtMiktar.Focus();
                                                return;
                                            }

                                            // The stored quantity text has its dot turned into a
                                            // comma before it is parsed with the current culture,
                                            // e.g. "12.5" becomes "12,5". A quantity of 13 against
                                            // it is refused and focus returns to the quantity.
                                            sistemdekiMiktar = double.Parse(etiketAdrestekiMiktar.Replace(".", ","));
                                            if (miktar > sistemdekiMiktar)
                                            {
                                                MessageBox.Show("Kaynak Adreste: " + sistemdekiMiktar + " kadar bulunmaktadır.");
                                                txtMiktar.SelectAll();
                                                txtMiktar.Focus();
                                                return;
                                            }
                                        }

                                        #endregion

                                        #region Depo Negatif Stok Kontrolü

                                        // The stock checks run only when the NEGATIFIZINDEPO
                                        // parameter read for the source warehouse is empty; any
                                        // value there skips them. With dynamic warehouses,
                                        // untracked items (0) must fit both the warehouse quantity
                                        // on the slip date and the quantity at the source address.
                                        // Party items (1 or 2) must fit the party-lot quantity and
                                        // the address quantity for that party and lot. A source
                                        // address of "X" skips all of them. For example, a
                                        // quantity of 10 with 8 in the warehouse is refused.
                                        if (frmTerminalGiris.dinamikDepoAktif == true && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
                                        {
                                            double depoMiktari = 0;
                                            double partiMiktari = 0;

                                            if (sto_detay_takip == 0)
                                            {
                                                depoMiktari = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                                                if (txtAdresKodu.Text.ToUpper() != "X")
                                                {
                                                    if (miktar > depoMiktari)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda" + "\n" + "Stoğu Negatife düşüremezsiniz!");
                                                        return;
                                                    }

                                                    // The address quantity is read for the stock alone,
                                                    // with an empty party and lot 0, at the source
                                                    // address.
                                                    double adrestekiMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, "", 0, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                                                    if (miktar > adrestekiMiktar)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda" + "\n" + "Adresinde Stoğu Negatife düşüremezsiniz!");
                                                        return;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (sto_detay_takip == 2 || sto_detay_takip == 1)
                                                {
                                                    // The party-lot quantity uses the slip date and the
                                                    // lot parsed above, which is 0 when the lot field is
                                                    // empty.
                                                    partiMiktari = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNo);

                                                    if (txtAdresKodu.Text.ToUpper() != "X")
                                                    {
                                                        if (miktar > partiMiktari)
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda" + "\n" + "Parti Lotu Negatife düşüremezsiniz!");
                                                            return;
                                                        }

                                                        double adrestekiMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, txtPartiKodu.Text, lotNo, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                                                        if (miktar > adrestekiMiktar)
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda" + "\n" + "Adresinde Stoğu Negatife düşüremezsiniz!");
                                                            return;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Serial items (3) and any other tracking code land
                                                    // here, where only the warehouse total is compared.
                                                    depoMiktari = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                                                    if (txtAdresKodu.Text.ToUpper() != "X")
                                                    {
                                                        if (miktar > depoMiktari)
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda" + "\n" + "Stoğu Negatife düşüremezsiniz!");
                                                            return;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (frmTerminalGiris.dinamikDepoAktif == false && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
                                        {
                                            double depoMiktari = 0;
                                            double partiMiktari = 0;

                                            if (sto_detay_takip == 0)
                                            {
                                                depoMiktari = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                                                if (txtAdresKodu.Text.ToUpper() != "X")
                                                {
                                                    if (miktar > depoMiktari)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda" + "\n" + "Stoğu Negatife düşüremezsiniz!");
                                                        return;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (sto_detay_takip == 2 || sto_detay_takip == 1)
                                                {
                                                    partiMiktari = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNo);

                                                    if (txtAdresKodu.Text.ToUpper() != "X")
                                                    {
                                                        if (miktar > partiMiktari)
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda" + "\n" + "Parti Lotu Negatife düşüremezsiniz!");
                                                            return;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    depoMiktari = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                                                    if (txtAdresKodu.Text.ToUpper() != "X")
                                                    {
                                                        if (miktar > depoMiktari)
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda" + "\n" + "Stoğu Negatife düşüremezsiniz!");
                                                            return;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        #endregion

                                        #region Sipariş Miktarı Kontrol

                                        // The remaining order quantity for this work order, source
                                        // warehouse and stock comes back as text in the first
                                        // array element and is parsed with dot turned into comma.
                                        // Below 0 means the stock is not on the work order and 0
                                        // means it is fully sent; both clear the line. A quantity
                                        // above the remainder keeps the line for correction, e.g.
                                        // a remainder of "5.5" refuses 6 and accepts 5.
                                        string[] kalanMiktar = ws.UretimSiparisStokKalanMiktar(gelenIsEmriNo, gelenKaynakDepo, stokKodu);


                                        if (double.Parse(kalanMiktar[0].Replace(".", ",")) < 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("Bu ürün Sipariş Listesinde bulunmamaktadır?");
                                            EvrakBaslangicDegerleri();
                                        }
                                        else if (double.Parse(kalanMiktar[0].Replace(".", ",")) == 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("Bu ürünün tamamı sevk edilmiştir");
                                            EvrakBaslangicDegerleri();
                                        }
                                        else if (miktar > double.Parse(kalanMiktar[0].Replace(".", ",")))
                                        {
                                            System.Windows.Forms.MessageBox.Show("Bu ürünü fazla sevk edemezsiniz\nKalan Miktar:" + kalanMiktar[0]);
                                            txtMiktar.SelectAll();
                                            txtMiktar.Focus();
                                        }
                                        else
                                        {

                                            #endregion

                                            #region Stok İrsaliye ve Adres Yerlesim Kaydet

                                            // The slip number is parsed as an integer for the
                                            // calls, while belgeNo joins series and number as
                                            // text, e.g. series "M3" and number "12" give "M312".
                                            int evrakSira = int.Parse(this.txtEvrakSira.Text);
                                            string belgeNo = this.txtEvrakSeri.Text + this.txtEvrakSira.Text;
                                            // The row number is asked of ws.StokHarEvrakSatirNo
                                            // for this series and number with the login name and
                                            // password, just before the line is saved.
                                            int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, this.txtEvrakSeri.Text, evrakSira, tip, cins, gelenEvrakTip, gelenNormalIade);

                                            string plasiyerKodu = "";
                                            string cariKodu = "";
                                            double birimFiyat = 0;

                                            // The DEPOFIYAT parameter picks the unit price.
                                            // "SATIS" takes the stock's sales price; "ORTALAMA" or
                                            // any other value, empty included, takes the average
                                            // price in the source warehouse.
                                            string depoFiyatSecenegi = ws.parametreDegerOku("DEPOFIYAT", "-1");

                                            if (depoFiyatSecenegi == "ORTALAMA")
                                            {
                                                birimFiyat = ws.OrtalamaFiyat(stokKodu, islemYapilanDepoNo);
                                            }
                                            else if (depoFiyatSecenegi == "SATIS")
                                            {
                                                birimFiyat = ws.fn_StokSatisFiyati(stokKodu, 1, 1);
                                            }
                                            else
                                            {
                                                birimFiyat = ws.OrtalamaFiyat(stokKodu, islemYapilanDepoNo);
                                            }

                                            // The line total is unit price times quantity, e.g.
                                            // 2.5 × 4 = 10. Discounts and VAT are sent as 0 and
                                            // the currency as "TL".
                                            double toplamFiyat = birimFiyat * miktar;
                                            double iskonto1 = 0;
                                            double iskonto2 = 0;
                                            double iskonto3 = 0;
                                            double iskonto4 = 0;
                                            double iskonto5 = 0;
                                            double iskonto6 = 0;
                                            double kdvOrani = 0;
                                            double kdvTutari = 0;

                                            string aciklama = "";
                                            string dovizCinsi = "TL";
                                            string aciklama2 = "";
                                            int aktarimEvrakNo = 0;
                                            string projeKodu = gelenProjeKodu;
                                            string siparisGuid = "0";
                                            string kdvsizTutar = "0";
                                            // Each saved line gets a fresh GUID. The form-wide
                                            // GUID goes alongside it, and both reach the slip line
                                            // and its placements.
                                            string MiroliaTakipNo = Guid.NewGuid().ToString();


                                            // The call carries the target warehouse before the
                                            // source warehouse, and ends with the work order
                                            // number and project code. kayitSonucu is read only at
                                            // indexes 0 and 1. Index 1 equal to "-1" marks a
                                            // failed save; otherwise both values are handed to
                                            // every address placement of this line.
                                            string[] kayitSonucu = ws.StokHarKaydetIrsaliyeVeDATWithProject(
                                               frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre,
                                               this.txtEvrakSeri.Text, evrakSira,
                                               dtEvrakTarihi.Value, belgeNo,
                                               satirNo, dtEvrakTarihi.Value,
                                               plasiyerKodu, cariKodu, stokKodu, birimFiyat, miktar,
                                               1, toplamFiyat, iskonto1, iskonto2, iskonto3,
                                               iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari,
                                               aciklama, aciklama2,
                                               islemYapilacakHedefDepo, islemYapilanDepoNo,
                                               dovizCinsi, 0, "", aktarimEvrakNo, siparisGuid,
                                               kdvsizTutar, partiKodu, lotNo, gelenDisTicaretTuru,
                                               seriNo, MiroliaTakipNoAna, MiroliaTakipNo,
                                               tip, cins, gelenEvrakTip, gelenNormalIade,
                                               16, gelenIsEmriNo, projeKodu
                                           );

                                            #region Adres Yerlesim Sevkiyat

                                            // The target address is read once and used for the
                                            // target placement of the line or of every serial.
                                            string hedefAdresKodu = txtHedefAdresKodu.Text;

                                            // Address placements are written only when the login
                                            // setting enables them. Otherwise only the slip line
                                            // is saved; a slip line that was not saved shows its
                                            // error either way.
                                            if (frmTerminalGiris.adresYerlesimKaydet || kayitSonucu[1] == "-1")
                                            {

                                                #region Giriş Yapılacak Adres Yerlesim (Hedef Adres Kodu)

                                                //kaynaktan sevk yapılmış ise irsaliye ve hareket numarasını al adreslemeye gönder


                                                if (kayitSonucu[1] != "-1")
                                                {
                                                    string terminalNo = frmTerminalGiris.terminalNo;
                                                    string kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                                                    #region Adres Yerlesim Kaydet

                                                    // The target-side placement is written first: in the
                                                    // warehouse parsed from gelenHedefDepo, with the
                                                    // full quantity, the "G" code and the target
                                                    // address. The source side is written only if this
                                                    // succeeds. The box number parses here because of
                                                    // the box-number check above.
                                                    sonuc = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi,
                                                        this.txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value,
                                                        DateTime.Now, DateTime.Now, int.Parse(gelenHedefDepo), stokKodu,
                                                        partiKodu, lotNo, "", miktar, kayitSonucu[1],
                                                        kayitSonucu[0], hedefAdresKodu, barkod, MiroliaTakipNoAna,
                                                        MiroliaTakipNo, evrakTipi, "G", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu);

                                                    #endregion

                                                    //Terminal Seri Girişli İse Adres Yerlesimde Seri Numaralarda Seriyle Eşleşecek Adreslerle Birlikte insert edilmesi lazım

                                                    if (sonuc)
                                                    {
                                                        // For non-serial items the source side mirrors the
                                                        // target side, with the warehouse from
                                                        // gelenKaynakDepo, the "C" code and the source
                                                        // address from the form. A failure is only reported;
                                                        // the slip line and the target placement stay saved.
                                                        if (sto_detay_takip != 3)
                                                        {
                                                            #region Adres Yerlesim Kaydet

                                                            sonuc = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi,
                                                                this.txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value,
                                                                DateTime.Now, DateTime.Now, int.Parse(gelenKaynakDepo), stokKodu,
                                                                partiKodu, lotNo, "", miktar, kayitSonucu[1],
                                                                kayitSonucu[0], txtAdresKodu.Text, barkod, MiroliaTakipNoAna,
                                                                MiroliaTakipNo, evrakTipi, "C", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu);
                                                            if (sonuc == false)
                                                            {
                                                                MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                                            }

                                                            #endregion
                                                        }
                                                        else if (sto_detay_takip == 3)
                                                        {
                                                            // With serial tracking and no serials in the shared
                                                            // list, the method returns here, before the line is
                                                            // cleared and the header locked.
                                                            if (Terminal_SeriListesi.okutulanSeriler.Count == 0) { return; }

                                                            // Each serial is written as its own pair of
                                                            // placements with quantity 1, e.g. three serials
                                                            // give three target rows and three source rows.
                                                            for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                                            {
                                                                string seriNumarasi = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                                                                // Every serial gets its own upper-case GUID, which
                                                                // replaces the line's GUID for its two placements.
                                                                MiroliaTakipNo = Guid.NewGuid().ToString().ToUpper();

                                                                // A serial whose movement cannot be saved is
                                                                // reported, and its placements are still attempted.
                                                                if (!ws.SeriHareketAktarKaydet(stokKodu, seriNumarasi, kayitSonucu[0], "0"))
                                                                {
                                                                    MessageBox.Show(seriNumarasi + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                                                }


                                                                #region Adres Yerlesim Kaydet

                                                                // The serial comes in at the target address
                                                                // of the target warehouse.
                                                                sonuc = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi,
                                                                    this.txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value,
                                                                    DateTime.Now, DateTime.Now, int.Parse(gelenHedefDepo), stokKodu,
                                                                    partiKodu, lotNo, seriNumarasi, 1, kayitSonucu[1],
                                                                    kayitSonucu[0], hedefAdresKodu,
                                                                    barkod, MiroliaTakipNoAna, MiroliaTakipNo, evrakTipi, "G", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu);
                                                                if (sonuc == false)
                                                                {
                                                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                                                }

                                                                #endregion


                                                                #region Adres Yerlesim Kaydet

                                                                // The serial leaves from the address stored with it
                                                                // in the serial list, not from the source address
                                                                // field.
                                                                sonuc = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi,
                                                                   this.txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value,
                                                                   DateTime.Now, DateTime.Now, int.Parse(gelenKaynakDepo), stokKodu,
                                                                   partiKodu, lotNo, seriNumarasi, 1, kayitSonucu[1],
                                                                   kayitSonucu[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu,
                                                                   barkod, MiroliaTakipNoAna, MiroliaTakipNo, evrakTipi, "C", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu);
                                                                if (sonuc == false)
                                                                {
                                                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                                                }

                                                                #endregion

                                                            }

                                                            // Clearing the shared serial state makes the next
                                                            // serial-tracked save open the serial dialog again,
                                                            // since the tracking step then sees no counted
                                                            // serials.
                                                            for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                                            {
                                                                Terminal_SeriListesi.stokKodu = "";
                                                                Terminal_SeriListesi.okutulanMiktar = 0;
                                                                Terminal_SeriListesi.okutulanSeriler.RemoveAt(i);
                                                            }
                                                            Terminal_SeriListesi.okutulanSeriler.Clear();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // If the target placement fails, the source
                                                        // placement is not attempted and only this message
                                                        // appears.
                                                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                                    }
                                                }
                                                else
                                                {
                                                    // The slip line itself was not saved; the line is
                                                    // still cleared and the header locked below.
                                                    MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                                }

                                                #endregion
                                            }
                                            #endregion

                                            // Clearing the line and locking the header run on
                                            // every path that reaches here, saved or not, so the
                                            // next scan starts on the same slip with its line
                                            // count in the title.
                                            EvrakBaslangicDegerleri();
                                            EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), islemYapilacakHedefDepo.ToString(), dtEvrakTarihi.Value, tip, cins);
                                            txtBarkod.Focus();

                                        #endregion

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        private void btnEkle_Click(object sender, EventArgs e)
        {
            // The button runs the whole save; Ekle has no other caller in this form.
            Ekle();
        }

        private void cmbDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same "number;name" split, e.g. "3;Ana" gives 3. Each change of source
            // recomputes the fifo fields, the default address, the series and the number below.
            islemYapilanDepoNo = int.Parse(cmbKaynakDepo.Text.Split(';')[0]);

            // The type read for the source warehouse decides fifoVarmi. A non-empty type sets it
            // and is kept in fifoTipi; an empty one clears both.
            string fifoTipiOku = ws.depodaUgulanacakDepoTipiDAT(islemYapilanDepoNo.ToString());

            if (fifoTipiOku != "")
            {
                fifoVarmi = true;
                fifoTipi = fifoTipiOku;
            }
            else
            {
                fifoVarmi = false;
                fifoTipi = "";
            }

            if (frmTerminalGiris.varsayilanAdresDepoNoOlsun == true)
            {
                // The default source address follows the newly chosen warehouse only when the
                // login setting asks for it.
                txtAdresKodu.Text = islemYapilanDepoNo.ToString();
            }

            string evrakSeri = "";

            // With the login setting seriNoElterminalineGoremi, the series is "M" followed by the
            // terminal number, e.g. terminal 3 gives "M3". Otherwise ws.SonStokHarEvrakSeri
            // supplies the last series for this source warehouse and the incoming cins, tip and
            // document type.
            if (frmTerminalGiris.seriNoElterminalineGoremi == true)
            {
                evrakSeri = "M" + frmTerminalGiris.terminalNo;
            }
            else
            {
                evrakSeri = ws.SonStokHarEvrakSeri(islemYapilanDepoNo.ToString(), gelenCins, gelenTip, gelenEvrakTip);
            }

            this.txtEvrakSeri.Text = evrakSeri;
            // The lost-focus handler is called directly so the number is filled at once; an empty
            // series puts focus on the series field instead.
            txtEvrakSeri_LostFocus(sender, e);

        }

    }
}
