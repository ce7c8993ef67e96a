/*
 * Adds one scanned serial-tracked item, quantity 1 per scan, to a stock-movement document tied to
 * an order line, then records its serial and address placement. EkleSeriHizli reads the remaining
 * quantity through the `ws` service, widens it by a direction-dependent tolerance, and rejects the
 * scan if it would overshoot. It then loads the linked order row for price, discounts, expense and
 * currency, and saves the line. After saving, it resets and reloads the form. The other handlers
 * move focus between input boxes, copy a selected document row into form fields, and delete that
 * row along with its dependent records.
 */
using System;
using System.Data ;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace WS
{
    public partial class frmTerminalKontrolluSevk : Form
    {
        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote, so a'b becomes
        /// a''b. Null is returned unchanged, and callers then concatenate it as empty text.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            if (deger == null)
                return null;
            return deger.Replace("'", "''");
        }

        /// <summary>
        /// Runs the whole add path for one scan and stops at the first failed check with a message.
        /// On success it always finishes by resetting the entry state, reloading the detail list,
        /// relocking the header and moving focus for the next scan. Every quantity figure is based
        /// on a fixed amount of 1 per scan.
        /// </summary>
        private void EkleSeriHizli()
        {
                // A blank box number is set to 1 here, so the later parse of txtKoliNo has a value
                // even when the user never typed one.
                if (txtKoliNo.Text == "")
                {
                    txtKoliNo.Text = "1";
                }

                txtMiktar.BackColor = System.Drawing.Color.LightGreen;
            string stokKodu;
            string partiKodu = "";
            string barkod = "";
            string seriNo = "";
            int lotNo = 0;
            int evrakSira;

            double toplam;

            stokKodu = txtStokKodu.Text;
            partiKodu = "";
            // The scanned barcode serves as both the serial number and the barcode of the line,
            // since each scan is one serial-tracked unit.
            seriNo = txtBarkod.Text;
            barkod = txtBarkod.Text;
            toplam = 1;
            lotNo = 0;

            string[] toplamgelen;

            // A non-empty ParcaliSevkiyatKodu selects the partial variant of the
            // remaining-quantity call. Both variants return an array: element 0 is the remaining
            // quantity as text, and element 1 is the key of the linked order line.
            if (ParcaliSevkiyatKodu != "")
            {
                toplamgelen = ws.SiparisStokKalanMiktarParcali(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString(), ParcaliSevkiyatKodu);
            }
            else
            {
                toplamgelen = ws.SiparisStokKalanMiktar(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            }

            // These two totals are the ordered and already delivered quantities for this stock
            // code on the incoming document. They feed the tolerance and the remaining-quantity
            // override below.
            double siparistekiMiktar = ws.SiparistekiToplamMiktar(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            double siparistekiToplamTeslim = ws.SiparistekiToplamTeslimMiktar(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());

            // For a set product without a recipe, the ordered and remaining quantities are scaled
            // by the set multiplier. For example, a multiplier of 4 turns an ordered 10 into 40
            // and a remaining "3" into "12".
            if (frmTerminalGiris.OTOMATIKSERITANIMA == true)
            {
                if (ws.UrunSetmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) && !ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text))
                {
                    double setMiktar;
                    setMiktar = ws.UrunSetMiktari(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text);
                    siparistekiMiktar = setMiktar * siparistekiMiktar;
                    toplamgelen[0] = (setMiktar * double.Parse(toplamgelen[0])).ToString();
                }
            }
            // The tolerance is a percentage of the ordered quantity, taken from the receiving
            // setting for direction "G" and from the shipping setting otherwise. For example, 200
            // ordered at 5 percent gives 10.
            double tolerans = 0;

            if (girisCikisTipi == "G")
                tolerans = siparistekiMiktar * frmTerminalGiris.malKabulTolerans / 100;
            else
                tolerans = siparistekiMiktar * frmTerminalGiris.malSevkTolerans / 100;

            double toplamkalan = siparistekiMiktar - siparistekiToplamTeslim;  

            // With a positive tolerance, the remaining quantity is recomputed locally as ordered
            // minus delivered plus tolerance, replacing the service value. For example, 200
            // ordered and 195 delivered with tolerance 10 gives 15, and 205 delivered gives 5.
            if (frmTerminalGiris.malKabulTolerans > 0 && girisCikisTipi =="G")
            {
                double artan = 0;
                if (siparistekiToplamTeslim > siparistekiMiktar)
                {
                    artan = 0;
                    toplamgelen[0] = (tolerans + siparistekiMiktar - siparistekiToplamTeslim).ToString();
                }
                else
                {
                    artan = (siparistekiMiktar - siparistekiToplamTeslim);
                    toplamgelen[0] = (artan + tolerans).ToString();
                }

            }
            // This is the same override for direction "C" using the shipping tolerance. Without a
            // positive tolerance, the service's remaining value is kept.
            if (frmTerminalGiris.malSevkTolerans > 0 && girisCikisTipi == "C")
            {
                    double artan = 0;
                    if (siparistekiToplamTeslim > siparistekiMiktar)
                    {
                        artan = 0;
                        toplamgelen[0] = (tolerans + siparistekiMiktar - siparistekiToplamTeslim).ToString();
                    }
                    else
                    {
                        artan = (siparistekiMiktar - siparistekiToplamTeslim);
                        toplamgelen[0] = (artan + tolerans).ToString();

                    }
            }
            // The remaining value is parsed invariantly after commas are turned into dots, so
            // "2,5" is read as 2.5 whatever the device culture is.
            toplamkalan = double.Parse(toplamgelen[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

            // A negative remaining quantity and exactly zero get different messages. Both reset
            // the document entry state and abort before anything is saved.
            if (toplamkalan < 0)
            {
                MessageBox.Show("Bu ürün Sipariş Listesinde bulunmamaktadır?");
                EvrakBaslangicDegerleri();
                return;
            }
            else if (toplamkalan <= 0)
            {
                MessageBox.Show("Bu ürünün tamamı sevk/Kabul edilmiştir");
                EvrakBaslangicDegerleri();
                return;
            }


            // Each scan adds 1, and a margin of 0.1 absorbs rounding. With 0.95 remaining, 1 is
            // not greater than 1.05, so the scan passes. With 0.8 remaining, 1 is greater than
            // 0.9, so it is rejected and focus goes to the quantity box.
            if (toplam > toplamkalan + 0.1)
            {
                MessageBox.Show("Bu ürünü fazla sevk edemezsiniz" +
                    "\nSipariş :" + siparistekiMiktar + "\nTölerans Miktar: " + tolerans +
                        "\nKalan Miktar:" + (toplamgelen[0]).ToString()
                    );

                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }
            // Convert.ToInt32 throws if the document sequence box is not numeric, so a valid
            // document header must be loaded before scanning.
            evrakSira = Convert.ToInt32(txtEvrakSira.Text);
            {
                string belgeNo = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;
                // The next line number for this document series and sequence comes from the
                // service, so each scan lands on a new line of the same document.
                int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, gelen_sth_tip, gelen_sth_cins, gelenEvrakTip, gelenNormalIade);
                string plasiyerKodu = gelenPlasiyerKodu;
                string musteriKodu = gelenMusteriKodu;
                double sth_Tutar = 0;
                double sth_Tutar2 = toplam * sth_Tutar;

                double sth_iskonto1 = 0;
                double sth_iskonto2 = 0;
                double sth_iskonto3 = 0;
                double sth_iskonto4 = 0;
                double sth_iskonto5 = 0;
                double sth_iskonto6 = 0;

                double sth_iskonto1Yuzde = 0;
                double sth_iskonto2Yuzde = 0;
                double sth_iskonto3Yuzde = 0;
                double sth_iskonto4Yuzde = 0;
                double sth_iskonto5Yuzde = 0;
                double sth_iskonto6Yuzde = 0;

                double satirIskonto1 = 0;
                double satirIskonto2 = 0;
                double satirIskonto3 = 0;
                double satirIskonto4 = 0;
                double satirIskonto5 = 0;
                double satirIskonto6 = 0;
                double sth_masraf1 = 0;

                string sth_nakliyeTipi = "";
                string sth_nakliyeDurum = "";
                // Every discount, percentage and amount starts at zero here and is filled from the
                // order row once its key has been validated.
                double sth_DovizTip = gelenSipDovizCinsi;
                string sth_DovizCinsi = Convert.ToString(gelenSipDovizCinsi);
                string sth_DovizCinsi2 = siparisSorumlulukMerkezi;
                int teslimatDepoNo = 1;
                string sth_siparisFisNo = toplamgelen[1].ToString();

                // Element 1 of the remaining-quantity result doubles as a status. "-1" means
                // nothing is left to deliver, and anything shorter than ten characters is treated
                // as no linked order. Both stop before the save.
                if (sth_siparisFisNo == "-1")
                {
                    MessageBox.Show("Bu ürünün tamamını sevk etmiş görünüyorsunuz.\nTolerans miktarını artırarak tekrar deneyiniz.");
                    return;
                }
                if (sth_siparisFisNo.Length < 10)
                {
                    MessageBox.Show("Bu evrağa bağlı sipariş bulunamadı.\nKontrol ediiniz.");
                    return;
                }

                string sth_eShipmentId = "0";
                // This new line id goes to the save call. The address record later gets its own
                // fresh id, generated after the save.
                string sth_siparisSatirid = System.Guid.NewGuid().ToString();

                // The order row is read as an array of numbers used by position: 1 quantity, 3
                // unit price, 4 line total, 5 to 10 the six discounts, 12 expense percentage, 13
                // currency code and 14 delivery warehouse. The quantity at position 1 replaces the
                // earlier ordered total, and this changes the per-unit discount shares below.
                double[] satir = ws.siparisSatirBilgileri(sth_siparisFisNo);

                sth_Tutar = satir[3];
                siparistekiMiktar = satir[1];
                int birimPntr = 1;
                // The unit pointer is read from the order table by the line key. int.Parse throws
                // if the service returns text that is not an integer.
                birimPntr = int.Parse(ws.tablodanVeriOku("sip_birim_pntr", "SIPARISLER", " Where sip_Guid=N'" + SqlMetni(sth_siparisFisNo) + "'"));

                if (birimPntr > 1)
                {
                    if (ws.UrunSetmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) && !ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text))
                    {
                        double setMiktar;
                        setMiktar = ws.UrunSetMiktari(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text);
                    }
                }

                // The line amount is the unit price times the scanned quantity, which is the price
                // itself for one unit.
                sth_Tutar2 = toplam * sth_Tutar;
                double siparisSatirTutari = satir[4];
                sth_iskonto1 = satir[5];
                sth_iskonto2 = satir[6];
                sth_iskonto3 = satir[7];
                sth_iskonto4 = satir[8];
                sth_iskonto5 = satir[9];
                sth_iskonto6 = satir[10];
                sth_masraf1 = satir[12];
                
                sth_DovizTip = gelenSipDovizCinsi;
                int sth_ParaBirimi = int.Parse(satir[13].ToString());

                // The document currency code maps 0 to TL, 1 to USD and 2 to EUR. Any other code
                // falls back to TL, and the same mapping is applied to the order-line currency
                // below.
                if (sth_DovizTip == 0)
                {
                    sth_DovizCinsi = "TL";
                }
                else if (sth_DovizTip == 1)
                {
                    sth_DovizCinsi = "USD";
                }
                else if (sth_DovizTip == 2)
                {
                    sth_DovizCinsi = "EUR";
                }
                else
                {
                    sth_DovizCinsi = "TL";
                }

                string fiyatDoviz = "TL";
                if (sth_ParaBirimi == 0)
                {
                    fiyatDoviz = "TL";
                }
                else if (sth_ParaBirimi == 1)
                {
                    fiyatDoviz = "USD";
                }
                else if (sth_ParaBirimi == 2)
                {
                    fiyatDoviz = "EUR";
                }
                else
                {
                    fiyatDoviz = "TL";
                }

                // The conversion rate is 1 when the document currency name equals the currency
                // chosen in cmbDovizTipi. Otherwise the exchange rate for the document date and
                // the order-line currency is looked up using the customer's rate type.
                string stokDoviz = cmbDovizTipi.Text;
                double oran = 1;
                string kurTipi = ws.cariDovizCalismaSekli(gelenMusteriKodu);

                if (sth_DovizCinsi == stokDoviz)
                {
                    oran = 1;
                }
                else if (sth_DovizCinsi != stokDoviz)
                {
                    oran = ws.fn_KurBul(dtEvrakTarihi.Value, sth_ParaBirimi.ToString(), kurTipi);
                }
                else if (fiyatDoviz != stokDoviz)
                {
                    oran = ws.fn_KurBul(dtEvrakTarihi.Value, sth_ParaBirimi.ToString(), kurTipi);
                }

                double ozelKur = 0;
                // When the special-rate parameter is non-empty and the currencies differ, the rate
                // comes from the order's user column named by that parameter. A result of 0,
                // meaning no value or a failed read, falls back to the normal rate lookup.
                string ozelKurParametresi = ws.parametreDegerOku("SIPARISOZELKUR", "-1");
                if (ozelKurParametresi != "")
                {
                    if (sth_DovizCinsi != stokDoviz)
                    {
                        double ozelKur2 = SiparisOzelKuru(sth_siparisFisNo, ozelKurParametresi);

                        oran = ozelKur2;

                        if (ozelKur2 == 0)
                            oran = ws.fn_KurBul(dtEvrakTarihi.Value, sth_ParaBirimi.ToString(), kurTipi);
                    }
                }

                // The delivery warehouse of the saved line comes from the order row, not from the
                // warehouse being worked in.
                teslimatDepoNo = int.Parse(satir[14].ToString());

                // Each discount's share for this scan is its order amount divided by the order
                // quantity, times the scanned quantity. For example, a discount of 100 on 50 units
                // gives 2 for one unit.
                if (sth_iskonto1 > 0)
                {
                    sth_iskonto1Yuzde = (sth_iskonto1 / siparisSatirTutari) * 100;
                    satirIskonto1 = sth_iskonto1 / siparistekiMiktar * toplam;
                }
                if (sth_iskonto2 > 0)
                {
                    sth_iskonto2Yuzde = (sth_iskonto2 / (siparisSatirTutari - sth_iskonto1)) * 100;
                    satirIskonto2 = sth_iskonto2 / siparistekiMiktar * toplam;
                }
                if (sth_iskonto3 > 0)
                {
                    sth_iskonto3Yuzde = (sth_iskonto3 /(siparisSatirTutari - sth_iskonto1 - sth_iskonto2)) * 100;
                    satirIskonto3 = sth_iskonto3 / siparistekiMiktar * toplam;
                }
                if (sth_iskonto4 > 0)
                {
                    sth_iskonto4Yuzde = (sth_iskonto4 /(siparisSatirTutari - sth_iskonto1 - sth_iskonto2 - sth_iskonto3)) * 100;
                    satirIskonto4 = sth_iskonto4 / siparistekiMiktar * toplam;
                }
                if (sth_iskonto5 > 0)
                {
                    sth_iskonto5Yuzde = (sth_iskonto5 /(siparisSatirTutari - sth_iskonto1 - sth_iskonto2 - sth_iskonto3 - sth_iskonto4)) * 100;
                    satirIskonto5 = sth_iskonto5 / siparistekiMiktar * toplam;
                }
                if (sth_iskonto6 > 0)
                {
                    sth_iskonto6Yuzde = (sth_iskonto6 /(siparisSatirTutari - sth_iskonto1 - sth_iskonto2 - sth_iskonto3 - sth_iskonto4 - sth_iskonto5)) * 100;
                    satirIskonto6 = sth_iskonto6 / siparistekiMiktar * toplam;
                }

                double sth_Ongorulen_masraf = 0;

                // The expected expense is the expense percentage applied to the line amount after
                // all six discount shares. For example, 10 percent of (100 − 2) gives 9.8.
                sth_Ongorulen_masraf = sth_masraf1 * (sth_Tutar2 - satirIskonto1 - satirIskonto2 - satirIskonto3 - satirIskonto4 - satirIskonto5 - satirIskonto6) / 100;

                // Rows of SIPARISLER_OZET with a null type are deleted both before and after the
                // save call.
                ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM SIPARISLER_OZET where so_Tipi IS NULL");

                string[] kayitSonucu;
                // An empty project code selects the plain save call. Otherwise the project variant
                // is used with the same arguments plus an empty string and the project code. All
                // money values are multiplied by the conversion rate, while quantity and expense
                // percentage are passed unconverted.
                if (gelenProjeKodu == "")
                {
                    kayitSonucu = ws.StokHarKaydetIrsaliyeVeDAT(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtpEvraginKayitTarihi.Value, plasiyerKodu, musteriKodu, stokKodu, sth_Tutar * oran, toplam, birimPntr, sth_Tutar2 * oran, satirIskonto1 * oran, satirIskonto2 * oran, satirIskonto3 * oran, satirIskonto4 * oran, satirIskonto5 * oran, satirIskonto6 * oran, sth_masraf1, sth_Ongorulen_masraf * oran, sth_nakliyeTipi, sth_nakliyeDurum, islemYapilanDepoNo, islemYapilanDepoNo, stokDoviz, sth_ParaBirimi, sth_DovizCinsi2, teslimatDepoNo, sth_siparisFisNo, sth_eShipmentId, partiKodu, lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, sth_siparisSatirid, gelen_sth_tip, gelen_sth_cins, gelenEvrakTip, gelenNormalIade, 16);
                }
                else
                {
                    kayitSonucu = ws.StokHarKaydetIrsaliyeVeDATWithProject(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, belgeNo, satirNo, dtpEvraginKayitTarihi.Value, plasiyerKodu, musteriKodu, stokKodu, sth_Tutar * oran, toplam, birimPntr, sth_Tutar2 * oran, satirIskonto1 * oran, satirIskonto2 * oran, satirIskonto3 * oran, satirIskonto4 * oran, satirIskonto5 * oran, satirIskonto6 * oran, sth_masraf1, sth_Ongorulen_masraf * oran, sth_nakliyeTipi, sth_nakliyeDurum, islemYapilanDepoNo, islemYapilanDepoNo, stokDoviz, sth_ParaBirimi, sth_DovizCinsi2, teslimatDepoNo, sth_siparisFisNo, sth_eShipmentId, partiKodu, lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, sth_siparisSatirid, gelen_sth_tip, gelen_sth_cins, gelenEvrakTip, gelenNormalIade, 16,"", gelenProjeKodu);
                }

                ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM SIPARISLER_OZET where so_Tipi IS NULL");

                // The scanned row of the fast-serial list is marked in column 3. A bad index or a
                // missing column is swallowed, so the save result decides what happens next.
                try
                {
                    if (lvListeSeriHizliGiris.Items.Count > 0)
                    {
                        lvListeSeriHizliGiris.Items[hizliSeriOkumaIndex].SubItems[3].Text = "EVET";
                    }
                }
                catch
                {

                }

                // Element 1 of the save result is "-1" on failure. Element 0 is the key passed on
                // to the serial and address records.
                if (kayitSonucu[1] != "-1")
                {
                    // The exim code is written to every movement line of this document series,
                    // sequence, type and return flag. This happens only when a code is set and the
                    // order kind is 3.
                    if (eximKodu != "" && gelen_sip_cins ==3 )
                    {
                        string sqlCmdEklenenStok = "UPDATE STOK_HAREKETLERI SET sth_exim_kodu='" + SqlMetni(eximKodu) + "' where sth_evrakno_seri='" + SqlMetni(txtEvrakSeri.Text) + "' and sth_evrakno_sira=" + evrakSira.ToString() + " and sth_tip=" + gelen_sth_tip + " and sth_cins=" + gelen_sth_cins + " and sth_evraktip=" + gelenEvrakTip + " and sth_normal_iade=" + gelenNormalIade ;
                        ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, sqlCmdEklenenStok);

                    }
                }

                // The box number defaults to 1. int.Parse throws if the box field holds text that
                // is not an integer.
                int koliNo = 1;
                if (txtKoliNo.Text != "")
                {
                    koliNo = int.Parse(txtKoliNo.Text);
                }

                if (kayitSonucu[1] != "-1")
                {
                    string terminalNo = frmTerminalGiris.terminalNo;
                    string kullaniciAdi = frmTerminalGiris.kullaniciAdi;
                    string barkodbilgisi = txtBarkod.Text;
                    sth_siparisSatirid = Guid.NewGuid().ToString().ToUpper();

                    // A failed serial or address-placement save only shows a warning. The movement
                    // line already saved is kept, and the flow continues to the reset.
                    bool kayitSeriHareket = ws.SeriHareketAktarKaydet(stokKodu, barkodbilgisi, kayitSonucu[0], "0");
                    if (kayitSeriHareket == false)
                    {
                        MessageBox.Show(barkodbilgisi + " Seri Numarası Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                    // Address placement uses the same project split as the save, recording
                    // quantity 1 in the given box, with the unique label barcode and the box name.
                    if (gelenProjeKodu == "")
                    {
                        bool kayitAdresYerlesim = ws.AdresYerlesimKaydetKolili(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu, partiKodu, lotNo, barkodbilgisi, 1, kayitSonucu[1], kayitSonucu[0], txtAdresKodu.Text, barkod, MbtTakipNoAna, sth_siparisSatirid, evrakTipi, girisCikisTipi, normalIade, 1, koliNo,uniqueEtiketBarkodu,txtKoliAdi.Text);
                        if (kayitAdresYerlesim == false)
                        {
                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        bool kayitAdresYerlesim = ws.AdresYerlesimKaydetWithProjectKolili(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu, partiKodu, lotNo, barkodbilgisi, 1, kayitSonucu[1], kayitSonucu[0], txtAdresKodu.Text, barkod, MbtTakipNoAna, sth_siparisSatirid, evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu, gelenProjeKodu, txtKoliAdi.Text);
                        if (kayitAdresYerlesim == false)
                        {
                            MessageBox.Show("Projeli Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    // After a successful save, the shared Terminal_SeriListesi state is reset. The
                    // stock code and scanned quantity are zeroed, and the final Clear leaves the
                    // serial list empty.
                    for (int i = 0; i < Terminal_SeriListesi.okutulanSeriler.Count; i++)
                    {
                        Terminal_SeriListesi.stokKodu = "";
                        Terminal_SeriListesi.okutulanMiktar = 0;
                        Terminal_SeriListesi.okutulanSeriler.RemoveAt(i);
                    }
                    Terminal_SeriListesi.okutulanSeriler.Clear();
                }
                else
                {
                    MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                // The reset, reload and header lock run whether or not the save succeeded, so the
                // list always reflects what the database holds.
                EvrakBaslangicDegerleri();
                EvrakDetayYukle(gelen_sth_tip, gelen_sth_cins);
                EvrakUstBilgiKilitle(dtEvrakTarihi.Value, gelen_sth_tip, gelen_sth_cins, dtpEvraginKayitTarihi.Value);
                lblKalan.Text = "Kalan : 0";
                // With dynamic warehouse on, the next scan starts at the address box. Otherwise it
                // starts at the barcode box.
                if(frmTerminalGiris.dinamikDepoAktif == true)
                {
                    txtAdresKodu.SelectAll();
                    txtAdresKodu.Focus();
                }else
                    txtBarkod.Focus();
            }
        }

        /// <summary>
        /// Returns the special rate stored in the named user column for the given order key. A null
        /// value is turned into 0 by ISNULL. If several rows come back the last one wins, and a
        /// deleted row gives 0. Any exception, including an empty table set or a value that does
        /// not parse, also returns 0, which callers treat as no special rate.
        /// </summary>
        private double SiparisOzelKuru(string sip_Guid, string KolonAdi)
        {
            double kur = 0;
            try
            {
                System.Data.DataSet dsSonuc = new DataSet();
                System.Data.DataTable dtbSonuc;

                string sqlCmd = "SELECT SONUC=ISNULL(" + KolonAdi + ",0) FROM SIPARISLER_USER WHERE Record_uid=N'" + SqlMetni(sip_Guid) + "'";

                dsSonuc = ws.DataSetDondur(sqlCmd, "SIPARISLER_USER");

                dtbSonuc = dsSonuc.Tables[0];
                if (dtbSonuc == null)
                    return 0;

                for (int i = 0; i < dtbSonuc.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dtbSonuc.Rows[i];
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        kur = double.Parse(dr["SONUC"].ToString());
                    }
                    else
                    {
                        kur = 0;
                    }
                }
                return kur;
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// The add button passes straight on to Ekle.
        /// </summary>
        private void btnEkle_Click(object sender, EventArgs e)
        {
            Ekle();
            return;
        }


        private void cmbDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter in the address box reloads the dynamic-warehouse parameters first when that mode
        /// is on. The add runs only when stokBulundumu is true; otherwise focus goes back to the
        /// barcode box.
        /// </summary>
        private void txtAdresKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                if(frmTerminalGiris.dinamikDepoAktif == true)
                {
                    Terminal_Islemler.UEParametreleriniYukle();
                }
                if (stokBulundumu == true)
                   Ekle();
                else
                {
                    this.txtBarkod.SelectAll();
                    this.txtBarkod.Focus();
                }
            }
        }

        /// <summary>
        /// Enter moves focus along the fields needed for the detail-tracking mode. Mode 1 goes from
        /// batch to quantity, and mode 2 goes from batch to lot and then to quantity.
        /// </summary>
        private void txtPartiKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                if (sto_detay_takip == 1)
                {
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();
                }
                else if (sto_detay_takip == 2)
                {
                    this.txtLotNo.Focus();
                }
            }
        }

        private void txtLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                if (sto_detay_takip == 2)
                {
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();
                }
            }
        }

        /// <summary>
        /// In mode 3, Enter on the serial box moves focus to the quantity box.
        /// </summary>
        private void txtSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                    if (sto_detay_takip == 3)
                    {
                        this.txtMiktar.SelectAll();
                        this.txtMiktar.Focus();
                    }

            }
        }

      

        /// <summary>
        /// The first selected row is copied into the selection fields by column: 0 movement id, 1
        /// stock code, 7 order key, 6 row number, 3 quantity, 4 batch and 5 lot. With no selected
        /// row the previous values stay, and the delete controls appear for any id other than "0".
        /// </summary>
        private void lvListeUstBilgi_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lvListeUstBilgiEvrak.Items.Count; i++)
            {
                if (lvListeUstBilgiEvrak.Items[i].Selected == true)
                {
                    secilenSatirID = lvListeUstBilgiEvrak.Items[i].SubItems[0].Text;
                    secilenStokKodu = lvListeUstBilgiEvrak.Items[i].SubItems[1].Text;
                    sip_Guid = lvListeUstBilgiEvrak.Items[i].SubItems[7].Text;
                    secilenSatirNo = lvListeUstBilgiEvrak.Items[i].SubItems[6].Text;
                    secilenMiktar = lvListeUstBilgiEvrak.Items[i].SubItems[3].Text;
                    secilenPartiKodu = lvListeUstBilgiEvrak.Items[i].SubItems[4].Text;
                    secilenLotNo = lvListeUstBilgiEvrak.Items[i].SubItems[5].Text;
                    txtAmbalajIciMiktar.Text = "1";
                    break;
                }
            }
            if (secilenSatirID != "0")
            {
                pictureSatirSil.Visible = true;
                lblSatirSil.Visible = true;
            }

        }

        /// <summary>
        /// Deleting is refused for detail-tracked stock and when address placement saving is off.
        /// The confirmation defaults to No.
        /// </summary>
        private void pictureSatirSil_Click(object sender, EventArgs e)
        {
            if (secilenSatirID == "")
                return;

            if (ws.StokDetayTakip(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, secilenStokKodu) != 0)
            {
                MessageBox.Show("Stok Takip detaylı olduğundan buradan bu işlemi yapamazsınız.Aşağdaki Detay işlemlerinden yapınız.");
                return;
            }

            if (frmTerminalGiris.adresYerlesimKaydet == true)
            {
                if (MessageBox.Show("Seçili olan satır silinecektir.\nSeçiminizi onaylıyor musunuz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Once the movement line is deleted, the order's delivered quantity is reduced
                    // by the row quantity, written with a dot so "2,5" becomes 2.5. The order is
                    // reopened, and its device rows and address rows, matched by document,
                    // warehouse and row number, are deleted.
                    if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM STOK_HAREKETLERI WHERE sth_Guid='" + SqlMetni(secilenSatirID) + "'"))
                    {
                        ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "UPDATE SIPARISLER WITH (HOLDLOCK) SET sip_teslim_miktar=(sip_teslim_miktar - " + secilenMiktar.ToString().Replace(",", ".") + ") WHERE sip_Guid ='" + SqlMetni(sip_Guid) + "'");
                        ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "UPDATE SIPARISLER WITH (HOLDLOCK) SET sip_kapat_fl=0 WHERE sip_Guid ='" + SqlMetni(sip_Guid) + "'");
                        ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE from CIHAZ_HAREKETLERI where ChHar_master_uid=N'" + SqlMetni(secilenSatirID) + "'");

                        if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM MBTADRESYERLESIM WHERE EVRAKSERI='" + SqlMetni(txtEvrakSeri.Text) + "' AND EVRAKSIRA=" + Convert.ToInt32(txtEvrakSira.Text).ToString() + " AND EVRAKTIPI='" + SqlMetni(evrakTipi) + "' AND DEPONO='" + islemYapilanDepoNo + "' AND SIRANO=" + secilenSatirNo))
                        {
                            MessageBox.Show("Satır Silindi");
                        }
                        else
                        {
                            MessageBox.Show("Adres Hareketi Silinemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Mikro Fiş Satırı Silinemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }

                // The selection is reset to "0" and the list reloaded even if the user answered
                // No, so a new row must be selected before the next delete.
                secilenSatirNo = "0";
                secilenSatirID = "0";

                pictureSatirSil.Visible = false;
                lblSatirSil.Visible = false;

                EvrakDetayYukle(gelen_sth_tip, gelen_sth_cins);

                this.tabControl1.SelectedIndex = 1;
                txtBarkod.Focus();
            }
            else
            {
                MessageBox.Show("Dinamik Depo Aktif Olduğundan aşağıdaki seçeneklerden işlem yapınız.");
            }
        }

        /// <summary>
        /// Clears both stock search boxes.
        /// </summary>
        private void btnCE_Click(object sender, EventArgs e)
        {
            txtStokKoduArama.Text = "";
            txtStokAdiArama.Text = "";
        }

        /// <summary>
        /// Enter moves focus from the code search box to the name search box, and from there to the
        /// search button.
        /// </summary>
        private void txtStokKoduArama_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                txtStokAdiArama.Focus();
            }
        }

        private void txtStokAdiArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                btnArama.Focus();
            }
        }

        
    }
}
