/*
 * Runs the order-picking screen on a handheld terminal, where each scanned barcode or stock code
 * becomes a pair of placement rows for the order. The menu fills the static fields before the form
 * is built, and the constructor copies what it needs, loads the warehouse list and shows the rows
 * already picked together with the order lines. A scan fills the line through
 * StokBilgileriniYukle. Ekle then runs a long chain of checks covering address, ramp, quantity,
 * batch, lot, serial, label, stock on hand, remaining order quantity and expiry. It saves a "C"
 * row from the source address and a "G" row to the target address, then clears the line and
 * reloads the lists. All rows saved from one form instance share the MbtTakipNoAna tracking value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    public partial class frmTerminalSiparisToplama : Form
    {
        /// <summary>
        /// One instance is created with the form and passed to StokBilgisi.Yukle. Every query and
        /// save in this form goes through it, apart from the connection test.
        /// </summary>
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// Set by the menu before the screen opens: the order (series and number; several
        /// separated by ';'), its customer, sales rep, project, responsibility centre, type and
        /// kind, the movement's codes and the partial shipment code.
        /// </summary>
        public static string gelenEvrakSeri = "";
        public static string gelenEvrakSira = "";
        public static string gelenMusteriKodu = "";
        public static string gelenPlasiyerKodu = "";
        public static string gelenProjeKodu = "";
        public static string siparisSorumlulukMerkezi = "";
        public static string ParcaliSevkiyatKodu = "";
        /// <summary>
        /// Sent as strings to the remaining-quantity and total queries in Ekle.
        /// </summary>
        public static int gelen_sip_tip = 0;
        public static int gelen_sip_cins = 0;
        /// <summary>
        /// Both stay -1 unless the menu sets them. The constructor copies them into tip and cins.
        /// </summary>
        public static int gelenTip = -1;
        public static int gelenCins = -1;
        /// <summary>
        /// Used when counting the document's rows and when checking whether a unique label was
        /// already read on this document.
        /// </summary>
        public static string evrakTipi = "";
        /// <summary>
        /// Passed unchanged into every placement row that Ekle saves.
        /// </summary>
        public static string normalIade = "";
        /// <summary>
        /// "G" or "C". It chooses which stop flag is read, which tolerance percentage applies, and
        /// whether the batch restriction and label-quantity checks run.
        /// </summary>
        public static string girisCikisTipi = "";

        /// <summary>
        /// Copied from the statics at construction, so later changes to gelenTip and gelenCins do
        /// not reach a form that is already open.
        /// </summary>
        int tip;
        int cins;
        /// <summary>
        /// Starts at 0. It is passed to every stock, address, ramp and parameter query, and written
        /// into the saved rows.
        /// </summary>
        int islemYapilanDepoNo = 0;
        /// <summary>
        /// A new GUID per form instance. All rows saved from one screen share it, and opening the
        /// screen again starts a new value.
        /// </summary>
        string MbtTakipNoAna = Guid.NewGuid().ToString();
        /// <summary>
        /// Stays empty until the warehouse combo's selection changes. StokBilgileriniYukle picks
        /// nothing automatically while it is empty.
        /// </summary>
        string fifoTipi = "";
        /// <summary>
        /// When true, Ekle refuses any line that did not come from a unique label and clears
        /// stokBulundumu, so a new scan is needed.
        /// </summary>
        bool SIPARISTOPLAMAUNIQUEETIKETOKUTMAZORUNLU = false;
        /// <summary>
        /// Becomes true only when StokBilgileriniYukle finds a stock row. EvrakBaslangicDegerleri
        /// and the unique-label refusal set it back to false, and Ekle stops at once while it is
        /// false.
        /// </summary>
        bool stokBulundumu = false;
        /// <summary>
        /// Tracking mode from the stock row. In Ekle, 1 needs a batch code, 2 needs a batch code, a
        /// lot number and an existing batch-lot card, 3 goes through the serial list, and any other
        /// value only gets the plain quantity checks.
        /// </summary>
        int sto_detay_takip = 0;
        /// <summary>
        /// Filled from the found stock row. Ekle compares etiketDepoNo as text with
        /// islemYapilanDepoNo, and parses etiketAdrestekiMiktar as the quantity available on the
        /// label.
        /// </summary>
        bool uniqueEtiketMi = false;
        string uniqueEtiketBarkodu = "";
        string etiketDepoNo = "0";
        string etiketAdresKodu = "";
        string etiketAdrestekiMiktar = "0";
        /// <summary>
        /// They start as the order handed over by the menu. After each remaining-quantity query in
        /// Ekle they are replaced by elements 3, 4 and 5 of its result, and the lists, the row
        /// count and the saved rows all read them.
        /// </summary>
        string kontrolEvrakSeri;
        string kontrolEvrakSira;
        string kontrolMusteriKodu;

        string secilenStokKodu = "";
        string secilenDetayTakip = "";
        string secilenPartiKodu = "";
        string secilenLotNo = "";
        string secilenSatirID = "";
        string secilenSatirNo = "0";

        public frmTerminalSiparisToplama()
        {
            // Must run before any control is touched, because every line below fills or reads a
            // control.
            InitializeComponent();
            tip = gelenTip;
            cins = gelenCins;
            // Ekle may overwrite these copies later; the static gelen fields keep the values the
            // menu gave.
            kontrolEvrakSeri = gelenEvrakSeri;
            kontrolEvrakSira = gelenEvrakSira;
            kontrolMusteriKodu = gelenMusteriKodu;
            // For example, series "A", number "15" and customer "M01" give the title "A-15 M01".
            // EvrakUstBilgiKilitle later replaces it with a count.
            Text = gelenEvrakSeri + "-" + gelenEvrakSira + " " + gelenMusteriKodu;
            foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                // Each item reads "number;name", for example "3;MAIN", so the warehouse number is
                // the text before the first ';'.
                cmbDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
            }
            // The warehouse's placement type decides the suggestions: "SKT" offers lots by expiry
            // date, any other shows where the order's goods stand.
            cmbDepo.SelectedIndexChanged += delegate { fifoTipi = ws.depodaUgulanacakDepoTipiIrsaliye(islemYapilanDepoNo.ToString()); };
            // Runs last, after the kontrol fields are set, because both lists are queried by them.
            EvrakDetayYukle();
        }

        /// <summary>
        /// Clears the line after each pick so the next scan starts afresh; the order, warehouse,
        /// ramp and target address stay.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
            // Clearing the found flag and tracking mode means Ekle refuses to save until a new
            // scan succeeds.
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
            // Quantity "0" fails Ekle's greater-than-zero check, so a quantity must be entered.
            // Box "1" and lot "0" already parse as integers.
            txtLotNo.Text = "0";
            txtMiktar.Text = "0";
            txtKoliNo.Text = "1";
            txtAdresKodu.Text = "";
            // The red barcode box marks that the next scan is awaited.
            txtBarkod.BackColor = Color.Red;
            txtBarkod.Focus();
        }

        /// <summary>
        /// Once a line is picked the warehouse and date can no longer change, and the title shows
        /// how many picks the order holds.
        /// </summary>
        void EvrakUstBilgiKilitle(string depoNo, DateTime evrakTarihi, int tip, int cins)
        {
            // Disabling these keeps every row of the order on the same warehouse and document
            // date.
            cmbDepo.Enabled = false;
            dtEvrakTarihi.Enabled = false;
            // Replaces the "series-number customer" title with the number that
            // EvraktaOkutulanSatirSayisi returns for the current control document with "G".
            Text = ws.EvraktaOkutulanSatirSayisi(kontrolEvrakSeri, kontrolEvrakSira, evrakTipi, "G").ToString();
        }

        /// <summary>
        /// Lists what was picked for the order (the columns that the line selection reads: the
        /// placement number at 6, its tracking number at 11) and the order's lines with what is
        /// left of each (the control list).
        /// </summary>
        void EvrakDetayYukle()
        {
            // Clearing first makes each call rebuild the list instead of appending to it.
            lvListeUstBilgi.Items.Clear();
            foreach (System.Data.DataRow dr in ws.SiparisToplamaSatirlari(kontrolEvrakSeri, kontrolEvrakSira).Tables[0].Rows)
            {
                // The stock code is SubItems[0], and the names in the array follow from index 1
                // on. Changing their order moves the indexes that the line selection reads.
                ListViewItem lvi = new ListViewItem(dr["STOKKODU"].ToString());
                foreach (string kolon in new string[] { "sto_isim", "MIKTAR", "PARTIKODU", "LOTNO", "ADRESKODU", "SIRANO", "RAMPAKODU", "KOLINO", "KOLIADI", "UNIQUEETIKETBARKODU", "TAKIPNO" })
                    lvi.SubItems.Add(dr[kolon].ToString());
                lvListeUstBilgi.Items.Add(lvi);
            }
            lvListeUstBilgiKontrol.Items.Clear();
            foreach (System.Data.DataRow dr in ws.SiparisKontrolSatirlari(kontrolEvrakSeri, kontrolEvrakSira).Tables[0].Rows)
            {
                // Columns are line number, stock code, ordered, picked and remaining, in that
                // order.
                ListViewItem lvi = new ListViewItem(dr["sip_satirno"].ToString());
                foreach (string kolon in new string[] { "sip_stok_kod", "sip_miktar", "toplanan", "kalan" })
                    lvi.SubItems.Add(dr[kolon].ToString());
                lvListeUstBilgiKontrol.Items.Add(lvi);
            }
        }

        /// <summary>
        /// The addresses of the warehouse that hold the stock asked for, with their quantities,
        /// the largest first; the picking starts from the first of them.
        /// </summary>
        void AdrestekiMiktarlariListeleStoklar()
        {
            // Reads txtDinamikDepoStokKodu, not the picked line's stock code.
            System.Data.DataTable adresler = ws.StokAdresMiktarlari(txtDinamikDepoStokKodu.Text, islemYapilanDepoNo).Tables[0];
            string liste = "";
            foreach (System.Data.DataRow dr in adresler.Rows)
                liste += (liste == "" ? "" : "; ") + dr["ADRESKODU"] + ":" + dr["MIKTAR"];
            txtDinamikDepoAdresKodu.Text = liste;
            // With no rows, txtAdresKodu keeps whatever it held before.
            if (adresler.Rows.Count > 0)
                txtAdresKodu.Text = adresler.Rows[0]["ADRESKODU"].ToString();
        }

        /// <summary>
        /// Fills the line from the stock that a barcode or stock code finds: its tracking and a
        /// unique label's box, warehouse and address. In a warehouse with a placement type the
        /// line is picked at once; an expiry (SKT) warehouse only shows its lots by expiry.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // StokBilgisi.Yukle receives the text boxes along with the lookup type and value, and
            // returns the matching row or null.
            System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
            if (dr == null)
            {
                // The line is reset before the not-found handling, which also clears
                // stokBulundumu.
                EvrakBaslangicDegerleri();
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
                return;
            }
            stokBulundumu = true;
            // Only the text "1" marks a unique label.
            uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
            etiketDepoNo = dr["DEPONO"].ToString();
            etiketAdresKodu = dr["ADRESKODU"].ToString();
            etiketAdrestekiMiktar = dr["ADRESTEKIMIKTAR"].ToString();
            // int.Parse throws if the row's tracking value is not a whole number.
            sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
            // Nothing is picked automatically while fifoTipi is empty (no warehouse change yet) or
            // "SKT".
            if (fifoTipi != "" && fifoTipi != "SKT")
                EkleFifoHizli();
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with a non-empty box starts the lookup, so an empty scan does nothing.
            if (e.KeyCode == Keys.Enter && txtBarkod.Text != "")
                StokBilgileriniYukle("BARKOD", txtBarkod.Text);
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtStokKodu.Text != "")
                StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
        }

        /// <summary>
        /// Each check below either marks a field red, focuses it and returns, or shows a message
        /// and returns; nothing is saved until every check passes. Later steps rely on earlier
        /// ones, for example double.Parse at the quantity collection relies on the TryParse check.
        /// </summary>
        private void Ekle()
        {
            // Checked first, so no query runs without a connection.
            if (Terminal_Islemler.WebServisBaglantiTesti() == false)
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
                return;
            }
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
            // For a receipt the stock's sto_malkabul_dursun flag blocks the line when it reads "1"
            // or "true" in any case.
            if (txtStokKodu.Text != "" && girisCikisTipi == "G")
            {
                string stokMalKabulDursun = ws.stokKolonOku(txtStokKodu.Text, "sto_malkabul_dursun");
                if (stokMalKabulDursun == "1" || stokMalKabulDursun.ToUpper() == "TRUE")
                {
                    MessageBox.Show("Bu Üründe Mal Kabulu Yapılamaz");
                    return;
                }
            }
            // For a shipment the sto_satis_dursun flag blocks the line in the same way.
            if (txtStokKodu.Text != "" && girisCikisTipi == "C")
            {
                string stokMalCikisiDursun = ws.stokKolonOku(txtStokKodu.Text, "sto_satis_dursun");
                if (stokMalCikisiDursun == "1" || stokMalCikisiDursun.ToUpper() == "TRUE")
                {
                    MessageBox.Show("Bu Üründe Mal Çıkışı Yapılamaz");
                    return;
                }
            }


            // A source address is required in a dynamic warehouse, except for serial-tracked
            // stock, whose addresses come from each serial entry.
            if (frmTerminalGiris.dinamikDepoAktif && sto_detay_takip != 3)
            {
                if (txtAdresKodu.Text == "")
                {
                    txtAdresKodu.BackColor = Color.Red;
                    txtAdresKodu.Focus();
                    return;
                }
                else
                {
                    // "X" (either case) is accepted without looking the address up. Later quantity
                    // checks also skip the address-level test for "X".
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (ws.AdresKoduVarmi(txtAdresKodu.Text, islemYapilanDepoNo.ToString()) == false)
                        {
                            txtAdresKodu.BackColor = Color.Red;
                            txtAdresKodu.Focus();
                            return;
                        }
                    }
                    txtAdresKodu.BackColor = Color.LightGreen;
                }
            }

            // A warehouse must be chosen in the combo.
            if (cmbDepo.SelectedIndex < 0)
            {
                cmbDepo.Focus();
                return;
            }


            // An empty box number defaults to 1, because it is later passed through int.Parse when
            // the rows are saved; any other text must be a whole number.
            if (txtKoliNo.Text == "")
            {
                txtKoliNo.Text = "1";
            }
            if (!int.TryParse(txtKoliNo.Text, out _))
            {
                txtKoliNo.BackColor = Color.Red;
                txtKoliNo.SelectAll();
                txtKoliNo.Focus();
                return;
            }


            // An empty ramp or "0" is refused, and any other value must exist in this warehouse
            // according to RampaKoduVarmi.
            if (txtRampaNo.Text == "")
            {
                txtRampaNo.Focus();
                txtRampaNo.BackColor = Color.Red;
                return;
            }
            else if (txtRampaNo.Text == "0")
            {
                txtRampaNo.Focus();
                txtRampaNo.BackColor = Color.Red;
                return;
            }
            else
            {
                if (ws.RampaKoduVarmi(txtRampaNo.Text, islemYapilanDepoNo.ToString()) == false)
                {
                    txtRampaNo.Focus();
                    txtRampaNo.BackColor = Color.Red;
                    return;
                }
                else
                {
                    txtRampaNo.BackColor = Color.White;
                }
            }


            if (txtMiktar.Text == "")
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            // Text that is not numeric is refused. Only values in the range (0, 99999999] get past
            // these checks.
            if (!double.TryParse(txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }
            // TryParse has already succeeded here, so this parse cannot throw.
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

            // Mode 1 needs only a batch code.
            if (sto_detay_takip == 1)
            {
                if (txtPartiKodu.Text == "")
                {
                    txtPartiKodu.BackColor = Color.Red;
                    txtPartiKodu.SelectAll();
                    txtPartiKodu.Focus();
                    return;
                }
                else
                {
                    txtPartiKodu.BackColor = Color.LightGreen;
                }
            }
            else if (sto_detay_takip == 2 || sto_detay_takip == 1)
            {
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
                if (ws.StokPartiLotKartiVarmi(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text)) == false)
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
                while (true)
                {
                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                    {
                        return;
                    }
                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                    {
                        frmTerminalSeriTopluGirisi.maksimumMiktar = 1;
                        frmTerminalSeriTopluGirisi.okutulacakStokKodu = txtStokKodu.Text;
                        frmTerminalSeriTopluGirisi frmSeri = new frmTerminalSeriTopluGirisi();
                        frmSeri.ShowDialog();
                    }

                    // A non-zero okutulanMiktar in the shared serial list lets the pick go on.
                    if (Terminal_SeriListesi.okutulanMiktar != 0)
                    {
                        break;
                    }

                    //Ekleme işleminden vazgeçmek ister misiniz ?
                    if (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        EvrakBaslangicDegerleri();
                        return;
                    }
                }
            }



            // Unlike the source address, the target address has no "X" exception: it must be
            // filled and exist in this warehouse.
            if (txtHedefAdresKodu.Text == "")
            {
                txtHedefAdresKodu.BackColor = Color.Red;
                txtHedefAdresKodu.Focus();
                return;
            }
            if (ws.AdresKoduVarmi(txtHedefAdresKodu.Text, islemYapilanDepoNo.ToString()) == false)
            {
                txtHedefAdresKodu.BackColor = Color.Red;
                txtHedefAdresKodu.Focus();
                return;
            }
            txtHedefAdresKodu.BackColor = Color.LightGreen;
            


            //UNIQUE ETİKET İŞLEMLERİ
            #region Unique Etİket okuttur
            if (uniqueEtiketMi == true)
            {
                // A unique label needs a production record; a count of 0 from UretimKaydiVarmi
                // refuses it.
                if (ws.UretimKaydiVarmi(uniqueEtiketBarkodu) == 0)
                {
                    MessageBox.Show("'" + txtPartiKodu.Text + "' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız\nİŞ EMRİ NO = " + txtPartiKodu.Text);
                    return;
                }
                // The same label may not be read twice on this document. The match uses series,
                // number, document type, direction, warehouse and source address.
                if (ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(
                        uniqueEtiketBarkodu,
                        kontrolEvrakSeri,
                        kontrolEvrakSira,
                        evrakTipi,
                        girisCikisTipi,
                        islemYapilanDepoNo.ToString(),
                        txtAdresKodu.Text) == true)
                {
                    MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir.");
                    return;
                }
            }
            if (uniqueEtiketMi == false && SIPARISTOPLAMAUNIQUEETIKETOKUTMAZORUNLU == true)
            {
                //Unique Etiket okutmadan Manuel İşlem Yapamaz!!!
                MessageBox.Show("Unique Etiket Okutmadan Manuel İşlem yapamazsınız!!!");
                // Clearing the found flag forces a fresh scan before the next attempt.
                stokBulundumu = false;
                return;
            }
            #endregion

            string gelenStokKodu = "";
            string gelenPartiKodu = "";
            string gelenSeriNo = "";
            string gelenBarkod = "";
            string gelenAdres = "";
            int gelenLotNo = 0;
            int lotNo = 0;
            double gelenMiktar = 0;

            gelenStokKodu = txtStokKodu.Text;
            gelenPartiKodu = txtPartiKodu.Text;
            // gelenSeriNo stays empty in the non-serial path. In the serial path, each serial
            // number is passed in its place.
            gelenSeriNo = "";
            gelenBarkod = txtBarkod.Text;
            gelenAdres = txtAdresKodu.Text;
            // Safe to parse because the quantity was validated above.
            gelenMiktar = double.Parse(txtMiktar.Text);
            // gelenLotNo stays 0 when no lot number was entered.
            if (txtLotNo.Text != "")
            {
                // With a lot of "0", the default from EvrakBaslangicDegerleri, gelenLotNo is also
                // 0.
                gelenLotNo = int.Parse(txtLotNo.Text);
            }

            //Parti Lot Kısıt Kontrolü
            if (gelenPartiKodu != "" && girisCikisTipi == "C")
            {
                if (ws.partiLotKisitVarmiPartiPartiLotKartiAdresBazli(islemYapilanDepoNo.ToString(), txtAdresKodu.Text, gelenStokKodu, gelenPartiKodu, gelenLotNo.ToString()) == true)
                {
                    MessageBox.Show("Bu Partilotta KISITLAMA bulunmaktadır.\nSevkiyatı Yapılamaz.");
                    txtBarkod.SelectAll();
                    txtBarkod.Focus();
                    return;
                }
            }

            //UNİQUE Etiket Bilgileri
            #region Miktar Kontrolü
            if ((uniqueEtiketMi == true) && (girisCikisTipi == "C") && frmTerminalGiris.dinamikDepoAktif == true)
            {
                // The label's warehouse comes from the stock row and is compared as text, for
                // example "3" against 3.ToString().
                if (islemYapilanDepoNo.ToString() != etiketDepoNo)
                {
                    MessageBox.Show("Okutulan Etiket Seçili Depoda Bulunmamaktadır.\nEtiketin bulundugu Depo:" + etiketDepoNo + " Adres:" + etiketAdresKodu);
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }

                // The row's quantity is turned into comma decimals before parsing with the current
                // culture, for example "12.5" becomes "12,5".
                double etiketMiktar = double.Parse(etiketAdrestekiMiktar.Replace(".", ","));
                if (gelenMiktar > etiketMiktar)
                {
                    MessageBox.Show("Kaynak Adreste: " + etiketMiktar + " kadar bulunmaktadır.");
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }
            }
            if (uniqueEtiketMi == true && frmTerminalGiris.dinamikDepoAktif == true)
            {
                // For any direction in a dynamic warehouse, the quantity may not exceed what the
                // scanned barcode holds at the source address.
                float adrestekiMiktar = ws.adrestekiMiktarTekBarkod(txtAdresKodu.Text, txtBarkod.Text, islemYapilanDepoNo.ToString());
                if (gelenMiktar > adrestekiMiktar)
                {
                    MessageBox.Show("Okutmuş olduğunuz etiket miktari " + adrestekiMiktar + ".\nİlgili adresten etiket miktarından daha fazla miktarda çıkış yapılamaz.");
                    return;
                }
            }

            //Burada kullanılan dinamik depodır(Depoda dinamik depodur)
            if (frmTerminalGiris.dinamikDepoAktif == true && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
            {
                double gelenStokMiktar = 0;
                double gelenPartiliStokMiktar = 0;
                if (sto_detay_takip == 0)
                {
                    gelenStokMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (gelenMiktar > gelenStokMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                        float adrestekiMiktar = ws.AdrestekiMiktar(gelenStokKodu, "", 0, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                        if (gelenMiktar > adrestekiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    // gelenLotNo is 0 when a mode-1 item was entered without a lot number, because
                    // mode 1 only requires the batch code.
                    gelenPartiliStokMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, gelenLotNo);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (gelenMiktar > gelenPartiliStokMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                        float adrestekiMiktar = ws.AdrestekiMiktar(gelenStokKodu, gelenPartiKodu, gelenLotNo, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                        if (gelenMiktar > adrestekiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else
                {
                    // Serial-tracked and other modes are checked only against the warehouse total,
                    // never per address.
                    gelenStokMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (gelenMiktar > gelenStokMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }
            //Burada kullanılan statik depodır(Depoda statik depodur)
            if (frmTerminalGiris.dinamikDepoAktif == false && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
            {
                double gelenStokMiktar = 0;
                double gelenPartiliStokMiktar = 0;
                if (sto_detay_takip == 0)
                {
                    gelenStokMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (gelenMiktar > gelenStokMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                        float adrestekiMiktar = ws.AdrestekiMiktar(gelenStokKodu, "", 0, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                        if (gelenMiktar > adrestekiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    gelenPartiliStokMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, gelenLotNo);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (gelenMiktar > gelenPartiliStokMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                        float adrestekiMiktar = ws.AdrestekiMiktar(gelenStokKodu, gelenPartiKodu, gelenLotNo, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                        if (gelenMiktar > adrestekiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else
                {
                    gelenStokMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (gelenMiktar > gelenStokMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }


            #endregion
            //Parçalı Sevkiyat Kontrolleri
            #region Sipariş_Stok_Kalan_Miktar
            string[] stokKalanVeSerino;
            // With a partial shipment code the partial variant is used. Either way, [0] holds the
            // remaining quantity, [1] is written into the rows, and [3] to [5] name the control
            // document.
            if (ParcaliSevkiyatKodu != "")
            {
                stokKalanVeSerino = ws.SiparisStokKalanMiktarParcaliSiparisToplama(gelenEvrakSeri, gelenEvrakSira, gelenStokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString(), ParcaliSevkiyatKodu);
            }
            else
            {
                stokKalanVeSerino = ws.SiparisStokKalanMiktarSiparisToplama(gelenEvrakSeri, gelenEvrakSira, gelenStokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            }

            // The ordered total and the delivered total feed only the tolerance arithmetic and the
            // over-shipment message.
            double emirdekiToplamMiktar = ws.SiparistekiToplamMiktar(gelenEvrakSeri, gelenEvrakSira, gelenStokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            double teslimatYapilanMiktar = ws.SiparistekiToplamTeslimMiktarSiparisToplama(gelenEvrakSeri, gelenEvrakSira, gelenStokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            // The tolerance is a percentage of the ordered quantity, e.g. 200 ordered at 5% gives
            // an allowance of 10: the shipping percentage for a shipment, the goods-receipt one
            // for a receipt.
            double emirdekiToplamMiktarTolarans = emirdekiToplamMiktar * (girisCikisTipi == "C" ? frmTerminalGiris.malSevkTolerans : frmTerminalGiris.malKabulTolerans) / 100;
            double gelenKalanMiktar = emirdekiToplamMiktar - teslimatYapilanMiktar;


            // For example, with 200 ordered, 150 delivered and 5%, the remaining quantity becomes
            // 50 + 10 = 60. With 205 delivered it becomes 10 + 200 - 205 = 5. When the percentage
            // is 0, [0] is left as returned.
            if (frmTerminalGiris.malKabulTolerans > 0 && girisCikisTipi == "G")
            {
                //Tolerans Hesaplamalrı
                double gerceklesenTolerans = 0;

                if (teslimatYapilanMiktar > emirdekiToplamMiktar)
                {
                    gerceklesenTolerans = (0);
                    stokKalanVeSerino[0] = (emirdekiToplamMiktarTolarans + emirdekiToplamMiktar - teslimatYapilanMiktar).ToString();
                }
                else
                {
                    gerceklesenTolerans = emirdekiToplamMiktar - teslimatYapilanMiktar;
                    stokKalanVeSerino[0] = (gerceklesenTolerans + emirdekiToplamMiktarTolarans).ToString();
                }
            }
            // Shipments use the same arithmetic with the shipping percentage.
            if (frmTerminalGiris.malSevkTolerans > 0 && girisCikisTipi == "C")
            {
                //Tolerans Hesaplamalrı
                double gerceklesenTolerans = 0;

                if (teslimatYapilanMiktar > emirdekiToplamMiktar)
                {
                    gerceklesenTolerans = (0);
                    stokKalanVeSerino[0] = (emirdekiToplamMiktarTolarans + emirdekiToplamMiktar - teslimatYapilanMiktar).ToString();
                }
                else
                {
                    gerceklesenTolerans = emirdekiToplamMiktar - teslimatYapilanMiktar;
                    stokKalanVeSerino[0] = (gerceklesenTolerans + emirdekiToplamMiktarTolarans).ToString();
                }
            }
            #endregion
            // The remaining quantity is parsed after turning "," into ".", which is the opposite
            // of the label conversion above, and read with "." as the decimal point.
            gelenKalanMiktar = double.Parse(stokKalanVeSerino[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            // Replacing these makes the saved rows, the reloaded lists and the row count follow
            // the document named by the result.
            kontrolEvrakSeri = stokKalanVeSerino[3];
            kontrolEvrakSira = stokKalanVeSerino[4];
            kontrolMusteriKodu = stokKalanVeSerino[5];
            // A negative remaining quantity means the stock is not on the order, and exactly 0
            // means it is fully delivered. Both clear the line.
            if (gelenKalanMiktar < 0)
            {
                MessageBox.Show("Bu ürün Sipariş Listesinde bulunmamaktadır?");
                EvrakBaslangicDegerleri();
                return;
            }
            else if (gelenKalanMiktar <= 0)
            {
                MessageBox.Show("Bu ürünün tamamı sevk edilmiştir");
                EvrakBaslangicDegerleri();
                return;
            }
            else if (gelenMiktar > gelenKalanMiktar + 0.1)
            {
                MessageBox.Show("Bu ürünü fazla sevk edemezsiniz\nSipariş :" + emirdekiToplamMiktar + "\nTölerans Miktar: " + emirdekiToplamMiktarTolarans + "\nKalan Miktar:" + stokKalanVeSerino[0]);
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            #region SKT Kontrol

            bool ilgiliDepodaSKTvarmi = false;
            // Only when SKTDEPO is "EVET" does the shared warning-day count come from the stock.
            // Otherwise it is set to 0, which turns the expiry check off.
            if (ws.parametreDegerOku("SKTDEPO", islemYapilanDepoNo.ToString()) == "EVET")
            {
                ilgiliDepodaSKTvarmi = true;
                frmTerminalGiris.sktUyariGunSayisi = int.Parse(ws.SKTGunSayisiStokKodunaGore(gelenStokKodu).ToString());
            }
            else
            {
                frmTerminalGiris.sktUyariGunSayisi = 0;
            }


            bool sktUyariVar = false;
            if ( frmTerminalGiris.sktUyariGunSayisi != 0)
            {
                // A true result refuses the line, with the day count shown in the message.
                sktUyariVar = ws.SKTGunSayisi(gelenStokKodu, gelenPartiKodu, gelenLotNo, frmTerminalGiris.sktUyariGunSayisi);
            }

            if (sktUyariVar == true)
            {
                MessageBox.Show("DİKKAT!!!. Sevk etmeye çalıştığınız Ürünün\nSon.Kul.Tar.: " + frmTerminalGiris.sktUyariGunSayisi + " günün altındadır.", "UYARI");
                return;
            }
            #endregion

            // The control document's number; int.Parse throws if the server returns a
            // non-numeric document sequence at [4].
            int evrakSira = int.Parse(kontrolEvrakSira);

            //Bu kodlara ihtiyacım olacak
            int yerlesimRowNo = ws.AdresYerlesimSatirNo(kontrolEvrakSeri, int.Parse(kontrolEvrakSira));
            // The "C" and "G" rows of a non-serial pick share this value, which links the pair.
            string yerlesimRowGuid = Guid.NewGuid().ToString();
            //Burda gelen hedef adres kodunu ekrandan alıyoruz
            string hedefAdresKodu = txtHedefAdresKodu.Text;

            // gelenMiktar is always positive by this point. The "C" row uses the source address
            // and the "G" row uses the target address; a failed "C" row shows a message and its
            // "G" row is not saved.
            if (gelenMiktar > 0) //Adres Yerleşime Kayıt edilecek
            {
                string terminalNo = frmTerminalGiris.terminalNo;
                string kullaniciKodu = frmTerminalGiris.kullaniciAdi;

                // Non-serial stock writes one "C" row and one "G" row, both for the full quantity.
                if (sto_detay_takip != 3)
                {
                    if (ws.AdresYerlesimKaydetSiparisToplama(terminalNo,
                        kullaniciKodu,
                        kontrolEvrakSeri,
                        evrakSira,
                        dtEvrakTarihi.Value,
                        DateTime.Now,
                        DateTime.Now,
                        islemYapilanDepoNo,
                        gelenStokKodu,
                        gelenPartiKodu,
                        gelenLotNo,
                        gelenSeriNo,
                        gelenMiktar,
                        yerlesimRowNo.ToString(),
                        stokKalanVeSerino[1],
                        gelenAdres,
                        gelenBarkod,
                        MbtTakipNoAna,
                        yerlesimRowGuid,
                        "SIPARISTOPLAMA",
                        "C",
                        normalIade,
                        1,
                        int.Parse(txtKoliNo.Text),
                        uniqueEtiketBarkodu,
                        txtRampaNo.Text,
                        gelenProjeKodu,txtKoliAdi.Text) == false)
                    {
                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // This row is identical to the one above except for the target address and the
                    // "G" direction.
                    if (ws.AdresYerlesimKaydetSiparisToplama(terminalNo,
                        kullaniciKodu,
                        kontrolEvrakSeri,
                        evrakSira,
                        dtEvrakTarihi.Value,
                        DateTime.Now,
                        DateTime.Now,
                        islemYapilanDepoNo,
                        gelenStokKodu,
                        gelenPartiKodu,
                        gelenLotNo,
                        gelenSeriNo,
                        gelenMiktar,
                        yerlesimRowNo.ToString(),
                        stokKalanVeSerino[1],
                        hedefAdresKodu,
                        gelenBarkod,
                        MbtTakipNoAna,
                        yerlesimRowGuid,
                        "SIPARISTOPLAMA",
                        "G",
                        normalIade,
                        1,
                        int.Parse(txtKoliNo.Text),
                        uniqueEtiketBarkodu,
                        txtRampaNo.Text,
                        gelenProjeKodu, txtKoliAdi.Text) == false)
                    {
                        // After this message the method goes on, clearing the line and reloading
                        // the lists as after a success.
                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    }

                    
                }
                else if (sto_detay_takip == 3)
                {

                    // Each serial is saved as its own pair with quantity 1 and the address from
                    // its list entry. Each pair gets a new upper-case GUID.
                    for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                    {
                        string seriSiraliNo = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                        yerlesimRowGuid = Guid.NewGuid().ToString().ToUpper();

                        if (ws.AdresYerlesimKaydetSiparisToplama(terminalNo,
                            kullaniciKodu,
                            kontrolEvrakSeri,
                            evrakSira,
                            dtEvrakTarihi.Value,
                            DateTime.Now,
                            DateTime.Now,
                            islemYapilanDepoNo,
                            gelenStokKodu,
                            gelenPartiKodu,
                            gelenLotNo,
                            seriSiraliNo,
                            1,
                            yerlesimRowNo.ToString(),
                            stokKalanVeSerino[1],
                            Terminal_SeriListesi.okutulanSeriler[i].adresKodu,
                            gelenBarkod,
                            MbtTakipNoAna,
                            yerlesimRowGuid,
                            "SIPARISTOPLAMA",
                            "C",
                            normalIade,
                            1,
                            int.Parse(txtKoliNo.Text),
                            uniqueEtiketBarkodu,
                            txtRampaNo.Text,
                            gelenProjeKodu, txtKoliAdi.Text) == false)
                        {
                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            // continue skips the "G" row for this serial only; the remaining
                            // serials are still saved.
                            continue;
                        }
                        if (ws.AdresYerlesimKaydetSiparisToplama(terminalNo,
                            kullaniciKodu,
                            kontrolEvrakSeri,
                            evrakSira,
                            dtEvrakTarihi.Value,
                            DateTime.Now,
                            DateTime.Now,
                            islemYapilanDepoNo,
                            gelenStokKodu,
                            gelenPartiKodu,
                            gelenLotNo,
                            seriSiraliNo,
                            1,
                            yerlesimRowNo.ToString(),
                            stokKalanVeSerino[1],
                            hedefAdresKodu,
                            gelenBarkod,
                            MbtTakipNoAna,
                            yerlesimRowGuid,
                            "SIPARISTOPLAMA",
                            "G",
                            normalIade,
                            1,
                            int.Parse(txtKoliNo.Text),
                            uniqueEtiketBarkodu,
                            txtRampaNo.Text,
                            gelenProjeKodu, txtKoliAdi.Text) == false)
                        {
                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                        }

                    }
                    for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                    {
                        Terminal_SeriListesi.stokKodu = "";
                        Terminal_SeriListesi.okutulanMiktar = 0;

                        Terminal_SeriListesi.okutulanSeriler.RemoveAt(i);
                    }
                    // Emptying the shared serial list means the next serial pick starts with no
                    // serials read.
                    Terminal_SeriListesi.okutulanSeriler.Clear();
                }
            }

            // Clears the line first, then rebuilds both lists, then locks the warehouse and date
            // and shows the row count.
            EvrakBaslangicDegerleri();
            EvrakDetayYukle();
            EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, tip, cins);

            txtBarkod.Focus();
        }
    }
}
