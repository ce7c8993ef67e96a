/*
 * Records a stock movement between two warehouses for the document type that the menu sets, one
 * scanned line at a time, with every lookup and write made through a web service proxy. The user
 * first picks the source and target warehouses and the document series and number. The user then
 * scans a barcode or types a stock code, and StokBilgileriniYukle fills the line and its unit
 * conversion factors. Pressing Enter in the quantity box runs Ekle, which validates the line,
 * guards against negative stock, prices the line, saves it, and then writes the export/import
 * code, any box split and the address placements. After each save, EvrakBaslangicDegerleri clears
 * the line and EvrakUstBilgiKilitle freezes the header, so every line of one document shares its
 * warehouses, date, series, number and MiroliaTakipNoAna.
 */
namespace WS
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class frmTerminalMillilestirme : System.Windows.Forms.Form
    {
        /// <summary>
        /// One service proxy serves every lookup and write on this screen. Each check and save in
        /// Ekle is a separate call on it, so a failure partway leaves the earlier calls' effects in
        /// place.
        /// </summary>
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// Set by the menu on the screen it opens: the movement's type, kind and codes, the
        /// document type ("MILLILESTIRME") and the import's export/import code.
        /// </summary>
        public int gelenTip = -1;
        public int gelenCins = -1;
        public int gelenEvrakTip = -1;
        public int gelenNormalIade = -1;
        /// <summary>
        /// Passed unchanged to the line save. It stays 0 unless the menu sets it.
        /// </summary>
        public int gelenDisTicaretTuru = 0;
        /// <summary>
        /// When it equals "MILLILESTIRME", Ekle uses the last-purchase price. It is also sent with
        /// every placement record, with the duplicate-label check and with the line count shown in
        /// the title.
        /// </summary>
        public string evrakTipi = "";
        /// <summary>
        /// Sent unchanged with every address placement record.
        /// </summary>
        public string normalIade = "";
        public string girisCikisTipi = "";
        /// <summary>
        /// Shown in the title at Load and used to find the last purchase price. When it is not
        /// empty, it is written onto the document's lines after each successful save.
        /// </summary>
        public string eximKodu = "";

        /// <summary>
        /// Copied from gelenTip and gelenCins at Load. These copies feed the row-number and save
        /// calls, while the export/import update in Ekle filters on the gelen values directly.
        /// </summary>
        int tip;
        int cins;
        /// <summary>
        /// Source warehouse number, which stays 0 until a source is chosen. The target also starts
        /// at 0, so Ekle refuses with the same-warehouse message until the two combos hold
        /// different warehouses.
        /// </summary>
        int islemYapilanDepoNo = 0;
        /// <summary>
        /// Target warehouse number, parsed from cmbHedefDepo the same way as the source.
        /// </summary>
        int islemYapilacakHedefDepo = 0;
        /// <summary>
        /// The document's tracking number, shared by its lines; each line has its own besides.
        /// </summary>
        string MiroliaTakipNoAna = Guid.NewGuid().ToString();
        /// <summary>
        /// Becomes true only after a stock lookup returns a row, and Ekle will not save without it.
        /// EvrakBaslangicDegerleri resets it after each save or failed lookup.
        /// </summary>
        bool stokBulundumu = false;
        /// <summary>
        /// Tracking kind of the loaded stock, as Ekle treats it: 1 demands a batch code; 2 demands
        /// a batch code and a lot number with a matching batch-lot card; 3 demands serial numbers.
        /// Any other value needs none of these.
        /// </summary>
        int sto_detay_takip = 0;
        /// <summary>
        /// Read from the stock row's UNIQUEETIKET column. When true, Ekle checks that the label was
        /// not read before in this document, that it has a production record, and whether its box
        /// must be split.
        /// </summary>
        bool uniqueEtiketMi = false;
        string uniqueEtiketBarkodu = "";
        /// <summary>
        /// Factors that turn the chosen unit into the base quantity, indexed by cmbBirim's position
        /// and replaced on every stock load. A factor of 0 turns the quantity into 0, which Ekle
        /// rejects with "Miktar Yanlış".
        /// </summary>
        double birim1Cevrim = 1;
        double birim2Cevrim = 0;
        double birim3Cevrim = 0;
        double birim4Cevrim = 0;

        public frmTerminalMillilestirme()
        {
            InitializeComponent();
            // Each warehouse goes into both combos as "number;name", which is the form the two
            // change handlers split on.
            foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbKaynakDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
                cmbHedefDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
            }
        }

        /// <summary>
        /// The menu's codes take effect when the screen shows.
        /// </summary>
        private void frmTerminalMillilestirme_Load(object sender, EventArgs e)
        {
            // Public fields can only be assigned after the constructor has run, so the menu's
            // codes are copied here at Load rather than in the constructor.
            tip = gelenTip;
            cins = gelenCins;
            Text = "Millileştirme " + eximKodu;
        }

        private void cmbKaynakDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the text before the first ';', so "3;A" gives 3. A non-numeric prefix would
            // make Convert.ToInt32 throw.
            islemYapilanDepoNo = Convert.ToInt32(cmbKaynakDepo.Text.Split(';')[0]);
        }

        private void cmbHedefDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            islemYapilacakHedefDepo = Convert.ToInt32(cmbHedefDepo.Text.Split(';')[0]);
        }

        /// <summary>
        /// Clears the line after each save so the next scan starts afresh; the header and the
        /// target address stay.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
            // With stokBulundumu false, the next save is refused until a new stock lookup
            // succeeds.
            stokBulundumu = false;
            sto_detay_takip = 0;
            uniqueEtiketMi = false;
            uniqueEtiketBarkodu = "";
            txtBarkod.Text = "";
            txtStokKodu.Text = "";
            txtPartiKodu.Text = "";
            // The lot is set to "0" rather than left empty, so the int.Parse calls in Ekle have a
            // number to read when no lot is entered.
            txtLotNo.Text = "0";
            txtMiktar.Text = "0";
            // The box number defaults to 1, which is the value written into the placement records.
            txtKoliNo.Text = "1";
            // With no units listed, Ekle stops at the unit check until a stock is loaded again.
            cmbBirim.Items.Clear();
            // When frmTerminalGiris.varsayilanAdresDepoNoOlsun is set, the source address is
            // prefilled with the source warehouse number, so warehouse 3 gives "3". Otherwise the
            // box is left empty for the user to fill.
            txtAdresKodu.Text = frmTerminalGiris.varsayilanAdresDepoNoOlsun ? islemYapilanDepoNo.ToString() : "";
            // Red marks the barcode as the field expected next.
            txtBarkod.BackColor = Color.Red;
            txtBarkod.Focus();
        }

        /// <summary>
        /// Once a line is saved the document's warehouses, date, series and number can no longer
        /// change, and the title shows how many lines it holds.
        /// </summary>
        void EvrakUstBilgiKilitle(string kaynakDepoNo, string hedefDepoNo, DateTime evrakTarihi, int tip, int cins)
        {
            // With the combos, date and number boxes disabled, the user can no longer change them,
            // so every later line of the document uses the same header values.
            cmbKaynakDepo.Enabled = false;
            cmbHedefDepo.Enabled = false;
            dtEvrakTarihi.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            // The title becomes the line count the service returns for this series, number and
            // document type with "C". This replaces the "Millileştirme" caption set at Load.
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C").ToString();
        }

        /// <summary>
        /// Fills the line from the stock that a barcode or stock code finds, with its units.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // StokBilgisi.Yukle searches by barcode or stock code in the source warehouse and is
            // handed the input boxes to fill. A null row means the stock was not found.
            System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
            if (dr == null)
            {
                // On a miss, the line is cleared before StokBilgisi.Bulunamadi reports it, so no
                // value from an earlier stock stays on the screen.
                EvrakBaslangicDegerleri();
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
                return;
            }
            stokBulundumu = true;
            // Only the exact text "1" marks a unique label; any other value, including an empty
            // one, leaves it false.
            uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
            // int.Parse expects the sto_detay_takip column to hold integer text.
            sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
            // BirimleriDoldur fills cmbBirim and returns four factors in unit order, so element 0
            // pairs with the first combo entry.
            double[] cevrimler = StokBilgisi.BirimleriDoldur(dr, cmbBirim);
            birim1Cevrim = cevrimler[0];
            birim2Cevrim = cevrimler[1];
            birim3Cevrim = cevrimler[2];
            birim4Cevrim = cevrimler[3];
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Lookups run only on Enter with a non-empty box, so partial typing never triggers a
            // service call.
            if (e.KeyCode == Keys.Enter && txtBarkod.Text != "")
                StokBilgileriniYukle("BARKOD", txtBarkod.Text);
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtStokKodu.Text != "")
                StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
        }

        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the quantity box starts the save. Ekle itself decides whether anything is
            // written.
            if (e.KeyCode == Keys.Enter)
                Ekle();
        }

        /// <summary>
        /// Prepares a text value for placement between single quotes in the UPDATE statements built
        /// in Ekle.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            if (deger == null)
            {
                // A null value becomes an empty string, so the statement still gets a quoted empty
                // value.
                return "";
            }
            // Every single quote is doubled, so O'A becomes O''A and stays inside the quoted
            // value.
            return deger.Replace("'", "''");
        }

        /// <summary>
        /// Validates and saves the current line. Checks run in a fixed order: connection,
        /// warehouses, series, number, unit, stock, addresses, quantity, box number, tracking,
        /// label, and then negative stock. Each failure marks or focuses the offending field, or
        /// shows a message, and stops before anything is written. Only after all checks pass does
        /// it price and save the line and write the follow-up records. It then clears the line and
        /// locks the header.
        /// </summary>
        private void Ekle()
        {
            // The connection is tested first, so no validation call is made to an unreachable
            // service.
            if (!WS.Terminal_Islemler.WebServisBaglantiTesti())
            {
                System.Windows.Forms.MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
            }
            else if (this.islemYapilanDepoNo == this.islemYapilacakHedefDepo)
            {
                System.Windows.Forms.MessageBox.Show("İki Depo Aynı Görünüyor.");
                // Switches to the first tab before focusing a header field, so the user can see
                // the field that needs fixing.
                this.tabControl1.SelectedIndex = 0;
                this.cmbHedefDepo.Focus();
            }
            else if (this.txtEvrakSeri.Text == "")
            {
                this.tabControl1.SelectedIndex = 0;
                this.txtEvrakSeri.BackColor = System.Drawing.Color.Red;
                this.txtEvrakSeri.Focus();
            }
            else if (this.txtEvrakSira.Text == "")
            {
                this.tabControl1.SelectedIndex = 0;
                this.txtEvrakSira.BackColor = System.Drawing.Color.Red;
                this.txtEvrakSira.Focus();
            }
            else if (this.cmbBirim.Text == "")
            {
                // An empty unit means no stock has been loaded since the last reset, or no unit is
                // chosen.
                this.cmbBirim.Focus();
                this.cmbBirim.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                this.cmbBirim.BackColor = System.Drawing.Color.Green;
                // Both a found stock and a non-empty stock code are required. Either failure sends
                // the user back to the barcode.
                if (!this.stokBulundumu)
                {
                    this.txtBarkod.BackColor = System.Drawing.Color.Red;
                    this.txtBarkod.Focus();
                }
                else if (this.txtStokKodu.Text == "")
                {
                    this.txtBarkod.BackColor = System.Drawing.Color.Red;
                    this.txtBarkod.Focus();
                }
                else
                {
                    // Address checks run only with dynamic warehouses and only for stocks not
                    // tracked by serial. Serial stocks take a source address per serial from the
                    // serial list later.
                    if (WS.frmTerminalGiris.dinamikDepoAktif && this.sto_detay_takip != 3)
                    {
                        if (this.txtAdresKodu.Text == "")
                        {
                            this.txtAdresKodu.BackColor = System.Drawing.Color.Red;
                            this.txtAdresKodu.Focus();
                            return;
                        }
                        // "X", in either case, skips the source-address existence check. The same
                        // value later also skips the negative-stock comparisons.
                        if (this.txtAdresKodu.Text.ToUpper() != "X")
                        {
                            if (!this.ws.AdresKoduVarmi(this.txtAdresKodu.Text, this.islemYapilanDepoNo.ToString()))
                            {
                                this.txtAdresKodu.BackColor = System.Drawing.Color.Red;
                                this.txtAdresKodu.Focus();
                                return;
                            }
                        }
                        this.txtAdresKodu.BackColor = System.Drawing.Color.LightGreen;
                        if (this.txtHedefAdresKodu.Text == "")
                        {
                            this.txtHedefAdresKodu.BackColor = System.Drawing.Color.Red;
                            this.txtHedefAdresKodu.Focus();
                            return;
                        }
                        // The target address must exist in the target warehouse, with no "X"
                        // exemption.
                        if (!this.ws.AdresKoduVarmi(this.txtHedefAdresKodu.Text, this.islemYapilacakHedefDepo.ToString()))
                        {
                            this.txtHedefAdresKodu.BackColor = System.Drawing.Color.Red;
                            this.txtHedefAdresKodu.Focus();
                            return;
                        }
                        this.txtHedefAdresKodu.BackColor = System.Drawing.Color.LightGreen;
                    }
                    // Both combos need a selection before the quantity is read. Their numbers
                    // alone are not enough.
                    if (this.cmbHedefDepo.SelectedIndex < 0)
                    {
                        this.cmbHedefDepo.Focus();
                    }
                    else if (this.cmbKaynakDepo.SelectedIndex < 0)
                    {
                        this.cmbKaynakDepo.Focus();
                    }
                    else
                    {
                        if (this.txtKoliNo.Text == "")
                        {
                            // An empty box number becomes 1, so the int.Parse calls in the
                            // placement saves have a value.
                            this.txtKoliNo.Text = "1";
                        }
                        if (this.txtMiktar.Text == "")
                        {
                            this.txtMiktar.BackColor = System.Drawing.Color.Red;
                            this.txtMiktar.SelectAll();
                            this.txtMiktar.Focus();
                        }
                        else if (!double.TryParse(this.txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0.0)
                        {
                            // Non-numeric, zero and negative quantities all stop here.
                            this.txtMiktar.BackColor = System.Drawing.Color.Red;
                            this.txtMiktar.SelectAll();
                            this.txtMiktar.Focus();
                        }
                        else if (double.Parse(this.txtMiktar.Text) > 99999999.0)
                        {
                            this.txtMiktar.BackColor = System.Drawing.Color.Red;
                            this.txtMiktar.SelectAll();
                            this.txtMiktar.Focus();
                        }
                        else if (!int.TryParse(this.txtKoliNo.Text, out _))
                        {
                            // The box number must be an integer, because the placement saves parse
                            // it with int.Parse.
                            this.txtKoliNo.BackColor = System.Drawing.Color.Red;
                            this.txtKoliNo.SelectAll();
                            this.txtKoliNo.Focus();
                        }
                        else
                        {
                            this.txtMiktar.BackColor = System.Drawing.Color.LightGreen;
                            if (this.sto_detay_takip == 1)
                            {
                                // Batch-tracked stock needs a batch code, but it is not checked
                                // against a card.
                                if (this.txtPartiKodu.Text == "")
                                {
                                    this.txtPartiKodu.BackColor = System.Drawing.Color.Red;
                                    this.txtPartiKodu.SelectAll();
                                    this.txtPartiKodu.Focus();
                                    return;
                                }
                                this.txtPartiKodu.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else if (this.sto_detay_takip == 2)
                            {
                                if (this.txtPartiKodu.Text == "")
                                {
                                    this.txtPartiKodu.BackColor = System.Drawing.Color.Red;
                                    this.txtPartiKodu.SelectAll();
                                    this.txtPartiKodu.Focus();
                                    return;
                                }
                                // Batch-and-lot stock needs both values, and the pair must have a
                                // batch-lot card for this stock.
                                if (this.txtLotNo.Text == "")
                                {
                                    this.txtLotNo.BackColor = System.Drawing.Color.Red;
                                    this.txtLotNo.SelectAll();
                                    this.txtLotNo.Focus();
                                    return;
                                }
                                // int.Parse reads the lot box here, so a non-numeric lot throws
                                // instead of being marked red.
                                if (!this.ws.StokPartiLotKartiVarmi(this.txtStokKodu.Text, this.txtPartiKodu.Text, int.Parse(this.txtLotNo.Text)))
                                {
                                    this.txtPartiKodu.BackColor = System.Drawing.Color.Red;
                                    this.txtPartiKodu.SelectAll();
                                    this.txtPartiKodu.Focus();
                                    return;
                                }
                                this.txtPartiKodu.BackColor = System.Drawing.Color.LightGreen;
                                this.txtLotNo.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else if (this.sto_detay_takip == 3)
                            {
                                // Repeats until serials are scanned or the user gives up.
                                while (true)
                                {
                                    // Terminal_SeriListesi is static state shared with
                                    // frmTerminalSeriTopluGirisi. The dialog opens only when that
                                    // list is empty or its scanned quantity is zero, so serials
                                    // already scanned for this stock are reused without asking
                                    // again.
                                    if (WS.Terminal_SeriListesi.okutulanSeriler.Count == 0 || WS.Terminal_SeriListesi.okutulanMiktar == 0.0)
                                    {
                                        WS.frmTerminalSeriTopluGirisi.okutulacakStokKodu = this.txtStokKodu.Text;
                                        new WS.frmTerminalSeriTopluGirisi().ShowDialog();
                                    }
                                    // A non-zero scanned quantity ends the loop and lets the save
                                    // continue.
                                    if (WS.Terminal_SeriListesi.okutulanMiktar != 0.0)
                                    {
                                        break;
                                    }
                                    // No is the default button and reopens the serial dialog. Yes
                                    // clears the line and abandons the save.
                                    if (System.Windows.Forms.MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        this.EvrakBaslangicDegerleri();
                                        return;
                                    }
                                }
                            }
                            if (this.uniqueEtiketMi)
                            {
                                // A unique label may appear only once in this document for this
                                // source warehouse and address.
                                if (this.ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(this.uniqueEtiketBarkodu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, this.evrakTipi, "C", this.islemYapilanDepoNo.ToString(), this.txtAdresKodu.Text))
                                {
                                    System.Windows.Forms.MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir.");
                                    return;
                                }
                                // A label whose production record count is 0 cannot be moved.
                                if (this.ws.UretimKaydiVarmi(this.uniqueEtiketBarkodu) == 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("'" + this.txtPartiKodu.Text + "' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız\nİŞ EMRİ NO = " + this.txtPartiKodu.Text);
                                    return;
                                }
                            }
                            double koliMiktari = 0.0;
                            bool koliBolunecek = false;
                            if (this.uniqueEtiketMi)
                            {
                                // Quantity held in the label's box in the source warehouse. For
                                // non-unique stocks it stays 0, so the split question below never
                                // triggers.
                                koliMiktari = this.ws.BarkodTekKoliMiktariDepoda(this.txtBarkod.Text, this.islemYapilanDepoNo);
                            }
                            string stokKodu = "";
                            string partiKodu = "";
                            string seriNumarasi = "";
                            string barkod = "";
                            string adresKodu = "";
                            int lotNo = 0;
                            int evrakSira = 0;
                            stokKodu = this.txtStokKodu.Text;
                            partiKodu = this.txtPartiKodu.Text;
                            // The main line carries no serial. Serials are written one record each
                            // in the placement loop.
                            seriNumarasi = "";
                            barkod = this.txtBarkod.Text;
                            adresKodu = this.txtAdresKodu.Text;
                            double miktar = double.Parse(this.txtMiktar.Text);
                            int birimNo = 1;
                            // Converts to base units using the factor at the unit's position. For
                            // example, 3 entered in the second unit with a factor of 12 becomes
                            // 36. With no unit selected, the entered figure is kept as it is.
                            if (this.cmbBirim.SelectedIndex > -1)
                            {
                                birimNo = this.cmbBirim.SelectedIndex + 1;
                                if (this.cmbBirim.SelectedIndex == 0)
                                {
                                    miktar *= this.birim1Cevrim;
                                }
                                else if (this.cmbBirim.SelectedIndex == 1)
                                {
                                    miktar *= this.birim2Cevrim;
                                }
                                else if (this.cmbBirim.SelectedIndex == 2)
                                {
                                    miktar *= this.birim3Cevrim;
                                }
                                else if (this.cmbBirim.SelectedIndex == 3)
                                {
                                    miktar *= this.birim4Cevrim;
                                }
                            }
                            // A negative factor would give a negative quantity, so the sign is
                            // flipped and the line always carries a positive amount.
                            if (miktar < 0.0)
                            {
                                miktar *= -1.0;
                            }
                            // The lot box defaults to "0", so lines without a lot get 0.
                            if (this.txtLotNo.Text != "")
                            {
                                lotNo = int.Parse(this.txtLotNo.Text);
                            }
                            string hedefAdresKodu = this.txtHedefAdresKodu.Text;
                            // The negative-stock guard runs only when the NEGATIFIZINDEPO
                            // parameter for the source warehouse is empty. With dynamic
                            // warehouses, stocks with no tracking and batch-tracked stocks are
                            // also checked against the quantity at the source address. The last
                            // branch, which covers serial and other kinds, checks only the
                            // warehouse total.
                            if (WS.frmTerminalGiris.dinamikDepoAktif && this.ws.parametreDegerOku("NEGATIFIZINDEPO", this.islemYapilanDepoNo.ToString()) == "")
                            {
                                double depodakiMiktar = 0.0;
                                double partiliMiktar = 0.0;
                                if (this.sto_detay_takip == 0)
                                {
                                    // The warehouse total is taken as of the document date, not
                                    // today.
                                    depodakiMiktar = this.ws.fn_DepodakiMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value);
                                    if (this.txtAdresKodu.Text.ToUpper() != "X")
                                    {
                                        if (miktar > depodakiMiktar)
                                        {
                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                        // The address quantity for an untracked stock is asked for
                                        // with an empty batch and lot 0.
                                        double adrestekiMiktar = this.ws.AdrestekiMiktar(this.txtStokKodu.Text, "", 0, "", this.islemYapilanDepoNo.ToString(), this.txtAdresKodu.Text);
                                        if (miktar > adrestekiMiktar)
                                        {
                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + this.txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                    }
                                }
                                else if (this.sto_detay_takip == 2 || this.sto_detay_takip == 1)
                                {
                                    // For batch and batch-lot stocks, only the quantity of that
                                    // batch and lot is compared, not the whole stock.
                                    partiliMiktar = this.ws.fn_DepodakiPartiliMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value, this.txtPartiKodu.Text, lotNo);
                                    if (this.txtAdresKodu.Text.ToUpper() != "X")
                                    {
                                        if (miktar > partiliMiktar)
                                        {
                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                        double adrestekiMiktar = this.ws.AdrestekiMiktar(this.txtStokKodu.Text, this.txtPartiKodu.Text, lotNo, "", this.islemYapilanDepoNo.ToString(), this.txtAdresKodu.Text);
                                        if (miktar > adrestekiMiktar)
                                        {
                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + this.txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    depodakiMiktar = this.ws.fn_DepodakiMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value);
                                    if (this.txtAdresKodu.Text.ToUpper() != "X")
                                    {
                                        if (miktar > depodakiMiktar)
                                        {
                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                    }
                                }
                            }
                            else if (!WS.frmTerminalGiris.dinamikDepoAktif && this.ws.parametreDegerOku("NEGATIFIZINDEPO", this.islemYapilanDepoNo.ToString()) == "")
                            {
                                // Without dynamic warehouses, only warehouse or batch totals are
                                // compared and never address quantities. An "X" address still
                                // skips the comparison.
                                double partiliMiktar = 0.0;
                                double depodakiMiktar = 0.0;
                                if (this.sto_detay_takip == 0)
                                {
                                    depodakiMiktar = this.ws.fn_DepodakiMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value);
                                    if (this.txtAdresKodu.Text.ToUpper() != "X")
                                    {
                                        if (miktar > depodakiMiktar)
                                        {
                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                    }
                                }
                                else if (this.sto_detay_takip == 2 || this.sto_detay_takip == 1)
                                {
                                    partiliMiktar = this.ws.fn_DepodakiPartiliMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value, this.txtPartiKodu.Text, lotNo);
                                    if (this.txtAdresKodu.Text.ToUpper() != "X" && miktar > partiliMiktar)
                                    {
                                        System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                        return;
                                    }
                                }
                                else
                                {
                                    depodakiMiktar = this.ws.fn_DepodakiMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value);
                                    if (this.txtAdresKodu.Text.ToUpper() != "X")
                                    {
                                        if (miktar > depodakiMiktar)
                                        {
                                            System.Windows.Forms.MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                    }
                                }
                            }
                            // The split question is asked only when the label's box holds more
                            // than the line takes. For example, a box of 10 with a line of 4 asks,
                            // and after the save the label keeps 6.
                            if (this.uniqueEtiketMi && koliMiktari > miktar)
                            {
                                if (System.Windows.Forms.MessageBox.Show("Sevk edilen Miktar palet Miktarından büyüktür Koli Bölünecektir.\nOnaylıyor musunuz?", "SORU", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2).ToString() == "OK")
                                {
                                    koliBolunecek = true;
                                }
                                else
                                {
                                    koliBolunecek = false;
                                    // Declining clears the whole line, so the label must be
                                    // scanned again.
                                    this.EvrakBaslangicDegerleri();
                                    this.txtBarkod.SelectAll();
                                    this.txtBarkod.Focus();
                                    return;
                                }
                            }
                            if (this.uniqueEtiketMi && WS.frmTerminalGiris.dinamikDepoAktif)
                            {
                                // With dynamic warehouses, the label's quantity at the source
                                // address caps the line.
                                float etiketMiktari = this.ws.adrestekiMiktarTekBarkod(this.txtAdresKodu.Text, this.txtBarkod.Text, this.islemYapilanDepoNo.ToString());
                                if (miktar > etiketMiktari)
                                {
                                    System.Windows.Forms.MessageBox.Show("Okutmuş olduğunuz etiket miktari " + etiketMiktari + ".\nİlgili adresten etiket miktarından daha fazla miktarda çıkış yapılamaz.");
                                    return;
                                }
                            }
                            // belgeNo is the series and number joined, so "A" and "12" give "A12".
                            evrakSira = int.Parse(this.txtEvrakSira.Text);
                            string belgeNo = this.txtEvrakSeri.Text + this.txtEvrakSira.Text;
                            // The service supplies the next row number for this document and its
                            // type codes.
                            int satirNo = this.ws.StokHarEvrakSatirNo(WS.frmTerminalGiris.kullaniciAdi, WS.frmTerminalGiris.sifre, this.txtEvrakSeri.Text, evrakSira, this.tip, this.cins, this.gelenEvrakTip, this.gelenNormalIade);
                            string plasiyerKodu = "";
                            string cariKodu = "";
                            double sthBrutFiyat = 0.0;
                            // A DEPOFIYAT value of "SATIS" uses the stock's sales price with
                            // arguments 1,1. "ORTALAMA", or any other value, uses the average cost
                            // in the source warehouse.
                            string depoFiyatTipi = this.ws.parametreDegerOku("DEPOFIYAT", "-1");
                            if (depoFiyatTipi == "ORTALAMA")
                            {
                                sthBrutFiyat = this.ws.OrtalamaFiyat(stokKodu, this.islemYapilanDepoNo);
                            }
                            else if (depoFiyatTipi == "SATIS")
                            {
                                sthBrutFiyat = this.ws.fn_StokSatisFiyati(stokKodu, 1, 1);
                            }
                            else
                            {
                                sthBrutFiyat = this.ws.OrtalamaFiyat(stokKodu, this.islemYapilanDepoNo);
                            }
                            double sthTutari = miktar *  sthBrutFiyat;
                            double iskonto1 = 0.0;
                            double iskonto2 = 0.0;
                            double iskonto3 = 0.0;
                            double iskonto4 = 0.0;
                            double iskonto5 = 0.0;
                            double iskonto6 = 0.0;
                            double kdvOrani = 0.0;
                            double kdvTutari = 0.0;
                            string aciklama = "";
                            string aciklama2 = "";
                            string dovizCinsi = "TL";
                            string odemeTipi = "";
                            int odemeVadesi = 1;
                            string takipKodu = "0";
                            // Each line gets its own tracking number, while MiroliaTakipNoAna
                            // stays the same across the document.
                            string MiroliaTakipNo = Guid.NewGuid().ToString();
                            double dovizKur = 1.0;
                            if (this.evrakTipi == "MILLILESTIRME")
                            {
                                // The last-purchase lookup replaces the price chosen above.
                                // Element 0 is a currency code (0 TL, 1 USD, 2 EUR) and element 1
                                // is the price.
                                double[] sonAlisFiyati = this.ws.fn_SonAlisFiyatiMillilestirme(stokKodu, this.islemYapilanDepoNo.ToString(), this.eximKodu);
                                sthBrutFiyat = sonAlisFiyati[1];
                                sthTutari = miktar * sthBrutFiyat;
                                if (sonAlisFiyati[0] == 0.0)
                                {
                                    dovizCinsi = "TL";
                                }
                                else if (sonAlisFiyati[0] == 1.0)
                                {
                                    dovizCinsi = "USD";
                                    // The rate is looked up for today, not for the document date.
                                    dovizKur = this.ws.dovizKurBulDouble(System.DateTime.Today, sonAlisFiyati[0].ToString(), "0");
                                }
                                else if (sonAlisFiyati[0] == 2.0)
                                {
                                    dovizCinsi = "EUR";
                                    dovizKur = this.ws.dovizKurBulDouble(System.DateTime.Today, sonAlisFiyati[0].ToString(), "0");
                                }
                                else
                                {
                                    dovizCinsi = "TL";
                                    dovizKur = 1.0;
                                }
                            }
                            dovizCinsi = "TL";
                            // A zero quantity can still reach here through a zero unit factor.
                            if (miktar <= 0.0)
                            {
                                System.Windows.Forms.MessageBox.Show("Miktar Yanlış");
                            }
                            else
                            {
                                // Price, total, discounts and VAT are each multiplied by dovizKur,
                                // so a price of 2 at a rate of 30 is saved as 60, and a quantity
                                // of 5 gives a total of 300. The result is a string array: element
                                // 1 equal to "-1" means the line was not saved, and elements 0 and
                                // 1 are passed to the placement records.
                                string[] kayitSonucu = this.ws.StokHarKaydetIrsaliyeVeDAT(WS.frmTerminalGiris.kullaniciAdi, WS.frmTerminalGiris.sifre, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, belgeNo, satirNo, this.dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu, sthBrutFiyat * dovizKur, miktar, 1, sthTutari * dovizKur, iskonto1 * dovizKur, iskonto2 * dovizKur, iskonto3 * dovizKur, iskonto4 * dovizKur, iskonto5 * dovizKur, iskonto6 * dovizKur, kdvOrani, kdvTutari * dovizKur, aciklama, aciklama2, this.islemYapilacakHedefDepo, this.islemYapilanDepoNo, dovizCinsi, 0, odemeTipi, odemeVadesi, takipKodu, partiKodu, lotNo, this.gelenDisTicaretTuru, seriNumarasi, this.MiroliaTakipNoAna, MiroliaTakipNo, this.tip, this.cins, this.gelenEvrakTip, this.gelenNormalIade, 16);
                                // The export/import code and a split box are written for a saved
                                // line whether or not placements are kept.
                                if (kayitSonucu[1] != "-1")
                                {
                                    if (this.eximKodu != "")
                                    {
                                        // The filter has no row number, so every line of this
                                        // document gets the code, including lines saved earlier.
                                        string sqlGuncelle = "UPDATE STOK_HAREKETLERI SET sth_exim_kodu='" + SqlMetni(this.eximKodu) + "' where sth_evrakno_seri='" + SqlMetni(this.txtEvrakSeri.Text) + "' and sth_evrakno_sira=" + evrakSira.ToString() + " and sth_tip=" + this.gelenTip + " and sth_cins=" + this.gelenCins + " and sth_evraktip=" + this.gelenEvrakTip + " and sth_normal_iade=" + this.gelenNormalIade;
                                        this.ws.sqlCalistir(WS.frmTerminalGiris.kullaniciAdi, WS.frmTerminalGiris.sifre, sqlGuncelle);
                                    }
                                    if (koliBolunecek)
                                    {
                                        // The box keeps what the line did not take: 10 in the box
                                        // minus 4 leaves 6.
                                        double kalanMiktar = koliMiktari - miktar;
                                        // The comma-to-dot replace keeps the decimal readable in
                                        // SQL under comma-decimal cultures, so 6,5 is written as
                                        // "6.5".
                                        string sqlGuncelle = "UPDATE ZZZ_MBTETIKETLERIMIZ SET KUTUMIKTARI='" + kalanMiktar.ToString().Replace(",", ".") + "' WHERE BARKODTEK='" + SqlMetni(this.txtBarkod.Text) + "'";
                                        this.ws.sqlCalistir(WS.frmTerminalGiris.kullaniciAdi, WS.frmTerminalGiris.sifre, sqlGuncelle);
                                        // The flag is cleared so the split is written only once.
                                        koliBolunecek = false;
                                    }
                                }
                                // A line that was not saved shows its error whether or not
                                // placements are kept.
                                if (WS.frmTerminalGiris.adresYerlesimKaydet || kayitSonucu[1] == "-1")
                                {
                                    if (kayitSonucu[1] != "-1")
                                    {
                                        string terminalNo = WS.frmTerminalGiris.terminalNo;
                                        string kullaniciAdi = WS.frmTerminalGiris.kullaniciAdi;
                                        // A unique stock with no label barcode from its row falls
                                        // back to the scanned barcode.
                                        if (this.uniqueEtiketBarkodu == "" && this.uniqueEtiketMi)
                                        {
                                            this.uniqueEtiketBarkodu = barkod;
                                        }
                                        // The source "C" record is written first, with the source
                                        // address. Target records follow only if it succeeds.
                                        if (this.ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, this.islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNumarasi, miktar, kayitSonucu[1], kayitSonucu[0], adresKodu, barkod, this.MiroliaTakipNoAna, MiroliaTakipNo, this.evrakTipi, "C", this.normalIade, 1, int.Parse(this.txtKoliNo.Text), this.uniqueEtiketBarkodu))
                                        {
                                            // A stock without serial tracking gets one "G" record
                                            // at the target address, with the same line tracking
                                            // number and quantity.
                                            if (this.sto_detay_takip != 3)
                                            {
                                                if (!this.ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, this.islemYapilacakHedefDepo, stokKodu, partiKodu, lotNo, seriNumarasi, miktar, kayitSonucu[1], kayitSonucu[0], hedefAdresKodu, barkod, this.MiroliaTakipNoAna, MiroliaTakipNo, this.evrakTipi, "G", this.normalIade, 1, int.Parse(this.txtKoliNo.Text), this.uniqueEtiketBarkodu))
                                                {
                                                    System.Windows.Forms.MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                                }
                                            }
                                            else if (this.sto_detay_takip == 3)
                                            {
                                                if (WS.Terminal_SeriListesi.okutulanSeriler.Count == 0)
                                                {
                                                    // An empty serial list returns here, before the line
                                                    // is cleared and the header is locked.
                                                    return;
                                                }
                                                // For each serial, the code makes a fresh upper-case
                                                // tracking number and saves the serial movement. It
                                                // then writes a "G" record at the target and a "C"
                                                // record at that serial's own source address, each
                                                // with quantity 1.0. A failure is reported and the
                                                // loop moves on to the next serial.
                                                for (int i = 0; i < WS.Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                                {
                                                    string okutulanSeri = WS.Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                                                    MiroliaTakipNo = Guid.NewGuid().ToString().ToUpper();
                                                    if (!this.ws.SeriHareketAktarKaydet(stokKodu, okutulanSeri, kayitSonucu[0], "0"))
                                                    {
                                                        System.Windows.Forms.MessageBox.Show(okutulanSeri + " Seri Numarası Kayıt edilemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                                    }
                                                    if (!this.ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, this.islemYapilacakHedefDepo, stokKodu, partiKodu, lotNo, okutulanSeri, 1.0, kayitSonucu[1], kayitSonucu[0], hedefAdresKodu, barkod, this.MiroliaTakipNoAna, MiroliaTakipNo, this.evrakTipi, "G", this.normalIade, 1, int.Parse(this.txtKoliNo.Text), this.uniqueEtiketBarkodu))
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                                    }
                                                    if (!this.ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, this.islemYapilanDepoNo, stokKodu, partiKodu, lotNo, okutulanSeri, 1.0, kayitSonucu[1], kayitSonucu[0], WS.Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, this.MiroliaTakipNoAna, MiroliaTakipNo, this.evrakTipi, "C", this.normalIade, 1, int.Parse(this.txtKoliNo.Text), this.uniqueEtiketBarkodu))
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                                    }
                                                }
                                                for (int j = 0; j < WS.Terminal_SeriListesi.okutulanSeriler.Count; j++)
                                                {
                                                    WS.Terminal_SeriListesi.stokKodu = "";
                                                    WS.Terminal_SeriListesi.okutulanMiktar = 0.0;
                                                    WS.Terminal_SeriListesi.okutulanSeriler.RemoveAt(j);
                                                }
                                                // The shared list is emptied, so the next
                                                // serial-tracked line opens the serial dialog again.
                                                WS.Terminal_SeriListesi.okutulanSeriler.Clear();
                                            }
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                        }
                                    }
                                    else
                                    {
                                        // Shown when the line save returned "-1". No follow-up
                                        // record was written in that case.
                                        System.Windows.Forms.MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    }
                                }
                                // Every attempt that reached the save call ends here, including a
                                // failed save, so the line is cleared and the header locked either
                                // way.
                                this.EvrakBaslangicDegerleri();
                                this.EvrakUstBilgiKilitle(this.islemYapilanDepoNo.ToString(), this.islemYapilacakHedefDepo.ToString(), this.dtEvrakTarihi.Value, this.tip, this.cins);
                                this.txtBarkod.Focus();
                            }
                        }
                    }
                }
            }
        }
    }
}
