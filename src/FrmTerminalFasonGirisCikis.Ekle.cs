/*
 * Ekle checks one line typed on this terminal form, then saves it as a stock movement tied to a
 * work order through the web service object ws. The checks run in a fixed order, from connection
 * and document header through stock, address, depot, price, parcel, quantity and tracking type,
 * and each failure stops the method by turning the field red and focusing it, or by showing a
 * message. Service-side rules follow: blocked products, unique labels, lot restrictions, negative
 * stock and expiry-day warnings. After a successful save it writes bin placements and, for
 * serial-tracked stock, one record per scanned serial. It then resets the form. The static
 * frmTerminalGiris fields and the static Terminal_SeriListesi list link this method to the login
 * screen and to the serial bulk-entry dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    public partial class FrmTerminalFasonGirisCikis : Form
    {
        /// <summary>
        /// Each guard either returns or ends its branch with nothing saved. Only the last else
        /// chain reaches the save and the reset at the end, so the order of the checks decides
        /// which field gets focus when several are wrong.
        /// </summary>
        private void Ekle()
        {
            string sonuc;
            // A fresh bulk-entry dialog is built on each pass of the serial loop below and shown
            // modally.
            frmTerminalSeriTopluGirisi seriTopluGirisi;
            // The connection test comes first. If it fails, only a message is shown and no field
            // is touched.
            if (Terminal_Islemler.WebServisBaglantiTesti() == false)
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
            }
            else if (txtEvrakSeri.Text == "")
            {
                // Tab 0 holds the document header fields, so it is selected before the empty
                // series box is focused.
                this.tabControl1.SelectedIndex = 0;
                txtEvrakSeri.BackColor = System.Drawing.Color.Red;
                txtEvrakSeri.Focus();

            }
            else if (txtEvrakSira.Text == "")
            {
                this.tabControl1.SelectedIndex = 0;
                txtEvrakSira.BackColor = System.Drawing.Color.Red;
                txtEvrakSira.Focus();

            }
            else if (stokBulundumu == false)
            {
                txtBarkod.BackColor = System.Drawing.Color.Red;
                txtBarkod.Focus();
            }
            else if (txtStokKodu.Text == "")
            {
                txtBarkod.BackColor = System.Drawing.Color.Red;
                txtBarkod.Focus();
                return;
            }
            else
            {
                // Entries ("G") and exits ("C") each read a different block flag from the stock
                // card. A value of "1", or "true" in any casing, stops the line.
                if (txtStokKodu.Text != "" && girisCikisTipi == "G")
                {
                    //ürünü malkabul ekranından kullanmaya çalışırsa izin verme stokaraürün panelindeki ayardan bakılacak
                    sonuc = ws.stokKolonOku(txtStokKodu.Text, "sto_malkabul_dursun");
                    if (sonuc == "1" || sonuc.ToUpper() == "TRUE")
                    {
                        MessageBox.Show("Bu Üründe Mal Kabulu Yapılamaz");
                        return;
                    }
                }
                if (txtStokKodu.Text != "" && girisCikisTipi == "C")
                {
                    //ürünü mal çıkışından kullanmaya çalışırsa izin verme stokaraürün panelindeki ayardan bakılacak
                    sonuc = ws.stokKolonOku(txtStokKodu.Text, "sto_satis_dursun");
                    if (sonuc == "1" || sonuc.ToUpper() == "TRUE")
                    {
                        MessageBox.Show("Bu Üründe Mal Çıkışı Yapılamaz");
                        return;
                    }
                }
                // The customer code is required before anything is saved. Like the series and
                // number checks, it switches to the header tab.
                if (txtMusteriKodu.Text == "")
                {
                    this.tabControl1.SelectedIndex = 0;
                    txtMusteriKodu.Focus();
                    return;
                }
                else if (txtIsEmriNo.Text == "")
                {
                    txtIsEmriNo.Focus();
                }
                else if ((frmTerminalGiris.dinamikDepoAktif == true) && txtAdresKodu.Text == "")
                {
                    txtAdresKodu.BackColor = System.Drawing.Color.Red;
                    txtAdresKodu.Focus();
                }
                else
                {
                    // For stock that is not serial-tracked, the typed address is checked against
                    // the chosen depot. The letter "X" in any casing skips the existence check.
                    // Serial-tracked stock takes its addresses from each scanned serial instead.
                    if ((frmTerminalGiris.dinamikDepoAktif == true) && sto_detay_takip != 3)
                    {
                        if (txtAdresKodu.Text == "")
                        {
                            txtAdresKodu.BackColor = System.Drawing.Color.Red;
                            txtAdresKodu.Focus();
                            return;
                        }
                        if (txtAdresKodu.Text.ToUpper() != "X")
                        {
                            if (ws.AdresKoduVarmi(txtAdresKodu.Text, islemYapilanDepoNo.ToString()) == false)
                            {
                                txtAdresKodu.BackColor = System.Drawing.Color.Red;
                                txtAdresKodu.Focus();
                                return;
                            }
                        }
                        // Green marks the address as accepted, so a red box left from an earlier
                        // try is cleared.
                        txtAdresKodu.BackColor = System.Drawing.Color.LightGreen;
                    }
                    // SelectedIndex is -1 when no depot is chosen in the combo box.
                    if (cmbDepo.SelectedIndex < 0)
                    {
                        cmbDepo.Focus();
                    }
                    else if (txtFiyat.Text == "")
                    {
                        txtFiyat.BackColor = System.Drawing.Color.Red;
                        txtFiyat.Focus();
                    }
                    else
                    {
                        // An empty parcel number defaults to 1, and any other text must be a whole
                        // number before anything is saved.
                        if (txtKoliNo.Text == "")
                        {
                            txtKoliNo.Text = "1";
                        }
                        if (!int.TryParse(txtKoliNo.Text, out _))
                        {
                            txtKoliNo.BackColor = System.Drawing.Color.Red;
                            txtKoliNo.SelectAll();
                            txtKoliNo.Focus();
                            return;
                        }
                        if (txtMiktar.Text == "")
                        {
                            txtMiktar.BackColor = System.Drawing.Color.Red;
                            txtMiktar.SelectAll();
                            txtMiktar.Focus();
                        }
                        else if (!double.TryParse(txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
                        {
                            txtMiktar.BackColor = System.Drawing.Color.Red;
                            txtMiktar.SelectAll();
                            txtMiktar.Focus();
                        }
                        else if (double.Parse(txtMiktar.Text) > 99999999)
                        {
                            txtMiktar.BackColor = System.Drawing.Color.Red;
                            txtMiktar.SelectAll();
                            txtMiktar.Focus();
                        }
                        //seri takiplerine göre kontrol et
                        //detay takip = 
                        // 0 hareket takibi yok
                        // 1 parti takibi var
                        // 2 parti lot takibi var
                        // 3 seri takibi var
                        else
                        {
                            txtMiktar.BackColor = System.Drawing.Color.LightGreen;
                            // Type 1 (lot only) needs just a lot code. The branch below handles
                            // type 2, which also needs a lot number.
                            if (sto_detay_takip == 1)
                            {
                                if (txtPartiKodu.Text == "")
                                {
                                    txtPartiKodu.BackColor = System.Drawing.Color.Red;
                                    txtPartiKodu.Focus();
                                    return;
                                }
                                else
                                {
                                    txtPartiKodu.BackColor = System.Drawing.Color.LightGreen;
                                }
                            }
                            else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                            {
                                if (txtPartiKodu.Text == "")
                                {
                                    txtPartiKodu.BackColor = System.Drawing.Color.Red;
                                    txtPartiKodu.Focus();
                                    return;
                                }
                                if (txtLotNo.Text == "")
                                {
                                    txtLotNo.BackColor = System.Drawing.Color.Red;
                                    txtLotNo.Focus();
                                    return;
                                }

                                // For lot-and-lot-number tracking, a lot card that is not registered
                                // rejects a user without the lot-card or supervisor right. A user
                                // with the right is offered a new lot card with an expiry date, and
                                // going on is allowed even if they decline.
                                if (Terminal_KullaniciYetkileri.PARTI_LOT_KARTI == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
                                {
                                    // The YesNo question appears only when the card is missing,
                                    // because && stops at a registered card. The default button is
                                    // No, so pressing Enter declines. The lot number box must hold
                                    // an integer here, since it goes through int.Parse.
                                    if (!ws.partiLotKartiVarmiStokKoduKontrol(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text)) && MessageBox.Show("Girmiş olduğunuz " + txtPartiKodu.Text + "-" + txtLotNo.Text + "\nParti Lot Kartı Mikro'ya kayıtlı değildir. Parti Lot Kartının Açılmasını ister misiniz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2).ToString().ToUpper() == "YES")
                                    {
                                        // An expiry date of today or earlier is refused. The
                                        // input panel is turned off so that the date picker can
                                        // take focus.
                                        if (dtpSKT.Value.Date <= DateTime.Today)
                                        {
                                            MessageBox.Show("SKT Tarihi Bugün Olamaz!!!!!!");
                                            dtpSKT.Focus();
                                            if (inputPanel1.Enabled)
                                                inputPanel1.Enabled = false;
                                            return;
                                        }
                                        else
                                        {
                                            // The new lot card is saved with the expiry date from
                                            // the date picker. Only dates after today reach this
                                            // call.
                                            ws.partiLotKaydetSKTli(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text), dtpSKT.Value);
                                        }
                                    }
                                }
                                else if (!ws.partiLotKartiVarmiStokKoduKontrol(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text)))
                                {
                                    txtPartiKodu.BackColor = System.Drawing.Color.Red;
                                    txtPartiKodu.SelectAll();
                                    txtPartiKodu.Focus();
                                    return;
                                }
                                // Both boxes turn green only after the lot card checks pass.
                                txtPartiKodu.BackColor = System.Drawing.Color.LightGreen;
                                txtLotNo.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else if (sto_detay_takip == 3)
                            {
                                // This loop only ever leaves through a return or a break. While no
                                // serial is counted the bulk-entry dialog opens. It breaks once
                                // okutulanMiktar is non-zero. Otherwise the user is asked whether
                                // to cancel, and choosing "No" opens the dialog again.
                                while (true)
                                {
                                    // The dialog is opened only when the shared list is empty or
                                    // its counted amount is zero. A list already filled by an
                                    // earlier dialog lets the loop break at once.
                                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0 || Terminal_SeriListesi.okutulanMiktar == 0)
                                    {
                                        // The stock code is handed to the dialog through a static
                                        // field before it is created, so the dialog knows which
                                        // product to scan serials for.
                                        frmTerminalSeriTopluGirisi.okutulacakStokKodu = txtStokKodu.Text;
                                        seriTopluGirisi = new frmTerminalSeriTopluGirisi();
                                        seriTopluGirisi.ShowDialog();
                                    }

                                    if (Terminal_SeriListesi.okutulanMiktar != 0)
                                    {
                                        break;
                                    }

                                    if (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        // Cancelling resets the whole entry form before returning,
                                        // so the partly entered line is dropped.
                                        EvrakBaslangicDegerleri();
                                        return;
                                    }

                                }

                            }
                            // For a scanned unique label, two service checks must pass. The
                            // label's production record must exist, where a count of 0 stops the
                            // line. The label must also not already be read into this document,
                            // depot and address, unless the delete box is ticked.
                            if (uniqueEtiketMi == true)
                            {
                                if (ws.UretimKaydiVarmi(uniqueEtiketBarkodu) == 0)
                                {
                                    MessageBox.Show("'" + txtPartiKodu.Text + "' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız\nİŞ EMRİ NO = " + txtPartiKodu.Text);
                                    return;
                                }

                                //uniqueetiket kontrol edilecek
                                if (ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(uniqueEtiketBarkodu, txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi, islemYapilanDepoNo.ToString(), txtAdresKodu.Text) == true)
                                {
                                    if (chkSil.Checked == false)
                                    {
                                        MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir.");
                                        return;
                                    }
                                }

                            }
                            // Values are copied from the text boxes once, and later calls use
                            // these copies. seriNo stays empty for the movement line itself,
                            // because serials are written per placement further down.
                            string stokKodu = "", partiKodu = "", seriNo = "", barkod = "", adresKodu = "";
                            int lotNo = 0, evrakSira = 0;
                            double miktar = 0;
                            stokKodu = txtStokKodu.Text;
                            partiKodu = txtPartiKodu.Text;
                            seriNo = "";
                            barkod = txtBarkod.Text;
                            adresKodu = txtAdresKodu.Text;
                            // This parse cannot fail, because the quantity text passed TryParse
                            // above.
                            miktar = double.Parse(txtMiktar.Text);
                            // An empty lot field leaves lotNo at 0, and that 0 is what every later
                            // service call receives.
                            if (txtLotNo.Text != "")
                            {
                                lotNo = int.Parse(txtLotNo.Text);
                            }

                            // The restriction lookup runs only on exits that carry a lot code. It
                            // is made per depot, address, stock, lot code and lot number.
                            if (partiKodu != "" && girisCikisTipi == "C")
                            {
                                if (ws.partiLotKisitVarmiPartiPartiLotKartiAdresBazli(islemYapilanDepoNo.ToString(), txtAdresKodu.Text, stokKodu, partiKodu, lotNo.ToString()))
                                {
                                    MessageBox.Show("Bu Partilotta KISITLAMA bulunmaktadır.\nSevkiyatı Yapılamaz.");
                                    txtBarkod.SelectAll();
                                    txtBarkod.Focus();
                                    return;

                                }
                            }

                            //eger dinamik depo varsa ve unique okutulmuşsa çıkışlarda bu ürün adres stoktaki bu unique etiketlini miktarından fazla kullanılırsa hata verecek
                            if ((uniqueEtiketMi == true) && (girisCikisTipi == "C") && (frmTerminalGiris.dinamikDepoAktif == true))
                            {
                                // Both sides are compared as text, so the depot number is turned
                                // into a string first.
                                if (islemYapilanDepoNo.ToString() != etiketDepoNo)
                                {
                                    MessageBox.Show("Okutulan Etiket Seçili Depoda Bulunmamaktadır.\nEtiketin bulundugu Depo:" + etiketDepoNo + " Adres:" + etiketAdresKodu);
                                    this.txtMiktar.SelectAll();
                                    this.txtMiktar.Focus();
                                    return;
                                }
                                // The stored address amount is text, and dots are turned into
                                // commas before parsing. If miktar is 12 and the address holds 10,
                                // the line is refused with a message showing 10.
                                double adrestekiMiktar = double.Parse(etiketAdrestekiMiktar.Replace(".", ","));
                                if (miktar > adrestekiMiktar)
                                {
                                    MessageBox.Show("Kaynak Adreste: " + adrestekiMiktar + " kadar bulunmaktadır.");
                                    txtMiktar.SelectAll();
                                    txtMiktar.Focus();
                                    return;
                                }
                            }

                            //negatife düşmesini engelle?
                            if (frmTerminalGiris.dinamikDepoAktif == true)
                            {
                                if ((ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "") && girisCikisTipi == "C")
                                {
                                    double stokMuevcutDepoStok = 0;
                                    double adrestekistok = 0;
                                    // With dynamic depots, types 0, 1 and 2 are checked at two
                                    // levels. The line must not exceed the depot total, and then
                                    // must not exceed what the address holds. The address "X"
                                    // skips both comparisons even though the depot amount is still
                                    // fetched.
                                    if (sto_detay_takip == 0)
                                    {
                                        //hareket takibi yok
                                        stokMuevcutDepoStok = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                                        if (txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > stokMuevcutDepoStok)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                                return;
                                            }

                                            // The address lookup passes an empty lot code and lot
                                            // 0, so the stock's address total is used when there
                                            // is no lot tracking.
                                            adrestekistok = ws.AdrestekiMiktar(txtStokKodu.Text, "", 0, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                                            if (miktar > adrestekistok)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                        }

                                    }
                                    else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                                    {
                                        double stokMuevcutDepoStokParti = 0;
                                        double adrestekistok2 = 0;
                                        // lotNo is 0 when the lot field is empty, which type 1
                                        // allows.
                                        stokMuevcutDepoStokParti = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNo);
                                        if (txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > stokMuevcutDepoStokParti)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                            // Here the lookup is narrowed to the line's lot code
                                            // and lot number, so one lot cannot be taken from
                                            // another lot's stock.
                                            adrestekistok2 = ws.AdrestekiMiktar(txtStokKodu.Text, txtPartiKodu.Text, lotNo, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                                            if (miktar > adrestekistok2)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other type, such as serial tracking (3), is checked
                                        // against the depot total only, with no address-level
                                        // check.
                                        stokMuevcutDepoStok = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                                        if (txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > stokMuevcutDepoStok)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                        }
                                    }



                                }
                            }
                            else
                            {
                                // Without dynamic depots there is no address stock to compare.
                                // Each tracking type is checked only against the depot or lot
                                // total as of the document date.
                                if ((ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "") && girisCikisTipi == "C")
                                {
                                    double stokMuevcutDepoStok = 0;
                                    double stokMuevcutDepoStokParti = 0;
                                    if (sto_detay_takip == 0)
                                    {
                                        //hareket takibi yok
                                        stokMuevcutDepoStok = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                                        if (txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > stokMuevcutDepoStok)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                        }
                                    }
                                    else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                                    {
                                        // Lot-tracked exits compare against the amount of that lot
                                        // in the depot. For example, 5 requested against 3 in
                                        // stock stops the line.
                                        stokMuevcutDepoStokParti = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNo);
                                        if (txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > stokMuevcutDepoStokParti)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        stokMuevcutDepoStok = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                                        if (txtAdresKodu.Text.ToUpper() != "X")
                                        {
                                            if (miktar > stokMuevcutDepoStok)
                                            {
                                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                                return;

                                            }
                                        }
                                    }
                                }
                            }

                            // On entries with lot and lot-number tracking, a missing lot card is
                            // created without an expiry date. A card may already have been made
                            // with a date in the lot check above.
                            if (sto_detay_takip == 2)
                            {
                                if (girisCikisTipi == "G")
                                {
                                    //parti lot kartı var mı kontrol~et....

                                    if (ws.partiLotKartiVarmi(partiKodu, lotNo) == false)
                                    {
                                        ws.partiLotKaydet(stokKodu, partiKodu, lotNo);
                                    }
                                }
                            }

                            // The expiry warning is on only for depots whose SKTDEPO parameter is
                            // "EVET". In that case the day count comes from the stock. Otherwise 0
                            // turns the check off, and the result is stored in a static field
                            // shared with the login form.
                            if (ws.parametreDegerOku("SKTDEPO", islemYapilanDepoNo.ToString()) == "EVET")
                            {
                                frmTerminalGiris.sktUyariGunSayisi = ws.SKTGunSayisiStokKodunaGore(stokKodu);
                            }
                            else
                            {
                                frmTerminalGiris.sktUyariGunSayisi = 0;
                            }

                            //sevk edilen veya kabul edilen ürünün SKT tarihi girilen gün sayısından küçükse 
                            //kayıt etmesine izin vermeyecek kabul yada sevki
                            bool sktUyarisi = false;
                            //0 a eşit değilse
                            if (frmTerminalGiris.sktUyariGunSayisi != 0)
                            {
                                // Any non-zero day count, negative or positive, is sent to the
                                // service. The service decides whether the line's lot expires
                                // within that many days.
                                if (frmTerminalGiris.sktUyariGunSayisi < 0 || frmTerminalGiris.sktUyariGunSayisi > 0)
                                {
                                    sktUyarisi = ws.SKTGunSayisi(stokKodu, partiKodu, lotNo, frmTerminalGiris.sktUyariGunSayisi);
                                }
                            }

                            // A true warning only shows a message. The line is not saved and the
                            // form is not reset, so the user can change the entry and try again.
                            if (sktUyarisi == true)
                            {
                                MessageBox.Show("DİKKAT!!!. Sevk yada Kabul etmeye çalıştığınız Ürünün\nSon.Kul.Tar.: " + frmTerminalGiris.sktUyariGunSayisi + " günün altındadır.", "UYARI");
                            }
                            else
                            {
                                // The document's number, typed by the user; the service gives the
                                // next line number for it.
                                evrakSira = int.Parse(txtEvrakSira.Text);

                                //belgeno varsa dolu gidiyor yoksa evrakseri-evraksira gidiyor
                                string belgeNo = "";
                                // If the receipt number box is empty, the series and number are
                                // joined with a dash. For example, series "A" and number "15" give
                                // "A-15".
                                belgeNo = txtBelgeNo.Text;
                                if (txtBelgeNo.Text == "")
                                    belgeNo = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;
                                // The line number is taken from the service for this series and
                                // number before saving. Two lines on the same document therefore
                                // get separate line numbers.
                                int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, tip, cins, gelenEvrakTip, gelenNormalIade);
                                string plasiyerkodu = "", cari_hesapkodu = "";
                                plasiyerkodu = secilenPlasiyerKodu;
                                cari_hesapkodu = txtMusteriKodu.Text;
                                double birim_fiyat = 0, toplamTutar = 0;
                                double kalemIskontoTutari1 = 0, kalemIskontoTutari2 = 0, kalemIskontoTutari3 = 0, kalemIskontoTutari4 = 0, kalemIskontoTutari5 = 0, kalemIskontoTutari6 = 0;

                                double kdv_orani = 0, kdv_tutari = 0;
                                birim_fiyat = double.Parse(txtFiyat.Text);
                                // The totals are computed on the terminal. For example, 4 units at
                                // 12.5 give 50, and a rate of 18 gives 50 × 18 / 100 = 9 tax.
                                toplamTutar = miktar * birim_fiyat;
                                kdv_orani = ws.kdvOraniOku(stokKdvOrani);
                                kdv_tutari = toplamTutar * kdv_orani / 100;
                                string aciklama2 = "", aciklama3 = "", dovizCinsi = "TL";
                                string sorumlulukMerkezi = secilenSorumlulukMerkezi;

                                if (sktUyarisi == true)
                                {
                                    aciklama2 = "Dikkat SKT:" + frmTerminalGiris.sktUyariGunSayisi + " gün altındadır.";
                                }

                                int isEmriIrsaliyeFislenecek = 1;
                                string isEmriPrKod = "";
                                // The project code read from the work order decides later whether
                                // the plain or the project-aware placement call is used.
                                isEmriPrKod = ws.IsEmriProjeKoduGetir(txtIsEmriNo.Text);

                                string bagKalemKodu = "0";

                                // Each saved line gets a new GUID as its own tracking number, and
                                // MbtTakipNoAna is passed beside it.
                                string MbtTakipNoUnique = System.Guid.NewGuid().ToString();

                                // The returned array is indexed as [0] and [1] below. [1]
                                // equal to "-1" is treated as a failed receipt save, and [0] is
                                // passed on as the movement reference for bin and serial records.
                                string[] kayitSonucu = ws.StokHarKaydetIsEmriBaglantili(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text,
                                    evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtEvrakTarihi.Value,
                                    plasiyerkodu, cari_hesapkodu, stokKodu, birim_fiyat, miktar, 1, toplamTutar,
                                    kalemIskontoTutari1, kalemIskontoTutari2,
                                    kalemIskontoTutari3, kalemIskontoTutari4, kalemIskontoTutari5, kalemIskontoTutari6, kdv_orani, kdv_tutari,
                                    aciklama2, aciklama3, islemYapilanDepoNo, dovizCinsi, sorumlulukMerkezi, isEmriIrsaliyeFislenecek,
                                    bagKalemKodu,
                                    partiKodu, lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, MbtTakipNoUnique,
                                    tip, cins, gelenEvrakTip, gelenNormalIade,
                                    16, "", "", 0, txtIsEmriNo.Text, isEmriPrKod);
                                // txtKoliNo was already set to "1" when empty and checked as an
                                // integer, so this parse succeeds.
                                int koliNo = 1;
                                if (txtKoliNo.Text != "")
                                {
                                    koliNo = int.Parse(txtKoliNo.Text);
                                }

                                // When placement saving is off and the receipt save did not return
                                // "-1", this block is skipped. The line then ends with only the
                                // movement saved and the form reset.
                                if (frmTerminalGiris.adresYerlesimKaydet == true || kayitSonucu[1] == "-1")
                                {
                                    // Bin placement and serial records are written only when the
                                    // movement save returned something other than "-1" in [1].
                                    // Otherwise the user sees the receipt error, whether or not
                                    // placements are kept, and the form is still reset below.
                                    if (kayitSonucu[1] != "-1")
                                    {
                                        //terminal bilgilerini istemciden alıyoruz
                                        string terminalNo = frmTerminalGiris.terminalNo;
                                        // The terminal number and user name come from the static
                                        // login fields and are written with each placement.
                                        string kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                                        if (sto_detay_takip != 3) //seri dışında takip sistemlerine göre kayıt yapılıyor
                                        {
                                            // The two placement calls differ only in the extra
                                            // project code argument. A failure shows a message but
                                            // does not stop the reset.
                                            if (isEmriPrKod == "")
                                            {
                                                if (ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value,
                                                    System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo,
                                                    stokKodu, partiKodu, lotNo, "", miktar, kayitSonucu[1], kayitSonucu[0], adresKodu, barkod, MbtTakipNoAna, MbtTakipNoUnique, evrakTipi, girisCikisTipi, normalIade,
                                                    1, koliNo, uniqueEtiketBarkodu) == false)
                                                {
                                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                }
                                            }
                                            else
                                            {
                                                // The same fields as the plain call are sent, plus
                                                // isEmriPrKod from the work order.
                                                if (ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value,
                                                    System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo,
                                                    stokKodu, partiKodu, lotNo, "", miktar, kayitSonucu[1], kayitSonucu[0], adresKodu, barkod, MbtTakipNoAna, MbtTakipNoUnique, evrakTipi, girisCikisTipi, normalIade,
                                                    1, koliNo, uniqueEtiketBarkodu, isEmriPrKod) == false)
                                                {
                                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                }
                                            }

                                        }
                                        else
                                        {
                                            //seri takibi olanlar
                                            if (sto_detay_takip == 3)
                                            {
                                                #region seri hareketi

                                                //liste boş ise işlemi durdur
                                                if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                                                {
                                                    return;
                                                }

                                                // Each serial gets its own serial movement and a
                                                // placement of quantity 1 at the address stored with
                                                // it. A line with 3 scanned serials therefore writes
                                                // 3 serial records and 3 placements, all pointing to
                                                // the same movement reference kayitSonucu[0].
                                                for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                                {
                                                    string seriDeger = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                                                    // A new uppercase GUID per serial keeps each
                                                    // placement's tracking number apart from the line's
                                                    // and from each other's.
                                                    MbtTakipNoUnique = System.Guid.NewGuid().ToString().ToUpper();
                                                    // A failed serial record only warns. The placement
                                                    // for that serial is still attempted right after.
                                                    if (ws.SeriHareketAktarKaydet(stokKodu,
                                                               seriDeger,
                                                               kayitSonucu[0], "0") == false)
                                                    {
                                                        //hata ver girilmedi v.s
                                                        MessageBox.Show(seriDeger + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                    }

                                                    if (isEmriPrKod == "")
                                                    {
                                                        if (ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value,
                                                        System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo,
                                                        stokKodu, partiKodu, lotNo, seriDeger, 1, kayitSonucu[1], kayitSonucu[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, MbtTakipNoAna, MbtTakipNoUnique, evrakTipi, girisCikisTipi, normalIade,
                                                        1, koliNo, uniqueEtiketBarkodu) == false)
                                                        {
                                                            //hata ver girilmedi v.s
                                                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value,
                                                        System.DateTime.Now, System.DateTime.Now, islemYapilanDepoNo,
                                                        stokKodu, partiKodu, lotNo, seriDeger, 1, kayitSonucu[1], kayitSonucu[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, MbtTakipNoAna, MbtTakipNoUnique, evrakTipi, girisCikisTipi, normalIade,
                                                        1, koliNo, uniqueEtiketBarkodu, isEmriPrKod) == false)
                                                        {
                                                            //hata ver girilmedi v.s
                                                            MessageBox.Show("Projeli Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                        }
                                                    }


                                                }

                                                // The shared stock code and counted amount are
                                                // cleared so that the next line's serial loop opens
                                                // the dialog again.
                                                for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                                                {
                                                    Terminal_SeriListesi.stokKodu = "";
                                                    Terminal_SeriListesi.okutulanMiktar = 0;
                                                    //indis değerini silince karıştırıyor alttakini siliyor
                                                    Terminal_SeriListesi.okutulanSeriler.RemoveAt(i);
                                                }
                                                // Clear empties whatever the loop above left in the
                                                // shared list, so the next line starts with no
                                                // scanned serials.
                                                Terminal_SeriListesi.okutulanSeriler.Clear();

                                                #endregion
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // This message appears when the receipt save returned "-1"
                                        // in [1]. It is reached whatever the placement setting is.
                                        MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
                                }

                                // The form is reset and the header is locked with the current
                                // depot, date and document kind, so the next lines go onto the
                                // same document. The barcode box takes focus for the next scan.
                                EvrakBaslangicDegerleri();
                                EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, tip, cins);
                                this.txtBarkod.Focus();
                            }
                        }
                    }
                }
            }

        }

    }
}
