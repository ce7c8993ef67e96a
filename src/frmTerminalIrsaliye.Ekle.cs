/*
 * Ekle validates what the user entered on the terminal form and, once every check passes, saves
 * one stock movement line through the web service held in ws. The checks run in a fixed order:
 * service connection, document header, item lookup, item blocks, customer, address, warehouse,
 * price, quantity, box number, tracking rules by sto_detay_takip, unique label rules, restriction
 * and negative stock checks for "C", and finally the shelf-life warning. A failed check marks a
 * field red and focuses it, or shows a message, and nothing is saved. The method reads and writes
 * static state shared with other forms: the login settings on frmTerminalGiris, the rights on
 * Terminal_KullaniciYetkileri, and the scanned serial list on Terminal_SeriListesi, which the
 * serial entry dialog fills and this code empties after saving. After a save attempt the method
 * calls EvrakBaslangicDegerleri and then EvrakUstBilgiKilitle, and moves focus back to the
 * scanning field.
 */
namespace WS
{
    using Microsoft.WindowsCE.Forms;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmTerminalIrsaliye : Form
    {
        /// <summary>
        /// Each check is one branch of an if/else-if chain or is followed by a return, so the first
        /// check that fails ends the call and no later service call runs. Keep this order when
        /// adding checks: for example, the item block checks need txtStokKodu, and the stock checks
        /// need the parsed quantity and lot number.
        /// </summary>
        private void Ekle()
        {
            // These locals are assigned only on the save path. Several are never used on an early
            // return, and some are reassigned per serial further down.
            string stokKodu;
            frmTerminalTedarikciPartiLot lotlar;
            frmTerminalSeriTopluGirisi seriTopluGirisi;
            string barkod;
            string partiKodu;
            string seriNo;
            string adresKodu;
            int lotNo;
            int evrakSira;
            double miktar;
            float fMiktarTekBarkod;
            double fn_DepodakiMiktar;
            double fn_DepodakiPartiliMiktar;
            double AdrestekiMiktar;
            // Every later check calls the web service, so the whole method depends on this
            // connection test. When the test fails, the only result is the message in the final
            // else branch.
            if (Terminal_Islemler.WebServisBaglantiTesti())
            {
                // The header checks run first. An empty series or sequence switches to tab 0 so
                // the marked field is visible, and the series is checked before the sequence.
                if (this.txtEvrakSeri.Text == "")
                {
                    this.tabControl1.SelectedIndex = 0;
                    this.txtEvrakSeri.BackColor = Color.Red;
                    this.txtEvrakSeri.Focus();
                }
                else if (this.txtEvrakSira.Text == "")
                {
                    this.tabControl1.SelectedIndex = 0;
                    this.txtEvrakSira.BackColor = Color.Red;
                    this.txtEvrakSira.Focus();
                }
                else if (!this.stokBulundumu)
                {
                    this.txtBarkod.BackColor = Color.Red;
                    this.txtBarkod.Focus();
                }
                else if (this.txtStokKodu.Text == "")
                {
                    this.txtBarkod.BackColor = Color.Red;
                    this.txtBarkod.Focus();
                }
                else
                {
                    // For direction "G" the item column sto_malkabul_dursun is read. A value of
                    // "1", or "true" in any letter case (upper-cased to "TRUE"), blocks the line;
                    // "0" or an empty value lets it through.
                    if ((this.txtStokKodu.Text != "") && (girisCikisTipi == "G"))
                    {
                        string malKabulDursun = this.ws.stokKolonOku(this.txtStokKodu.Text, "sto_malkabul_dursun");
                        if ((malKabulDursun == "1") || (malKabulDursun.ToUpper() == "TRUE"))
                        {
                            MessageBox.Show("Bu Üründe Mal Kabulu Yapılamaz");
                            return;
                        }
                    }
                    // For direction "C" the same test uses the column sto_satis_dursun. Both item
                    // blocks return right after their message, without marking any field.
                    if ((this.txtStokKodu.Text != "") && (girisCikisTipi == "C"))
                    {
                        string satisDursun = this.ws.stokKolonOku(this.txtStokKodu.Text, "sto_satis_dursun");
                        if ((satisDursun == "1") || (satisDursun.ToUpper() == "TRUE"))
                        {
                            MessageBox.Show("Bu Üründe Mal Çıkışı Yapılamaz");
                            return;
                        }
                    }
                    // An empty customer code switches to tab 0 and focuses the field but does not
                    // color it red.
                    if (this.txtMusteriKodu.Text == "")
                    {
                        this.tabControl1.SelectedIndex = 0;
                        this.txtMusteriKodu.Focus();
                    }
                    else if (frmTerminalGiris.dinamikDepoAktif && (this.txtAdresKodu.Text == ""))
                    {
                        this.txtAdresKodu.BackColor = Color.Red;
                        this.txtAdresKodu.Focus();
                    }
                    else
                    {
                        // Items with sto_detay_takip other than 3 have their address verified
                        // against the selected warehouse here. Serial items skip this step because
                        // each scanned serial carries its own address, and that address is used
                        // when the serial placements are written.
                        if (frmTerminalGiris.dinamikDepoAktif && (sto_detay_takip != 3))
                        {
                            if (this.txtAdresKodu.Text == "")
                            {
                                this.txtAdresKodu.BackColor = Color.Red;
                                this.txtAdresKodu.Focus();
                                return;
                            }
                            // An address of "X" in either case is accepted without a service
                            // lookup. Further down, the same "X" also turns off every negative
                            // stock comparison.
                            if (this.txtAdresKodu.Text.ToUpper() != "X")
                            {
                                bool adresVarmi = this.ws.AdresKoduVarmi(this.txtAdresKodu.Text, islemYapilanDepoNo.ToString());
                                if (!adresVarmi)
                                {
                                    this.txtAdresKodu.BackColor = Color.Red;
                                    this.txtAdresKodu.Focus();
                                    return;
                                }
                            }
                            // Green marks the address as accepted. Price and quantity are only
                            // checked after this point.
                            this.txtAdresKodu.BackColor = Color.LightGreen;
                        }
                        // A warehouse must be selected in the combo box. The price is only tested
                        // for being non-empty here; its text is parsed with double.Parse when the
                        // line is saved.
                        if (this.cmbDepo.SelectedIndex < 0)
                        {
                            this.cmbDepo.Focus();
                        }
                        else if (this.txtFiyat.Text == "")
                        {
                            this.txtFiyat.BackColor = Color.Red;
                            this.txtFiyat.Focus();
                        }
                        else
                        {
                            // An empty box number becomes "1" before saving, and any other box
                            // value must be a whole number.
                            if (this.txtKoliNo.Text == "")
                            {
                                this.txtKoliNo.Text = "1";
                            }
                            // The quantity must be non-empty, must parse as a double greater than
                            // zero, and must not exceed 99999999. For example, "0" fails the
                            // second test, "100000000" fails the third, and "12.5" passes when the
                            // device culture uses a dot for decimals.
                            if (this.txtMiktar.Text == "")
                            {
                                this.txtMiktar.BackColor = Color.Red;
                                this.txtMiktar.SelectAll();
                                this.txtMiktar.Focus();
                            }
                            else if (!double.TryParse(this.txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0.0)
                            {
                                this.txtMiktar.BackColor = Color.Red;
                                this.txtMiktar.SelectAll();
                                this.txtMiktar.Focus();
                            }
                            else if (double.Parse(this.txtMiktar.Text) > 99999999.0)
                            {
                                this.txtMiktar.BackColor = Color.Red;
                                this.txtMiktar.SelectAll();
                                this.txtMiktar.Focus();
                            }
                            else if (!int.TryParse(this.txtKoliNo.Text, out _))
                            {
                                this.txtKoliNo.BackColor = Color.Red;
                                this.txtKoliNo.SelectAll();
                                this.txtKoliNo.Focus();
                            }
                            else
                            {
                                this.txtMiktar.BackColor = Color.LightGreen;
                                // A value of 1 in sto_detay_takip requires only a party code, and
                                // the lot number is not checked.
                                if (sto_detay_takip == 1)
                                {
                                    if (this.txtPartiKodu.Text == "")
                                    {
                                        this.txtPartiKodu.BackColor = Color.Red;
                                        this.txtPartiKodu.Focus();
                                        return;
                                    }
                                    this.txtPartiKodu.BackColor = Color.LightGreen;
                                }
                                else if ((sto_detay_takip == 2) || (sto_detay_takip == 1))
                                {
                                    if (this.txtPartiKodu.Text == "")
                                    {
                                        this.txtPartiKodu.BackColor = Color.Red;
                                        this.txtPartiKodu.Focus();
                                        return;
                                    }
                                    if (this.txtLotNo.Text == "")
                                    {
                                        this.txtLotNo.BackColor = Color.Red;
                                        this.txtLotNo.Focus();
                                        return;
                                    }
                                    // Only users with the lot-card right or supervisor right may
                                    // continue with a lot-tracked item whose lot card is missing.
                                    // Other users are sent back to the lot field.
                                    if ((Terminal_KullaniciYetkileri.PARTI_LOT_KARTI == 1) || (Terminal_KullaniciYetkileri.SUPERVISOR == 1))
                                    {
                                        // This looks up the lot card by item code, party code and
                                        // lot number. If the card is missing, a Yes/No question is
                                        // shown with No as the default. Answering No does not stop
                                        // the line; the code continues to the supplier lot step
                                        // without creating a card.
                                        if (!this.ws.partiLotKartiVarmiStokKoduKontrol(this.txtStokKodu.Text, this.txtPartiKodu.Text, int.Parse(this.txtLotNo.Text)))
                                        {
                                            // The dialog result is turned into text and
                                            // upper-cased, so only DialogResult.Yes matches "YES".
                                            if (MessageBox.Show("Girmiş olduğunuz " + this.txtPartiKodu.Text + "-" + this.txtLotNo.Text + "\nParti Lot Kartı Mikro'ya kayıtlı değildir. Parti Lot Kartının Açılmasını ister misiniz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2).ToString().ToUpper() == "YES")
                                            {
                                                // A shelf-life date of today or earlier is refused
                                                // before the lot card is created. The input panel is
                                                // closed so the date picker stays visible.
                                                if (this.dtpSKT.Value.Date <= DateTime.Today)
                                                {
                                                    MessageBox.Show("SKT Tarihi Bugün Olamaz!!!!!!");
                                                    this.dtpSKT.Focus();
                                                    if (this.inputPanel1.Enabled)
                                                    {
                                                        this.inputPanel1.Enabled = false;
                                                    }
                                                    return;
                                                }
                                                // The lot card is created with the date chosen in
                                                // dtpSKT, which the check above has already required
                                                // to be later than today.
                                                this.ws.partiLotKaydetSKTli(this.txtStokKodu.Text, this.txtPartiKodu.Text, int.Parse(this.txtLotNo.Text), this.dtpSKT.Value);
                                            }
                                        }
                                    }
                                    else if (!this.ws.partiLotKartiVarmiStokKoduKontrol(this.txtStokKodu.Text, this.txtPartiKodu.Text, int.Parse(this.txtLotNo.Text)))
                                    {
                                        this.txtPartiKodu.BackColor = Color.Red;
                                        this.txtPartiKodu.SelectAll();
                                        this.txtPartiKodu.Focus();
                                        return;
                                    }
                                    // For direction "G" with TEDARIKCIPARTILOTGIRILSIN set, the
                                    // item, party, lot and customer are handed to
                                    // frmTerminalTedarikciPartiLot through its static fields
                                    // before the modal dialog opens. The dialog's result is not
                                    // read here.
                                    if (frmTerminalGiris.TEDARIKCIPARTILOTGIRILSIN && (girisCikisTipi == "G"))
                                    {
                                        frmTerminalTedarikciPartiLot.gelenStokKodu = this.txtStokKodu.Text;
                                        frmTerminalTedarikciPartiLot.gelenPartiKodu = this.txtPartiKodu.Text;
                                        frmTerminalTedarikciPartiLot.gelenLotNo = this.txtLotNo.Text;
                                        frmTerminalTedarikciPartiLot.gelenMusteriKodu = this.txtMusteriKodu.Text;
                                        lotlar = new frmTerminalTedarikciPartiLot();
                                        lotlar.ShowDialog();
                                    }
                                    this.txtPartiKodu.BackColor = Color.LightGreen;
                                    this.txtLotNo.BackColor = Color.LightGreen;
                                }
                                else if (sto_detay_takip == 3)
                                {
                                    // The loop ends in only two ways: the shared serial quantity
                                    // becomes non-zero, or the user answers Yes to give up.
                                    while (true)
                                    {
                                        // While no serial is counted the serial entry dialog
                                        // opens, again after each No.
                                        if (Terminal_SeriListesi.okutulanSeriler.Count == 0 || Terminal_SeriListesi.okutulanMiktar == 0.0)
                                        {
                                            frmTerminalSeriTopluGirisi.okutulacakStokKodu = this.txtStokKodu.Text;
                                            seriTopluGirisi = new frmTerminalSeriTopluGirisi();
                                            seriTopluGirisi.ShowDialog();
                                        }
                                        // If serials were already counted before Ekle was called,
                                        // the dialog is not shown and the loop breaks on the first
                                        // pass.
                                        if (Terminal_SeriListesi.okutulanMiktar != 0.0)
                                        {
                                            break;
                                        }
                                        // Answering Yes gives up the whole line: the form is reset
                                        // through EvrakBaslangicDegerleri and nothing is saved. No
                                        // is the default button, so the dialog opens again.
                                        if (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                        {
                                            this.EvrakBaslangicDegerleri();
                                            return;
                                        }
                                    }
                                }
                                // For a unique label, UretimKaydiVarmi returning 0 stops the line.
                                // The message shows the party code as the order number.
                                if (this.uniqueEtiketMi)
                                {
                                    if (this.ws.UretimKaydiVarmi(this.uniqueEtiketBarkodu) == 0)
                                    {
                                        MessageBox.Show("'" + this.txtPartiKodu.Text + "' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız\nİŞ EMRİ NO = " + this.txtPartiKodu.Text);
                                        return;
                                    }
                                    // This test rejects a label that was already read into this
                                    // document for the same series, sequence, type, direction,
                                    // warehouse and address. When chkSil is checked, the label is
                                    // let through.
                                    if (this.ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(this.uniqueEtiketBarkodu, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, evrakTipi, girisCikisTipi, islemYapilanDepoNo.ToString(), this.txtAdresKodu.Text) && !this.chkSil.Checked)
                                    {
                                        MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir.");
                                        return;
                                    }
                                }
                                // From here on, the form values are copied into locals. seriNo
                                // stays empty for the main line, because serial numbers are only
                                // written in the per-serial placement loop. lotNo stays 0 when the
                                // lot field is empty.
                                stokKodu = "";
                                partiKodu = "";
                                seriNo = "";
                                barkod = "";
                                adresKodu = "";
                                lotNo = 0;
                                evrakSira = 0;
                                miktar = 0.0;
                                stokKodu = this.txtStokKodu.Text;
                                partiKodu = this.txtPartiKodu.Text;
                                seriNo = "";
                                barkod = this.txtBarkod.Text;
                                adresKodu = this.txtAdresKodu.Text;
                                miktar = double.Parse(this.txtMiktar.Text);
                                if (this.txtLotNo.Text != "")
                                {
                                    lotNo = int.Parse(this.txtLotNo.Text);
                                }
                                // For direction "C" with a party code, a restriction found for
                                // this warehouse, address, item, party and lot stops the shipment
                                // and returns focus to the barcode field.
                                if ((partiKodu != "") && (girisCikisTipi == "C"))
                                {
                                    if (this.ws.partiLotKisitVarmiPartiPartiLotKartiAdresBazli(islemYapilanDepoNo.ToString(), this.txtAdresKodu.Text, stokKodu, partiKodu, lotNo.ToString()))
                                    {
                                        MessageBox.Show("Bu Partilotta KISITLAMA bulunmaktadır.\nSevkiyatı Yapılamaz.");
                                        this.txtBarkod.SelectAll();
                                        this.txtBarkod.Focus();
                                        return;
                                    }
                                }
                                // For a unique label shipped from a dynamic warehouse, the
                                // quantity cannot exceed what that label holds at the address. For
                                // example, a label holding 10 at the address refuses a quantity of
                                // 12.
                                if (this.uniqueEtiketMi && ((girisCikisTipi == "C") && frmTerminalGiris.dinamikDepoAktif))
                                {
                                    fMiktarTekBarkod = this.ws.adrestekiMiktarTekBarkod(this.txtAdresKodu.Text, this.txtBarkod.Text, Convert.ToString(islemYapilanDepoNo));
                                    if (miktar > fMiktarTekBarkod)
                                    {
                                        MessageBox.Show("Okutmuş olduğunuz etiket miktari " + fMiktarTekBarkod.ToString() + ".\nİlgili adresten etiket miktarından daha fazla miktarda çıkış yapılamaz.");
                                        return;
                                    }
                                }
                                // The negative stock checks run only for direction "C" when the
                                // NEGATIFIZINDEPO parameter for this warehouse reads as an empty
                                // string; any other value skips them. This branch, for dynamic
                                // warehouses, also compares against the address quantity.
                                if ((frmTerminalGiris.dinamikDepoAktif && (this.ws.parametreDegerOku("NEGATIFIZINDEPO", this.islemYapilanDepoNo.ToString()) == "")) && (girisCikisTipi == "C"))
                                {
                                    fn_DepodakiMiktar = 0.0;
                                    fn_DepodakiPartiliMiktar = 0.0;
                                    // With sto_detay_takip 0, both the warehouse quantity at the
                                    // document date and the address quantity must cover the line.
                                    // For example, warehouse 50, address 8 and quantity 10 passes
                                    // the warehouse test but fails the address test.
                                    if (sto_detay_takip == 0)
                                    {
                                        fn_DepodakiMiktar = this.ws.fn_DepodakiMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value);
                                        if (this.txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > fn_DepodakiMiktar)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                            AdrestekiMiktar = this.ws.AdrestekiMiktar(this.txtStokKodu.Text, "", 0, "", this.islemYapilanDepoNo.ToString(), this.txtAdresKodu.Text);
                                            if (miktar > AdrestekiMiktar)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + this.txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                        }
                                    }
                                    else if ((sto_detay_takip == 2) || (sto_detay_takip == 1))
                                    {
                                        fn_DepodakiPartiliMiktar = this.ws.fn_DepodakiPartiliMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value, this.txtPartiKodu.Text, lotNo);
                                        if (this.txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > fn_DepodakiPartiliMiktar)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                            AdrestekiMiktar = this.ws.AdrestekiMiktar(this.txtStokKodu.Text, this.txtPartiKodu.Text, lotNo, "", this.islemYapilanDepoNo.ToString(), this.txtAdresKodu.Text);
                                            if (miktar > AdrestekiMiktar)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + this.txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        fn_DepodakiMiktar = this.ws.fn_DepodakiMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value);
                                        if (this.txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > fn_DepodakiMiktar)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                        }
                                    }
                                }
                                else if ((!frmTerminalGiris.dinamikDepoAktif && (this.ws.parametreDegerOku("NEGATIFIZINDEPO", this.islemYapilanDepoNo.ToString()) == "")) && (girisCikisTipi == "C"))
                                {
                                    fn_DepodakiMiktar = 0.0;
                                    fn_DepodakiPartiliMiktar = 0.0;
                                    if (sto_detay_takip == 0)
                                    {
                                        fn_DepodakiMiktar = this.ws.fn_DepodakiMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value);
                                        if ((this.txtAdresKodu.Text.ToUpper() != "X") && (miktar > fn_DepodakiMiktar))
                                        {
                                            MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                    }
                                    else if ((sto_detay_takip == 2) || (sto_detay_takip == 1))
                                    {
                                        fn_DepodakiPartiliMiktar = this.ws.fn_DepodakiPartiliMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value, this.txtPartiKodu.Text, lotNo);
                                        if ((this.txtAdresKodu.Text.ToUpper() != "X") && (miktar > fn_DepodakiPartiliMiktar))
                                        {
                                            MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        fn_DepodakiMiktar = this.ws.fn_DepodakiMiktar(this.txtStokKodu.Text, this.islemYapilanDepoNo, this.dtEvrakTarihi.Value);
                                        if ((this.txtAdresKodu.Text.ToUpper() != "X") && (miktar > fn_DepodakiMiktar))
                                        {
                                            MessageBox.Show("İşlem Yaptığınız " + this.islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                            return;
                                        }
                                    }
                                }
                                // For sto_detay_takip 2 on entry, a missing lot card is created
                                // without a shelf-life date. This lookup uses only the party and
                                // lot, while the check at the rights step also passed the item
                                // code.
                                if ((sto_detay_takip == 2) && (girisCikisTipi == "G"))
                                {
                                    if (!this.ws.partiLotKartiVarmi(partiKodu, lotNo))
                                    {
                                        this.ws.partiLotKaydet(stokKodu, partiKodu, lotNo);
                                    }
                                }
                                // The SKTDEPO parameter "EVET" takes the warning days from the
                                // item. Any other value sets them to 0, which turns the shelf-life
                                // check below off. The value is stored in the static
                                // frmTerminalGiris.sktUyariGunSayisi, where other forms can read
                                // it.
                                if (this.ws.parametreDegerOku("SKTDEPO", this.islemYapilanDepoNo.ToString()) == "EVET")
                                {
                                    frmTerminalGiris.sktUyariGunSayisi = this.ws.SKTGunSayisiStokKodunaGore(stokKodu);
                                }
                                else
                                {
                                    frmTerminalGiris.sktUyariGunSayisi = 0;
                                }
                                bool sktUyarisi = false;
                                if (frmTerminalGiris.sktUyariGunSayisi != 0)
                                {
                                    // SKTGunSayisi is asked only when the warning days are
                                    // non-zero, and its result alone decides between showing the
                                    // warning and saving the line.
                                    sktUyarisi = this.ws.SKTGunSayisi(stokKodu, partiKodu, lotNo, frmTerminalGiris.sktUyariGunSayisi);
                                }
                                // When the product is within the warning days, only the warning is
                                // shown and the line is not saved. Because of this, the SKT note
                                // in aciklama is never filled on a saved line.
                                if (sktUyarisi)
                                {
                                    // The warning branch neither resets the form nor moves focus,
                                    // so the entered values stay on screen.
                                    MessageBox.Show("DİKKAT!!!. Sevk yada Kabul etmeye çalıştığınız Ürünün\nSon.Kul.Tar.: " + frmTerminalGiris.sktUyariGunSayisi + " günün altındadır.", "UYARI");
                                }
                                else
                                {
                                    // An empty document number falls back to series and sequence
                                    // joined by a dash. For example, series "A" and sequence "15"
                                    // give "A-15".
                                    evrakSira = int.Parse(this.txtEvrakSira.Text);
                                    string belgeNo = this.txtBelgeNo.Text;
                                    if (this.txtBelgeNo.Text == "")
                                    {
                                        belgeNo = this.txtEvrakSeri.Text + "-" + this.txtEvrakSira.Text;
                                    }
                                    // The line number comes from the service for this series,
                                    // sequence and document type before the save call.
                                    int satirNo = this.ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, this.txtEvrakSeri.Text, evrakSira, tip, cins, gelenEvrakTip, gelenNormalIade);
                                    string plasiyerKodu = this.secilenPlasiyerKodu;
                                    string cariKodu = this.txtMusteriKodu.Text;
                                    // The amount is quantity times price, and the tax is the
                                    // amount times the rate divided by 100. For example, 3 × 12.5
                                    // = 37.5, and at a rate of 18 the tax is 6.75.
                                    double fiyat = double.Parse(this.txtFiyat.Text);
                                    double tutar = miktar * fiyat;
                                    // All six discount values are sent as zero, the currency as
                                    // "TL", the address number as 1 and the exchange rate as "0".
                                    double iskonto1 = 0.0;
                                    double iskonto2 = 0.0;
                                    double iskonto3 = 0.0;
                                    double iskonto4 = 0.0;
                                    double iskonto5 = 0.0;
                                    double iskonto6 = 0.0;
                                    double kdvOrani = this.ws.kdvOraniOku(this.stokKdvOrani);
                                    double kdvTutari = (tutar * kdvOrani) / 100.0;
                                    string aciklama = "";
                                    string aciklama2 = "";
                                    string dovizCinsi = "TL";
                                    string sorumlulukMerkezi = this.secilenSorumlulukMerkezi;
                                    if (sktUyarisi)
                                    {
                                        aciklama = "Dikkat SKT:" + frmTerminalGiris.sktUyariGunSayisi + " gün altındadır.";
                                    }
                                    int adresNo = 1;
                                    string dovizKuru = "0";
                                    // Each saved line gets a new GUID as MbtTakipNo, next to the
                                    // form-level MbtTakipNoAna. Serial placements below replace it
                                    // with a separate upper-case GUID per serial.
                                    string MbtTakipNo = Guid.NewGuid().ToString();
                                    // The result array is read by position: element 1 is compared
                                    // with "-1" to decide whether the save succeeded, and elements 1
                                    // and 0 are passed to every address placement call. Any change to the order of values
                                    // the service returns breaks all later steps.
                                    string[] kayitSonucu = this.ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, belgeNo, satirNo, this.dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, 1, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2, this.islemYapilanDepoNo, dovizCinsi, sorumlulukMerkezi, adresNo, dovizKuru, partiKodu, lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, MbtTakipNo, tip, cins, gelenEvrakTip, gelenNormalIade, 16, "", "", 0.0, this.txtProjeKodu.Text);
                                    // The box number was checked as an integer before, so this
                                    // parse matches that check, and an empty value still defaults
                                    // to 1.
                                    int koliNo = 1;
                                    if (this.txtKoliNo.Text != "")
                                    {
                                        koliNo = int.Parse(this.txtKoliNo.Text);
                                    }
                                    string projeKodu = this.txtProjeKodu.Text;
                                    // Address placement is written only when the login settings
                                    // ask for it. Without it, only the delivery line is saved, and
                                    // a line that was not saved still shows its error.
                                    if (frmTerminalGiris.adresYerlesimKaydet || kayitSonucu[1] == "-1")
                                    {
                                        // Inside this block a save result of "-1" only leads to
                                        // the error message, so a failed line never gets
                                        // placements. When placement is turned off and the save
                                        // succeeded, the whole block is skipped, including the
                                        // emptying of the shared serial list.
                                        if (kayitSonucu[1] != "-1")
                                        {
                                            string terminalNo = frmTerminalGiris.terminalNo;
                                            string kullaniciAdi = frmTerminalGiris.kullaniciAdi;
                                            // A non-serial line gets one placement with the full
                                            // quantity and the form's address. A non-empty project
                                            // code switches to the call that also carries that
                                            // code. A failed placement only shows a message; the
                                            // line stays saved and the form is still reset.
                                            if (sto_detay_takip != 3)
                                            {
                                                if (projeKodu == "")
                                                {
                                                    if (!this.ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, this.islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNo, miktar, kayitSonucu[1], kayitSonucu[0], adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, this.uniqueEtiketBarkodu))
                                                    {
                                                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                    }
                                                }
                                                else if (!this.ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, this.islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNo, miktar, kayitSonucu[1], kayitSonucu[0], adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, this.uniqueEtiketBarkodu, projeKodu))
                                                {
                                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                }
                                            }
                                            else if (sto_detay_takip == 3)
                                            {
                                                // An empty serial list returns here before the form
                                                // reset and header lock below, so the entered values
                                                // stay on the form.
                                                if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                                                {
                                                    return;
                                                }
                                                // Each scanned serial gets a serial movement linked
                                                // through kayitSonucu[0], and then its own placement
                                                // with quantity 1.0 at that serial's address. For
                                                // example, three serials give three movements and
                                                // three placements of 1.0 each, whatever the line
                                                // quantity was.
                                                for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                                {
                                                    string seriNumarasiStr = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                                                    MbtTakipNo = Guid.NewGuid().ToString().ToUpper();
                                                    if (!this.ws.SeriHareketAktarKaydet(stokKodu, seriNumarasiStr, kayitSonucu[0], "0"))
                                                    {
                                                        MessageBox.Show(seriNumarasiStr + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                    }
                                                    if (projeKodu == "")
                                                    {
                                                        if (!this.ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, this.islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNumarasiStr, 1.0, kayitSonucu[1], kayitSonucu[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, this.uniqueEtiketBarkodu))
                                                        {
                                                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                        }
                                                    }
                                                    else if (!this.ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, this.txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, this.islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNumarasiStr, 1.0, kayitSonucu[1], kayitSonucu[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, this.uniqueEtiketBarkodu, projeKodu))
                                                    {
                                                        MessageBox.Show("Projeli Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                    }
                                                }
                                                // This loop clears the shared item code and counted
                                                // quantity. The Clear call after it leaves the list
                                                // empty whatever the loop removed, so the next
                                                // serial item opens the entry dialog again.
                                                for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                                {
                                                    Terminal_SeriListesi.stokKodu = "";
                                                    Terminal_SeriListesi.okutulanMiktar = 0.0;
                                                    Terminal_SeriListesi.okutulanSeriler.RemoveAt(i);
                                                }
                                                Terminal_SeriListesi.okutulanSeriler.Clear();
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        }
                                    }
                                    // After a save attempt, successful or not, the form is reset
                                    // first and the header is locked next with the warehouse,
                                    // date, tip and cins. Focus then goes to the address field for
                                    // dynamic warehouses and to the barcode field otherwise.
                                    this.EvrakBaslangicDegerleri();
                                    this.EvrakUstBilgiKilitle(this.islemYapilanDepoNo.ToString(), this.dtEvrakTarihi.Value, tip, cins);
                                    if (frmTerminalGiris.dinamikDepoAktif)
                                    {
                                        this.txtAdresKodu.SelectAll();
                                        this.txtAdresKodu.Focus();
                                    }
                                    else
                                    {
                                        this.txtBarkod.Focus();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a service connection no check runs and nothing is saved; this message is
                // the whole result.
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
            }
        }
    }
}
