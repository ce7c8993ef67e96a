/*
 * Runs a handheld screen that ships stock from one warehouse to another against a transfer order.
 * The constructor fills both warehouse lists and preselects the pair handed in through the static
 * fields. A barcode or stock code lookup loads the item's tracking and label data into instance
 * fields, and Ekle checks that data together with the screen's fields, stopping at the first
 * failure, usually by painting the field red and focusing it. It then compares the quantity with
 * what is still open on the order and, if that passes, writes one stock movement, followed, when
 * bin placement saving is on, by an exit from the source bin and an entry into the target bin (one
 * pair per scanned serial for serial-tracked items). After the save attempt
 * EvrakBaslangicDegerleri clears the item fields and EvrakUstBilgiKilitle freezes the header, so
 * each new line needs a fresh lookup before Ekle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WS.WSOtomasyon;

namespace WS
{
    public partial class frmTerminalKontrolluDepolarArasiSevk : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every lookup, check and save on this screen goes through this one service proxy, created
        /// together with the form.
        /// </summary>
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// Set by the menu before the screen opens: the transfer order (series and number), the
        /// warehouse that sends the goods (gelenKaynakDepo) and the one that ordered and receives
        /// them (gelenHedefDepo), and the movement's type, kind and codes.
        /// </summary>
        public static string gelenEvrakSeri = "";
        public static string gelenEvrakSira = "";
        public static string gelenKaynakDepo = "0";
        public static string gelenHedefDepo = "0";
        /// <summary>
        /// -1 means the menu did not set it; tip, cins, gelenEvrakTip and gelenNormalIade are
        /// passed unchanged to the line-number and save calls.
        /// </summary>
        public static int tip = -1;
        public static int cins = -1;
        public static int gelenEvrakTip = -1;
        public static int gelenNormalIade = -1;
        /// <summary>
        /// Passed unchanged to the stock movement save.
        /// </summary>
        public static int gelenDisTicaretTuru = 0;
        /// <summary>
        /// Sent with "C" to the line count, the duplicate-label check and the exit bin record, and
        /// with "G" to the entry bin record.
        /// </summary>
        public static string evrakTipi = "";
        /// <summary>
        /// Passed unchanged to every bin placement call.
        /// </summary>
        public static string normalIade = "";

        /// <summary>
        /// Sending warehouse number, parsed from the combo text. It scopes the stock, address and
        /// parameter lookups. The bin placement calls use gelenKaynakDepo instead.
        /// </summary>
        int islemYapilanDepoNo = 0;
        /// <summary>
        /// Receiving warehouse number, 0 until a target is chosen. Ekle refuses the line when it
        /// equals the sending warehouse.
        /// </summary>
        int islemYapilacakHedefDepo = 0;
        /// <summary>
        /// One identifier for the whole screen session, sent with every line's save and bin
        /// records. Each line also gets its own MbtTakipNo.
        /// </summary>
        string MbtTakipNoAna = Guid.NewGuid().ToString();
        /// <summary>
        /// Reread whenever the sending warehouse changes. When true, Ekle refuses any line that did
        /// not come from a unique label.
        /// </summary>
        bool DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU = false;
        /// <summary>
        /// Set only by a successful lookup. Cleared by EvrakBaslangicDegerleri and by the
        /// unique-label refusal, so Ekle needs a new lookup after either.
        /// </summary>
        bool stokBulundumu = false;
        /// <summary>
        /// Tracking mode from the stock lookup. Ekle branches on it: 1 needs a party code, 2 a
        /// party and lot that exist, 3 scanned serials, and 0 only the quantity checks.
        /// </summary>
        int sto_detay_takip = 0;
        bool uniqueEtiketMi = false;
        /// <summary>
        /// Barcode of the unique label. It is checked for earlier use and for a production record,
        /// and sent with every bin record.
        /// </summary>
        string uniqueEtiketBarkodu = "";
        string etiketDepoNo = "0";
        string etiketAdresKodu = "";
        /// <summary>
        /// Kept as the text the service returned; Ekle turns '.' into ',' before parsing it.
        /// </summary>
        string etiketAdrestekiMiktar = "0";

        /// <summary>
        /// Needs the static fields set before it runs, because it reads them to title the form and
        /// to preselect both warehouses.
        /// </summary>
        public frmTerminalKontrolluDepolarArasiSevk()
        {
            InitializeComponent();
            // Titles the form with the order's series and number, e.g. "A-15".
            Text = gelenEvrakSeri + "-" + gelenEvrakSira;
            // Both combos get the same "number;name" entries. A warehouse whose number matches no
            // row stays unselected, and Ekle later stops at the empty target combo or at the
            // equal-warehouse check.
            foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbDepoGonderecek.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
                cmbDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
                if (depo["dep_no"].ToString() == gelenKaynakDepo)
                    cmbDepoGonderecek.SelectedIndex = cmbDepoGonderecek.Items.Count - 1;
                if (depo["dep_no"].ToString() == gelenHedefDepo)
                    cmbDepo.SelectedIndex = cmbDepo.Items.Count - 1;
            }
        }

        /// <summary>
        /// The sending warehouse, and its setting DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU ("E": only
        /// unique labels may be sent).
        /// </summary>
        private void cmbDepoGonderecek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text before ';' is the warehouse number, e.g. "12;..." gives 12. Convert.ToInt32
            // throws if that part is not an integer.
            islemYapilanDepoNo = Convert.ToInt32(cmbDepoGonderecek.Text.Split(';')[0]);
            // Only the value "E" turns on the requirement; any other reply, including empty,
            // leaves it off.
            DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU = ws.parametreDegerOku("DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU", islemYapilanDepoNo.ToString()) == "E";
        }

        private void cmbDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same parsing as the sending combo: the part before ';' becomes the target number
            // used for the target address check and the save.
            islemYapilacakHedefDepo = Convert.ToInt32(cmbDepo.Text.Split(';')[0]);
        }

        /// <summary>
        /// Clears the line after each save so the next scan starts afresh; the header and the
        /// target address stay.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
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
            txtLotNo.Text = "0";
            txtMiktar.Text = "0";
            txtKoliNo.Text = "1";
            // When the login setting asks for it, the source address is prefilled with the sending
            // warehouse number, e.g. "5"; otherwise it is left empty for a scan.
            txtAdresKodu.Text = frmTerminalGiris.varsayilanAdresDepoNoOlsun ? islemYapilanDepoNo.ToString() : "";
            // Red marks the barcode as the field waiting for the next scan.
            txtBarkod.BackColor = Color.Red;
            txtBarkod.Focus();
        }

        /// <summary>
        /// Once a line is saved the transfer's warehouses, date, series and number can no longer
        /// change, and the title shows how many lines it holds.
        /// </summary>
        void EvrakUstBilgiKilitle(string kaynakDepoNo, string hedefDepoNo, DateTime evrakTarihi, int tip, int cins)
        {
            cmbDepoGonderecek.Enabled = false;
            cmbDepo.Enabled = false;
            dtEvrakTarihi.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            // The title is replaced by the number of exit ("C") lines already counted for this
            // series and number, so it grows by one with each saved line.
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C").ToString();
        }

        /// <summary>
        /// Fills the line from the stock that a barcode or stock code finds: its tracking and a
        /// unique label's box, warehouse and address.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // Yukle fills the text boxes itself and returns the matching row, or null when nothing
            // matches.
            System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
            if (dr == null)
            {
                // Resetting first clears an earlier item's label data and found flag, so a failed
                // lookup cannot leave the previous item ready to save.
                EvrakBaslangicDegerleri();
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
                return;
            }
            stokBulundumu = true;
            // Only the text "1" marks a unique label; anything else is treated as a plain stock
            // item.
            uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
            etiketDepoNo = dr["DEPONO"].ToString();
            etiketAdresKodu = dr["ADRESKODU"].ToString();
            etiketAdrestekiMiktar = dr["ADRESTEKIMIKTAR"].ToString();
            // int.Parse throws if the service returns a non-integer tracking mode.
            sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box does nothing, so a stray key press does not clear the line.
            if (e.KeyCode == Keys.Enter && txtBarkod.Text != "")
                StokBilgileriniYukle("BARKOD", txtBarkod.Text);
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtStokKodu.Text != "")
                StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
        }

        #region Methodlar

        /// <summary>
        /// Checks run in a fixed order: connection, warehouses, order series and number, item,
        /// addresses, parcel, quantity, tracking data, labels, stock on hand, order remainder. Only
        /// a line that passes all of them reaches the save.
        /// </summary>
        private void Ekle()
        {
            if (Terminal_Islemler.WebServisBaglantiTesti() == false)
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
                return;
            }

            // Also catches the case where neither combo has a selection, since both numbers are
            // then 0.
            if (islemYapilanDepoNo == islemYapilacakHedefDepo)
            {
                tabControl1.SelectedIndex = 0;
                cmbDepoGonderecek.Focus();
                return;
            }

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

            // Covers a stock code typed without Enter: without a successful lookup the tracking
            // and label fields would be stale or empty.
            if (stokBulundumu == false)    //------------------------------------------------------- Stok Kodu seçilmiş mi?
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

            // With dynamic warehouses every line, serial or not, needs a source address.
            if (frmTerminalGiris.dinamikDepoAktif == true && txtAdresKodu.Text == "" )
            {
                txtAdresKodu.BackColor = Color.Red;
                txtAdresKodu.Focus();
                return;
            }


            // Serial-tracked items skip the address existence checks here, because each scanned
            // serial carries its own source address into the bin records.
            if (frmTerminalGiris.dinamikDepoAktif == true && sto_detay_takip != 3)
            {
                if (txtAdresKodu.Text == "")
                {
                    txtAdresKodu.BackColor = Color.Red;
                    txtAdresKodu.Focus();
                    return;
                }

                // "X" in either case skips the source address existence check; it also skips the
                // stock-on-hand checks further down.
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

                if (txtHedefAdresKodu.Text == "")
                {
                    txtHedefAdresKodu.BackColor = Color.Red;
                    txtHedefAdresKodu.Focus();
                    return;
                }

                // The target address is checked against the receiving warehouse, not the sending
                // one.
                if (ws.AdresKoduVarmi(txtHedefAdresKodu.Text, islemYapilacakHedefDepo.ToString()) == false)
                {
                    txtHedefAdresKodu.BackColor = Color.Red;
                    txtHedefAdresKodu.Focus();
                    return;
                }

                txtHedefAdresKodu.BackColor = Color.LightGreen;
            }


            // Reached only when both warehouse numbers differ; a target combo with no selection
            // still stops here.
            if (cmbDepo.SelectedIndex < 0)
            {
                cmbDepo.Focus();
                return;
            }


            // An empty parcel number defaults to 1, because it is later parsed with int.Parse;
            // any other text must be a whole number.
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

            if (txtMiktar.Text == "")
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }
            

            // Quantity must be a number in (0, 99999999].
            if (!double.TryParse(txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            if (double.Parse(txtMiktar.Text) > 99999999)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            txtMiktar.BackColor = Color.LightGreen;



            // Tracking 1 needs only a party code; the party is not looked up in the service.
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
            else if (sto_detay_takip == 2 || sto_detay_takip == 1)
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

                // Convert.ToInt32 throws on a non-numeric lot. The service must confirm that the
                // stock, party and lot combination exists.
                if (ws.StokPartiLotKartiVarmi(txtStokKodu.Text, txtPartiKodu.Text, Convert.ToInt32(txtLotNo.Text)) == false)
                {

                    txtPartiKodu.BackColor = Color.Red;
                    txtPartiKodu.SelectAll();
                    txtPartiKodu.Focus();
                    return;
                }
                else
                {
                    txtPartiKodu.BackColor = Color.LightGreen;
                    txtLotNo.BackColor = Color.LightGreen;
                }
            }
            else if (sto_detay_takip == 3)
            {
                // Repeats until the scanned serial quantity is nonzero or the user chooses to
                // abandon the line, opening the serial entry while none is counted. Abandoning
                // resets the document entry.
                while (true)
                {
                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0 || Terminal_SeriListesi.okutulanMiktar == 0)
                    {
                        // The serial dialog reads the stock code from this static field, so it has
                        // to be set before the dialog is created.
                        frmTerminalSeriTopluGirisi.okutulacakStokKodu = txtStokKodu.Text;
                        frmTerminalSeriTopluGirisi seriTopluGirisi = new frmTerminalSeriTopluGirisi();
                        seriTopluGirisi.ShowDialog();
                    }

                    if (Terminal_SeriListesi.okutulanMiktar != 0)
                        break;

                    if (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        EvrakBaslangicDegerleri();
                        return;
                    }
                }
            }
            if (uniqueEtiketMi == true)
            {
                // Refuses a label already scanned into this document's exit lines from the same
                // warehouse and address.
                if (ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(uniqueEtiketBarkodu, txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C", islemYapilanDepoNo.ToString(), txtAdresKodu.Text) == true)
                {
                    MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir.");
                    return;
                }

                // A reply of 0 means the label has no production record, and the line stops.
                if (ws.UretimKaydiVarmi(uniqueEtiketBarkodu) == 0)
                {
                    MessageBox.Show("\'" + txtPartiKodu.Text + "\' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız" + "\nİŞ EMRİ NO = " + txtPartiKodu.Text);
                    return;
                }
            }

            string stokKodu = "";
            string partiKodu = "";
            string seriNo = "";
            string barkod = "";
            string adresKodu = "";
            int lotNo = 0;
            int evrakSira = 0;
            double miktar = 0;

            stokKodu = txtStokKodu.Text;
            partiKodu = txtPartiKodu.Text;
            seriNo = "";
            barkod = txtBarkod.Text;
            adresKodu = txtAdresKodu.Text;
            miktar = double.Parse(txtMiktar.Text);

            // An empty lot box leaves the lot as 0.
            if (txtLotNo.Text != "")
                lotNo = int.Parse(txtLotNo.Text);

            #region EtiketKontrolu

            // A unique label in a dynamic warehouse must be in the sending warehouse and hold
            // enough at its address.
            if (uniqueEtiketMi == true && frmTerminalGiris.dinamikDepoAktif == true)
            {

                if (islemYapilanDepoNo.ToString() != etiketDepoNo)
                {
                    MessageBox.Show("Okutulan Etiket Seçili Depoda Bulunmamaktadır.\nEtiketin bulundugu Depo:" + etiketDepoNo + " Adres:" + etiketAdresKodu);
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }

                // The service's '.' becomes ',' before parsing, e.g. "12.5" reads as 12,5, so a
                // quantity of 15 is refused and 12 passes.
                double adrestekiMiktari = double.Parse(etiketAdrestekiMiktar.Replace(".", ","));

                if (miktar > adrestekiMiktari)
                {
                    MessageBox.Show("Kaynak Adreste: " + adrestekiMiktari + " kadar bulunmaktadır.");
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }
            }


            // Stock-on-hand checks run only when the sending warehouse has no NEGATIFIZINDEPO
            // value. Any non-empty value skips them, and so does source address "X".
            if (frmTerminalGiris.dinamikDepoAktif == true && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
            {
                double depoMiktar = 0;
                double depodakipartiliMiktar = 0;

                // Plain items must fit both the warehouse total and the source address quantity,
                // e.g. warehouse 10 and address 6 refuse 8 and accept 6.
                if (sto_detay_takip == 0)
                {
                    depoMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depoMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }

                        double adresMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, "", 0, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);

                        if (miktar > adresMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    // Party and lot items are checked against the quantity of that party and lot,
                    // in the warehouse and then at the address.
                    depodakipartiliMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNo);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakipartiliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }

                        double adresMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, txtPartiKodu.Text, lotNo, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);

                        if (miktar > adresMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 3)
                {
                    // Serial items are compared only with the warehouse total for the stock code,
                    // not per address.
                    depoMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depoMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }
            else if (frmTerminalGiris.dinamikDepoAktif == false && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
            {
                double depoMiktar = 0;
                double depodakipartiliMiktar = 0;

                // Without dynamic warehouses only warehouse totals are compared; no address
                // quantities are read.
                if (sto_detay_takip == 0)
                {
                    depoMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depoMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    depodakipartiliMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNo);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakipartiliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 3)
                {
                    depoMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depoMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }



            // Lines that did not come from a unique label are refused when the sending warehouse
            // requires one. The found flag is cleared so a label must be scanned next.
            if (uniqueEtiketMi == false && DEPOSEVKUNIQUEETIKETOKUTMAZORUNLU == true)
            {
                MessageBox.Show("Unique Etiket Okutmadan Manuel İşlem yapamazsınız!!!");
                stokBulundumu = false;
                return;
            }

            #endregion //EtiketKontrolu

            if (uniqueEtiketMi == true && frmTerminalGiris.dinamikDepoAktif == true)
            {
                // A second label check, this time by barcode at the entered address, e.g. 4 there
                // refuses a quantity of 5.
                float adrestekiMiktar = ws.adrestekiMiktarTekBarkod(txtAdresKodu.Text, txtBarkod.Text, islemYapilanDepoNo.ToString());

                if (miktar > adrestekiMiktar)
                {
                    MessageBox.Show("Okutmuş olduğunuz etiket miktari " + adrestekiMiktar + ".\nİlgili adresten etiket miktarından daha fazla miktarda çıkış yapılamaz.");
                    return;
                }
           }

            // Asks the service what is still open on the incoming order (gelenEvrakSeri and
            // gelenEvrakSira, not the screen's fields) for this stock code. Index 0 is the
            // remainder as text with a '.' decimal.
            string[] kalanMiktar = ws.DepolarArasiSiparisStokKalanMiktar(gelenEvrakSeri, gelenEvrakSira, stokKodu);

            if (double.Parse(kalanMiktar[0].Replace(".", ",")) < 0) // Sipariş -1 dönerse sipariş evrakta yok demektir
            {
                MessageBox.Show("Bu ürün Sipariş Listesinde bulunmamaktadır?");
                // Not on the order: the line is cleared, nothing is saved, and the header stays
                // unlocked.
                EvrakBaslangicDegerleri();
            }
            else if (double.Parse(kalanMiktar[0].Replace(".", ",")) == 0)
            {
                // Nothing left to ship: the line is cleared as well.
                MessageBox.Show("Bu ürünün tamamı sevk edilmiştir");
                EvrakBaslangicDegerleri();
            }
            else if (miktar > double.Parse(kalanMiktar[0].Replace(".", ",")))
            {
                // Quantity above the remainder, e.g. remainder "4.000" refuses 5 and accepts 4.
                // The line is kept so only the quantity needs correcting.
                MessageBox.Show("Bu ürünü fazla sevk edemezsiniz\nKalan Miktar:" + kalanMiktar[0]);
                txtMiktar.SelectAll();
                txtMiktar.Focus();
            }
            else
            {

                // The document's number is taken from the sequence field and must parse as an
                // integer.
                evrakSira = int.Parse(txtEvrakSira.Text);

                // The receipt number joins series and number without a separator, e.g. "A" and
                // "15" give "A15".
                string belgeNo = txtEvrakSeri.Text + txtEvrakSira.Text;

                // The service supplies the next line number for this series and number, so lines
                // from repeated saves do not share a number.
                int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, tip, cins, gelenEvrakTip, gelenNormalIade);

                string plasiyerKodu = "";
                string cariKodu = "";
                double fiyat = 0;

                // DEPOFIYAT is read with "-1" as the warehouse argument. "SATIS" uses the sales
                // price; every other value, including empty, uses the sending warehouse's average
                // price.
                string DepoFiyat = ws.parametreDegerOku("DEPOFIYAT", "-1");
                if (DepoFiyat == "ORTALAMA")
                {
                    fiyat = ws.OrtalamaFiyat(stokKodu, islemYapilanDepoNo);
                }
                else if (DepoFiyat == "SATIS")
                {
                    fiyat = ws.fn_StokSatisFiyati(stokKodu, 1, 1); //  1 Dolar, 1 Satış Fiyatı
                }
                else
                {
                    fiyat = ws.OrtalamaFiyat(stokKodu, islemYapilanDepoNo);
                }

                // Amount is quantity times price, e.g. 3 × 2.5 gives 7.5. Discounts and VAT below
                // stay 0.
                double tutar = miktar * fiyat;

                double iskonto1 = 0;
                double iskonto2 = 0;
                double iskonto3 = 0;
                double iskonto4 = 0;
                double iskonto5 = 0;
                double iskonto6 = 0;
                double kdvOrani = 0;
                double kdvTutari = 0;

                string aciklama = "";
                string aciklama2 = "";

                // Currency, description, responsibility centre, transfer number and order link are
                // fixed for this screen.
                string dovizCinsi = "TL";
                string sorumlulukMerkezi = "";
                int aktarimEvrakNo = 0;
                string siparisGuid = "0";

                // Index 1 of the same reply, the order's amount for the item, is passed on
                // unchanged as the line's amount without VAT.
                string kdvsizTutar = kalanMiktar[1];


                // Per-line identifier, sent with the session identifier MbtTakipNoAna to the save
                // and the bin records.
                string MbtTakipNo = Guid.NewGuid().ToString();


                // The reply's index 1 is "-1" when the movement was not saved. Indexes 0 and 1
                // otherwise tie the bin and serial records to the saved line.
                string[] kayitSonucu = ws.StokHarKaydetIrsaliyeVeDAT(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, 1, tutar, iskonto1,
                                                iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari,
                                                aciklama, aciklama2, islemYapilacakHedefDepo, islemYapilanDepoNo, dovizCinsi, 0, sorumlulukMerkezi, aktarimEvrakNo, siparisGuid, kdvsizTutar, partiKodu, lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, MbtTakipNo, tip, cins, gelenEvrakTip, gelenNormalIade, 16);

                string hedefAdresKodu = txtHedefAdresKodu.Text;

                // Bin movements are recorded only when bin placement saving is on. Otherwise only
                // the stock line is written; a line that was not saved shows its error either way.
                if (frmTerminalGiris.adresYerlesimKaydet == true || kayitSonucu[1] == "-1")  // Adres Yerlesim Aktarimi
                {
                    // Bin records are written only for a saved movement; a failed save only shows
                    // its error.
                    if (kayitSonucu[1] != "-1")
                    {
                        // Terminal and user are taken from the login screen for the bin records.
                        string terminalNo = frmTerminalGiris.terminalNo;
                        string kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                        //SATIŞ ADRES YERLEŞİM KAYDET
                        if (ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, int.Parse(gelenKaynakDepo), stokKodu, partiKodu, lotNo, seriNo, miktar, kayitSonucu[1], kayitSonucu[0], adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, "C", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu) == true)   //Depodan Çıkış
                        {
                            // For non-serial items the entry into the target bin is written only
                            // after the exit from the source bin succeeded. Both use the full
                            // quantity and parse the static warehouse numbers with int.Parse.
                            if (sto_detay_takip != 3)
                            {
                                if (ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, int.Parse(gelenHedefDepo), stokKodu, partiKodu, lotNo, seriNo, miktar, kayitSonucu[1], kayitSonucu[0], hedefAdresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, "G", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu) == false)   //Depoya Giriş
                                {
                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else if (sto_detay_takip == 3)
                            {
                                // Leaving here skips the line reset and the header lock below.
                                if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                                {
                                    return;
                                }

                                for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                {
                                    string seri = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;

                                    // Each serial gets its own upper-case identifier for its exit
                                    // and entry pair.
                                    MbtTakipNo = Guid.NewGuid().ToString().ToUpper();

                                    // A failed serial record shows its number, and the loop goes
                                    // on with the next serial.
                                    if (ws.SeriHareketAktarKaydet(stokKodu, seri, kayitSonucu[0], "0") == false)
                                    {
                                        MessageBox.Show(seri+" Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    }


                                    // Serial lines move one unit each. The serial is passed in the
                                    // slot the non-serial calls leave empty; it leaves
                                    // its own scanned address and comes in at the target address.
                                    if (ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, int.Parse(gelenKaynakDepo), stokKodu, partiKodu, lotNo, seri, 1, kayitSonucu[1], kayitSonucu[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, "C", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu) == false)
                                    {
                                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    }

                                    if (ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, int.Parse(gelenHedefDepo), stokKodu, partiKodu, lotNo, seri, 1, kayitSonucu[1], kayitSonucu[0], hedefAdresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, "G", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu) == false)
                                    {
                                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    }
                                }

                                // Empties the shared serial state so the next serial item starts
                                // with nothing scanned; the Clear after the loop removes whatever
                                // is left.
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
                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }

                // Runs after every save attempt in this branch, including a failed one, so the
                // header locks as soon as the first save is tried.
                EvrakBaslangicDegerleri();
                EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), islemYapilacakHedefDepo.ToString(), dtEvrakTarihi.Value, tip, cins);

                // With dynamic warehouses the next line starts at the source address, which the
                // reset may have prefilled; otherwise it starts at the barcode.
                if (frmTerminalGiris.dinamikDepoAktif == true)
                {
                    txtAdresKodu.SelectAll();
                    txtAdresKodu.Focus();
                }
                else
                    txtBarkod.Focus();
            }
        }

        #endregion //Methodlar

        #region EventHandlerlar

        private void btnEkle_Click(object sender, EventArgs e)
        {
            // The button only starts Ekle, which decides on its own whether anything is saved.
            Ekle();
        }

        #endregion //Eventlar
    }

}
