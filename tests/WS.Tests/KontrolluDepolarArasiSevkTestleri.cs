using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// The transfer checked against a transfer order, opened from the menu with the order.
    /// </summary>
    public class KontrolluDepolarArasiSevkTestleri : EkranTesti
    {
        public KontrolluDepolarArasiSevkTestleri()
        {
            // Order TS-5 has 10 of STK1 ordered and 2 delivered, so 8 remain. It goes from
            // warehouse 1 to warehouse 2.
            vt.Calistir("INSERT INTO DEPOLAR_ARASI_SIPARISLER (ssip_Guid, ssip_evrakno_seri, ssip_evrakno_sira, ssip_stok_kod, ssip_miktar, ssip_teslim_miktar, ssip_girdepo, ssip_cikdepo) " +
                "VALUES ('S1', 'TS', 5, 'STK1', 10, 2, 2, 1)");
            // Fifty units in warehouse 1 keep stock from limiting the transfer.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G0', '2026-01-01 00:00:00', 0, 'STK1', 50, 1, 1)");
        }

        void SevkBaslat()
        {
            ekran = Ekran.Menuden<frmTerminalKontrolluDepolarArasiSevk>("btnKontrolluDepolarArasiSevk", "TS", "5");
            Yaz("txtEvrakSeri", "K");
            Yaz("txtEvrakSira", "1");
            Yaz("txtAdresKodu", "A-01");
            Yaz("txtHedefAdresKodu", "B-01");
        }

        void SatirGir(string miktar, params Action<Form>[] cevaplar)
        {
            Yaz("txtBarkod", "8690001", true);
            Yaz("txtMiktar", miktar);
            // The add button is on tab 1.
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), cevaplar);
        }

        [Fact]
        public void SiparisDepolariylaAcilirBilinmeyenSiparisAcilmaz()
        {
            SevkBaslat();
            // The source warehouse comes from ssip_cikdepo and the target from ssip_girdepo.
            Assert.Equal("1;Merkez", K<ComboBox>("cmbDepoGonderecek").Text);
            Assert.Equal("2;Şube", K<ComboBox>("cmbDepo").Text);
            Ekran.HepsiniKapat();

            Ekran.Modal(() => Ekran.Menuden<frmTerminalKontrolluDepolarArasiSevk>("btnKontrolluDepolarArasiSevk", "TS", "6"), Ekran.Cevapla("OK"));
            Assert.Equal("Sipariş bulunamadı.", Ekran.Mesajlar.Last());
            // An unknown order leaves no screen open.
            Assert.Null(Ekran.AcikForm<frmTerminalKontrolluDepolarArasiSevk>());
        }

        [Fact]
        public void SiparisKalanindakiSatirTransferOlarakKaydedilir()
        {
            SevkBaslat();

            SatirGir("8");

            // Type 2 is the transfer: out of warehouse 1 and into warehouse 2.
            Assert.Equal("STK1|8.0|2|1|2", vt.Oku("SELECT sth_stok_kod || '|' || sth_miktar || '|' || sth_tip || '|' || sth_cikis_depo_no || '|' || sth_giris_depo_no FROM STOK_HAREKETLERI WHERE sth_tip=2"));
            // Each line gives two placements, one out of the source address and one into the
            // target address.
            Assert.Equal("C 1 A-01,G 2 B-01", vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || DEPONO || ' ' || ADRESKODU) FROM (SELECT * FROM MBTADRESYERLESIM ORDER BY GIRISCIKISTIPI)"));
            Assert.Equal("1", ekran.Text);
        }

        [Fact]
        public void SiparisKalaniniAsanVeAyniDepoyaSevkReddedilir()
        {
            SevkBaslat();
            SatirGir("9", Ekran.Cevapla("OK"));
            // 9 is over the 8 that remain (10 − 2).
            Assert.Equal("Bu ürünü fazla sevk edemezsiniz\nKalan Miktar:8", Ekran.Mesajlar.Last());

            // Index 0 makes the target the same as the source, and that line is refused without a
            // message.
            K<ComboBox>("cmbDepo").SelectedIndex = 0;
            SatirGir("1");
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_tip=2"));
        }

        [Fact]
        public void SeriGirisiyleKaynaktanCikipHedefAdreseGirer()
        {
            SeriliStok();
            vt.Calistir("INSERT INTO DEPOLAR_ARASI_SIPARISLER (ssip_Guid, ssip_evrakno_seri, ssip_evrakno_sira, ssip_stok_kod, ssip_miktar, ssip_teslim_miktar, ssip_girdepo, ssip_cikdepo) " +
                "VALUES ('S2', 'TS', 5, 'SER1', 3, 0, 2, 1)");
            SevkBaslat();
            Yaz("txtStokKodu", "SER1", true);
            Yaz("txtMiktar", "1");
            K<TabControl>("tabControl1").SelectedIndex = 1;

            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), Ekran.SeriGir("A-01", "SN-1"));

            Assert.Equal("C 1 A-01,G 2 B-01", SeriYerlesimleri());
        }
    }
}
