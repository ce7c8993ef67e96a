/*
 * Tests of the transfer screen between two warehouses, each run against a fresh service database
 * and the state a login leaves, both set up by EkranTesti. SevkBaslat opens the screen from the
 * menu and fills its header, and SatirGir then scans and saves one line. Each test checks the rows
 * left in STOK_HAREKETLERI and MBTADRESYERLESIM, the message boxes answered, or the look of the
 * controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// The transfer between two warehouses, opened from the menu.
    /// </summary>
    public class DepolarArasiSevkTestleri : EkranTesti
    {
        public DepolarArasiSevkTestleri()
        {
            // KUT1 counts in ADET, and its second unit KOLI carries factor -12; the tests expect
            // one KOLI to be saved as 12 ADET.
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_birim1_ad, sto_birim2_ad, sto_birim2_katsayi) VALUES ('KUT1', 'Somun', 'ADET', 'KOLI', -12)");
            vt.Calistir("INSERT INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu) VALUES ('8690012', 'KUT1')");
            // Forty of KUT1 sit in warehouse 1, the stock that the source-stock check in the
            // rejection test compares against.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G0', '2026-01-01 00:00:00', 0, 'KUT1', 40, 1, 1)");
        }

        void SevkBaslat(int kaynak, int hedef, string seri = "D", string sira = "3")
        {
            ekran = Ekran.Menuden<frmTerminalDepolarArasiSevk>("btnDepolarArasiSevk");
            // The combo indexes are not warehouse numbers: the first test shows that index 0 is
            // saved as warehouse 1 and index 1 as warehouse 2.
            K<ComboBox>("cmbKaynakDepo").SelectedIndex = kaynak;
            K<ComboBox>("cmbHedefDepo").SelectedIndex = hedef;
            Yaz("txtEvrakSeri", seri);
            Yaz("txtEvrakSira", sira);
            Yaz("txtAdresKodu", "A-01");
            Yaz("txtHedefAdresKodu", "B-01");
        }

        /// <summary>
        /// The answers go to Ekran.Modal, so any message box opened by the Enter in the quantity
        /// box must have one answer, and none may be left over.
        /// </summary>
        void SatirGir(string birim, string miktar, params Action<Form>[] cevaplar)
        {
            Yaz("txtBarkod", "8690012", true);
            K<ComboBox>("cmbBirim").SelectedItem = birim;
            Ekran.Modal(() => Yaz("txtMiktar", miktar, true), cevaplar);
        }

        [Fact]
        public void TransferBirimiyleKaynaktanHedefeKaydedilir()
        {
            SevkBaslat(0, 1);

            SatirGir("KOLI", "3");

            // Three KOLI at 12 each give 36.0 ADET, saved as type 2, out of warehouse 1 and into
            // warehouse 2, under series D and number 3.
            Assert.Equal("KUT1|36.0|2|1|2|D|3", vt.Oku("SELECT sth_stok_kod || '|' || sth_miktar || '|' || sth_tip || '|' || sth_cikis_depo_no || '|' || sth_giris_depo_no || '|' || sth_evrakno_seri || '|' || sth_evrakno_sira FROM STOK_HAREKETLERI WHERE sth_tip=2"));
            // One line leaves two placements: out (C) of A-01 in warehouse 1 and in (G) to B-01 in
            // warehouse 2.
            Assert.Equal("C 1 A-01 36.0,G 2 B-01 36.0", vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || DEPONO || ' ' || ADRESKODU || ' ' || MIKTAR) FROM (SELECT * FROM MBTADRESYERLESIM ORDER BY GIRISCIKISTIPI)"));
            Assert.Equal("1", ekran.Text);
            Assert.False(K<ComboBox>("cmbKaynakDepo").Enabled);
        }

        [Fact]
        public void BirimSirasiKarttakiBirimNumarasidir()
        {
            // Blanking unit 2 leaves MAKARA as the card's unit 3, with factor -100, so two MAKARA
            // must be saved as 200.
            vt.Calistir("UPDATE STOKLAR SET sto_birim1_ad='MT', sto_birim2_ad='', sto_birim2_katsayi=0, sto_birim3_ad='MAKARA', sto_birim3_katsayi=-100 WHERE sto_kod='KUT1'");
            vt.Calistir("UPDATE STOK_HAREKETLERI SET sth_miktar=400");
            SevkBaslat(0, 1);

            SatirGir("MAKARA", "2");

            Assert.Equal("200.0", vt.Oku("SELECT sth_miktar || '' FROM STOK_HAREKETLERI WHERE sth_tip=2"));
        }

        [Fact]
        public void AyniDepoBosSeriSiraVeKaynakStoguAsanMiktarReddedilir()
        {
            SevkBaslat(0, 0);
            SatirGir("ADET", "1", Ekran.Cevapla("OK"));
            Assert.Equal("İki Depo Aynı Görünüyor.", Ekran.Mesajlar.Last());
            Ekran.HepsiniKapat();

            SevkBaslat(0, 1, seri: "");
            SatirGir("ADET", "1");
            Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtEvrakSeri").BackColor);
            Ekran.HepsiniKapat();

            SevkBaslat(0, 1, sira: "");
            SatirGir("ADET", "1");
            Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtEvrakSira").BackColor);
            Ekran.HepsiniKapat();

            SevkBaslat(0, 1);
            // Four KOLI are 48 ADET, more than the 40 in warehouse 1, so the line is refused and
            // no type 2 movement is written.
            SatirGir("KOLI", "4", Ekran.Cevapla("OK"));
            Assert.Equal("İşlem Yaptığınız 1 Depoda\nStoğu Negatife düşüremezsiniz!", Ekran.Mesajlar.Last());
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_tip=2"));
        }

        [Fact]
        public void LotNumarasizPartiKaynakStokuylaKarsilastirilir()
        {
            vt.Calistir("INSERT INTO MBTADRESLER (DEPONO, ADRESKODU) VALUES (2, 'B-01')");
            LotNumarasizPartiStogu();
            SevkBaslat(0, 1);
            foreach (bool dinamikDepo in new[] { false, true })
            {
                // The same scan is saved once with dynamic warehouses off and once with them on;
                // the assertion expects both lines to be saved.
                frmTerminalGiris.dinamikDepoAktif = dinamikDepo;
                Yaz("txtAdresKodu", "A-01");
                LotNumarasizPartiliOkut("P5");
                Yaz("txtMiktar", "3", true);
            }

            Assert.Equal("2", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_stok_kod='PRT1' AND sth_tip=2"));
        }

        [Fact]
        public void SeriHedefDepoyaHedefAdresteGirer()
        {
            SeriliStok();
            SevkBaslat(0, 1);
            Yaz("txtStokKodu", "SER1", true);

            Ekran.Modal(() => Yaz("txtMiktar", "1", true), Ekran.SeriGir("A-01", "SN-1"));

            Assert.Equal("C 1 A-01,G 2 B-01", SeriYerlesimleri());
        }

        [Fact]
        public void YerlesimKapaliykenKaydedilemeyenSatirHataVerirKoliYineBolunur()
        {
            frmTerminalGiris.adresYerlesimKaydet = false;
            vt.Calistir("INSERT INTO ZZZ_MBTETIKETLERIMIZ (BARKODTEK, STOKKODU, KUTUMIKTARI, DEPONO, ADRESKODU, URETIMKAYDI) VALUES ('E100', 'KUT1', 40, 1, 'A-01', 1)");
            SevkBaslat(0, 1);
            Yaz("txtBarkod", "E100", true);
            // The label E100 holds 40, and taking 10 of it leaves 30 on the label even though
            // address placement is off.
            Ekran.Modal(() => Yaz("txtMiktar", "10", true), Ekran.Cevapla("OK"));
            Assert.Equal("30", vt.Oku("SELECT KUTUMIKTARI FROM ZZZ_MBTETIKETLERIMIZ"));

            // Once the trigger refuses every insert into STOK_HAREKETLERI, the next line must end
            // in the failure message.
            HareketKaydedilemez();
            SatirGir("ADET", "1", Ekran.Cevapla("OK"));
            Assert.Equal("Sisteme Fiş Kayıt edilemedi.", Ekran.Mesajlar.Last());
        }
    }
}
