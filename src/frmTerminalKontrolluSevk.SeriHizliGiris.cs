/*
 * Adds one scanned serial number to the current document as a single item of quantity 1, in one of
 * two ways. EkleSeriHizliV2Offline works on the local store only. It looks up the order link,
 * picks a line number, raises TESLIMMIKTAR in KONTROLEVRAKLARIM and then saves the row and its
 * placement record. EkleSeriHizliGiristenSave asks the ws service for the remaining order quantity
 * and the order line figures, and works out discount shares, VAT and the currency rate. It sends
 * everything in one service save and on success marks the current row of lvListeSeriHizliGiris.
 * Both read the same form state: gelenEvrakSeri, gelenEvrakSira, the evrak text boxes, the date
 * picker and islemYapilanDepoNo.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlServerCe;

namespace WS
{
    public partial class frmTerminalKontrolluSevk : System.Windows.Forms.Form
    {
        #region Methods
        /// <summary>
        /// Records one serial item locally with quantity 1 and price 0, so every amount passed on
        /// is 0. The serial number also goes in as the stock name. The calls run in this order:
        /// order lookup, line number, counter update, row save, placement save. There is no
        /// exception handling, so a failing parse or call stops the method at that point.
        /// </summary>
        private void EkleSeriHizliV2Offline(string _seriNumarasi, string _stokKodu)
        {
            string _OrjinalStokKodu = "";
            string _OrjinalLotNo = "";
            string _OrjinalSeriNo = "";
            string _stokAdi = "";
            string _barkodNo = "";

            int _evrakTipi = 0;
            double _miktar = 1;



            _OrjinalStokKodu = _stokKodu;
            _OrjinalLotNo = "";
            _OrjinalSeriNo = _seriNumarasi;
            _stokAdi = _seriNumarasi;
            _barkodNo = "";
            _miktar = 1;

            double _dip_iskonto_1 = 0.0;
            double _dip_iskonto_2 = 0.0;

            #region MIKTAR_KONTROL

            // A zero or negative quantity puts the focus on txtMiktar and nothing is saved.
            if (_miktar <= 0)
            {
                txtMiktar.Focus();
                return;
            }

            _evrakTipi =0;

            #endregion

            #region EKLEME

            double[] SiparisKalanMiktarArray;
            // Element 1 of the returned array becomes the order GUID candidate further down.
            SiparisKalanMiktarArray = islemlerOffline.KontrolEvraktakiKalanMiktarSiparisSevkKabul(gelenEvrakSeri, gelenEvrakSira,txtStokKodu.Text, gelenMusteriKodu,normalIade);

            int _koliSay=1;
            // An empty box number means box 1. Text that is not a number makes int.Parse throw a
            // FormatException before anything is written.
            if (txtKoliNo.Text != "")
            {
                _koliSay = int.Parse(txtKoliNo.Text);
            }

            int evrakSira = int.Parse(txtEvrakSira.Text);

            string _uniqueID = txtEvrakSeri.Text + txtEvrakSira.Text;

            int _satirNo = 0;
            if (!islemlerOffline.EvrakVarmi(txtEvrakSeri.Text, txtEvrakSira.Text, _OrjinalStokKodu, _OrjinalLotNo, _evrakTipi, _koliSay))
            {
                _satirNo = islemlerOffline.EvraktakiKalemSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi, normalIade);
            }
            else
            {
                _satirNo = 0;
            }


            string _plasiyerKodu = gelenPlasiyerKodu;
            string _muhasebeKodu = gelenMusteriKodu;
            double _brutFiyat = 0.0;
            double _tutar = _miktar * _brutFiyat;

            double _iskonto_1 = 0.0;
            double _iskonto_2 = 0.0;
            double _iskonto_3 = 0.0;
            double _iskonto_4 = 0.0;
            double _iskonto_5 = 0.0;
            double _iskonto_6 = 0.0;

            double _masraf_1 = 0.0;
            double _masraf_2 = 0.0;
            double _masraf_3 = 0.0;
            double _masraf_4 = 0.0;

            // The VAT rate comes from the local stock record. Because the price is 0, the tax
            // amount passed stays 0.0.
            double _vergi_pntr = islemlerOffline.StokKdvOrani(_OrjinalStokKodu);

            double _vergi = 0.0;
            string _aciklama = "";
            string _teslimSuresi = "";
            double _dovizTutari = gelenSipDovizCinsi;
            string _dovizCinsi = gelenSipDovizCinsi.ToString();
            string _sorMer = siparisSorumlulukMerkezi;

            int _projeKodu = 0;

            string Siparis_Guid = SiparisKalanMiktarArray[1].ToString();
            // The candidate GUID from the lookup above is passed through the tracking-table
            // lookup, and its result is what EvrakKaydet receives.
            Siparis_Guid = islemlerOffline.EvrakTakip_SIPGUID_Getir_MBTEVRAKTAKIP_TABLOSUNDAN(Siparis_Guid, gelenEvrakSeri, gelenEvrakSira, evrakTipi, girisCikisTipi, normalIade, _OrjinalStokKodu);
            string _intsip_Guid = "0";

            // A new GUID for each scan is the shared key of the row saved by EvrakKaydet and the
            // record saved by AdresYerlesimKaydet.
            string _eMaxSiparisID = Guid.NewGuid().ToString();
            int _returningSerial = 0;

            // The quantity is formatted in the current culture and commas are swapped for dots, so
            // the SQL literal reads 1.5 and not 1,5. Each text value goes through SqlMetni before
            // it is placed between quotes.
            string updateKonSql = "UPDATE KONTROLEVRAKLARIM SET TESLIMMIKTAR=TESLIMMIKTAR + " + _miktar.ToString().Replace(",", ".")
                    + " WHERE EVRAKSERI='" + SqlMetni(gelenEvrakSeri) + "' AND EVRAKSIRA='" + SqlMetni(gelenEvrakSira) + "' AND STOKKODU='" + SqlMetni(_OrjinalStokKodu) + "' AND EVRAKTIPI='" + SqlMetni(evrakTipi)
                    + "' AND NORMALIADE='" + SqlMetni(normalIade) + "' AND MUSTERIKODU='" + SqlMetni(gelenMusteriKodu) + "'";

            IslemlerOffline.sqlCalistir(updateKonSql, false, frmTerminalGiris.connectionStringCESirket);

            // The amount argument is _miktar * _brutFiyat = 1 * 0 = 0. Both warehouse arguments
            // are islemYapilanDepoNo.
            islemlerOffline.EvrakKaydet(txtEvrakSeri.Text, txtEvrakSira.Text, "", _satirNo, _eMaxSiparisID, gelenMusteriKodu,
                _projeKodu.ToString(), this.dtEvrakTarihi.Value, islemYapilanDepoNo.ToString(), islemYapilanDepoNo.ToString(),
                _OrjinalStokKodu, _OrjinalLotNo, _evrakTipi, _OrjinalSeriNo, _miktar, 0.0, "", _dovizCinsi,
                _brutFiyat, _iskonto_1, _iskonto_2, _iskonto_3, _iskonto_4, 0.0, 0.0, 0.0, 0.0,
                _vergi_pntr, _vergi, _miktar * _brutFiyat, evrakTipi, girisCikisTipi, normalIade, _koliSay, _stokAdi, frmTerminalGiris.terminalNo, frmTerminalGiris.kullaniciAdi, 0, Siparis_Guid, "", "", _dip_iskonto_1, _dip_iskonto_2);

            // Both time stamps are DateTime.Now, and _returningSerial is passed as 0.
            islemlerOffline.AdresYerlesimKaydet(frmTerminalGiris.terminalNo, frmTerminalGiris.kullaniciAdi, txtEvrakSeri.Text, int.Parse(txtEvrakSira.Text),
                dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, _OrjinalStokKodu, _OrjinalLotNo, _evrakTipi,
                _OrjinalSeriNo, _miktar, _satirNo, 0, _barkodNo, _stokAdi, MbtTakipNoAna, _eMaxSiparisID, evrakTipi, girisCikisTipi, normalIade, 1,_koliSay, _returningSerial);


            #endregion
        }

        /// <summary>
        /// The online counterpart: every lookup and the final save go through ws. _barkodNo carries
        /// txtAdresKodu.Text. The method returns early with a message when nothing remains on the
        /// order, when no order is linked, or when the save fails.
        /// </summary>
        private void EkleSeriHizliGiristenSave(string _seriNumarasi, string _stokKodu)
        {


            string _OrjinalStokKodu = "";
            string _OrjinalLotNo = "";
            string _OrjinalSeriNo = "";
            string _stokAdi = "";
            string _barkodNo = "";

            int _evrakTipi = 0;
            double _miktar = 1;


            _OrjinalStokKodu = _stokKodu;
            _OrjinalLotNo = "";
            _OrjinalSeriNo = _seriNumarasi;
            _stokAdi = _seriNumarasi;
            _barkodNo = txtAdresKodu.Text;
            _miktar = 1;


            string[] SiparisKalanMiktarArray;
            // A non-empty ParcaliSevkiyatKodu selects the partial variant of the
            // remaining-quantity query. The code uses element 0 of the result as the remaining
            // quantity and element 1 as the order GUID.
            if (ParcaliSevkiyatKodu != "")
            {
                SiparisKalanMiktarArray = ws.SiparisStokKalanMiktarParcali(gelenEvrakSeri, gelenEvrakSira,
                    _OrjinalStokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString(), ParcaliSevkiyatKodu);
            }
            else
            {
                SiparisKalanMiktarArray = ws.SiparisStokKalanMiktar(gelenEvrakSeri, gelenEvrakSira,
                    _OrjinalStokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            }

            double _siparisMiktari = ws.SiparistekiToplamMiktar(gelenEvrakSeri, gelenEvrakSira, _OrjinalStokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
            double _siparisTeslimMiktari = ws.SiparistekiToplamTeslimMiktar(gelenEvrakSeri, gelenEvrakSira, _OrjinalStokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());

            // With OTOMATIKSERITANIMA on and a stock that is a set without a recipe, the order
            // total and element 0 are both multiplied by the set quantity. A set of 4 with 2
            // remaining gives 8. Element 0 is parsed here in the current culture, before the comma
            // replacement below.
            if (frmTerminalGiris.OTOMATIKSERITANIMA)
            {
                if (ws.UrunSetmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) && !ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text))
                {
                    double setMiktari = ws.UrunSetMiktari(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text);
                    _siparisMiktari = setMiktari * _siparisMiktari;
                    SiparisKalanMiktarArray[0] = (setMiktari * double.Parse(SiparisKalanMiktarArray[0])).ToString();
                }
            }

            double eldekiMiktar = _siparisMiktari - _siparisTeslimMiktari;
            // The value parsed from the service replaces the difference computed on the line
            // above. Commas become dots before parsing, with the dot as the decimal mark.
            eldekiMiktar = double.Parse(SiparisKalanMiktarArray[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);


            // The negative test must come first, because the <= 0 test would also catch negatives.
            // For example, -1 gives the first message, 0 gives the second, and 0.5 carries on.
            // Both branches reset the form with EvrakBaslangicDegerleri.
            if (eldekiMiktar < 0)
            {
                MessageBox.Show(_seriNumarasi + " " + _stokKodu + " Bu ürün Sipariş Listesinde bulunmamaktadır?");
                EvrakBaslangicDegerleri();
                return;
            }

            if (eldekiMiktar <= 0)
            {
                MessageBox.Show(_seriNumarasi + " " + _stokKodu + "Bu ürünün tamamı sevk/Kabul edilmiştir");
                EvrakBaslangicDegerleri();
                return;
            }

            #region EKLEME

            // The parsed document number feeds the service line number, the unique ID and the
            // save.
            int ws_evrakSira = int.Parse(txtEvrakSira.Text);

            // Series and number are joined with a dash, so series A and number 15 give "A-15".
            string _uniqueID = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;

            // The line number comes from the service. It is keyed by series, number and the gelen
            // type, kind and return flags.
            int _satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, ws_evrakSira, gelen_sth_tip, gelen_sth_cins, gelenEvrakTip, gelenNormalIade);

            string _plasiyerKodu = gelenPlasiyerKodu;
            string _muhasebeKodu = gelenMusteriKodu;
            double _brutFiyat = 0.0;
            double _iskonto_1 = 0.0;
            double _iskonto_2 = 0.0;
            double _iskonto_3 = 0.0;
            double _iskonto_4 = 0.0;
            double _iskonto_5 = 0.0;
            double _iskonto_6 = 0.0;
            double _tutar = _miktar * _brutFiyat;
            double _iskontoOrani_1 = 0.0;
            double _iskontoOrani_2 = 0.0;
            double _iskontoOrani_3 = 0.0;
            double _iskontoOrani_4 = 0.0;
            double _iskontoOrani_5 = 0.0;
            double _iskontoOrani_6 = 0.0;
            double _iskontoTutari_1 = 0.0;
            double _iskontoTutari_2 = 0.0;
            double _iskontoTutari_3 = 0.0;
            double _iskontoTutari_4 = 0.0;
            double _iskontoTutari_5 = 0.0;
            double _iskontoTutari_6 = 0.0;

            double _vergi = 0.0;
            double _vergi_pntr = 0.0;
            string _aciklama = "";
            string _teslimSuresi = "";
            double _dovizTutari = gelenSipDovizCinsi;
            string _dovizCinsi = gelenSipDovizCinsi.ToString();
            string _sorMer = siparisSorumlulukMerkezi;
            int _projeKodu = 1;

            string Siparis_Guid = SiparisKalanMiktarArray[1].ToString();

            // "-1" in place of a GUID stops with a tolerance message. Any other value shorter than
            // 10 characters counts as no linked order. Neither case resets the form, unlike the
            // quantity checks above.
            if (Siparis_Guid == "-1")
            {
                MessageBox.Show("Bu ürünün tamamını sevk etmiş görünüyorsunuz.\nTolerans miktarını artırarak tekrar deneyiniz.");
                return;
            }

            if (Siparis_Guid.Length < 10)
            {
                MessageBox.Show("Bu evrağa bağlı sipariş bulunamadı.\nKontrol ediiniz.");
                return;
            }

            string _intsip_Guid = "0";

            string _eMaxSiparisID = Guid.NewGuid().ToString();

            // The order line figures overwrite the earlier values by index. Index 1 goes to the
            // order quantity, 3 to _brutFiyat, 4 to the order gross amount, 5–10 to the six
            // discounts, 12 to the VAT rate, 13 to the order currency code, 14 to the project code
            // and 21 to the total.
            double[] HareketTutarlari = ws.siparisSatirBilgileri(SiparisKalanMiktarArray[1].ToString());

            _brutFiyat = HareketTutarlari[3];
            _siparisMiktari = HareketTutarlari[1];

            int _birimPntr = 1;
            // Reads sip_birim_pntr from SIPARISLER for this GUID. A result that is not a number
            // makes int.Parse throw.
            _birimPntr = int.Parse(ws.tablodanVeriOku("sip_birim_pntr", "SIPARISLER", " Where sip_Guid=N'" + SqlMetni(Siparis_Guid) + "'"));

            if (_birimPntr > 1)
            {
                if (ws.UrunSetmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) && !ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text))
                {
                    double setMiktari = ws.UrunSetMiktari(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text);
                }
            }

            // Recomputed because _brutFiyat was just replaced from the order line. With quantity 1
            // it equals the unit price.
            _tutar = _miktar * _brutFiyat;

            double _siparisBrutTutari = HareketTutarlari[4];
            _iskonto_1 = HareketTutarlari[5];
            _iskonto_2 = HareketTutarlari[6];
            _iskonto_3 = HareketTutarlari[7];
            _iskonto_4 = HareketTutarlari[8];
            _iskonto_5 = HareketTutarlari[9];
            _iskonto_6 = HareketTutarlari[10];
            _vergi_pntr = HareketTutarlari[12];
            double toplamSiparisTutari = HareketTutarlari[21];
            _dovizTutari = gelenSipDovizCinsi;

            int _siparisDovizCinsi = int.Parse(HareketTutarlari[13].ToString());
            // Codes 0, 1 and 2 map to TL, USD and EUR, and any other code maps to TL. _dovizCinsi
            // is built from the form's gelenSipDovizCinsi, and gelenDovizCins from the order's own
            // code.
            if (_dovizTutari == 0.0)
                _dovizCinsi = "TL";
            else if (_dovizTutari == 1.0)
                _dovizCinsi = "USD";
            else if (_dovizTutari == 2.0)
                _dovizCinsi = "EUR";
            else
                _dovizCinsi = "TL";

            string gelenDovizCins = "TL";
            if (_siparisDovizCinsi == 0)
                gelenDovizCins = "TL";
            else if (_siparisDovizCinsi == 1)
                gelenDovizCins = "USD";
            else if (_siparisDovizCinsi == 2)
                gelenDovizCins = "EUR";
            else
                gelenDovizCins = "TL";


            string cariDovizCins = cmbDovizTipi.Text;


            double cariDovizKur = 1;

            string calismaSekli = ws.cariDovizCalismaSekli(gelenMusteriKodu);

            // The rate is 1 when the mapped currency name equals the text of cmbDovizTipi.
            // Otherwise fn_KurBul looks it up for the document date, using the order currency code
            // and the customer's calculation mode. For example, a USD order with TL selected gets
            // a looked-up rate.
            if (_dovizCinsi == cariDovizCins)
            {
                cariDovizKur = 1;
            }
            else if (_dovizCinsi != cariDovizCins)
            {
                cariDovizKur = ws.fn_KurBul(dtEvrakTarihi.Value, _siparisDovizCinsi.ToString(), calismaSekli);
            }
            else if (cariDovizCins != gelenDovizCins)
            {
                cariDovizKur = ws.fn_KurBul(dtEvrakTarihi.Value, _siparisDovizCinsi.ToString(), calismaSekli);
            }

            _projeKodu = int.Parse(HareketTutarlari[14].ToString());

            double _siparisIskontoDegeri;

            // Each discount becomes a rate on the balance left after the earlier discounts, plus a
            // share for the scanned quantity. With gross 1000, quantity 10, discount1 100 and
            // discount2 90, rate1 = 100/1000*100 = 10 and rate2 = 90/900*100 = 10. For one unit
            // the shares are 10 and 9. Zero discounts keep their 0 share. An order quantity of 0
            // gives Infinity or NaN in double division rather than an exception.
            if (_iskonto_1 > 0)
            {
                _siparisIskontoDegeri = HareketTutarlari[15];
                _iskontoOrani_1 = _iskonto_1 / _siparisBrutTutari * 100;
                _iskontoTutari_1 = _iskonto_1 / _siparisMiktari * _miktar;
            }

            if (_iskonto_2 > 0)
            {
                _siparisIskontoDegeri = HareketTutarlari[16];
                _iskontoOrani_2 = _iskonto_2 / (_siparisBrutTutari - _iskonto_1) * 100;
                _iskontoTutari_2 = _iskonto_2 / _siparisMiktari * _miktar;
            }

            if (_iskonto_3 > 0)
            {
                _siparisIskontoDegeri = HareketTutarlari[17];
                _iskontoOrani_3 = _iskonto_3 / (_siparisBrutTutari - _iskonto_1 - _iskonto_2) * 100;
                _iskontoTutari_3 = _iskonto_3 / _siparisMiktari * _miktar;
            }

            if (_iskonto_4 > 0)
            {
                _siparisIskontoDegeri = HareketTutarlari[18];
                _iskontoOrani_4 = _iskonto_4 / (_siparisBrutTutari - _iskonto_1 - _iskonto_2 - _iskonto_3) * 100;
                _iskontoTutari_4 = _iskonto_4 / _siparisMiktari * _miktar;
            }
            if (_iskonto_5 > 0)
            {
                _siparisIskontoDegeri = HareketTutarlari[18];
                _iskontoOrani_5 = _iskonto_5 / (_siparisBrutTutari - _iskonto_1 - _iskonto_2 - _iskonto_3 - _iskonto_4) * 100;
                _iskontoTutari_5 = _iskonto_5 / _siparisMiktari * _miktar;
            }
            if (_iskonto_6 > 0)
            {
                _siparisIskontoDegeri = HareketTutarlari[18];
                _iskontoOrani_6 = _iskonto_6 / (_siparisBrutTutari - _iskonto_1 - _iskonto_2 - _iskonto_3 - _iskonto_4 - _iskonto_5) * 100;
                _iskontoTutari_6 = _iskonto_6 / _siparisMiktari * _miktar;
            }

            // VAT is the rate times the amount less all six discount shares, divided by 100.
            // Continuing the example with price 100 and rate 18: 18 * (100 - 10 - 9) / 100 =
            // 14.58.
            _vergi = _vergi_pntr * (_tutar - _iskontoTutari_1 - _iskontoTutari_2 - _iskontoTutari_3 - _iskontoTutari_4 - _iskontoTutari_5 - _iskontoTutari_6) / 100;

            // Price, amount, discounts and VAT are converted by cariDovizKur into the form's
            // currency. An empty box number counts as box 1, as offline.
            bool siparisStatusEticaret = ws.AdresYerlesimKaydetEticaretOffline(frmTerminalGiris.terminalNo, frmTerminalGiris.kullaniciAdi, txtEvrakSeri.Text, ws_evrakSira,
            dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, _OrjinalStokKodu, _OrjinalLotNo, _evrakTipi, _OrjinalSeriNo, _miktar, toplamSiparisTutari.ToString(), "", _barkodNo, _stokAdi, MbtTakipNoAna, _eMaxSiparisID, evrakTipi, girisCikisTipi, normalIade, 1, txtKoliNo.Text == "" ? 1 : int.Parse(txtKoliNo.Text), "", "", "",
               _uniqueID, txtEvrakSeri.Text, ws_evrakSira, dtEvrakTarihi.Value,
                int.Parse(toplamSiparisTutari.ToString()), this.dtEvrakTarihi.Value, _plasiyerKodu, _muhasebeKodu, _OrjinalStokKodu, _brutFiyat * cariDovizKur, _miktar, 1, _tutar * cariDovizKur, _iskontoTutari_1 * cariDovizKur, _iskontoTutari_2 * cariDovizKur,
                _iskontoTutari_3 * cariDovizKur, _iskontoTutari_4 * cariDovizKur, _iskontoTutari_5 * cariDovizKur, _iskontoTutari_6 * cariDovizKur, int.Parse(_vergi_pntr.ToString()), _vergi * cariDovizKur,
                _aciklama, _teslimSuresi, islemYapilanDepoNo, islemYapilanDepoNo, cariDovizCins, _siparisDovizCinsi, _sorMer, _projeKodu, Siparis_Guid, _OrjinalLotNo, _evrakTipi, gelenDisTicaretTuru, _OrjinalSeriNo,
                    MbtTakipNoAna, _eMaxSiparisID, gelen_sth_tip, gelen_sth_cins, gelenEvrakTip, gelenNormalIade, 16, eximKodu);

            // A row the service did not save is reported and stays unmarked.
            if (!siparisStatusEticaret)
            {
                MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                // After a successful save, the row at hizliSeriOkumaIndex gets "EVET" in its
                // fourth column. An index or column out of range is swallowed by the empty catch,
                // so the saved row still stands.
                if (lvListeSeriHizliGiris.Items.Count > 0)
                {
                    lvListeSeriHizliGiris.Items[hizliSeriOkumaIndex].SubItems[3].Text = "EVET";
                }
            }
            catch (System.Exception)
            {
            }

            #endregion
        }


        #endregion
    }
}
