/*
 * Tests the transfer-to-production screen against a seeded database. The constructor seeds one
 * work order, its planned material, source stock and the source warehouse's placement type. Each
 * test first opens the screen through SevkBaslat, then adds lines through SatirGir or by filling
 * the controls itself. It then checks the type 2 stock movements and the address placements the
 * screen wrote.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// The transfer to production, opened from the menu with its work order.
    /// </summary>
    public class UretimeSevkTestleri : EkranTesti
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this seed runs before every test.
        /// </summary>
        public UretimeSevkTestleri()
        {
            vt.Calistir("INSERT INTO ISEMIRLERI (is_Kod, is_ProjeKodu, is_KaynakDepo, is_HedefDepo) VALUES ('IE-7', 'PRJ-1', 1, 2)");
            // The planned 10 units of STK1 cap what the order may transfer. The over-transfer test
            // relies on this limit.
            vt.Calistir("INSERT INTO ISEMRI_MALZEME_PLANLAMA (upl_isemri, upl_kodu, upl_miktar) VALUES ('IE-7', 'STK1', 10)");
            // The 50 units already in warehouse 1 are a type 0 movement, so the type 2 counts
            // below see only rows the screen saves.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G0', '2026-01-01 00:00:00', 0, 'STK1', 50, 1, 1)");
            // The first test reads this FIFO value back from the form.
            vt.Calistir("UPDATE DEPOLAR SET dep_dat_depo_tipi='FIFO' WHERE dep_no=1");
        }

        /// <summary>
        /// Opens the screen the way the menu does, with work order IE-7, and fills the series and
        /// both address boxes.
        /// </summary>
        void SevkBaslat()
        {
            ekran = Ekran.Menuden<frmTerminalKontrolluDepolarArasiSevkUretim>("btnUretimeSevk", "IE-7");
            Yaz("txtEvrakSeri", "U");
            // Leaving the series box asks the service for the number.
            typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(K<TextBox>("txtEvrakSeri"), new object[] { EventArgs.Empty });
            Yaz("txtAdresKodu", "A-01");
            Yaz("txtHedefAdresKodu", "B-01");
        }

        /// <summary>
        /// The quantity goes in as text, and Add is clicked on the second tab. Any dialogs raised
        /// by the click are handed to the cevaplar callbacks.
        /// </summary>
        void SatirGir(string miktar, params Action<Form>[] cevaplar)
        {
            Yaz("txtBarkod", "8690001", true);
            Yaz("txtMiktar", miktar);
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), cevaplar);
        }

        [Fact]
        public void IsEmrininDepolariVeProjesiyleAcilir()
        {
            SevkBaslat();

            Assert.Equal("IE-7 PRJ-1", ekran.Text);
            Assert.Equal(new[] { "1;Merkez", "2;Şube" }, new[] { K<ComboBox>("cmbKaynakDepo").Text, K<ComboBox>("cmbHedefDepo").Text });
            Assert.Equal("1", K<TextBox>("txtEvrakSira").Text);
            // The source warehouse applies a placement type to transfers.
            Assert.Equal("FIFO", typeof(frmTerminalKontrolluDepolarArasiSevkUretim).GetField("fifoTipi", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ekran));
        }

        [Fact]
        public void IsEmriKalanindakiSatirProjesiyleKaydedilir()
        {
            SevkBaslat();

            SatirGir("6");

            // The barcode resolves to STK1. The quantity comes back as 6.0, and the row runs out
            // of warehouse 1 into warehouse 2, carrying the work order and project.
            Assert.Equal("STK1|6.0|1|2|IE-7|PRJ-1", vt.Oku("SELECT sth_stok_kod || '|' || sth_miktar || '|' || sth_cikis_depo_no || '|' || sth_giris_depo_no || '|' || sth_isemri_kodu || '|' || sth_proje_kodu FROM STOK_HAREKETLERI WHERE sth_tip=2"));
            // Sorting by entry/exit type puts the exit placement (C, warehouse 1, A-01) before the
            // entry placement (G, warehouse 2, B-01).
            Assert.Equal("C 1 A-01,G 2 B-01", vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || DEPONO || ' ' || ADRESKODU) FROM (SELECT * FROM MBTADRESYERLESIM ORDER BY GIRISCIKISTIPI)"));
        }

        [Fact]
        public void IsEmriKalaniniAsanMiktarReddedilir()
        {
            SevkBaslat();
            SatirGir("6");

            // 10 are planned and 6 are already sent, so 4 remain. 5 exceeds that, so the line is
            // rejected and only one movement stays.
            SatirGir("5", Ekran.Cevapla("OK"));

            Assert.Equal("Bu ürünü fazla sevk edemezsiniz\nKalan Miktar:4", Ekran.Mesajlar.Last());
            Assert.Equal("1", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_tip=2"));
        }

        [Fact]
        public void SayiOlmayanMiktarIsaretlenir()
        {
            SevkBaslat();

            // The text "beş" does not parse as a number, so the box turns red and nothing is
            // saved.
            SatirGir("beş");

            Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtMiktar").BackColor);
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_tip=2"));
        }

        [Fact]
        public void SeriGirisiyleKaynaktanCikipHedefAdreseGirer()
        {
            SeriliStok();
            vt.Calistir("INSERT INTO ISEMRI_MALZEME_PLANLAMA (upl_isemri, upl_kodu, upl_miktar) VALUES ('IE-7', 'SER1', 2)");
            SevkBaslat();
            Yaz("txtStokKodu", "SER1", true);
            Yaz("txtMiktar", "1");
            K<TabControl>("tabControl1").SelectedIndex = 1;

            // The serial dialog is answered with source address A-01 and serial SN-1.
            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), Ekran.SeriGir("A-01", "SN-1"));

            Assert.Equal("C 1 A-01,G 2 B-01", SeriYerlesimleri());
        }

        [Fact]
        public void LotNumarasizPartiKaynakStokuylaKarsilastirilir()
        {
            vt.Calistir("INSERT INTO MBTADRESLER (DEPONO, ADRESKODU) VALUES (2, 'B-01')");
            vt.Calistir("INSERT INTO ISEMRI_MALZEME_PLANLAMA (upl_isemri, upl_kodu, upl_miktar) VALUES ('IE-7', 'PRT1', 10)");
            LotNumarasizPartiStogu();
            SevkBaslat();
            // The same 3-unit line is added with the dynamic-warehouse flag off, then on. 3 + 3
            // stays within the planned 10, so both passes save a movement.
            foreach (bool dinamikDepo in new[] { false, true })
            {
                frmTerminalGiris.dinamikDepoAktif = dinamikDepo;
                Yaz("txtAdresKodu", "A-01");
                Yaz("txtHedefAdresKodu", "B-01");
                LotNumarasizPartiliOkut("P5");
                Yaz("txtMiktar", "3");
                K<TabControl>("tabControl1").SelectedIndex = 1;
                K<Button>("btnEkle").PerformClick();
            }

            Assert.Equal("2", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_stok_kod='PRT1' AND sth_tip=2"));
        }
    }
}
