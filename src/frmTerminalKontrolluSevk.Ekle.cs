/*
 * Ekle checks one scanned line against an order and then posts it through the web service `ws` as
 * a stock movement, optionally followed by address placement records. The checks run in a fixed
 * order: connection, header fields, stock blocking flags, address, box number, quantity, batch/lot
 * or serial capture, negative stock, and remaining order quantity with tolerance. On failure a
 * check colors its field red, focuses it and returns. Price, discounts, VAT and currency rate come
 * from the order line. Static state is shared with other forms: frmTerminalGiris settings,
 * frmTerminalTedarikciPartiLot inputs and the Terminal_SeriListesi serial list. The method always
 * ends by resetting and reloading the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Xml.Serialization;
using System.Data.SqlServerCe;
using System.Xml.XPath;
using System.Data.SqlClient;

namespace WS
{
    public partial class frmTerminalKontrolluSevk : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all input comes from controls and form fields.
        /// Every rejection is a plain return. Apart from a batch/lot card created during the batch
        /// checks, and whatever the supplier batch/lot dialog does, nothing is written until the
        /// SIPARISLER_OZET cleanup and the stock movement save near the end.
        /// </summary>
        private void Ekle()
        {
            // Checked first so that none of the later `ws` calls is attempted without a
            // connection.
            if (Terminal_Islemler.WebServisBaglantiTesti() == false)
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor." +
                    "\nİşlem yapamazsınız!");
                return;
            }

            // Index 0 of the currency combo counts as no choice. The red marking is reset to white
            // on the next pass once a real entry is picked.
            if (cmbDovizTipi.SelectedIndex == 0)
            {
                cmbDovizTipi.BackColor = Color.Red;
                tabControl1.SelectedIndex = 0;
                cmbDovizTipi.Focus();
                return;
            }

            cmbDovizTipi.BackColor = Color.White;

            // Early check only when something is typed; an empty quantity is caught further down,
            // after the box number is defaulted. TryParse uses the device culture, so "abc", "0"
            // and "-3" are all rejected here.
            if (txtMiktar.Text != "")
            {
                if (!double.TryParse(txtMiktar.Text, out double yazilanMiktar) || yazilanMiktar <= 0)
                {
                    txtMiktar.BackColor = Color.Red;
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }
            }

            // Series and sequence must both be non-empty. The first tab is selected before
            // focusing the field.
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

            // Both the found flag and a non-empty stock code are required; either failure sends
            // the user back to the barcode box.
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
            // Type "G" reads the column sto_malkabul_dursun of the stock card and type "C" reads
            // sto_satis_dursun. A value of "1" or "true" in any letter case blocks the line with a
            // message.
            if (txtStokKodu.Text != "" && girisCikisTipi == "G")
            {
                string stokMalKabulDursun = ws.stokKolonOku(txtStokKodu.Text, "sto_malkabul_dursun");
                if (stokMalKabulDursun == "1" || stokMalKabulDursun.ToUpper() == "TRUE")
                {
                    MessageBox.Show("Bu Üründe Mal Kabulu Yapılamaz");
                    return;
                }

            }
            if (txtStokKodu.Text != "" && girisCikisTipi == "C")
            {
                string stokSatisDursun = ws.stokKolonOku(txtStokKodu.Text, "sto_satis_dursun");
                if (stokSatisDursun == "1" || stokSatisDursun.ToUpper() == "TRUE")
                {
                    MessageBox.Show("Bu Üründe Mal Çıkışı Yapılamaz");
                    return;
                }
            }

            // The address is required only in dynamic warehouse mode and only for items whose
            // sto_detay_takip is not 3; serial items get an address per serial from the serial
            // list instead. "X" in any case skips the existence check here and the address stock
            // checks later.
            if (frmTerminalGiris.dinamikDepoAktif == true && sto_detay_takip != 3)
            {
                if (txtAdresKodu.Text == "")
                {
                    txtAdresKodu.BackColor = Color.Red;
                    txtAdresKodu.Focus();
                    return;
                }
                if (txtAdresKodu.Text.ToUpper() != "X")
                {
                    if (ws.AdresKoduVarmi(txtAdresKodu.Text, islemYapilanDepoNo.ToString()) == false)
                    {
                        txtAdresKodu.BackColor = Color.Red;
                        txtAdresKodu.Focus();
                        return;
                    }
                }

                // Green marks the address as accepted; it stays that way until the form is reset.
                txtAdresKodu.BackColor = Color.LightGreen;
            }

            // An empty box number becomes "1" before the integer check, so "" passes as box 1
            // while "2a" is rejected.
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

            // Second quantity check, needed because the first one was skipped for empty text.
            // double.Parse here cannot fail on bad text, since non-empty unparsable input was
            // already rejected above. The accepted range is above 0 and at most 99999999.
            if (txtMiktar.Text == "")
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            if (double.Parse(txtMiktar.Text) <= 0)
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

            //Mikro a kayıtlı olan partilot kontrolu

            if (sto_detay_takip == 1)
            {
                // Detail tracking 1 needs only a batch code. No lot is required and no server card
                // lookup is made.
                if (txtPartiKodu.Text == "")
                {
                    txtPartiKodu.BackColor = Color.Red;
                    txtPartiKodu.Focus();
                    return;
                }
                txtPartiKodu.BackColor = Color.LightGreen;
            }
            else if (sto_detay_takip == 2 || sto_detay_takip == 1) // parti takiplı birde bakalım 
            {
                // Detail tracking 2 needs both batch and lot. A lot of "0" is rewritten to "1"
                // before the lookup and before the later parse, so lot 0 is never sent.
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

                if (txtLotNo.Text == "0")
                {
                    txtLotNo.Text = "1";
                }

                // When no batch/lot card exists on the server, only users whose PARTI_LOT_KARTI or
                // SUPERVISOR value is 1 may create one, and only by answering Yes (No is the
                // default button). Everyone else is sent back to the batch code.
                if (ws.StokPartiLotKartiVarmi(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text)) == false)
                {
                    if (Terminal_KullaniciYetkileri.PARTI_LOT_KARTI == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
                    {
                        if (MessageBox.Show("Girmiş olduğunuz " + txtPartiKodu.Text + "-" + txtLotNo.Text + "\nParti Lot Kartı Mikro'ya kayıtlı değildir." +
                            " Parti Lot Kartının Açılmasını ister misiniz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2).ToString().ToUpper() == "YES")
                        {
                            // The expiry date must be after today: today or an earlier day is
                            // rejected and tomorrow is accepted. Only the date part is compared.
                            if (dtpSKT.Value.Date <= DateTime.Today)
                            {
                                MessageBox.Show("SKT Tarihi Bugün Olamaz!!!!!!");
                                dtpSKT.Focus();
                                // Turns off the soft input panel so the warning and the date
                                // picker are not covered.
                                if (inputPanel1.Enabled) inputPanel1.Enabled = false;
                                return;
                            }
                            // Creates the card with the entered expiry date. The method then goes
                            // on with the same line, without asking again.
                            ws.partiLotKaydetSKTli(txtStokKodu.Text, txtPartiKodu.Text, int.Parse(txtLotNo.Text), dtpSKT.Value);
                        }
                        else
                        {
                            // Without the card the line is not posted.
                            txtPartiKodu.BackColor = Color.Red;
                            txtPartiKodu.SelectAll();
                            txtPartiKodu.Focus();
                            return;
                        }
                    }
                    else
                    {
                        txtPartiKodu.BackColor = Color.Red;
                        txtPartiKodu.SelectAll();
                        txtPartiKodu.Focus();
                        return;
                    }
                }

                // The supplier batch/lot dialog takes its inputs through static fields, which must
                // be set before ShowDialog. It runs only for type "G" when
                // TEDARIKCIPARTILOTGIRILSIN is on.
                if (frmTerminalGiris.TEDARIKCIPARTILOTGIRILSIN == true && girisCikisTipi == "G")
                {
                    frmTerminalTedarikciPartiLot.gelenStokKodu = txtStokKodu.Text;
                    frmTerminalTedarikciPartiLot.gelenPartiKodu = txtPartiKodu.Text;
                    frmTerminalTedarikciPartiLot.gelenLotNo = txtLotNo.Text;
                    frmTerminalTedarikciPartiLot.gelenMusteriKodu = gelenMusteriKodu;
                    frmTerminalTedarikciPartiLot tedarikciPartiLot = new frmTerminalTedarikciPartiLot();
                    tedarikciPartiLot.ShowDialog();
                }

                txtPartiKodu.BackColor = Color.LightGreen;
                txtLotNo.BackColor = Color.LightGreen;

            }

            else if (sto_detay_takip == 3) // seri takibi varsa
            {
                // The serial entry dialog fills the static Terminal_SeriListesi, which the address
                // placement step later reads one serial at a time. The loop leaves only in two
                // ways: a non-zero counted amount, or a Yes that resets the form and abandons the
                // line.
                while (true)
                {
                    // The serial entry opens while no serial is counted, again after each No.
                    if (Terminal_SeriListesi.okutulanSeriler.Count == 0 || Terminal_SeriListesi.okutulanMiktar == 0)
                    {
                        frmTerminalSeriTopluGirisi.okutulacakStokKodu = txtStokKodu.Text;
                        frmTerminalSeriTopluGirisi seriTopluGirisi = new frmTerminalSeriTopluGirisi();
                        seriTopluGirisi.ShowDialog();
                    }

                    // A non-zero counted amount is the only condition that lets a serial item
                    // continue.
                    if (Terminal_SeriListesi.okutulanMiktar != 0)
                        break;

                    if (MessageBox.Show("Seçimiş olduğunuz üründe Seri Takibi var Seri Okuma yapmadınız" + "\nVazgeçmek ister misiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        EvrakBaslangicDegerleri();
                        return;
                    }

                }
            }

            // A unique label needs a production record; a result of 0 means none was found. The
            // message shows the batch code as the work order number.
            if (uniqueEtiketMi == true)
            {
                if (ws.UretimKaydiVarmi(uniqueEtiketBarkodu) == 0)
                {
                    MessageBox.Show("'" + txtPartiKodu.Text + "' nolu iş emrine bağlı etiketin üretim kaydı yapılmamıştır.\nÜrt. Opr. Çağırınız\nİŞ EMRİ NO = " + txtPartiKodu.Text);
                    return;
                }
            }

            // Locals that are sent to the save calls. seriNo stays empty for the main movement;
            // serials are written one by one in the placement step.
            string stokKodu = "";
            string partiKodu = "";
            string seriNo = "";
            string uniqueEtiketNo = "";

            string mbtTakipNo = "";

            int lotNumarasi = 0;

            int evrakSira = 0;
            double evrakMiktari = 0;

            stokKodu = txtStokKodu.Text;

            // For gelen_sth_cins 2 the server is asked whether this stock may leave on such a
            // document. A false answer stops the line.
            if (gelen_sth_cins == 2)
            {
                bool stokCikabilirmi = ws.StokCikabilirmiIhracatKayitli(stokKodu);

                if (stokCikabilirmi == false)
                {
                    MessageBox.Show("İhraç Kayıtlı İrsaliye de stok kısıtı bulunduğundan bu Ürünü bu irsaliyede sevk edemezsiniz!!!!");
                    txtBarkod.Focus();
                    return;
                }
            }

            // The scanned barcode becomes the unique label number and the address text becomes the
            // tracking value passed to the later checks and saves.
            partiKodu = txtPartiKodu.Text;
            seriNo = "";
            uniqueEtiketNo = txtBarkod.Text;
            mbtTakipNo = txtAdresKodu.Text;
            evrakMiktari = double.Parse(txtMiktar.Text);

            // Converts the entered quantity to the base unit. Index 0 keeps it as entered; indexes
            // 1–3 multiply by pay2, pay3 or pay4 and divide by pay. For example, 3 in unit index 1
            // with pay2 = 12 and pay = 1 gives 36.
            if (cmbBirim.SelectedIndex > 0)
            {
                if (cmbBirim.SelectedIndex == 1)
                {
                    evrakMiktari = evrakMiktari * pay2 / pay;
                }
                else if (cmbBirim.SelectedIndex == 2)
                {
                    evrakMiktari = evrakMiktari * pay3 / pay;
                }
                else if (cmbBirim.SelectedIndex == 3)
                {
                    evrakMiktari = evrakMiktari * pay4 / pay;
                }
            }

            // The lot stays 0 when the box is empty, which is the case for items without lot
            // tracking.
            if (txtLotNo.Text != "")
            {
                lotNumarasi = int.Parse(txtLotNo.Text);
            }

            // For type "C" with a batch, the server checks for a restriction on this warehouse,
            // address, stock, batch and lot combination.
            if (partiKodu != "" && girisCikisTipi == "C")
            {
                if (ws.partiLotKisitVarmiPartiPartiLotKartiAdresBazli(islemYapilanDepoNo.ToString(), mbtTakipNo, stokKodu, partiKodu, lotNumarasi.ToString()) == true)
                {
                    MessageBox.Show("Bu Partilotta KISITLAMA bulunmaktadır.\nSevkiyatı Yapılamaz.");
                    txtBarkod.SelectAll();
                    txtBarkod.Focus();
                    return;
                }
            }

            // The negative stock guard runs only for type "C" when the warehouse's NEGATIFIZINDEPO
            // parameter is empty. In dynamic mode the address is checked as well. For example,
            // with 10 in the warehouse and 4 at the address, 12 fails the warehouse test and 5
            // fails the address test.
            if (frmTerminalGiris.dinamikDepoAktif == true && (ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == ""          && girisCikisTipi == "C"))
            {
                double mevcutStokMiktarı = 0;
                double partiliStokMiktarı = 0;

                // Untracked items compare the quantity with the warehouse total on the document
                // date, then with the address quantity unless the address is "X".
                if (sto_detay_takip == 0)
                {
                    mevcutStokMiktarı = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        if (evrakMiktari > mevcutStokMiktarı)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }

                        double adresMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, "", 0, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);

                        if (evrakMiktari > adresMiktar)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    // Batch-tracked items use the quantity of this batch and lot, and the address
                    // quantity is also filtered by batch and lot.
                    partiliStokMiktarı = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNumarasi);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        {
                            if (evrakMiktari > partiliStokMiktarı)
                            {
                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                                return;
                            }
                            double adresMiktar = ws.AdrestekiMiktar(txtStokKodu.Text, txtPartiKodu.Text, lotNumarasi, "", islemYapilanDepoNo.ToString(), txtAdresKodu.Text);

                            if (evrakMiktari > adresMiktar)
                            {
                                MessageBox.Show("İşlem Yaptığınız " + txtAdresKodu.Text + " Depoda\nAdresinde Stoğu Negatife düşüremezsiniz!");
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Any other tracking type, serial included, is compared only with the
                    // warehouse total; there is no address check.
                    mevcutStokMiktarı = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    if (txtAdresKodu.Text.ToUpper() != "X")
                    {
                        {
                            if (evrakMiktari > mevcutStokMiktarı && girisCikisTipi == "C")
                            {
                                MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                                return;
                            }
                        }
                    }

                }
            }
            else if (frmTerminalGiris.dinamikDepoAktif == false && (ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "" && girisCikisTipi == "C"))
            {
                // Non-dynamic mode makes no address lookups; only the warehouse or batch/lot
                // totals limit the quantity.
                double mevcutStokMiktarı = 0;
                double partiliStokMiktarı = 0;

                if (sto_detay_takip == 0)
                {
                    mevcutStokMiktarı = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    {
                        if (evrakMiktari > mevcutStokMiktarı && girisCikisTipi == "C")
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else if (sto_detay_takip == 2 || sto_detay_takip == 1)
                {
                    partiliStokMiktarı = ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value, txtPartiKodu.Text, lotNumarasi);

                    if (girisCikisTipi == "C")
                    {
                        if (evrakMiktari > partiliStokMiktarı)
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nParti Lotu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
                else
                {
                    mevcutStokMiktarı = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, dtEvrakTarihi.Value);
                    {
                        if (evrakMiktari > mevcutStokMiktarı && girisCikisTipi == "C")
                        {
                            MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\nStoğu Negatife düşüremezsiniz!");
                            return;
                        }
                    }
                }
            }

            // The box quantity of the unique label in this warehouse. It decides below whether the
            // box has to be split.
            double uniqueEtiketMiktar = 0;
            bool uniqueEtiketBolunecek = false;
            if (uniqueEtiketMi == true)
            {
                uniqueEtiketMiktar = ws.BarkodTekKoliMiktariDepoda(txtBarkod.Text, islemYapilanDepoNo);            
            }


            // Element 0 holds the remaining order quantity as text and element 1 the order line
            // GUID, or "-1". The split-shipment variant is used when ParcaliSevkiyatKodu is set.
            string[] siparisStokKontrol;

            if (ParcaliSevkiyatKodu != "")
            {
                siparisStokKontrol = ws.SiparisStokKalanMiktarParcali(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString(),ParcaliSevkiyatKodu);
            }
            else
            {
                siparisStokKontrol = ws.SiparisStokKalanMiktar(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            }

            // Ordered and delivered totals for this stock on the order, used for the tolerance and
            // in the over-shipment message.
            double siparistekiMiktar = ws.SiparistekiToplamMiktar(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            double siparistekiTeslimMiktar = ws.SiparistekiToplamTeslimMiktar(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());



            // For a set item without a recipe, the ordered and remaining amounts are scaled to
            // pieces. For example, an order of 5 sets of 6 becomes 30.
            if (frmTerminalGiris.OTOMATIKSERITANIMA == true)
            {
                if (ws.UrunSetmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) == true
                    && ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) == false)
                {
                    double setMiktari = ws.UrunSetMiktari(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text);
                    siparistekiMiktar = setMiktari * siparistekiMiktar;
                    siparisStokKontrol[0] = (setMiktari * double.Parse(siparisStokKontrol[0])).ToString();
                }
            }

            // Tolerance is a percentage of the ordered amount, taken from the receipt or the
            // shipment setting by type. For example, 100 ordered at 5 gives 5.
            double toleransMiktari = 0;

            if (girisCikisTipi == "G")
                toleransMiktari = siparistekiMiktar * frmTerminalGiris.malKabulTolerans / 100;
            else
                toleransMiktari = siparistekiMiktar * frmTerminalGiris.malSevkTolerans / 100;

            double sevkiyatKalan = new double();

            sevkiyatKalan = siparistekiMiktar - siparistekiTeslimMiktar;

            // With a positive tolerance, the server's remaining value is replaced by ordered −
            // delivered + tolerance; both branches compute this same value. For example, 100 − 98
            // + 5 = 7, and after over-delivery 100 − 103 + 5 = 2. With zero tolerance the server
            // value is kept.
            if (frmTerminalGiris.malKabulTolerans > 0 && girisCikisTipi == "G")
            {
                double aradakiFark = 0;

                if (siparistekiTeslimMiktar > siparistekiMiktar)
                {
                    aradakiFark = 0;
                    siparisStokKontrol[0] = (toleransMiktari + siparistekiMiktar - siparistekiTeslimMiktar).ToString();
                }
                else
                {
                    aradakiFark = siparistekiMiktar - siparistekiTeslimMiktar;

                    siparisStokKontrol[0] = (aradakiFark + toleransMiktari).ToString();
                }
            }

            if (frmTerminalGiris.malSevkTolerans > 0 && girisCikisTipi == "C")
            {
                double aradakiFark = 0;

                if (siparistekiTeslimMiktar > siparistekiMiktar)
                {
                    aradakiFark = 0;
                    siparisStokKontrol[0] = (toleransMiktari + siparistekiMiktar - siparistekiTeslimMiktar).ToString();
                }
                else
                {
                    aradakiFark = siparistekiMiktar - siparistekiTeslimMiktar;

                    siparisStokKontrol[0] = (aradakiFark + toleransMiktari).ToString();
                }
            }

            // A comma is turned into a dot and parsed with the invariant culture, so "12,5" reads
            // as 12.5 whatever the device culture.
            sevkiyatKalan = double.Parse(siparisStokKontrol[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

            // A negative remaining is reported as not on the order and zero as fully delivered;
            // both reset the form. The negative case has to be tested first, since the second test
            // also matches it.
            if (sevkiyatKalan < 0)
            {
                MessageBox.Show("Bu ürün Sipariş Listesinde bulunmamaktadır?");
                EvrakBaslangicDegerleri();
                return;
            }

            if (sevkiyatKalan <= 0)
            {
                MessageBox.Show("Bu ürünün tamamı sevk/Kabul edilmiştir");
                EvrakBaslangicDegerleri();
                return;
            }

            // A unique label's box larger than what is left is offered a split below instead.
            if (!uniqueEtiketMi && evrakMiktari > sevkiyatKalan + 0.1)
            {
                // The 0.1 margin lets small rounding through: with 5 remaining, 5.08 passes and
                // 5.2 is rejected.
                MessageBox.Show("Bu ürünü fazla sevk edemezsiniz\nSipariş :" + siparistekiMiktar
                    + "\nTölerans Miktar: " + toleransMiktari + "\nKalan Miktar:" + siparisStokKontrol[0].ToString());
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            // In dynamic mode a unique label cannot take more out of its address than the label's
            // quantity there.
            if (frmTerminalGiris.dinamikDepoAktif == true)
            {
                if (uniqueEtiketMi == true)
                {
                    float adresMiktar = ws.adrestekiMiktarTekBarkod(txtAdresKodu.Text, txtBarkod.Text, islemYapilanDepoNo.ToString());
                    if (evrakMiktari > adresMiktar)
                    {
                        MessageBox.Show("Okutmuş olduğunuz etiket miktari " + adresMiktar+".\nİlgili adresten etiket miktarından daha fazla miktarda çıkış yapılamaz.");
                        return;
                    }
                }
            }
            // When the label's box holds more than remains, OK (Cancel is the default) posts only
            // the remaining amount and marks the box for splitting. After the save the label keeps
            // the difference: a box of 24 with 10 remaining posts 10 and leaves 14.
            if (uniqueEtiketMi == true && uniqueEtiketMiktar > sevkiyatKalan)
            {
                if ((MessageBox.Show("Sevk edilen Miktar Sipariş Miktarından büyüktür Koli Bölünecektir.\nOnaylıyor musunuz?", "SORU", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)).ToString() == "OK")
                {
                    evrakMiktari = sevkiyatKalan;
                    uniqueEtiketBolunecek = true;
                }
                else
                {
                    uniqueEtiketBolunecek = false;
                    EvrakBaslangicDegerleri();
                    txtBarkod.SelectAll();
                    txtBarkod.Focus();
                    return;
                }
            }
            else
            {
                // The same over-shipment test, here covering unique labels whose whole box fits.
                if (evrakMiktari > sevkiyatKalan + 0.1)
                {
                    MessageBox.Show("Bu ürünü fazla sevk edemezsiniz\nSipariş :" + siparistekiMiktar
                        + "\nTölerans Miktar: " + toleransMiktari + "\nKalan Miktar:" + siparisStokKontrol[0].ToString());
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }
            }
            // When scanning a unique label is mandatory, manual lines are refused. The found flag
            // is cleared so the barcode has to be read again.
            if (uniqueEtiketMi == false && SEVKIYATUNIQUEETIKETOKUTMAZORUNLU == true)
            {
                MessageBox.Show("Unique Etiket Okutmadan Manuel İşlem yapamazsınız!!!");
                stokBulundumu = false;
                return;
            }

            // belgeNo joins series and sequence with a dash, for example "A" and "15" give "A-15".
            evrakSira = int.Parse(txtEvrakSira.Text);

            string belgeNo = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;

            // The line number comes from the server for this document's series, sequence and type
            // fields.
            int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, gelen_sth_tip, gelen_sth_cins, gelenEvrakTip, gelenNormalIade);

            //HEPSI STOKHAREKETTE YAZILACAK      

            string plasiyerKodu = gelenPlasiyerKodu;
            string cariKodu = gelenMusteriKodu;

            // Price, discounts and VAT start at zero and are filled from the order line further
            // down.
            double birimFiyat = 0;
            double tutar = evrakMiktari * birimFiyat;

            double iskonto1 = 0;
            double iskonto2 = 0;
            double iskonto3 = 0;
            double iskonto4 = 0;
            double iskonto5 = 0;
            double iskonto6 = 0;

            double iskonto1Yuzdesi = 0;
            double iskonto2Yuzdesi = 0;
            double iskonto3Yuzdesi = 0;
            double iskonto4Yuzdesi = 0;
            double iskonto5Yuzdesi = 0;
            double iskonto6Yuzdesi = 0;

            double iskonto1Tutar = 0;
            double iskonto2Tutar = 0;
            double iskonto3Tutar = 0;
            double iskonto4Tutar = 0;
            double iskonto5Tutar = 0;
            double iskonto6Tutar = 0;

            double kdvYuzdesi = 0;
            double kdvTutar = 0;

            string aciklama = "";

            string masrafAciklama = "";


            //Sipariş Dövizi aynen yazılmalı
            double dovizKuru = gelenSipDovizCinsi;
            // Both are overwritten after the order line is read.
            string dovizTipi = gelenSipDovizCinsi.ToString();

            string sorumlulukMerkezi = siparisSorumlulukMerkezi;
            // Replaced by element 14 of the order line information.
            int konsinye = 1;

            // "-1" means nothing is left even within tolerance. Any value shorter than 10
            // characters is treated as no linked order line.
            string siparisGuidlerSatirBazli = siparisStokKontrol[1].ToString();
            if (siparisGuidlerSatirBazli == "-1")
            {
                MessageBox.Show("Bu ürünün tamamını sevk etmiş görünüyorsunuz.\nTolerans miktarını artırarak tekrar deneyiniz.");
                return;
            }
            if (siparisGuidlerSatirBazli.Length < 10)
            {
                MessageBox.Show("Bu evrağa bağlı sipariş bulunamadı.\nKontrol ediiniz.");
                return;
            }


            // Passed to the save as the second order GUID argument.
            string siparisGuidler = "0";

            // The same GUID goes to the stock movement save and to the non-serial address
            // placement. Serial placements get their own GUIDs.
            string stokHarGuid = Guid.NewGuid().ToString();

            // Elements of the order line information used here: 1 quantity, 3 unit price, 4 the
            // base for discount percentages, 5–10 discounts, 12 VAT percent, 13 stock card
            // currency, 14 konsinye.
            double[] siparisFiyatlarıBilgileri = ws.siparisSatirBilgileri(siparisGuidlerSatirBazli.ToString());
            birimFiyat = siparisFiyatlarıBilgileri[3];
            siparistekiMiktar = siparisFiyatlarıBilgileri[1];

            int birimPntr = 1;
            // The order line's unit pointer is read by GUID; single quotes are doubled so the
            // value stays inside the SQL string literal.
            birimPntr = int.Parse(ws.tablodanVeriOku("sip_birim_pntr", "SIPARISLER", " Where sip_Guid=N'" + siparisGuidlerSatirBazli.Replace("'", "''") + "'"));

            // When the order line uses a unit other than 1 and the item is a set without a recipe,
            // pieces are turned back into sets. For example, 30 pieces of a set of 6 post as 5.
            if (birimPntr > 1)
            {
                if (ws.UrunSetmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) == true
                    && ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) == false)
                {
                    double setMiktari = ws.UrunSetMiktari(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text);
                    evrakMiktari = evrakMiktari / setMiktari;
                }
            }

            // The amount is recomputed with the order's price and the quantity as it will be
            // posted.
            tutar = evrakMiktari * birimFiyat;

            double siparisistokmiktari = siparisFiyatlarıBilgileri[4];

            iskonto1 = siparisFiyatlarıBilgileri[5];
            iskonto2 = siparisFiyatlarıBilgileri[6];
            iskonto3 = siparisFiyatlarıBilgileri[7];
            iskonto4 = siparisFiyatlarıBilgileri[8];
            iskonto5 = siparisFiyatlarıBilgileri[9];
            iskonto6 = siparisFiyatlarıBilgileri[10];

            kdvYuzdesi = siparisFiyatlarıBilgileri[12];

            // The order currency code maps 0 to TL, 1 to USD and 2 to EUR; any other value falls
            // back to TL. The same mapping is used for the stock card currency.
            dovizKuru = gelenSipDovizCinsi;
            if (dovizKuru == 0) dovizTipi = "TL";
            else if (dovizKuru == 1) dovizTipi = "USD";
            else if (dovizKuru == 2) dovizTipi = "EUR";
            else dovizTipi = "TL";


            int stokKartıDovizTipi = int.Parse(siparisFiyatlarıBilgileri[13].ToString());

            string stokKartıDegisimTipi = "TL";


            if (stokKartıDovizTipi == 0)
            {
                stokKartıDegisimTipi = "TL";
            }
            else if (stokKartıDovizTipi == 1)
            {
                stokKartıDegisimTipi = "USD";
            }
            else if (stokKartıDovizTipi == 2)
            {
                stokKartıDegisimTipi = "EUR";
            }
            else
            {
                stokKartıDegisimTipi = "TL";
            }

            string formttakiDovizTipi = cmbDovizTipi.Text;

            double belgeDovizKuru = 1;


            // The rate is 1 when the order's currency name equals the text in the form's currency
            // combo. Otherwise it comes from fn_KurBul, using the document date, the stock card
            // currency and the customer's currency working mode.
            string cariDovizCalismaSekli = ws.cariDovizCalismaSekli(gelenMusteriKodu);

            if (dovizTipi == formttakiDovizTipi)
            {
                belgeDovizKuru = 1;
            }
            else if (dovizTipi != formttakiDovizTipi)
            {
                belgeDovizKuru = ws.fn_KurBul(dtEvrakTarihi.Value, stokKartıDovizTipi.ToString(), cariDovizCalismaSekli);
            }
            else if (formttakiDovizTipi != stokKartıDegisimTipi)
            {
                belgeDovizKuru = ws.fn_KurBul(dtEvrakTarihi.Value, stokKartıDovizTipi.ToString(), cariDovizCalismaSekli);
            }

            double siparisOzelKuru = 0;

            // When SIPARISOZELKUR is set and the currencies differ, the order's own rate replaces
            // the looked-up rate. A special rate of 0 falls back to fn_KurBul.
            string parametreSiparisOzelKurKullanılsınMı = ws.parametreDegerOku("SIPARISOZELKUR", "-1");

            if (parametreSiparisOzelKurKullanılsınMı != "")
            {
                if (dovizTipi != formttakiDovizTipi)
                {
                    double siparisOzelKur = SiparisOzelKuru(siparisGuidlerSatirBazli, parametreSiparisOzelKurKullanılsınMı);
                    belgeDovizKuru = siparisOzelKur;

                    if (siparisOzelKur == 0) belgeDovizKuru = ws.fn_KurBul(dtEvrakTarihi.Value, stokKartıDovizTipi.ToString(), cariDovizCalismaSekli);
                }
            }

            konsinye = int.Parse(siparisFiyatlarıBilgileri[14].ToString());


            // Each discount's percent is taken on what is left after the earlier ones, and its
            // amount is shared out by quantity. For example, base 1000 with discount1 100 gives
            // 10%, and discount2 90 gives 90/900 = 10%. For a discount of 100 on 10 ordered,
            // shipping 4 carries 40.
            if (iskonto1 > 0)
            {
                double iskontolarDegeri = siparisFiyatlarıBilgileri[15];

                iskonto1Yuzdesi = (iskonto1 / siparisistokmiktari) * 100;


                iskonto1Tutar = iskonto1 / siparistekiMiktar * evrakMiktari;
            }

            if (iskonto2 > 0)
            {
                double iskontolarDegeri = siparisFiyatlarıBilgileri[16];

                iskonto2Yuzdesi = (iskonto2 / (siparisistokmiktari - iskonto1)) * 100;
                iskonto2Tutar = iskonto2 / siparistekiMiktar * evrakMiktari;
            }

            if (iskonto3 > 0)
            {
                double iskontolarDegeri = siparisFiyatlarıBilgileri[17];

                iskonto3Yuzdesi = (iskonto3 / (siparisistokmiktari - iskonto1 - iskonto2)) * 100;
                iskonto3Tutar = iskonto3 / siparistekiMiktar * evrakMiktari;
            }

            if (iskonto4 > 0)
            {
                double iskontolarDegeri = siparisFiyatlarıBilgileri[18];

                iskonto4Yuzdesi = (iskonto4 / (siparisistokmiktari - iskonto1 - iskonto2 - iskonto3)) * 100;
                iskonto4Tutar = iskonto4 / siparistekiMiktar * evrakMiktari;
            }

            if (iskonto5 > 0)
            {
                double iskontolarDegeri = siparisFiyatlarıBilgileri[18];

                iskonto5Yuzdesi = (iskonto5 / (siparisistokmiktari - iskonto1 - iskonto2 - iskonto3 - iskonto4)) * 100;
                iskonto5Tutar = iskonto5 / siparistekiMiktar * evrakMiktari;
            }

            if (iskonto6 > 0)
            {
                double iskontolarDegeri = siparisFiyatlarıBilgileri[18];

                iskonto6Yuzdesi = (iskonto6 / (siparisistokmiktari - iskonto1 - iskonto2 - iskonto3 - iskonto4 - iskonto5)) * 100;
                iskonto6Tutar = iskonto6 / siparistekiMiktar * evrakMiktari;
            }

            // VAT is taken on the net after all six discount amounts. For example, 400 − 40 = 360
            // at 18 gives 64.8.
            kdvTutar = kdvYuzdesi * (tutar - iskonto1Tutar - iskonto2Tutar - iskonto3Tutar - iskonto4Tutar - iskonto5Tutar - iskonto6Tutar) / 100;

            // SIPARISLER_OZET rows with a null so_Tipi are deleted both before and after the save.
            string temizlemeSql = "DELETE FROM SIPARISLER_OZET where so_Tipi IS NULL";
            ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, temizlemeSql);

            string[] sonuc;
            // Both calls take the same arguments; the project variant adds an empty string and the
            // project code. Price, amount, discounts and VAT are multiplied by the document rate,
            // but the quantity is not. sonuc[1] equal to "-1" means failure; sonuc[0] and sonuc[1]
            // are passed on to the placement saves.
            if (gelenProjeKodu == "")
            {
                sonuc = ws.StokHarKaydetIrsaliyeVeDAT(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtpEvraginKayitTarihi.Value, plasiyerKodu, cariKodu, stokKodu, birimFiyat * belgeDovizKuru, evrakMiktari, birimPntr, tutar * belgeDovizKuru, iskonto1Tutar * belgeDovizKuru,
                          iskonto2Tutar * belgeDovizKuru, iskonto3Tutar * belgeDovizKuru, iskonto4Tutar * belgeDovizKuru, iskonto5Tutar * belgeDovizKuru, iskonto6Tutar * belgeDovizKuru, kdvYuzdesi, kdvTutar * belgeDovizKuru, aciklama, masrafAciklama, islemYapilanDepoNo, islemYapilanDepoNo, formttakiDovizTipi, stokKartıDovizTipi, sorumlulukMerkezi, konsinye, siparisGuidlerSatirBazli, siparisGuidler, partiKodu, lotNumarasi, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, stokHarGuid, gelen_sth_tip, gelen_sth_cins, gelenEvrakTip, gelenNormalIade, 16);
            }
            else
            {
                sonuc = ws.StokHarKaydetIrsaliyeVeDATWithProject(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtpEvraginKayitTarihi.Value, plasiyerKodu, cariKodu, stokKodu, birimFiyat * belgeDovizKuru, evrakMiktari, birimPntr, tutar * belgeDovizKuru, iskonto1Tutar * belgeDovizKuru,
                          iskonto2Tutar * belgeDovizKuru, iskonto3Tutar * belgeDovizKuru, iskonto4Tutar * belgeDovizKuru, iskonto5Tutar * belgeDovizKuru, iskonto6Tutar * belgeDovizKuru, kdvYuzdesi, kdvTutar * belgeDovizKuru, aciklama, masrafAciklama, islemYapilanDepoNo, islemYapilanDepoNo, formttakiDovizTipi, stokKartıDovizTipi, sorumlulukMerkezi, konsinye, siparisGuidlerSatirBazli, siparisGuidler, partiKodu, lotNumarasi, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, stokHarGuid, gelen_sth_tip, gelen_sth_cins, gelenEvrakTip, gelenNormalIade, 16, "", gelenProjeKodu);
            }

            temizlemeSql = "DELETE FROM SIPARISLER_OZET where so_Tipi IS NULL";


            ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, temizlemeSql);


            // The follow-up updates run only after a successful save.
            if (sonuc[1] != "-1")
            {
                if (uniqueEtiketBolunecek == true)
                {
                    // The label keeps what was not posted. The dot replacement keeps the decimal
                    // separator in the SQL text independent of culture.
                    double yeniMiktar = uniqueEtiketMiktar - evrakMiktari;

                    //belagenden gelen miktar fazla ise kalan koliyi tekrar update eder.
                    //sql e gönderirken virgülü nokta yapmalı kesin

                    string kolideOkutulanMiktarıGuncelle = "UPDATE ZZZ_MBTETIKETLERIMIZ SET KUTUMIKTARI='" + yeniMiktar.ToString().Replace(",", ".")
                        + "' WHERE BARKODTEK='" + txtBarkod.Text.ToString().Replace("'", "''") + "'"
                        ;

                    ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, kolideOkutulanMiktarıGuncelle);
                    uniqueEtiketBolunecek = false;
                }

                // The exim code is written to every movement of this document that matches series,
                // sequence and type fields. This happens only when a code is present and
                // gelen_sip_cins is 3.
                if (eximKodu != "" && gelen_sip_cins == 3)
                {
                    string eximKoduKaydet = "UPDATE STOK_HAREKETLERI SET sth_exim_kodu='" + eximKodu.Replace("'", "''") + "' where sth_evrakno_seri='" + txtEvrakSeri.Text.Replace("'", "''") + "' and sth_evrakno_sira=" + txtEvrakSira.Text + " and sth_tip=" + gelen_sth_tip + " and sth_cins=" + gelen_sth_cins + " and sth_evraktip=" + gelenEvrakTip + " and sth_normal_iade=" + gelenNormalIade;
                    ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, eximKoduKaydet);
                }
            }

            // Parsing succeeds here because the box number was defaulted and checked earlier.
            int koliNo = 1;
            if (txtKoliNo.Text != "")
            {
                koliNo = int.Parse(txtKoliNo.Text);
            }

            // A non-serial item writes one placement record with the full quantity at the entered
            // address. A serial item writes one record per serial with quantity 1, at that
            // serial's own address and with a fresh GUID, after its serial movement. Failures are
            // only reported.
            if (frmTerminalGiris.adresYerlesimKaydet == true)
            {
                if (sonuc[1] != "-1")
                {
                    //adres yerlesim işlemlerinin yapıldığı yer.
                    string terminalNo = "";
                    string kullaniciAdi = "";

                    terminalNo = frmTerminalGiris.terminalNo;
                    kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                    if (sto_detay_takip != 3)
                    {
                        if (gelenProjeKodu == "")
                        {
                            if ((ws.AdresYerlesimKaydetKolili(terminalNo, kullaniciAdi, txtEvrakSeri.Text,
                                evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu,
                                partiKodu, lotNumarasi, seriNo, evrakMiktari,
                                sonuc[1], sonuc[0], mbtTakipNo, uniqueEtiketNo,
                                MbtTakipNoAna, stokHarGuid, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu, txtKoliAdi.Text) == false))
                            {
                                MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            if ((ws.AdresYerlesimKaydetWithProjectKolili(terminalNo, kullaniciAdi, txtEvrakSeri.Text,
                                evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu,
                                partiKodu, lotNumarasi, seriNo, evrakMiktari,
                                sonuc[1], sonuc[0], mbtTakipNo, uniqueEtiketNo,
                                MbtTakipNoAna, stokHarGuid, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu, gelenProjeKodu, txtKoliAdi.Text) == false))
                            {
                                MessageBox.Show("Projeli Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        // An empty serial list returns here and skips the reset and reload at the
                        // end of the method.
                        if (Terminal_SeriListesi.okutulanSeriler.Count == 0)
                        {
                            return;
                        }
                        for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                        {
                            string seriNumarasi = Terminal_SeriListesi.okutulanSeriler[i].seriNumarasi;
                            stokHarGuid = Guid.NewGuid().ToString().ToUpper();
                            if (ws.SeriHareketAktarKaydet(stokKodu, seriNumarasi, sonuc[0].ToString(), "0") == false)
                            {
                                MessageBox.Show(seriNumarasi + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                            if (gelenProjeKodu == "")
                            {
                                if ((ws.AdresYerlesimKaydetKolili(terminalNo, kullaniciAdi, txtEvrakSeri.Text,
                                    evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu,
                                    partiKodu, lotNumarasi, seriNumarasi, 1,
                                     sonuc[1], sonuc[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, uniqueEtiketNo,
                                    MbtTakipNoAna, stokHarGuid, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu, txtKoliAdi.Text ) == false))
                                {
                                    MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                if ((ws.AdresYerlesimKaydetWithProjectKolili(terminalNo, kullaniciAdi, txtEvrakSeri.Text,
                                evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu,
                                partiKodu, lotNumarasi, seriNumarasi, 1,
                                 sonuc[1], sonuc[0], Terminal_SeriListesi.okutulanSeriler[i].adresKodu, uniqueEtiketNo,
                                MbtTakipNoAna, stokHarGuid, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu, gelenProjeKodu, txtKoliAdi.Text) == false))
                                {
                                    MessageBox.Show("Projeli Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                            }

                        }
                        // Clearing the shared list and zeroing the counted amount makes the next
                        // serial item open the entry dialog again.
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
                    // Shown only when placement saving is on; when it is off, a failed save is
                    // followed by the same reset as a successful one.
                    MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
           
            // The form is reset first, then the document lines are reloaded and the header is
            // locked to the current dates and types.
            EvrakBaslangicDegerleri();
            EvrakDetayYukle(gelen_sth_tip,gelen_sth_cins);
            EvrakUstBilgiKilitle(dtEvrakTarihi.Value, gelen_sth_tip, gelen_sth_cins,dtpEvraginKayitTarihi.Value);

            lblKalan.Text = "Kalan : 0";

            // Focus returns to the address box in dynamic mode so the next line can start with an
            // address, and otherwise to the barcode box.
            if (frmTerminalGiris.dinamikDepoAktif == true)
            {
                txtAdresKodu.SelectAll();
                txtAdresKodu.Focus();
            }
            else
                txtBarkod.Focus();
        }
    }
}
