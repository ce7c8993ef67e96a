/*
 * Runs a handheld screen that sends stock from one warehouse to another, one scanned line at a
 * time. A stock is loaded by barcode or stock code into the line fields. Pressing Enter on the
 * quantity runs Ekle, which checks the header, the line and the addresses through the web service,
 * and stock levels when a setting allows, before saving. A save writes a movement and, when
 * placements are kept, an outgoing record at the source address and an incoming one at the target;
 * serial-tracked stock gets one such pair per serial. After each save the line fields are cleared
 * and the header is locked, so every later line joins the same document. Public static fields and
 * the serial list shared through Terminal_SeriListesi carry state into and out of the screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Net.NetworkInformation;

namespace WS
{
    public partial class frmTerminalDepolarArasiSevk : System.Windows.Forms.Form
    {
        /// <summary>
        /// A single service proxy serves every lookup and save on this screen, including the
        /// warehouse list loaded in the constructor.
        /// </summary>
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// Set by the menu before the screen opens: the movement's type, kind, document type and
        /// normal/return codes.
        /// </summary>
        public static int tip = -1;
        /// <summary>
        /// tip, cins, gelenEvrakTip and gelenNormalIade go unchanged into both the line-number
        /// request and the save call, so they must hold their values before the first Ekle.
        /// </summary>
        public static int cins = -1;
        public static int gelenEvrakTip = -1;
        public static int gelenNormalIade = -1;
        /// <summary>
        /// Passed unchanged to the save call; unlike the codes above it starts at 0 rather than -1.
        /// </summary>
        public static int gelenDisTicaretTuru = 0;
        /// <summary>
        /// evrakTipi goes, with direction "C", into the line count, the duplicate-label check and
        /// the placement records; normalIade goes only into the placement records.
        /// </summary>
        public static string evrakTipi = "";
        public static string normalIade = "";

        /// <summary>
        /// Both warehouse numbers stay 0 until their combo is chosen, so the equality check in Ekle
        /// also stops a save when neither has been picked.
        /// </summary>
        int islemYapilanDepoNo = 0;
        int islemYapilacakHedefDepo = 0;
        /// <summary>
        /// One GUID for the whole life of the form, sent with every line and placement, while each
        /// line and each serial gets its own MbtTakipNo.
        /// </summary>
        string MbtTakipNoAna = Guid.NewGuid().ToString();
        /// <summary>
        /// Set from the source warehouse's setting each time the source changes; Ekle then refuses
        /// any line that is not a unique label.
        /// </summary>
        bool DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU = false;
        /// <summary>
        /// Line state filled by StokBilgileriniYukle and reset by EvrakBaslangicDegerleri; Ekle
        /// refuses to save while stokBulundumu is false.
        /// </summary>
        bool stokBulundumu = false;
        /// <summary>
        /// Chooses which checks Ekle runs: 0 plain stock, 1 or 2 batch and lot checks, 3 the serial
        /// list.
        /// </summary>
        int sto_detay_takip = 0;
        bool uniqueEtiketMi = false;
        string uniqueEtiketBarkodu = "";
        /// <summary>
        /// Factors that turn a quantity in the chosen unit into the first unit; until a stock is
        /// loaded the first is 1 and the others 0.
        /// </summary>
        double birim1Cevrim = 1;
        double birim2Cevrim = 0;
        double birim3Cevrim = 0;
        double birim4Cevrim = 0;

        public frmTerminalDepolarArasiSevk()
        {
            InitializeComponent();
            // Both combos get the same "number;name" entries, and the selection handlers read the
            // warehouse number back as the text before the first ';'.
            foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbKaynakDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
                cmbHedefDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
            }
        }

        /// <summary>
        /// The source warehouse, and its setting DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU ("E": only
        /// unique labels may be sent).
        /// </summary>
        private void cmbKaynakDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: the entry "5;Store" gives 5. The unique-label setting is read again
            // whenever the source warehouse changes.
            islemYapilanDepoNo = Convert.ToInt32(cmbKaynakDepo.Text.Split(';')[0]);
            DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU = ws.parametreDegerOku("DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU", islemYapilanDepoNo.ToString()) == "E";
        }

        private void cmbHedefDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same parsing as the source combo; only the number is kept.
            islemYapilacakHedefDepo = Convert.ToInt32(cmbHedefDepo.Text.Split(';')[0]);
        }

        /// <summary>
        /// Clears the line after each save so the next scan starts afresh; the header and the
        /// target address stay.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
            // Resetting stokBulundumu makes Ekle refuse the next save until a new stock is loaded.
            stokBulundumu = false;
            sto_detay_takip = 0;
            uniqueEtiketMi = false;
            uniqueEtiketBarkodu = "";
            txtBarkod.Text = "";
            txtStokKodu.Text = "";
            txtPartiKodu.Text = "";
            // Lot, quantity and carton start as 0, 0 and 1; Ekle refuses a 0 quantity, so a real
            // amount must be typed.
            txtLotNo.Text = "0";
            txtMiktar.Text = "0";
            txtKoliNo.Text = "1";
            // Clearing the units means the unit check in Ekle fails until a new stock fills them
            // again.
            cmbBirim.Items.Clear();
            // When the login setting asks for it, the source address defaults to the source
            // warehouse number.
            txtAdresKodu.Text = frmTerminalGiris.varsayilanAdresDepoNoOlsun ? islemYapilanDepoNo.ToString() : "";
            // The red barcode field marks where the next scan goes.
            txtBarkod.BackColor = Color.Red;
            txtBarkod.Focus();
        }

        /// <summary>
        /// Once a line is saved the transfer's warehouses, date, series and number can no longer
        /// change, and the title shows how many lines it holds.
        /// </summary>
        void EvrakUstBilgiKilitle(string kaynakDepoNo, string hedefDepoNo, DateTime evrakTarihi, int tip, int cins)
        {
            // Locking these fields keeps every later line in the same document with the same
            // warehouses.
            cmbKaynakDepo.Enabled = false;
            cmbHedefDepo.Enabled = false;
            dtEvrakTarihi.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            // The title becomes the count the service returns for this series, number and document
            // type in direction "C".
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C").ToString();
        }

        /// <summary>
        /// Fills the line from the stock that a barcode or stock code finds, with its units: each
        /// unit that the card has, and its factor in the first unit.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // Yukle gets the source warehouse and the line's text boxes, and returns the stock's
            // row, or null when nothing matched.
            System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
            if (dr == null)
            {
                // The line is cleared before the not-found message, so nothing from a previous
                // stock is left behind.
                EvrakBaslangicDegerleri();
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
                return;
            }
            stokBulundumu = true;
            // A row whose UNIQUEETIKET is "1" marks a unique label; its ETIKETBARKODU is kept for
            // the duplicate and production checks in Ekle.
            uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
            // sto_detay_takip must be integer text, since int.Parse throws otherwise.
            sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
            // The returned array is read by index 0 to 3, one factor per unit slot in the combo;
            // Ekle multiplies the quantity by the factor of the selected unit.
            double[] cevrimler = StokBilgisi.BirimleriDoldur(dr, cmbBirim);
            birim1Cevrim = cevrimler[0];
            birim2Cevrim = cevrimler[1];
            birim3Cevrim = cevrimler[2];
            birim4Cevrim = cevrimler[3];
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty field does nothing, so no empty lookup reaches the service.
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
            // Enter on the quantity is the only trigger for saving a line.
            if (e.KeyCode == Keys.Enter)
                Ekle();
        }

        /// <summary>
        /// Guards run in a fixed order, each marking and focusing the first field that fails and
        /// returning without saving. Only when all pass does it convert the quantity, check stock
        /// levels, get a line number, price the line and save it. Later steps rely on earlier ones,
        /// such as the quantity parse relying on the numeric check.
        /// </summary>
        private void Ekle()
        {
            // The connection is tested first so that none of the service calls below runs without
            // a link.
            if (!Terminal_Islemler.WebServisBaglantiTesti())
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
                return;
            }

            // Sending to the same warehouse is refused; this also catches both combos still
            // unchosen, since both numbers start at 0.
            if (islemYapilanDepoNo == islemYapilacakHedefDepo)
            {
                MessageBox.Show("İki Depo Aynı Görünüyor.");
                tabControl1.SelectedIndex = 0;
                cmbHedefDepo.Focus();
                return;
            }

            // An empty series or number sends the user back to the header tab.
            if (txtEvrakSeri.Text == "")
            {
                tabControl1.SelectedIndex = 0;
                txtEvrakSeri.BackColor = Color.Red;
                txtEvrakSeri.Focus();
                return;
            }

            if (txtEvrakSira.Text == "")
            {
                tabControl1.SelectedIndex = 0;
                txtEvrakSira.BackColor = Color.Red;
                txtEvrakSira.Focus();
                return;
            }

            // A unit must be shown; green marks it as accepted.
            if (cmbBirim.Text == "")
            {
                cmbBirim.Focus();
                cmbBirim.BackColor = Color.Red;
                return;
            }
            cmbBirim.BackColor = Color.Green;


            // A stock must have been loaded since the last reset, not just typed in.
            if (stokBulundumu == false)
            {
                txtBarkod.BackColor = Color.Red;
                txtBarkod.Focus();
                return;
            }

            if (txtStokKodu.Text == "")
            {
                txtBarkod.BackColor = Color.Red;
                txtBarkod.Focus();
                return;
            }

            // With dynamic warehouses each non-serial line needs a source and a target address;
            // serial lines skip this, and their per-serial outgoing records use the address stored
            // with each serial.
            if (frmTerminalGiris.dinamikDepoAktif && sto_detay_takip != 3)
            {
                #region "DİNAMİK DEPOLU İŞLEM"
                if (txtAdresKodu.Text == "")
                {
                    txtAdresKodu.BackColor = Color.Red;
                    txtAdresKodu.Focus();
                    return;
                }
                else
                {
                    // The source address "X", in any case, skips the address lookup; it also skips
                    // the comparisons in the stock checks below.
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (!ws.AdresKoduVarmi(txtAdresKodu.Text, islemYapilanDepoNo.ToString()))
                        {
                            txtAdresKodu.BackColor = Color.Red;
                            txtAdresKodu.Focus();
                            return;
                        }
                    }
                    txtAdresKodu.BackColor = Color.LightGreen;

                    // The target address has no "X" exception: it must exist in the target
                    // warehouse.
                    if (txtHedefAdresKodu.Text == "")
                    {
                        txtHedefAdresKodu.BackColor = Color.Red;
                        txtHedefAdresKodu.Focus();
                        return;
                    }
                    else
                    {
                        if (!ws.AdresKoduVarmi(txtHedefAdresKodu.Text, islemYapilacakHedefDepo.ToString()))
                        {
                            txtHedefAdresKodu.BackColor = Color.Red;
                            txtHedefAdresKodu.Focus();
                            return;
                        }
                    }
                    txtHedefAdresKodu.BackColor = Color.LightGreen;
                }
                #endregion
            }


            // Checked again by index, since a combo could have text without a selected entry.
            if (cmbHedefDepo.SelectedIndex < 0)
            {
                cmbHedefDepo.Focus();
                return;
            }

            if (cmbKaynakDepo.SelectedIndex < 0)
            {
                cmbKaynakDepo.Focus();
                return;
            }

            // An empty carton number defaults to 1, because it is parsed as an int when the
            // placements are saved; any other text must be a whole number.
            if (txtKoliNo.Text == "")
                txtKoliNo.Text = "1";
            if (!int.TryParse(txtKoliNo.Text, out _))
            {
                txtKoliNo.BackColor = Color.Red;
                txtKoliNo.SelectAll();
                txtKoliNo.Focus();
                return;
            }

            // An empty quantity is refused before any parsing.
            if (txtMiktar.Text == "")
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }
            else
            {
                // Text that is not a number is refused; only values in the range (0, 99999999]
                // pass.
                if (!double.TryParse(txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
                {
                    txtMiktar.BackColor = Color.Red;
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }
                // Example: 100000000 is refused, 99999999 passes.
                if (double.Parse(txtMiktar.Text) > 99999999)
                {
                    txtMiktar.BackColor = Color.Red;
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }
                else
                {
                    txtMiktar.BackColor = Color.LightGreen;
                }
            }

            // For sto_detay_takip 1 only the batch code must be present.
            if (sto_detay_takip == 1)
            {
                if (txtPartiKodu.Text == "")
                {
                    txtPartiKodu.BackColor = Color.Red;
                    txtPartiKodu.SelectAll();
                    txtPartiKodu.Focus();
                    return;
                }
                txtPartiKodu.BackColor = Color.LightGreen;
            }
            else if (sto_detay_takip == 2 || sto_detay_takip == 1)
            {
                // For 2 the batch code and lot number must both be present and the pair must exist
                // as a batch/lot card for the stock; the lot is parsed as an int.
                if (txtPartiKodu.Text == "")
                {
                    txtPartiKodu.BackColor = Color.Red;
                    txtPartiKodu.SelectAll();
                    txtPartiKodu.Focus();
                    return;
                }
                if (txtLotNo.Text == "")
                {
                    txtLotNo.BackColor = Color.Red;
                    txtLotNo.SelectAll();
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
            else if (sto_detay_takip == 3)
            {
                #region "SERİ NUMARALI UYGULAMA"
                // Loops until serials are read: the bulk serial dialog opens when the shared list
                // is empty, and a non-zero read count ends the loop. Otherwise the user is asked;
                // Yes clears the line and cancels, No repeats the loop.
                while (true)
                {
                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                    {
                        // The stock code reaches the dialog through a static field set before it
                        // opens.
                        frmTerminalSeriTopluGirisi.okutulacakStokKodu = txtStokKodu.Text;
                        frmTerminalSeriTopluGirisi seriTopluGirisi = new frmTerminalSeriTopluGirisi();
                        seriTopluGirisi.ShowDialog();
                    }
                    if (Terminal_SeriListesi.okutulanMiktar != 0)
                    {
                        break;
                    }
                    if (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        EvrakBaslangicDegerleri();
                        return;
                    }
                }
                #endregion
            }


            // A unique label already read into this document at this source address is refused, as
            // is one whose production record count is 0.
            if (uniqueEtiketMi)
            {
                if (ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(uniqueEtiketBarkodu, txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C", islemYapilanDepoNo.ToString(), txtAdresKodu.Text))
                {
                    MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir.");
                    return;
                }

                if (ws.UretimKaydiVarmi(uniqueEtiketBarkodu) == 0)
                {
                    MessageBox.Show("'" + txtPartiKodu.Text + "' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız" + "\nİŞ EMRİ NO = " + txtPartiKodu.Text);
                    return;
                }
            }

            // paletMiktari is the label's carton quantity in the source warehouse; it stays 0 for
            // other stock, which never triggers the carton split.
            double paletMiktari = 0;
            bool koliBolunecek = false;
            if (uniqueEtiketMi)
                paletMiktari = ws.BarkodTekKoliMiktariDepoda(txtBarkod.Text, islemYapilanDepoNo);

            string stokKodu = "";
            string partiKodu = "";
            string seriNumarasi = "";
            string barkod = "";
            string adresKodu = "";
            int partilotNo = 0;
            int evrakSira = 0;
            double miktar = 0;

            // The line values are copied from the fields only now, after every field check has
            // passed.
            stokKodu = txtStokKodu.Text;
            partiKodu = txtPartiKodu.Text;
            barkod = txtBarkod.Text;
            adresKodu = txtAdresKodu.Text;
            miktar = Double.Parse(txtMiktar.Text);
            int birimNo = 1;

            // The quantity is turned into the first unit by the selected unit's factor. Example: 3
            // entered in the second unit with a factor of 12 gives 36. An index past 3 leaves the
            // quantity as entered.
            if (cmbBirim.SelectedIndex > -1)
            {
                birimNo = cmbBirim.SelectedIndex + 1;
                if (cmbBirim.SelectedIndex == 0)
                    miktar *= birim1Cevrim;
                else if (cmbBirim.SelectedIndex == 1)
                    miktar *= birim2Cevrim;
                else if (cmbBirim.SelectedIndex == 2)
                    miktar *= birim3Cevrim;
                else if (cmbBirim.SelectedIndex == 3)
                    miktar *= birim4Cevrim;
            }

            // A negative factor would make the quantity negative; it is turned positive here.
            if (miktar < 0)
                miktar = -1 * miktar;

            // Plain stock keeps the lot at 0.
            if (txtLotNo.Text != "")
            {
                partilotNo = int.Parse(txtLotNo.Text);
            }



            // The target address is read here for the incoming placement records.
            string hedefAdresKodu = txtHedefAdresKodu.Text;

            // An empty NEGATIFIZINDEPO value for the source warehouse means stock there may not go
            // below zero. Any other value skips all the checks below.

            if (frmTerminalGiris.dinamikDepoAktif && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
            {
                #region "DİNAMİK Depolardikontrollerimiz"

                // With dynamic warehouses and a source address other than "X", batch and plain
                // stock are checked against both the warehouse total and the amount at the
                // address; serial stock is checked against the warehouse total only. All use the
                // converted quantity.
                double depoMiktari = 0;
                double depodakiPartiilMiktari = 0;
                #region "StokveyaPartililotMiktari"

                if (sto_detay_takip == 0)
                {
                    #region "Stokkartımiktarkontrol"

                    // The balance is read as of the document date. Example: 40 on hand and 36 to
                    // send passes; 41 is refused.
                    depoMiktari = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depoMiktari)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                        // The stock's amount at the source address, with an empty batch and lot 0.
                        double adresilgiliMiktar=ws.AdrestekiMiktar(txtStokKodu.Text,"",0,"",islemYapilanDepoNo.ToString(),txtAdresKodu.Text);
                        if (miktar > adresilgiliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                    #endregion
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    #region "PartiliveyaRevizyonlu"

                    // The balance of this batch and lot alone, as of the document date.
                    depodakiPartiilMiktari = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, partilotNo);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakiPartiilMiktari)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                        double adresilgiliMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, txtPartiKodu.Text, partilotNo, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                        if (miktar > adresilgiliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                    #endregion
                }
                else{
                #region "SeriliStokkontrolü"
                    depoMiktari = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depoMiktari)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                    #endregion
                }
                #endregion

                #endregion
            }// Bir Depo asla negatife düşemez
            else if (frmTerminalGiris.dinamikDepoAktif == false && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
            {
                #region "Sabitdepolardakontrollerimiz"
                // With fixed warehouses only the warehouse or batch/lot total is compared; there
                // is no per-address check.
                double depoMiktari = 0;
                double depodakiPartiilMiktari = 0;
                #region "StokveyaPartililotMiktari"
                if (sto_detay_takip == 0)
                {
                    #region "Stokkartımiktarkontrol"
                    depoMiktari = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depoMiktari)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                    #endregion
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    #region "PartiliveyaRevizyonlu"
                    depodakiPartiilMiktari = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, partilotNo);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakiPartiilMiktari)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                    #endregion
                }
                else
                {
                    #region "SeriliStokkontrolü"
                    depoMiktari = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depoMiktari)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                    #endregion
                }

                #endregion

                #endregion
            }

            // A unique label in a dynamic warehouse cannot send more than the amount recorded for
            // that barcode at the source address.
            if (uniqueEtiketMi && frmTerminalGiris.dinamikDepoAktif)
            {
                float tekBarkodMiktar = ws.adrestekiMiktarTekBarkod(txtAdresKodu.Text, txtBarkod.Text, islemYapilanDepoNo.ToString());
                if (miktar > tekBarkodMiktar)
                {
                    MessageBox.Show("Okutmuş olduğunuz etiket miktari " + tekBarkodMiktar + ".\nİlgili adresten etiket miktarından daha fazla miktarda çıkış yapılamaz.");
                    return;
                }

            }

            // Sending less than the label's carton needs confirmation that the carton will be
            // split; Cancel clears the line and nothing is saved.
            if (uniqueEtiketMi && paletMiktari>miktar)
            {
                string mesaj = "Sevk edilen Miktar palet Miktarından büyüktür Koli Bölünecektir.\nOnaylıyor musunuz?";
                DialogResult sonuc = MessageBox.Show(mesaj, "SORU", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (sonuc.ToString() == "OK")
                {
                    koliBolunecek = true;
                }
                else
                {
                    koliBolunecek = false;
                    EvrakBaslangicDegerleri();
                    txtBarkod.SelectAll();
                    txtBarkod.Focus();
                    return;
                }
            }

            // When the source warehouse demands unique labels, a line from any other stock is
            // refused and stokBulundumu is reset so a new scan is needed.
            if (!uniqueEtiketMi && DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU)
            {
                MessageBox.Show("Unique Etiket Okutmadan Manuel İşlem yapamazsınız!!!");
                stokBulundumu = false;
                return;
            }

            // The document's number, from the sequence field.
            evrakSira = int.Parse(txtEvrakSira.Text);

            // The document number joins series and number, e.g. series "A" and number "12" give
            // "A12".
            string belgeNo = txtEvrakSeri.Text + txtEvrakSira.Text;
            // The line number comes from the service for this series, number and movement codes,
            // so each save asks for it afresh.
            int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, tip, cins, gelenEvrakTip, gelenNormalIade);

            string plasiyerKodu = "";
            string cariKodu = "";
            double birimFiyat = 0;
            // The DEPOFIYAT setting, read with "-1" for the warehouse, chooses the price: "SATIS"
            // takes the stock's sales price, while "ORTALAMA" and any other value take the average
            // cost in the source warehouse.
            string depoFiyatTipi = ws.parametreDegerOku("DEPOFIYAT", "-1");
            if (depoFiyatTipi == "ORTALAMA")
            {
                birimFiyat = ws.OrtalamaFiyat(stokKodu, islemYapilanDepoNo);
            }
            else if (depoFiyatTipi == "SATIS")
            {
                birimFiyat = ws.fn_StokSatisFiyati(stokKodu, 1, 1);
            }
            else
            {
                birimFiyat = ws.OrtalamaFiyat(stokKodu, islemYapilanDepoNo);
            }

            // Example: 36 units at 2.5 give 90.
            double tutar = miktar * birimFiyat;

            double kdvOrani = 0;
            double kdvTutari = 0;

            string aciklama = "";
            string aciklama2 = "";
            string dovizCinsi = "TL";
            string sorumlulukMerkezi = "";
            int aktarimEvrakNo = 0;
            string siparisGuid = "0";
            string kdvsizTutar = "0";
            // A fresh tracking GUID for this line, while MbtTakipNoAna stays the same for the
            // whole form.
            string MbtTakipNo = System.Guid.NewGuid().ToString();
            // The rate is 1, so every "* kur" below leaves its value as it is.
            double kur = 1;

            double iskontoTutari1 = 0;
            double iskontoTutari2 = 0;
            double iskontoTutari3 = 0;
            double iskontoTutari4 = 0;
            double iskontoTutari5 = 0;
            double iskontoTutari6 = 0;

            // A zero unit factor can make the quantity 0 here; the message then shows, nothing is
            // saved and the line fields stay as they are.
            if (miktar <= 0)
            {
                MessageBox.Show("Miktar Yanlış");
            }
            else
            {
                string[] kayitSonucu;

                string projeKodu = txtProjeKodu.Text;
                // An empty project code uses the save call without a project; otherwise the
                // project variant gets the same arguments plus an empty string and the code.
                if (projeKodu == "")
                {
                    // The target warehouse comes before the source in the argument list; the
                    // returned array is read at index 0 and 1 below.
                    kayitSonucu = ws.StokHarKaydetIrsaliyeVeDAT(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu,
                                                                       birimFiyat * kur, miktar, 1, tutar * kur, iskontoTutari1 * kur, iskontoTutari2 * kur, iskontoTutari3 * kur, iskontoTutari4 * kur, iskontoTutari5 * kur, iskontoTutari6 * kur, kdvOrani, kdvTutari * kur, aciklama, aciklama2, islemYapilacakHedefDepo, islemYapilanDepoNo,
                                                                        dovizCinsi, 0, sorumlulukMerkezi, aktarimEvrakNo, siparisGuid, kdvsizTutar, partiKodu, partilotNo, gelenDisTicaretTuru, seriNumarasi, MbtTakipNoAna, MbtTakipNo, tip, cins, gelenEvrakTip, gelenNormalIade, 16);
                }
                else
                {
                    kayitSonucu = ws.StokHarKaydetIrsaliyeVeDATWithProject(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu,
                                                                       birimFiyat * kur, miktar, 1, tutar * kur, iskontoTutari1 * kur, iskontoTutari2 * kur, iskontoTutari3 * kur, iskontoTutari4 * kur, iskontoTutari5 * kur, iskontoTutari6 * kur, kdvOrani, kdvTutari * kur, aciklama, aciklama2, islemYapilacakHedefDepo, islemYapilanDepoNo,
                                                                        dovizCinsi, 0, sorumlulukMerkezi, aktarimEvrakNo, siparisGuid, kdvsizTutar, partiKodu, partilotNo, gelenDisTicaretTuru, seriNumarasi, MbtTakipNoAna, MbtTakipNo, tip, cins, gelenEvrakTip, gelenNormalIade, 16, "", projeKodu);
                }
                if (koliBolunecek && kayitSonucu[1] != "-1")
                {
                    // Reduces the carton to what is left, whether or not placements are kept.
                    // Example: a 50-unit carton sending 20 keeps 30. The decimal comma is swapped
                    // for a dot and quotes in the barcode are doubled for the SQL text.
                    double kutuMiktar = paletMiktari - miktar;
                    string sqlKutuMiktarUpdate = "UPDATE ZZZ_MBTETIKETLERIMIZ SET KUTUMIKTARI='" + kutuMiktar.ToString().Replace(",", ".") + "' WHERE BARKODTEK='" + txtBarkod.Text.Replace("'", "''") + "'";
                    ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, sqlKutuMiktarUpdate);
                    koliBolunecek = false;
                }

                // Placement records are written only when the setting is on. The returned array
                // carries the saved movement keys: index 1 "-1" means the movement was not saved,
                // and then no placements are written and the error is shown either way.
                if (frmTerminalGiris.adresYerlesimKaydet || kayitSonucu[1] == "-1")
                {
                    if (kayitSonucu[1] != "-1")
                    {
                        string terminalNo = frmTerminalGiris.terminalNo;
                        string kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                        // A unique label with no stored label barcode uses the scanned barcode in
                        // the placement records.
                        if (uniqueEtiketBarkodu == "" && uniqueEtiketMi)
                            uniqueEtiketBarkodu = barkod;

                        // Writes an outgoing ("C") record at the source address. The incoming
                        // ("G") record at the target address is written only if this one succeeds;
                        // a failure is shown.
                        if (ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo, stokKodu, partiKodu, partilotNo, seriNumarasi, miktar, kayitSonucu[1], kayitSonucu[0], adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, "C", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu, projeKodu))
                        {
                            //Hedef Depo için set atıyoruz.
                            if (sto_detay_takip != 3)
                            {
                                // The incoming record repeats the outgoing one with the target
                                // warehouse and target address.
                                if (ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, islemYapilacakHedefDepo, stokKodu, partiKodu, partilotNo, seriNumarasi, miktar, kayitSonucu[1], kayitSonucu[0], hedefAdresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, "G", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu, projeKodu) == false)
                                {
                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {

                                #region "SERİ NUMARALIYSA OKUTLAN SERİLERİ KAYDEDİYORUZ"
                                if (sto_detay_takip == 3)
                                {
                                    // An empty serial list ends the method here, before the line
                                    // is cleared and the header locked.
                                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                                    {
                                        return;
                                    }
                                    // Each serial is written as a serial movement, then as one
                                    // unit coming in at the target address and one unit going out
                                    // at the address stored with that serial; a failed step is
                                    // shown and the loop goes on.
                                    for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                    {
                                        string seriNo = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                                        MbtTakipNo = System.Guid.NewGuid().ToString().ToUpper();//Her seride farklı takip numarası verilmesi gerekiyormuş.
                                        if (ws.SeriHareketAktarKaydet(stokKodu, seriNo, kayitSonucu[0], "0") == false)
                                        {
                                            MessageBox.Show(seriNo + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        }

                                        //Çıkış adreslerine YER takibi kaydediilecek
                                        // The serial comes in at the target warehouse's address.
                                        if (ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now,
                                                                              islemYapilacakHedefDepo, stokKodu, partiKodu, partilotNo, seriNo, 1, kayitSonucu[1], kayitSonucu[0],
                                                                              hedefAdresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, "G", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu, projeKodu) == false)
                                        {
                                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        }
                                        if (ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now,
                                                                              islemYapilanDepoNo, stokKodu, partiKodu, partilotNo, seriNo, 1, kayitSonucu[1], kayitSonucu[0],
                                                                              Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, "C", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu, projeKodu) == false)
                                        {
                                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        }

                                    }

                                    // The shared serial list and read count are emptied so the
                                    // next serial stock opens the bulk entry dialog again; the
                                    // final Clear empties whatever the loop leaves.
                                    for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                    {
                                        Terminal_SeriListesi.stokKodu = "";
                                        Terminal_SeriListesi.okutulanMiktar = 0;
                                        Terminal_SeriListesi.okutulanSeriler.RemoveAt(i);
                                    }
                                    Terminal_SeriListesi.okutulanSeriler.Clear();
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                // Reset and lock run after every save attempt here, even one whose placements
                // failed, so the next scan lands in the same document.
                EvrakBaslangicDegerleri();
                EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), islemYapilacakHedefDepo.ToString(), dtEvrakTarihi.Value, tip, cins);
                // In dynamic mode focus moves on to the source address, overriding the barcode
                // focus set by the reset.
                if (frmTerminalGiris.dinamikDepoAktif)
                {
                    txtAdresKodu.SelectAll();
                    txtAdresKodu.Focus();
                }
                else
                    txtBarkod.Focus();
            }
        }


    }
}
