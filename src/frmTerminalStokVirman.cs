/*
 * Records a stock virement on a handheld terminal: one stock is scanned as going out and a second
 * as coming in, and each save posts a pair of lines to the same slip through the web service ws.
 * The header tab holds the warehouse, date, series and number. The two stock tabs are filled by
 * StokBilgileriniYukle and StokBilgileriniYukle2, which also set the found flags, tracking kinds
 * and label data that Ekle later reads. Ekle checks both sides, stock levels and shelf life, posts
 * the out line and then the in line, adjusts split labels, writes address placements and serials,
 * then clears both stock sides and locks the header. Serial numbers move between forms only
 * through the static lists of Terminal_SeriListesi and Terminal_SeriListesiAnaUrun, so their
 * contents must be cleared after each save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    public partial class frmTerminalStokVirman : Form
    {
        /// <summary>
        /// Every lookup, check and save in this form goes through this one web service proxy, so a
        /// lost connection affects every step; Ekle tests the connection first for that reason.
        /// </summary>
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// Slip kind, passed on to the line-number query, to StokHarKaydet and to the header and
        /// detail helpers.
        /// </summary>
        int tip;
        int cins;
        /// <summary>
        /// Warehouse number used for every stock lookup, stock check, label quantity and posting.
        /// It starts at 0, and EvrakBaslangicDegerleri copies it into the address box when the
        /// default address is set to be the warehouse number.
        /// </summary>
        int islemYapilanDepoNo = 0;
        /// <summary>
        /// Tracking number shared by every line and placement of the current slip. Only
        /// btnYeniFis_Click replaces it, so all virements saved until the next new slip carry the
        /// same value.
        /// </summary>
        string MiroliaTakipNoAna = Guid.NewGuid().ToString();
        /// <summary>
        /// Set by each lookup. Ekle refuses to save until both are true, so a failed lookup blocks
        /// the save even if the code boxes still hold text from an earlier scan.
        /// </summary>
        bool stokBulundumu = false;
        bool stokBulundumu2 = false;
        /// <summary>
        /// Tracking kind of each side as read from the stock row: 1 needs a batch code, 2 needs a
        /// batch code and lot that the service must confirm, and 3 needs serial numbers. Kind 0 and
        /// any other value get a plain quantity check.
        /// </summary>
        int sto_detay_takip = 0;
        int sto_detay_takip2 = 0;
        /// <summary>
        /// Whether each side's barcode is a unique label (UNIQUEETIKET equal to "1"), with that
        /// label's barcode below. These drive the label quantity check, the split question and the
        /// label updates after saving.
        /// </summary>
        bool uniqueEtiketMi = false;
        bool uniqueEtiketMi2 = false;
        string uniqueEtiketBarkodu = "";
        string uniqueEtiketBarkodu2 = "";

        string secilenStokKodu = "";
        string secilenDetayTakip = "";
        string secilenPartiKodu = "";
        string secilenLotNo = "";
        string secilenSatirID = "0";
        string secilenMiktar = "0";
        string secilenSatirNo = "0";
        string secilenGuid = "";

        public frmTerminalStokVirman()
        {
            // The slip kind comes from gelenTip and gelenCins, and the title from baslikYazisi;
            // btnYeniFis_Click restores the same title.
            InitializeComponent();
            tip = gelenTip;
            cins = gelenCins;
            Text = baslikYazisi;
            // Fills the warehouse combo with one "dep_no;dep_adi" entry per row of the DEPOLAR
            // table. Ekle only checks that an entry is selected.
            foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
            }
        }

        /// <summary>
        /// A new slip: the header opens again, its number is one past the series' last, and the
        /// lines start afresh under a new tracking number.
        /// </summary>
        private void btnYeniFis_Click(object sender, EventArgs e)
        {
            MiroliaTakipNoAna = Guid.NewGuid().ToString();
            cmbDepo.Enabled = true;
            dtEvrakTarihi.Enabled = true;
            txtEvrakSeri.Enabled = true;
            txtEvrakSira.Enabled = true;
            // With no series typed, the number is left as it is. Otherwise it becomes the
            // service's last number for that series and slip kind plus one; for example, 41 gives
            // 42.
            if (txtEvrakSeri.Text != "")
                txtEvrakSira.Text = (ws.SonIrsaliyeEvrakNo(txtEvrakSeri.Text, gelenTip, gelenCins, gelenNormalIade, gelenEvrakTip) + 1).ToString();
            lvListeUstBilgi.Items.Clear();
            Text = baslikYazisi;
            // Clears both stock sides and puts the focus on the out barcode, ready for the first
            // scan of the new slip.
            EvrakBaslangicDegerleri();
        }

        /// <summary>
        /// Clears both stocks of the virement after each save; the slip's header stays.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
            // Both sides are cleared together, so a half-entered pair never carries over into the
            // next virement.
            stokBulundumu = false;
            stokBulundumu2 = false;
            sto_detay_takip = 0;
            sto_detay_takip2 = 0;
            uniqueEtiketMi = false;
            uniqueEtiketMi2 = false;
            uniqueEtiketBarkodu = "";
            uniqueEtiketBarkodu2 = "";
            foreach (TextBox kutu in new TextBox[] { txtBarkod, txtStokKodu, txtPartiKodu, txtBarkod2, txtStokKodu2, txtPartiKodu2 })
                kutu.Text = "";
            // Lot and quantity restart at "0", so Ekle rejects the save until a quantity above
            // zero is entered. Box numbers restart at 1, the same default Ekle uses for an empty
            // box.
            txtLotNo.Text = "0";
            txtLotNo2.Text = "0";
            txtMiktar.Text = "0";
            txtMiktar2.Text = "0";
            txtKoliNo.Text = "1";
            txtKoliNo2.Text = "1";
            // When the login setting asks for it, the address box defaults to the warehouse
            // number; otherwise it is left empty and must be filled when dynamic warehousing is
            // on.
            txtAdresKodu.Text = frmTerminalGiris.varsayilanAdresDepoNoOlsun ? islemYapilanDepoNo.ToString() : "";
            // Red marks the field that awaits input; Ekle uses the same colour for every field it
            // rejects, and light green for the ones it has accepted.
            txtBarkod.BackColor = Color.Red;
            txtBarkod.Focus();
        }

        /// <summary>
        /// Once a virement is saved the slip's warehouse, date, series and number can no longer
        /// change, and the title shows how many virements it holds.
        /// </summary>
        void EvrakUstBilgiKilitle(string depoNo, DateTime evrakTarihi, int tip, int cins)
        {
            cmbDepo.Enabled = false;
            dtEvrakTarihi.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            // The title becomes the number of lines read into the slip for this series and number
            // with direction "C". The warehouse and date boxes stay disabled until
            // btnYeniFis_Click enables them again.
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C").ToString();
        }

        void EvrakDetayYukle(int tip, int cins)
        {
            // Reloads the slip's lines from the service into lvListeUstBilgi for the current
            // series and number.
            EvrakEkrani.SatirlariListele(ws, lvListeUstBilgi, txtEvrakSeri.Text, txtEvrakSira.Text, cins, gelenEvrakTip, gelenNormalIade);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is the tab that lists the slip's lines. They are fetched again each time it
            // is selected, so lines saved since the last visit appear.
            if (tabControl1.SelectedIndex == 3)
                EvrakDetayYukle(tip, cins);
        }

        /// <summary>
        /// The stock that goes out, found by its barcode or code.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // StokBilgisi.Yukle fills the out-side boxes and returns the stock row, or null when
            // nothing matched the barcode or code.
            System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
            // The found flag follows every lookup, so a later failed scan clears an earlier
            // success and Ekle stops at this side.
            stokBulundumu = dr != null;
            if (dr == null)
            {
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
                return;
            }
            uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
            // The tracking kind read here decides which checks Ekle runs for the out side and how
            // its placements are written.
            sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
            // The serial scanned for the stock that goes out is the main product's: Ekle posts it
            // from Terminal_SeriListesiAnaUrun with the out line.
            if (sto_detay_takip == 3 && Tipi == "BARKOD")
            {
                // Order matters: the serials matching the scanned barcode are copied into the
                // main-product list before they are removed from the general list; removing them
                // first would leave nothing to copy. Both counts are then recomputed from the list
                // sizes.
                Terminal_SeriListesiAnaUrun.okutulanSeriler.AddRange(Terminal_SeriListesi.okutulanSeriler.FindAll(s => s.seriNumarasi == txtBarkod.Text));
                Terminal_SeriListesi.okutulanSeriler.RemoveAll(s => s.seriNumarasi == txtBarkod.Text);
                Terminal_SeriListesi.okutulanMiktar = Terminal_SeriListesi.okutulanSeriler.Count;
                Terminal_SeriListesiAnaUrun.stokKodu = txtStokKodu.Text;
                Terminal_SeriListesiAnaUrun.okutulanMiktar = Terminal_SeriListesiAnaUrun.okutulanSeriler.Count;
            }
        }

        /// <summary>
        /// The stock that comes in, found by its barcode or code.
        /// </summary>
        private void StokBilgileriniYukle2(string Tipi, string StokKoduYadaBarkodu)
        {
            // Same lookup for the in side. No serials are moved here, so in-side serials stay in
            // Terminal_SeriListesi, which Ekle reads for the in line.
            System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod2, txtStokKodu2, txtPartiKodu2, txtLotNo2, txtMiktar2, txtKoliNo2, txtAdresKodu);
            stokBulundumu2 = dr != null;
            if (dr == null)
            {
                StokBilgisi.Bulunamadi(Tipi, txtBarkod2, txtStokKodu2);
                return;
            }
            uniqueEtiketMi2 = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu2 = dr["ETIKETBARKODU"].ToString();
            sto_detay_takip2 = int.Parse(dr["sto_detay_takip"].ToString());
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a non-empty box looks the out stock up by barcode, which is the only path
            // that moves a scanned serial to the main-product list.
            if (e.KeyCode == Keys.Enter && txtBarkod.Text != "")
                StokBilgileriniYukle("BARKOD", txtBarkod.Text);
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a non-empty box looks the out stock up by stock code; this path moves no
            // serials.
            if (e.KeyCode == Keys.Enter && txtStokKodu.Text != "")
                StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
        }

        /// <summary>
        /// Saves one virement. Each check returns at the first invalid field, turning it red,
        /// focusing it and usually switching to its tab (0 is the header, 1 the out stock, 2 the in
        /// stock). Nothing is posted until every check has passed.
        /// </summary>
        private void Ekle()
        {
            bool durum = false;
            // Without a working connection nothing is checked or saved.
            if (!Terminal_Islemler.WebServisBaglantiTesti())
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
                return;
            }

            // Series and number are needed first, because both go into the document number and the
            // line-number query.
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

            // The found flags are tested before the code boxes, so a code typed by hand but never
            // looked up is still refused.
            if (stokBulundumu == false)
            {
                tabControl1.SelectedIndex = 1;
                txtBarkod.BackColor = Color.Red;
                txtBarkod.Focus();
                return;
            }

            if (stokBulundumu2 == false)
            {
                tabControl1.SelectedIndex = 2;
                txtBarkod2.BackColor = Color.Red;
                txtBarkod2.Focus();
                return;
            }

            if (txtStokKodu.Text == "")
            {
                tabControl1.SelectedIndex = 1;
                txtBarkod.BackColor = Color.Red;
                txtBarkod.Focus();
                return;
            }

            if (txtStokKodu2.Text == "")
            {
                tabControl1.SelectedIndex = 2;
                txtBarkod2.BackColor = Color.Red;
                txtBarkod2.Focus();
                return;
            }

            // With dynamic warehousing on, an address is required for every save.
            if (frmTerminalGiris.dinamikDepoAktif == true && txtAdresKodu.Text == "")
            {
                txtAdresKodu.BackColor = Color.Red;
                txtAdresKodu.Focus();
                return;
            }

            // The address is checked against the warehouse only when the out stock is not
            // serial-tracked; serials carry their own address in the serial list, and those
            // addresses are used for their placements.
            if (frmTerminalGiris.dinamikDepoAktif == true && sto_detay_takip != 3)
            {
                if (txtAdresKodu.Text == "")
                {
                    txtAdresKodu.BackColor = Color.Red;
                    txtAdresKodu.Focus();
                    return;
                }

                durum = ws.AdresKoduVarmi(txtAdresKodu.Text, islemYapilanDepoNo.ToString());
                if (durum == false)
                {
                    txtAdresKodu.BackColor = Color.Red;
                    txtAdresKodu.Focus();
                    return;
                }

                txtAdresKodu.BackColor = Color.LightGreen;
            }

            // A warehouse must be chosen in the combo before saving.
            if (cmbDepo.SelectedIndex < 0)
            {
                cmbDepo.Focus();
                return;
            }

            // Empty box numbers default to 1. Both must then parse as integers, because the
            // placement calls parse them again with int.Parse.
            if (txtKoliNo.Text == "")
            {
                txtKoliNo.Text = "1";
            }
            if (txtKoliNo2.Text == "")
            {
                txtKoliNo2.Text = "1";
            }
            foreach (TextBox koliNo in new TextBox[] { txtKoliNo, txtKoliNo2 })
            {
                if (!int.TryParse(koliNo.Text, out _))
                {
                    koliNo.BackColor = Color.Red;
                    koliNo.SelectAll();
                    koliNo.Focus();
                    return;
                }
            }

            if (txtMiktar2.Text == "")
            {
                txtMiktar2.BackColor = Color.Red;
                txtMiktar2.SelectAll();
                txtMiktar2.Focus();
                return;
            }

            // The in quantity must be a number and not negative. Zero passes here and is refused
            // later, after parsing.
            if (!double.TryParse(txtMiktar2.Text, out double girilenMiktar2) || girilenMiktar2 < 0)
            {
                txtMiktar2.BackColor = Color.Red;
                txtMiktar2.SelectAll();
                txtMiktar2.Focus();
                return;
            }

            // Quantities above 99999999 are refused.
            if (double.Parse(txtMiktar2.Text) > 99999999)
            {
                txtMiktar2.BackColor = Color.Red;
                txtMiktar2.SelectAll();
                txtMiktar2.Focus();
                return;
            }

            txtMiktar2.BackColor = Color.LightGreen;


            // In-side tracking: kind 1 needs a batch code, kind 2 needs a batch code and lot, and
            // kind 3 needs serials.
            if (sto_detay_takip2 == 1)
            {
                if (txtPartiKodu2.Text == "")
                {
                    txtPartiKodu2.BackColor = Color.Red;
                    txtPartiKodu2.SelectAll();
                    txtPartiKodu2.Focus();
                    return;
                }
                txtPartiKodu2.BackColor = Color.LightGreen;
            }
            else if (sto_detay_takip2 == 2)
            {
                if (txtPartiKodu2.Text == "")
                {
                    txtPartiKodu2.BackColor = Color.Red;
                    txtPartiKodu2.SelectAll();
                    txtPartiKodu2.Focus();
                    return;
                }

                if (txtLotNo2.Text == "")
                {
                    txtLotNo2.BackColor = Color.Red;
                    txtLotNo2.SelectAll();
                    txtLotNo2.Focus();
                    return;
                }


                // For kind 2 the service must confirm that a batch/lot card exists for this stock,
                // batch code and lot; otherwise the batch box turns red.
                durum = ws.StokPartiLotKartiVarmi(txtStokKodu2.Text, txtPartiKodu2.Text, Int32.Parse(txtLotNo2.Text));
                if (durum == false)
                {
                    txtPartiKodu2.BackColor = Color.Red;
                    txtPartiKodu2.SelectAll();
                    txtPartiKodu2.Focus();
                    return;
                }

                txtPartiKodu2.BackColor = Color.LightGreen;
                txtLotNo2.BackColor = Color.LightGreen;
            }
            else if (sto_detay_takip2 == 3)
            {
                // For a serial in stock, the bulk serial entry dialog opens only when no serial is
                // held yet. It gets the stock code through the static okutulacakStokKodu.
                durum = (Terminal_SeriListesi.okutulanSeriler.Count == 0) ? true : false;
                if (durum == true)
                {
                    frmTerminalSeriTopluGirisi.okutulacakStokKodu = txtStokKodu2.Text;
                    frmTerminalSeriTopluGirisi seriTopluGirisi = new frmTerminalSeriTopluGirisi();
                    seriTopluGirisi.ShowDialog();
                }

                // While no serial count is recorded, the user is asked whether to give up;
                // answering Yes clears both sides and abandons the save.
                while ((Terminal_SeriListesi.okutulanMiktar == 0))
                {
                    durum = (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) ? true : false;
                    if (durum == true)
                    {
                        EvrakBaslangicDegerleri();
                        return;
                    }
                }
            }


            if (txtMiktar.Text == "")
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            // The out quantity must be a number above zero.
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


            // Out-side tracking: kind 1 needs a batch code, and kind 2 needs a batch code and lot
            // confirmed by the service.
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


                durum = ws.StokPartiLotKartiVarmi(txtStokKodu.Text, txtPartiKodu.Text, Int32.Parse(txtLotNo.Text));
                if (durum == false)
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

                // The out-side serials must come from the barcode scan that StokBilgileriniYukle
                // moved into the main-product list. With that list empty, Ekle returns without a
                // message and nothing is saved.
                durum = (Terminal_SeriListesiAnaUrun.okutulanSeriler.Count == 0) ? true : false;
                if (durum == true)
                {
                    return;
                }


                durum = (Terminal_SeriListesiAnaUrun.okutulanSeriler.Count == 0) ? true : false;
                if (durum == true)
                {
                    frmTerminalSeriTopluGirisi.okutulacakStokKodu = txtStokKodu.Text;
                    frmTerminalSeriTopluGirisi seriTopluGirisi = new frmTerminalSeriTopluGirisi();
                    seriTopluGirisi.ShowDialog();
                }

                while ((Terminal_SeriListesiAnaUrun.okutulanMiktar == 0))
                {
                    durum = (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) ? true : false;
                    if (durum == true)
                    {
                        EvrakBaslangicDegerleri();
                        return;
                    }
                }
            }


            string stokKodu = "";
            string partiKodu = "";
            string seriNo = "";
            string barkod = "";

            string stokKodu2 = "";
            string partiKodu2 = "";
            string seriNo2 = "";
            string barkod2 = "";

            int partiLotNo = 0;
            int partiLotNo2 = 0;

            double miktar = 0;
            double miktar2 = 0;

            stokKodu = txtStokKodu.Text;
            partiKodu = txtPartiKodu.Text;
            seriNo = "";
            barkod = txtBarkod.Text;

            stokKodu2 = txtStokKodu2.Text;
            partiKodu2 = txtPartiKodu2.Text;
            seriNo2 = "";
            barkod2 = txtBarkod2.Text;

            string adresKodu = "";

            adresKodu = txtAdresKodu.Text;

            // Both quantities are parsed only now; the text was already checked above.
            miktar = double.Parse(txtMiktar.Text);
            miktar2 = double.Parse(txtMiktar2.Text);

            // An empty lot box counts as lot 0.
            if (txtLotNo.Text != "")
            {
                partiLotNo = Int32.Parse(txtLotNo.Text);
            }

            if (txtLotNo2.Text != "")
            {
                partiLotNo2 = Int32.Parse(txtLotNo2.Text);
            }

            if (miktar <= 0)
            {
                tabControl1.SelectedIndex = 1;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            // The in quantity is caught here when it is zero: "0" passed the earlier not-negative
            // check, but this stops it and switches to tab 2.
            if (miktar2 <= 0)
            {
                tabControl1.SelectedIndex = 2;
                txtMiktar2.SelectAll();
                txtMiktar2.Focus();
                return;
            }


            // Set only when the user agrees to split the out label; it decides whether the label
            // quantities are rewritten after posting.
            bool etiketBolunecek = false;
            // For a unique out label under dynamic warehousing, the quantity going out may not
            // exceed what the label holds at the address. For example, a label holding 12 and an
            // out quantity of 15 give the message, and the save stops.
            if (uniqueEtiketMi == true && girisCikisTipi == "C" && frmTerminalGiris.dinamikDepoAktif == true)
            {
                float etiketMiktari = ws.adrestekiMiktarTekBarkod(txtAdresKodu.Text, txtBarkod.Text, islemYapilanDepoNo.ToString());
                if (miktar > etiketMiktari)
                {
                    MessageBox.Show("Okutmuş olduğunuz etiket miktari " + etiketMiktari + ".\nİlgili adresten etiket miktarından daha fazla miktarda çıkış yapılamaz.");
                    return;
                }
            }


            // Negative-stock guard for the out stock. It runs only when the warehouse's
            // NEGATIFIZINDEPO parameter is empty and the direction is "C"; the dynamic and
            // non-dynamic branches run the same checks.
            if (frmTerminalGiris.dinamikDepoAktif == true && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "" && girisCikisTipi == "C")
            {
                double depodakiMiktar = 0;
                double partiliMiktar = 0;
                double seriliMiktar = 0;
                // The stock to compare against depends on tracking: kind 0 and unlisted kinds use
                // the total on the slip date, kinds 1 and 2 use the batch/lot quantity, and kind 3
                // uses the quantity for the scanned barcode.
                if (sto_detay_takip == 0)
                {
                    depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (miktar > depodakiMiktar && girisCikisTipi == "C")
                    {
                        MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                        return;
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    partiliMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, partiLotNo);
                    if (girisCikisTipi == "C")
                    {
                        if (miktar > partiliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 3)
                {
                    seriliMiktar = ws.fn_DepodakiSeriliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtBarkod.Text);
                    if (girisCikisTipi == "C")
                    {
                        if (miktar > seriliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nSeriNumarasini düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else
                {
                    depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (miktar > depodakiMiktar && girisCikisTipi == "C")
                    {
                        MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                        return;
                    }
                }
            }
            else
            {
                if (frmTerminalGiris.dinamikDepoAktif == false && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "" && girisCikisTipi == "C")
                {
                    double depodakiMiktar = 0;
                    double partiliMiktar = 0;
                    double seriliMiktar = 0;
                    if (sto_detay_takip == 0)
                    {
                        depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                        if (miktar > depodakiMiktar && girisCikisTipi == "C")
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                    else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                    {
                        partiliMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, partiLotNo);
                        if (girisCikisTipi == "C")
                        {
                            if (miktar > partiliMiktar)
                            {
                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                return;
                            }
                        }
                    }
                    else if (sto_detay_takip == 3)
                    {
                        seriliMiktar = ws.fn_DepodakiSeriliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtBarkod.Text);
                        if (girisCikisTipi == "C")
                        {
                            if (miktar > seriliMiktar)
                            {
                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nSeriNumarasini düşüremezsiniz!");
                                return;
                            }
                        }
                    }
                    else
                    {
                        depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                        if (miktar > depodakiMiktar && girisCikisTipi == "C")
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }

            // The same guard for the in stock, comparing miktar2 with that stock's own quantity in
            // the same warehouse on the slip date.
            if (frmTerminalGiris.dinamikDepoAktif == true && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "" && girisCikisTipi == "C")
            {
                double depodakiMiktar = 0;
                double partiliMiktar = 0;
                double seriliMiktar = 0;
                if (sto_detay_takip2 == 0)
                {
                    depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu2.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (miktar2 > depodakiMiktar && girisCikisTipi == "C")
                    {
                        MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                        return;
                    }
                }
                else if (sto_detay_takip2 == 2 || sto_detay_takip2 == 1)
                {
                    partiliMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu2.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu2.Text, partiLotNo2);
                    if (girisCikisTipi == "C")
                    {
                        if (miktar2 > partiliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip2 == 3)
                {
                    seriliMiktar = ws.fn_DepodakiSeriliMiktar(txtStokKodu2.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtBarkod2.Text);
                    if (girisCikisTipi == "C")
                    {
                        if (miktar2 > seriliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nSeriNumarasini düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else
                {
                    depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu2.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (miktar2 > depodakiMiktar && girisCikisTipi == "C")
                    {
                        MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                        return;
                    }
                }
            }
            else
            {
                if (frmTerminalGiris.dinamikDepoAktif == false && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "" && girisCikisTipi == "C")
                {
                    double depodakiMiktar = 0;
                    double partiliMiktar = 0;
                    double seriliMiktar = 0;
                    if (sto_detay_takip2 == 0)
                    {
                        depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu2.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                        if (miktar2 > depodakiMiktar && girisCikisTipi == "C")
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                    else if (sto_detay_takip2 == 2 || sto_detay_takip2 == 1)
                    {
                        partiliMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu2.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu2.Text, partiLotNo2);
                        if (girisCikisTipi == "C")
                        {
                            if (miktar2 > partiliMiktar)
                            {
                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                return;
                            }
                        }
                    }
                    else if (sto_detay_takip2 == 3)
                    {
                        seriliMiktar = ws.fn_DepodakiSeriliMiktar(txtStokKodu2.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtBarkod2.Text);
                        if (girisCikisTipi == "C")
                        {
                            if (miktar2 > seriliMiktar)
                            {
                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nSeriNumarasini düşüremezsiniz!");
                                return;
                            }
                        }
                    }
                    else
                    {
                        depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu2.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                        if (miktar2 > depodakiMiktar && girisCikisTipi == "C")
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }



            // When the out stock is a unique label and more goes out than comes in, the user must
            // approve splitting the pallet or box. For example, out 10 and in 4 raise the
            // question; Cancel clears both sides and stops.
            if (uniqueEtiketMi == true && miktar > miktar2)
            {
                // Any answer other than OK counts as Cancel.
                DialogResult sonuc = (MessageBox.Show("Palet yada Koliniz Bölünecektir.\nOnaylıyor musunuz?", "SORU", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2).ToString() != "OK") ? DialogResult.Cancel : DialogResult.OK;
                if (sonuc == DialogResult.OK)
                {
                    etiketBolunecek = true;
                }
                else
                {
                    etiketBolunecek = false;
                    EvrakBaslangicDegerleri();
                    txtBarkod.SelectAll();
                    txtBarkod.Focus();
                    return;
                }
            }


            // Shelf-life warnings are on only when the warehouse's SKTDEPO parameter is "EVET".
            // The day count is stored in the static frmTerminalGiris.sktUyariGunSayisi, so other
            // code reading it sees the value from this save.
            string sktParamDegeri = ws.parametreDegerOku("SKTDEPO", islemYapilanDepoNo.ToString());
            if (sktParamDegeri == "EVET")
            {
                frmTerminalGiris.sktUyariGunSayisi = ws.SKTGunSayisiStokKodunaGore(stokKodu);
            }
            else
            {
                frmTerminalGiris.sktUyariGunSayisi = 0;
            }

            // If the service reports that the batch/lot falls under the warning day count, a
            // warning is shown and the save stops before anything is posted.
            if (frmTerminalGiris.sktUyariGunSayisi != 0 && girisCikisTipi == "C")
            {
                durum = false;
                durum = ws.SKTGunSayisi(stokKodu, partiKodu, partiLotNo, frmTerminalGiris.sktUyariGunSayisi);
                if (durum == true)
                {
                    MessageBox.Show("DİKKAT!!!. Sevk etmeye çalıştığınız Ürünün\nSon.Kul.Tar.: " + frmTerminalGiris.sktUyariGunSayisi + " günün altındadır.", "UYARI");
                    return;
                }
            }

            int sira = 0;
            // The document number joins series and number, e.g. "A" and "42" give "A42".
            string belgeNo = txtEvrakSeri.Text + txtEvrakSira.Text;

            sira = Int32.Parse(txtEvrakSira.Text);
            belgeNo = txtEvrakSeri.Text + txtEvrakSira.Text;

            // The out line takes the next line number from the service and the in line the one
            // after it, e.g. 7 and 8.
            int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, tip, cins, gelenEvrakTip, gelenNormalIade);
            int satirNo2 = satirNo + 1;


            string plasiyerKodu = "";
            string cariKodu = "";


            // Both lines are posted with the out stock's sales price, with miktar2 as quantity and
            // toplam = miktar2 × fiyat, e.g. 3 × 12.5 = 37.5. The out quantity miktar serves only
            // the checks and the split question.
            double fiyat = ws.StokSatisFiyati(stokKodu, islemYapilanDepoNo.ToString(), 1);
            double toplam = miktar2 * fiyat;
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
            string dovizCinsi = "TL";
            string sorumlulukMerkezi = "";
            int adresNo = 0;
            string dovizKuru = "0";
            // One reserve id is shared by both lines and by the non-serial placements; the serial
            // loops draw a new one for each serial.
            string rezerveGuid = Guid.NewGuid().ToString();
            string etiketBarkodu = "";

            // Label quantities are read before posting, so the split update below starts from the
            // quantities held before this virement.
            double eklenebilecekMiktar = 0;
            if (uniqueEtiketMi == true)
                eklenebilecekMiktar = ws.BarkodTekKoliMiktariDepoda(txtBarkod.Text, islemYapilanDepoNo);


            double eklenebilecekMiktar2 = 0;
            if (uniqueEtiketMi2 == true)
                eklenebilecekMiktar2 = ws.BarkodTekKoliMiktariDepoda(txtBarkod2.Text, islemYapilanDepoNo);


            string[] donen;

            // The out line is posted first. donen[1] equal to "-1" marks failure, and donen[0] is
            // the line reference passed on to the serial and placement calls.
            donen = ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, belgeNo, satirNo, dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar2, 1, toplam,
                iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2, islemYapilanDepoNo, dovizCinsi,
                sorumlulukMerkezi, adresNo, dovizKuru, partiKodu, partiLotNo, gelenDisTicaretTuru, seriNo, MiroliaTakipNoAna, rezerveGuid, 1, cins, gelenEvrakTip,
                gelenNormalIade, 16, "", "", 0d, etiketBarkodu);

            // Preset to failure, so when the out line fails the in line is never posted and the
            // flow reaches the failure message below.
            string[] donen2 = new string[3] { "-1", "-1", "MESAJ" };

            if (donen[1] != "-1")
            {
                donen2 = ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, belgeNo, satirNo2, dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu2, fiyat, miktar2, 1, toplam, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2, islemYapilanDepoNo, dovizCinsi,
                sorumlulukMerkezi, adresNo, dovizKuru, partiKodu2, partiLotNo2, gelenDisTicaretTuru, seriNo2, MiroliaTakipNoAna, rezerveGuid, 0, cins, gelenEvrakTip,
                gelenNormalIade, 16, "", "", 0d, etiketBarkodu);

                //Eğer Etiket tipi stok kulanilmis ise ve eklenebilecek miktar gireceğimiz miktardan fazla ise bölme islemi gerceklesicek.
                if (etiketBolunecek == true && uniqueEtiketMi == true)
                {
                    // The out label keeps what is left after the move, e.g. 10 − 4 = 6. A decimal
                    // comma becomes a dot for SQL, and quotes in the barcode are doubled.
                    double kalanMiktar = eklenebilecekMiktar - miktar2;

                    string sql = "UPDATE ZZZ_MBTETIKETLERIMIZ SET KUTUMIKTARI='" + kalanMiktar.ToString().Replace(",",".") + "' " + "WHERE BARKODTEK='" + txtBarkod.Text.Replace("'", "''") + "'";

                    ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, sql);
                }
                if (etiketBolunecek == true && uniqueEtiketMi2 == true)
                {
                    // The in label gains the moved quantity, e.g. 2 + 4 = 6. This runs only after
                    // a confirmed split, which itself requires the out stock to be a unique label.
                    double kalanMiktar = (eklenebilecekMiktar2 + miktar2);

                    string sql = "UPDATE ZZZ_MBTETIKETLERIMIZ SET KUTUMIKTARI='" + kalanMiktar.ToString().Replace(",", ".") + "' " + "WHERE BARKODTEK='" + txtBarkod2.Text.Replace("'", "''") + "'";

                    ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, sql);
                    etiketBolunecek = false;
                }
            }

            // Placements follow only when both lines were saved; else the failure is shown, whether
            // or not placements are kept.
            if (frmTerminalGiris.adresYerlesimKaydet == true || donen2[1] == "-1")
            {
                // Placements and serials are written only when the in line was saved too.
                if (donen2[1] != "-1")
                {
                    string kullaniciAdi = frmTerminalGiris.kullaniciAdi;
                    string terminalNo = frmTerminalGiris.terminalNo;

                    if (sto_detay_takip != 3)
                    {
                        // For a non-serial out stock, an out placement "C" on the out line and an
                        // in placement "G" on the in line are written, both for miktar2 at the
                        // same address, each with its own box number and label barcode. A failed
                        // placement is reported, and the flow goes on.
                        durum = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo, stokKodu, partiKodu, partiLotNo, seriNo, miktar2, donen[1], donen[0], adresKodu, barkod, MiroliaTakipNoAna, rezerveGuid, evrakTipi, "C", normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu);
                        if (durum == false)
                        {
                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }

                        durum = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo, stokKodu2, partiKodu2, partiLotNo2, seriNo, miktar2, donen2[1], donen2[0], adresKodu, barkod2, MiroliaTakipNoAna, rezerveGuid, evrakTipi, "G", normalIade, 1, int.Parse(txtKoliNo2.Text), uniqueEtiketBarkodu2);
                        if (durum == false)
                        {
                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else if (sto_detay_takip == 3)
                    {
                        // An empty main-product list returns here, which also skips the final
                        // reset and header lock.
                        if (Terminal_SeriListesiAnaUrun.okutulanSeriler.Count == 0)
                        {
                            return;
                        }

                        if (sto_detay_takip == 3)
                        {
                            // Each out serial gets a fresh upper-case reserve id, a serial
                            // movement tied to the out line, and a placement of quantity 1 at the
                            // serial's own address, in direction girisCikisTipi.
                            for (int i = 0; (i < Terminal_SeriListesiAnaUrun.okutulanSeriler.Count); i++)
                            {
                                string seri = Terminal_SeriListesiAnaUrun.okutulanSeriler[i].seriNumarasi;
                                rezerveGuid = Guid.NewGuid().ToString().ToUpper();

                                durum = ws.SeriHareketAktarKaydet(stokKodu, seri, donen[0], "0");
                                if (durum == false)
                                {
                                    MessageBox.Show(seri + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }

                                durum = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo, stokKodu, partiKodu, partiLotNo, seri, 1, donen[1], donen[0], Terminal_SeriListesiAnaUrun.okutulanSeriler[i].adresKodu, barkod, MiroliaTakipNoAna, rezerveGuid, evrakTipi, girisCikisTipi, normalIade, 1, int.Parse(txtKoliNo.Text), uniqueEtiketBarkodu);
                                if (durum == false)
                                {
                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }

                            }

                            // The shared stock code and count are reset so the next scan starts
                            // clean, and the Clear that follows leaves the list empty.
                            for (int i = 0; (i < Terminal_SeriListesiAnaUrun.okutulanSeriler.Count); i++)
                            {
                                Terminal_SeriListesiAnaUrun.stokKodu = "";
                                Terminal_SeriListesiAnaUrun.okutulanMiktar = 0;
                                Terminal_SeriListesiAnaUrun.okutulanSeriler.RemoveAt(i);
                            }

                            Terminal_SeriListesiAnaUrun.okutulanSeriler.Clear();
                        }

                    }

                    // In-side serials come from Terminal_SeriListesi; an empty list returns before
                    // the final reset and lock.
                    if (sto_detay_takip2 == 3)
                    {

                        if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                        {
                            return;
                        }

                        if (sto_detay_takip2 == 3)
                        {

                            // Each in serial gets its own reserve id, a serial movement on the in
                            // line, and a placement of quantity 1 at the address recorded with
                            // that serial.
                            for (int i = 0; (i < Terminal_SeriListesi.okutulanSeriler.Count); i++)
                            {
                                string seri = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                                rezerveGuid = Guid.NewGuid().ToString().ToUpper();

                                // The incoming serial belongs to the incoming line, its box and
                                // its label, and comes in ("G").
                                durum = ws.SeriHareketAktarKaydet(stokKodu2, seri, donen2[0], "0");
                                if (durum == false)
                                {
                                    MessageBox.Show(seri + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }

                                durum = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo, stokKodu2, partiKodu2, partiLotNo2, seri, 1, donen2[1], donen2[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod2, MiroliaTakipNoAna, rezerveGuid, evrakTipi, "G", normalIade, 1, int.Parse(txtKoliNo2.Text), uniqueEtiketBarkodu2);
                                if (durum == false)
                                {
                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }

                            // As for the out side, the shared stock code and count are reset, and
                            // the Clear that follows empties the list.
                            for (int i = 0; (i < Terminal_SeriListesi.okutulanSeriler.Count); i++)
                            {
                                Terminal_SeriListesi.stokKodu = "";
                                Terminal_SeriListesi.okutulanMiktar = 0;
                                Terminal_SeriListesi.okutulanSeriler.RemoveAt(i);
                            }

                            Terminal_SeriListesi.okutulanSeriler.Clear();
                        }
                    }
                }
                else
                {
                    // The failure message does not return, so the flow still reaches the reset and
                    // lock below.
                    MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }


            // After a save or a failed post, both stock sides are cleared and the header is
            // locked, with the title showing the line count. Focus then moves to the in barcode,
            // overriding the out barcode focus set by EvrakBaslangicDegerleri.
            EvrakBaslangicDegerleri();
            EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, tip, cins);
            txtBarkod2.Focus();
        }
    }
}
