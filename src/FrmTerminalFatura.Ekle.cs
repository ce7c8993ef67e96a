/*
 * Validates one scanned line on this terminal form and, if every check passes, posts it through
 * the ws web service as a sales waybill or sales invoice line, then writes address placement and
 * serial movement records. Checks run in a fixed order: service connection, document header
 * fields, stock flags, address, depot, price, box number, quantity, the stock's tracking type,
 * unique label, batch restriction, stock sufficiency for outgoing lines, and the expiry warning. A
 * failing check usually colours its box red, focuses it or shows a message, and returns before any
 * line is posted. The method reads and writes shared state on frmTerminalGiris, reads rights from
 * Terminal_KullaniciYetkileri, and resets the scanned serial list in Terminal_SeriListesi once the
 * serials are recorded. After a post attempt, the line fields are reset, the header is passed to
 * EvrakUstBilgiKilitle, and focus moves to the next scan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    public partial class FrmTerminalFatura : Form
    {
        #region Kaydet Butonu
        /// <summary>
        /// The method is one pass with early returns. Before the line itself is posted, the only
        /// writes to the service are the lot cards that the lot checks may create, so a later
        /// failing check can leave such a card behind.
        /// </summary>
        private void Ekle()
        {
            // The connection is tested first, so no other service call runs while the service is
            // unreachable. sonuc is reused later for the results of the placement and serial
            // calls.
            bool sonuc = Terminal_Islemler.WebServisBaglantiTesti();
            if (!sonuc)
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
                return;
            }

            // An empty series or order number switches to the first tab before focusing the box.
            // The order number must also be a whole number, because it is parsed with int.Parse
            // when the line is posted.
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

            // A line needs both the stokBulundumu flag and a non-empty stock code. Either failure
            // marks the barcode box rather than the stock code box.
            if (!stokBulundumu)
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

            // The stock column checked depends on direction: "G" lines read sto_malkabul_dursun
            // and "C" lines read sto_satis_dursun. A value of "1", or "true" in any letter case
            // (for example "True"), blocks the line.
            if (txtStokKodu.Text != "" && girisCikisTipi == "G")
            {
                String dursun = ws.stokKolonOku(txtStokKodu.Text, "sto_malkabul_dursun");
                if (dursun == "1" || dursun.ToUpper() == "TRUE")
                {
                    MessageBox.Show("Bu Üründe Mal Kabulu Yapılamaz");
                    return;
                }
            }

            if (txtStokKodu.Text != "" && girisCikisTipi == "C")
            {
                String dursun = ws.stokKolonOku(txtStokKodu.Text, "sto_satis_dursun");
                if (dursun == "1" || dursun.ToUpper() == "TRUE")
                {
                    MessageBox.Show("Bu Üründe Mal Çıkışı Yapılamaz");
                    return;
                }
            }

            // The customer box has no colour marking. Its text is sent as the account code of the
            // posted line.
            if (txtMusteriKodu.Text == "")
            {
                tabControl1.SelectedIndex = 0;
                txtMusteriKodu.Focus();
                return;
            }

            // With dinamikDepoAktif on, every line needs an address text. Serial-tracked stock
            // (sto_detay_takip 3) skips the lookup below, because each scanned serial carries its
            // own address, which is used when the serials are recorded.
            if (frmTerminalGiris.dinamikDepoAktif && txtAdresKodu.Text == "")
            {
                txtAdresKodu.BackColor = Color.Red;
                txtAdresKodu.Focus();
                return;
            }

            if (frmTerminalGiris.dinamikDepoAktif && sto_detay_takip != 3)
            {
                if (txtAdresKodu.Text == "")
                {
                    txtAdresKodu.BackColor = Color.Red;
                    txtAdresKodu.Focus();
                    return;
                }

                // The address "X", in any letter case, skips the AdresKoduVarmi lookup against the
                // working depot. The same "X" also skips the stock sufficiency comparisons further
                // down.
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
            }

            if (cmbDepo.SelectedIndex < 0)
            {
                cmbDepo.Focus();
                return;
            }

            if (txtFiyat.Text == "")
            {
                txtFiyat.BackColor = Color.Red;
                txtFiyat.Focus();
                return;
            }

            // An empty box number defaults to 1, and any other text must be a whole number, so
            // that the later int.Parse of txtKoliNo does not fail.
            if (txtKoliNo.Text == "")
            {
                txtKoliNo.Text = "1";
            }

            // TryParse only tests the text here; the value is parsed again as koliNo just before
            // the placement records are written.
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

            // Text that is not a number is refused like a quantity out of range. Accepted
            // quantities lie in (0, 99999999].
            if (!double.TryParse(txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            // The text is parsed again for the upper bound: 99999999 passes and 100000000 is
            // refused.
            if (double.Parse(txtMiktar.Text) > 99999999)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            txtMiktar.BackColor = Color.LightGreen;

            // sto_detay_takip adds requirements: 1 needs a batch code; 2 needs a batch code, a lot
            // number and a lot card; 3 needs scanned serials. Any other value adds nothing here.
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
            else if (sto_detay_takip == 2)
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

                // When the lot card is missing, only users with the lot-card right or supervisors
                // may continue with a lot-and-number product. For anyone else the lot field is
                // marked and the line is refused. The user with the right may create the card with
                // an expiry date after today. If the user answers No, the line still continues
                // without a card.
                if (Terminal_KullaniciYetkileri.PARTI_LOT_KARTI == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
                {
                    // The lot number is parsed with int.Parse, so the lot box must hold a whole
                    // number here. An expiry date is asked for only when the card is missing and
                    // the user answers Yes, and it must be later than today: today itself is
                    // refused. The card is written immediately, so it stays even if a later check
                    // stops the line.
                    if (!ws.partiLotKartiVarmiStokKoduKontrol(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text)))
                    {
                        string mesaj = "Girmiş olduğunuz " + txtPartiKodu.Text + "-" + txtLotNo.Text +
                            "\nParti Lot Kartı Mikro'ya kayıtlı değildir. Parti Lot Kartının Açılmasını ister misiniz?";

                        if (MessageBox.Show(mesaj, "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            if (dtpSKT.Value.Date <= DateTime.Today)
                            {
                                MessageBox.Show("SKT Tarihi Bugün Olamaz!!!!!!");
                                dtpSKT.Focus();
                                if (inputPanel1.Enabled) inputPanel1.Enabled = false;
                                return;
                            }
                            ws.partiLotKaydetSKTli(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text), dtpSKT.Value);
                        }
                    }
                }
                else if (!ws.partiLotKartiVarmiStokKoduKontrol(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text)))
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
                // The loop returns with no message when no serial has been scanned. It breaks when
                // okutulanMiktar is non-zero. If the user answers Yes, EvrakBaslangicDegerleri
                // resets the line and the method returns.
                while (true)
                {
                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                    {
                        return;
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
            }

            // A unique label must have a production record (UretimKaydiVarmi returning 0 means
            // none). It must also not have been read before into this document for the same
            // series, order, type, direction, depot and address, unless chkSil is checked.
            if (uniqueEtiketMi)
            {
                if (ws.UretimKaydiVarmi(uniqueEtiketBarkodu) == 0)
                {
                    // The message shows the batch code box as the work order number.
                    MessageBox.Show("'" + txtPartiKodu.Text + "' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız\nİŞ EMRİ NO = " + txtPartiKodu.Text);
                    return;
                }

                if (ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(uniqueEtiketBarkodu, txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi, islemYapilanDepoNo.ToString(), txtAdresKodu.Text) && !chkSil.Checked)
                {
                    MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir.");
                    return;
                }
            }

            // These copies are what the posting and placement calls use. The line's serial number
            // stays empty, and lotNo stays 0 when the lot box is empty.
            String stokKodu = txtStokKodu.Text;
            String partiKodu = txtPartiKodu.Text;
            String seriNo = "";
            String barkod = txtBarkod.Text;
            String adresKodu = txtAdresKodu.Text;
            int lotNo = 0;
            double miktar = double.Parse(txtMiktar.Text);

            if (txtLotNo.Text != "")
            {
                lotNo = int.Parse(txtLotNo.Text);
            }

            // Only outgoing lines that carry a batch code are checked for a restriction at depot
            // and address level. lotNo is sent as text, so it is "0" when no lot was entered.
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

            // For an outgoing unique label under dynamic depots, the quantity may not exceed the
            // label's quantity at that address: with 10 at the address, entering 12 is refused.
            if (uniqueEtiketMi && girisCikisTipi == "C" && frmTerminalGiris.dinamikDepoAktif)
            {
                float etiketMiktar = ws.adrestekiMiktarTekBarkod(txtAdresKodu.Text, txtBarkod.Text, islemYapilanDepoNo.ToString());
                if (miktar > etiketMiktar)
                {
                    MessageBox.Show("Okutmuş olduğunuz etiket miktari " + etiketMiktar + ".\nİlgili adresten etiket miktarından daha fazla miktarda çıkış yapılamaz.");
                    return;
                }
            }

            // Sufficiency checks run only for "C" lines and only when the depot's NEGATIFIZINDEPO
            // parameter reads as empty text; any other value skips them. Quantities are taken as
            // of the document date. In this branch, tracking types 0, 1 and 2 also compare against
            // the address quantity. For example, with 5 in the depot and 3 at the address,
            // entering 4 passes the depot check but fails the address check.
            if (frmTerminalGiris.dinamikDepoAktif && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "" && girisCikisTipi == "C")
            {
                double depodakiMiktar = 0;
                double depodakiPartiliMiktar = 0;

                if (sto_detay_takip == 0)
                {
                    depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }

                        double adrestekiMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, "", 0, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                        if (miktar > adrestekiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    // Batch and lot totals are filtered by batch code and lotNo, which is 0 for
                    // type 1 stock without a lot entry.
                    depodakiPartiliMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNo);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakiPartiliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }

                        double adrestekiMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, txtPartiKodu.Text, lotNo, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                        if (miktar > adrestekiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else
                {
                    depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }
            else if (!frmTerminalGiris.dinamikDepoAktif && ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "" && girisCikisTipi == "C")
            {
                double depodakiMiktar = 0;
                double depodakiPartiliMiktar = 0;

                if (sto_detay_takip == 0)
                {
                    depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    depodakiPartiliMiktar = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNo);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakiPartiliMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else
                {
                    depodakiMiktar = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);

                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (miktar > depodakiMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }

            // For an incoming lot-tracked line, a missing card is created from the batch and lot
            // alone, without an expiry date, before the line is posted.
            if (sto_detay_takip == 2 && girisCikisTipi == "G")
            {
                if (!ws.partiLotKartiVarmi(partiKodu, lotNo))
                {
                    ws.partiLotKaydet(stokKodu, partiKodu, lotNo);
                }
            }


            // The shared sktUyariGunSayisi is overwritten on every line. When the depot's SKTDEPO
            // parameter is "EVET", it takes the stock's day count; otherwise it is 0, which turns
            // the warning off.
            if (ws.parametreDegerOku("SKTDEPO", islemYapilanDepoNo.ToString()) == "EVET")
            {
                frmTerminalGiris.sktUyariGunSayisi = ws.SKTGunSayisiStokKodunaGore(stokKodu);
            }
            else
            {
                frmTerminalGiris.sktUyariGunSayisi = 0;
            }

            // SKTGunSayisi reports whether this batch and lot is under the day threshold. If so, a
            // warning is shown and the line's description carries the same notice, but the line is
            // still posted.
            bool sktDegerBulundu = false;
            if (frmTerminalGiris.sktUyariGunSayisi != 0)
            {
                sktDegerBulundu = ws.SKTGunSayisi(stokKodu, partiKodu, lotNo, frmTerminalGiris.sktUyariGunSayisi);
            }

            if (sktDegerBulundu)
            {
                MessageBox.Show("DİKKAT!!!. Sevk yada Kabul etmeye çalıştığınız Ürünün\nSon.Kul.Tar.: " + frmTerminalGiris.sktUyariGunSayisi + " günün altındadır.", "UYARI");
            }

            // An empty document number defaults to series and order joined by a dash: series "A"
            // and order "15" give "A-15".
            int evrakSira = int.Parse(txtEvrakSira.Text);
            String belgeNo = txtBelgeNo.Text;
            if (txtBelgeNo.Text == "") belgeNo = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;

            // The line number is fetched from the service for this series, order and document
            // types just before posting.
            int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, tip, cins, gelenEvrakTip, gelenNormalIade);
            String plasiyerKodu = secilenPlasiyerKodu;
            String cariKodu = txtMusteriKodu.Text;
            // The line amount is quantity times price, and tax is the rate taken as a percentage.
            // For example, quantity 3 at price 12.5 gives 37.5, and a rate of 20 gives a tax of
            // 7.5. All six discounts are 0 and the currency is "TL".
            double fiyat = double.Parse(txtFiyat.Text);
            double tutar = miktar * fiyat;
            double iskonto1 = 0;
            double iskonto2 = 0;
            double iskonto3 = 0;
            double iskonto4 = 0;
            double iskonto5 = 0;
            double iskonto6 = 0;
            double kdvOrani = ws.kdvOraniOku(stokKdvOrani);
            double kdvTutari = tutar * kdvOrani / 100;
            String aciklama = "";
            String aciklama2 = "";
            String dovizCinsi = "TL";
            String sorumlulukMerkezi = secilenSorumlulukMerkezi;

            if (sktDegerBulundu)
            {
                aciklama = "Dikkat SKT:" + frmTerminalGiris.sktUyariGunSayisi + " gün altındadır.";
            }

            int birimNo = 1;
            String bosGuid = "00000000-0000-0000-0000-000000000000";
            String guid = Guid.NewGuid().ToString();
            // The result array starts as {"-1", "-1", ""}. If evrakTipi is neither known type, no
            // service call is made and index 1 stays "-1", which leads to the failure message
            // below. Both calls take the same arguments. Index 0 and index 1 are passed on to the
            // serial and placement calls, index 1 equal to "-1" marks a line that did not post,
            // and index 2 carries the error text.
            String[] kayit = { "-1", "-1", "" };

            if (evrakTipi == "SATISIRSALIYESI")
            {
                kayit = ws.StokHarKaydet_DAT_V2(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtEvrakTarihi.Value,
                    plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, 1, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2,
                    islemYapilanDepoNo, islemYapilanDepoNo, dovizCinsi, sorumlulukMerkezi, birimNo, bosGuid, partiKodu, lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, guid,
                    tip, cins, gelenEvrakTip, gelenNormalIade, 16, "", "", miktar);
            }
            else if (evrakTipi == "SATISFATURASI")
            {
                kayit = ws.FaturaKaydet_V2(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtEvrakTarihi.Value,
                    plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, 1, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2,
                    islemYapilanDepoNo, islemYapilanDepoNo, dovizCinsi, sorumlulukMerkezi, birimNo, bosGuid, partiKodu, lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, guid,
                    tip, cins, gelenEvrakTip, gelenNormalIade, 16, "", "", miktar);
            }

            String hataMesaji = kayit[2];
            // koliNo falls back to 1, but the box was already filled and checked as a whole number
            // earlier.
            int koliNo = 1;

            if (txtKoliNo.Text != "")
            {
                koliNo = int.Parse(txtKoliNo.Text);
            }

            String projeKodu = txtProjeKodu.Text;

            // When address placement recording is off, nothing is recorded; a line that did not
            // post shows its failure message either way.
            if (frmTerminalGiris.adresYerlesimKaydet || kayit[1] == "-1")
            {
                if (kayit[1] != "-1")
                {
                    String terminalNo = frmTerminalGiris.terminalNo;
                    String kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                    // Non-serial stock gets one placement record for the whole quantity at the
                    // address box. The project variant is used only when a project code was
                    // entered.
                    if (sto_detay_takip != 3)
                    {
                        if (projeKodu == "")
                        {
                            sonuc = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo,
                                stokKodu, partiKodu, lotNo, seriNo, miktar, kayit[1], kayit[0], adresKodu, barkod, MbtTakipNoAna, guid, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu);
                            if (!sonuc)
                            {
                                MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            sonuc = ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo,
                                stokKodu, partiKodu, lotNo, seriNo, miktar, kayit[1], kayit[0], adresKodu, barkod, MbtTakipNoAna, guid, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu, projeKodu);
                            if (!sonuc)
                            {
                                MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        // Each scanned serial gets a movement record tied to kayit[0] and its own
                        // placement record. That record has quantity 1, the serial's own address
                        // and a fresh upper-case guid. A failed call shows a message and the loop
                        // moves on, so some serials can be recorded while others are not.
                        if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                        {
                            return;
                        }

                        for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                        {
                            String seriNumarasi = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                            guid = Guid.NewGuid().ToString().ToUpper();

                            sonuc = ws.SeriHareketAktarKaydet(stokKodu, seriNumarasi, kayit[0].ToString(), "0");
                            if (!sonuc)
                            {
                                MessageBox.Show(seriNumarasi + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }

                            if (projeKodu == "")
                            {
                                sonuc = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo,
                                    stokKodu, partiKodu, lotNo, seriNumarasi, 1, kayit[1], kayit[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, MbtTakipNoAna, guid,
                                    evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu);
                                if (!sonuc)
                                {
                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                sonuc = ws.AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo,
                                    stokKodu, partiKodu, lotNo, seriNumarasi, 1, kayit[1], kayit[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, barkod, MbtTakipNoAna, guid,
                                    evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu, projeKodu);
                                if (!sonuc)
                                {
                                    MessageBox.Show("Projeli Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }

                        // The shared serial state is reset so the next line starts with no
                        // serials. The final Clear leaves the list empty.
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
                    MessageBox.Show("Sisteme Fiş Kayıt edilemedi." + hataMesaji, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            // This runs whether or not the line posted: the line fields are reset and the current
            // depot, date, tip and cins are passed to EvrakUstBilgiKilitle.
            EvrakBaslangicDegerleri();
            EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, tip, cins);

            // Under dynamic depots, the next scan starts at the address box; otherwise it starts
            // at the barcode box.
            if (frmTerminalGiris.dinamikDepoAktif)
            {
                txtAdresKodu.SelectAll();
                txtAdresKodu.Focus();
            }
            else
            {
                txtBarkod.Focus();
            }
        }
        #endregion
    }
}
