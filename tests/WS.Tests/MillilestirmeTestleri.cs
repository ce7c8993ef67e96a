using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// Nationalization, opened from the menu with its export/import code.
    /// </summary>
    public class MillilestirmeTestleri : EkranTesti
    {
        public MillilestirmeTestleri()
        {
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_birim1_ad, sto_birim2_ad, sto_birim2_katsayi) VALUES ('ITH1', 'Rulman', 'ADET', 'KOLI', -12)");
            vt.Calistir("INSERT INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu) VALUES ('4000001', 'ITH1')");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_fiyat, sth_tutar, sth_doviz_cinsi, sth_exim_kodu, sth_giris_depo_no, sth_cikis_depo_no) " +
                "VALUES ('A1', '2026-01-01 00:00:00', 0, 'ITH1', 100, 2, 200, 'USD', 'EX-1', 1, 1), ('A2', '2026-01-02 00:00:00', 0, 'ITH1', 50, 3, 150, 'USD', 'EX-1', 1, 1)");
            vt.Calistir("INSERT INTO DOVIZ_KURLARI (dov_no, dov_tarih, dov_fiyat1) VALUES (1, '2026-01-01 00:00:00', 30)");
        }

        void Baslat()
        {
            ekran = Ekran.Menuden<frmTerminalMillilestirme>("btnMillilestirme", "EX-1");
            K<ComboBox>("cmbKaynakDepo").SelectedIndex = 0;
            K<ComboBox>("cmbHedefDepo").SelectedIndex = 1;
            Yaz("txtEvrakSeri", "ML");
            Yaz("txtEvrakSira", "1");
            Yaz("txtAdresKodu", "A-01");
            Yaz("txtHedefAdresKodu", "B-01");
        }

        void SatirGir(string birim, string miktar)
        {
            Yaz("txtBarkod", "4000001", true);
            K<ComboBox>("cmbBirim").SelectedItem = birim;
            Yaz("txtMiktar", miktar, true);
        }

        [Fact]
        public void EximKoduylaAcilir()
        {
            Baslat();

            Assert.Equal("Millileştirme EX-1", ekran.Text);
        }

        [Fact]
        public void SatirSonAlisFiyatiVeEximKoduylaSerbestStogaGecer()
        {
            Baslat();

            SatirGir("KOLI", "2");

            // 2 boxes of 12 at the last purchase price under the code, 3 USD at 30, in TL; the
            // amount is the quantity times that price, not the average cost.
            Assert.Equal("24.0|90.0|2160.0|TL|EX-1|1|2", vt.Oku("SELECT sth_miktar || '|' || sth_fiyat || '|' || sth_tutar || '|' || sth_doviz_cinsi || '|' || sth_exim_kodu || '|' || sth_cikis_depo_no || '|' || sth_giris_depo_no FROM STOK_HAREKETLERI WHERE sth_tip=2"));
            Assert.Equal("C 1 A-01,G 2 B-01", vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || DEPONO || ' ' || ADRESKODU) FROM (SELECT * FROM MBTADRESYERLESIM ORDER BY GIRISCIKISTIPI)"));
            Assert.Equal("1", ekran.Text);
        }

        [Fact]
        public void MiktarSinirlarinDisindaysaKaydedilmez()
        {
            Baslat();
            foreach (string miktar in new[] { "0", "100000000" })
            {
                SatirGir("ADET", miktar);
                Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtMiktar").BackColor);
            }
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_tip=2"));
        }

        [Fact]
        public void SeriGirisiyleKaynaktanCikipHedefAdreseGirer()
        {
            SeriliStok();
            Baslat();
            Yaz("txtStokKodu", "SER1", true);

            Ekran.Modal(() => Yaz("txtMiktar", "1", true), Ekran.SeriGir("A-01", "SN-1"));

            Assert.Equal("C 1 A-01,G 2 B-01", SeriYerlesimleri());
        }

        [Fact]
        public void LotNumarasizPartiKaynakStokuylaKarsilastirilir()
        {
            vt.Calistir("INSERT INTO MBTADRESLER (DEPONO, ADRESKODU) VALUES (2, 'B-01')");
            LotNumarasizPartiStogu();
            Baslat();
            foreach (bool dinamikDepo in new[] { false, true })
            {
                frmTerminalGiris.dinamikDepoAktif = dinamikDepo;
                Yaz("txtAdresKodu", "A-01");
                LotNumarasizPartiliOkut("P5");
                Yaz("txtMiktar", "3", true);
            }

            Assert.Equal("2", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_stok_kod='PRT1' AND sth_tip=2"));
        }

        [Fact]
        public void CikisYerlesimiKaydedilemezseHataVerir()
        {
            vt.Calistir("CREATE TRIGGER cikis_yok BEFORE INSERT ON MBTADRESYERLESIM WHEN NEW.GIRISCIKISTIPI='C' BEGIN SELECT RAISE(ABORT, 'sunucu hatası'); END");
            Baslat();
            Yaz("txtBarkod", "4000001", true);

            Ekran.Modal(() => Yaz("txtMiktar", "2", true), Ekran.Cevapla("OK"));

            Assert.Equal("Adres Yerlesim Kayıt edilemedi.", Ekran.Mesajlar.Last());
        }
    }
}
