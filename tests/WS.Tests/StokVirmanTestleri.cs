/*
 * Drives the plain stock virement screen from the menu. A new slip is opened in series V on
 * warehouse 1, an outgoing and an incoming barcode are entered with their quantities, and Ekle is
 * pressed on tab 2. Ekle is expected to save one outgoing and one incoming stock movement, plus a
 * C and a G placement at A-01. The constructor receives 10 each of STK1, STK2 and SER1 into
 * warehouse 1 and leaves an earlier V slip with sequence 4, so new slips open as V-5. Later tests
 * cover editing and deleting lines, lot search, permissions, label printing, serials, box labels,
 * failed saves and parties without a lot number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// Stock virement, opened from the menu.
    /// </summary>
    public class StokVirmanTestleri : EkranTesti
    {
        public StokVirmanTestleri()
        {
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip) VALUES ('STK2', 'Civata', 0), ('SER1', 'Motor', 3)");
            vt.Calistir("INSERT INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu) VALUES ('8690002', 'STK2'), ('SN-77', 'SER1')");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_cins, sth_evraktip, sth_normal_iade, sth_evrakno_seri, sth_evrakno_sira, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) " +
                "VALUES ('G0', '2026-01-01 00:00:00', 0, 0, 13, 0, 'GIR', 1, 'STK1', 10, 1, 1), ('G1', '2026-01-01 00:00:00', 0, 0, 13, 0, 'GIR', 1, 'STK2', 10, 1, 1), ('G2', '2026-01-01 00:00:00', 0, 0, 13, 0, 'GIR', 1, 'SER1', 10, 1, 1), ('V0', '2026-01-01 00:00:00', 1, 3, 6, 0, 'V', 4, 'STK1', 1, 1, 1)");
            // Serial SN-77 belongs to the received SER1 movement G2.
            vt.Calistir("INSERT INTO CIHAZ_HAREKETLERI (ChHar_master_uid, ChHar_stok_kodu, ChHar_SeriNo) VALUES ('G2', 'SER1', 'SN-77')");
        }

        void FisBaslat()
        {
            ekran = Ekran.Menuden<frmTerminalStokVirman>("btnStokVirman");
            K<ComboBox>("cmbDepo").SelectedIndex = 0;
            Yaz("txtEvrakSeri", "V");
            K<Button>("btnYeniFis").PerformClick();
            Yaz("txtAdresKodu", "A-01");
        }

        /// <summary>
        /// Both sides get the same quantity, and cevaplar answers the dialogs that Ekle raises.
        /// </summary>
        void VirmanGir(string cikan, string giren, string miktar, params Action<Form>[] cevaplar)
        {
            Yaz("txtBarkod", cikan, true);
            Yaz("txtMiktar", miktar);
            Yaz("txtBarkod2", giren, true);
            Yaz("txtMiktar2", miktar);
            K<TabControl>("tabControl1").SelectedIndex = 2;
            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), cevaplar);
        }

        [Fact]
        public void YeniFisSerininSonundanBirSonraAcilir()
        {
            FisBaslat();

            // The last V slip is 4, so the new one is 4 + 1 = 5.
            Assert.Equal("5", K<TextBox>("txtEvrakSira").Text);
            Assert.Equal("Stok Virman", ekran.Text);
        }

        [Fact]
        public void VirmanBirStokuCikarirDigeriniSokar()
        {
            FisBaslat();

            VirmanGir("8690001", "8690002", "3");

            // The outgoing STK1 is type 1 on row 0 and the incoming STK2 is type 0 on row 1, each
            // for 3.
            Assert.Equal("1 STK1 3.0 0,0 STK2 3.0 1", vt.Oku("SELECT group_concat(sth_tip || ' ' || sth_stok_kod || ' ' || sth_miktar || ' ' || sth_satirno) FROM STOK_HAREKETLERI WHERE sth_evrakno_seri='V' AND sth_evrakno_sira=5"));
            // Each side gets a placement at A-01: C for STK1 and G for STK2.
            Assert.Equal("C STK1 A-01,G STK2 A-01", vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || STOKKODU || ' ' || ADRESKODU) FROM (SELECT * FROM MBTADRESYERLESIM ORDER BY GIRISCIKISTIPI)"));
            Assert.Equal("1", ekran.Text);
        }

        [Fact]
        public void SatirlarListelenirMiktariDegisirSilinenSatirYerlesimiyleGider()
        {
            FisBaslat();
            VirmanGir("8690001", "8690002", "3");
            K<TabControl>("tabControl1").SelectedIndex = 3;
            ListView satirlar = K<ListView>("lvListeUstBilgi");
            // Column 1 holds the stock code, with the outgoing line listed first.
            Assert.Equal(new[] { "STK1", "STK2" }, satirlar.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

            Ekran.Sec(satirlar, 1);
            // A non-numeric quantity is tried first; only the later 2 reaches the movement and its
            // placement.
            Yaz("txtYeniMiktar", "iki");
            K<Button>("btnMiktarDegistir").PerformClick();
            Yaz("txtYeniMiktar", "2");
            Ekran.Modal(() => K<Button>("btnMiktarDegistir").PerformClick(), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));
            Assert.Equal("2.0|2.0", vt.Oku("SELECT sth_miktar || '|' || MIKTAR FROM STOK_HAREKETLERI JOIN MBTADRESYERLESIM ON STOKHARGUID=sth_Guid WHERE sth_stok_kod='STK2'"));

            Ekran.Sec(satirlar, 0);
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureSatirSil")), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));
            // Deleting row 0 removes the outgoing STK1 movement and its C placement, while the G
            // of STK2 remains.
            Assert.Equal("Satır Silindi", Ekran.Mesajlar.Last());
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_stok_kod='STK1' AND sth_evrakno_seri='V' AND sth_evrakno_sira=5"));
            Assert.Equal("G", vt.Oku("SELECT group_concat(GIRISCIKISTIPI) FROM MBTADRESYERLESIM"));
        }

        [Fact]
        public void StokLotMiktariYeniStokVeEtiketBakilir()
        {
            // Label output goes to a temporary file named by WS_ETIKET_DOSYASI, and warehouse 1
            // gets a label printer parameter, so the printed line can be read back.
            string dosya = System.IO.Path.GetTempFileName();
            Environment.SetEnvironmentVariable("WS_ETIKET_DOSYASI", dosya);
            vt.Calistir("INSERT INTO MBTPARAMETRELER (PARAMETRE, DEPONO, DEGER) VALUES ('ETIKETYAZICILARI', '1', 'ZEBRA-1')");
            // Lot P3/1 of LOT1 is received with 7, so it appears in the lot list of the search.
            vt.Calistir("INSERT INTO PARTILOT (pl_stokkodu, pl_partikodu, pl_lotno) VALUES ('LOT1', 'P3', 1)");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_parti_kodu, sth_lot_no, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('L2', '2026-01-01 00:00:00', 0, 'LOT1', 'P3', 1, 7, 1, 1)");
            FisBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 4;
            K<CheckBox>("chkVirmanSecimi").Checked = true;
            Yaz("txtStokKoduArama", "LOT");
            K<Button>("btnArama").PerformClick();
            Ekran.Sec(K<ListView>("lvListeStokArama"), 0);
            // Column 2 is left out, and the rest reads party, lot and the 7 in stock.
            Assert.Equal("P3 1 7", string.Join(" ", K<ListView>("lvPartiLot").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Where((x, i) => i != 2).Select(x => x.Text)));
            Ekran.Sec(K<ListView>("lvPartiLot"), 0);
            K<Button>("btnDevam").PerformClick();
            // Continuing with a lot row fills stock, party and lot on the incoming side.
            Assert.Equal(new[] { "LOT1", "P3", "1" }, new[] { "txtStokKodu2", "txtPartiKodu2", "txtLotNo2" }.Select(k => K<TextBox>(k).Text));

            // Without STOK_KARTI the new-stock form is refused with a message; after the right is
            // granted, the form opens.
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureBoxYeniStok")), Ekran.Cevapla("OK"));
            Assert.Equal("Yetkiniz olmadığı için Stok Kartı Açamazsınız!", Ekran.Mesajlar.Last());
            Terminal_KullaniciYetkileri.STOK_KARTI = 1;
            Ekran.Tikla(K<PictureBox>("pictureBoxYeniStok"));
            Assert.NotNull(Ekran.AcikForm<frmTerminalYeniStok>());

            // With ETIKET_YAZDIRMA granted, printing one label for STK1 writes one tab-separated
            // line: printer, stock code, name and the STK1 barcode.
            Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA = 1;
            Ekran.Modal(() => K<Button>("btnEtiketBasimEvragi").PerformClick(), d =>
            {
                TextBox stokKodu = Ekran.Kontrol<TextBox>(d, "txtStokKodu");
                stokKodu.Text = "STK1";
                Ekran.Enter(stokKodu);
                Ekran.Kontrol<TextBox>(d, "txtAdet").Text = "1";
                Ekran.Kontrol<Button>(d, "btnYazdir").PerformClick();
            });
            Environment.SetEnvironmentVariable("WS_ETIKET_DOSYASI", null);
            Assert.Equal(new[] { "ZEBRA-1\tSTK1\tVida\t8690001" }, System.IO.File.ReadAllLines(dosya));
            System.IO.File.Delete(dosya);
        }

        [Fact]
        public void SeriliCikanSeriyleKaydedilir()
        {
            FisBaslat();

            // Scanning SN-77 as outgoing makes the SER1 line quantity 1 with that serial.
            VirmanGir("SN-77", "8690002", "1");

            // The serial row is tied to the outgoing movement of type 1, and the C placement
            // carries the serial.
            Assert.Equal("SER1 SN-77", vt.Oku("SELECT ChHar_stok_kodu || ' ' || ChHar_SeriNo FROM CIHAZ_HAREKETLERI JOIN STOK_HAREKETLERI ON sth_Guid=ChHar_master_uid WHERE sth_tip=1"));
            Assert.Equal("SER1 SN-77 1.0", vt.Oku("SELECT STOKKODU || ' ' || SERINO || ' ' || MIKTAR FROM MBTADRESYERLESIM WHERE GIRISCIKISTIPI='C'"));
            // The outgoing stock field is cleared after the save.
            Assert.Equal("", K<TextBox>("txtStokKodu").Text);
            Assert.Equal("1", ekran.Text);
        }

        [Fact]
        public void DepodakindenFazlasiCikamazSeriliGirenSeriyleKaydedilir()
        {
            FisBaslat();
            // 11 is more than the 10 STK1 in warehouse 1, so the entry is refused and no V-5
            // movement is written.
            VirmanGir("8690001", "8690002", "11", Ekran.Cevapla("OK"));
            Assert.Equal("İşlem Yaptığınız 1 Depoda\nStoğu Negatife düşüremezsiniz!", Ekran.Mesajlar.Last());
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_evrakno_seri='V' AND sth_evrakno_sira=5"));

            // Now SN-77 is scanned on the incoming side, so a new serial row for SER1 is written
            // besides the one on G2.
            VirmanGir("8690001", "SN-77", "1");
            Assert.Equal("SER1 SN-77", vt.Oku("SELECT ChHar_stok_kodu || ' ' || ChHar_SeriNo FROM CIHAZ_HAREKETLERI WHERE ChHar_master_uid<>'G2'"));
            Assert.Equal("SN-77 1.0", vt.Oku("SELECT SERINO || ' ' || MIKTAR FROM MBTADRESYERLESIM WHERE STOKKODU='SER1' AND SERINO<>''"));
            // The incoming serial and its placement belong to the incoming line.
            Assert.Equal("0 G", vt.Oku("SELECT sth_tip || ' ' || GIRISCIKISTIPI FROM CIHAZ_HAREKETLERI JOIN STOK_HAREKETLERI ON sth_Guid=ChHar_master_uid JOIN MBTADRESYERLESIM ON STOKHARGUID=sth_Guid AND SERINO=ChHar_SeriNo WHERE ChHar_master_uid<>'G2'"));
            // The list of scanned serials is emptied once the slip is saved.
            Assert.Empty(Terminal_SeriListesi.okutulanSeriler);
        }

        [Fact]
        public void BolunenEtiketinMiktariGirenEtiketeEklenir()
        {
            // Box label E1 holds 8 STK1 and E2 holds 5 STK2, both at A-01 in warehouse 1.
            vt.Calistir("INSERT INTO ZZZ_MBTETIKETLERIMIZ (BARKODTEK, STOKKODU, KUTUMIKTARI, DEPONO, ADRESKODU, URETIMKAYDI) VALUES ('E1', 'STK1', 8, 1, 'A-01', 1), ('E2', 'STK2', 5, 1, 'A-01', 1)");
            FisBaslat();
            Yaz("txtBarkod", "E1", true);
            Yaz("txtBarkod2", "E2", true);
            Yaz("txtMiktar2", "4");
            K<TabControl>("tabControl1").SelectedIndex = 2;

            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), Ekran.Cevapla("OK"));

            // Moving 4 leaves E1 with 8 - 4 = 4 and adds the 4 to E2, giving 5 + 4 = 9.
            Assert.Equal("E1 4.0,E2 9.0", vt.Oku("SELECT group_concat(BARKODTEK || ' ' || KUTUMIKTARI) FROM (SELECT * FROM ZZZ_MBTETIKETLERIMIZ ORDER BY BARKODTEK)"));
        }

        [Fact]
        public void KaydedilemeyenVirmanHataVerirYerlesimYazilmaz()
        {
            // Inserts of incoming movements, type 0, fail like a server error, so the slip cannot
            // be saved.
            vt.Calistir("CREATE TRIGGER giren_yok BEFORE INSERT ON STOK_HAREKETLERI WHEN NEW.sth_tip=0 BEGIN SELECT RAISE(ABORT, 'sunucu hatası'); END");
            FisBaslat();
            VirmanGir("8690001", "8690002", "3", Ekran.Cevapla("OK"));
            Assert.Equal("Sisteme Fiş Kayıt edilemedi.", Ekran.Mesajlar.Last());
            // The failed slip writes no placements.
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM MBTADRESYERLESIM"));

            // With placement saving turned off and HareketKaydedilemez called, the second attempt
            // fails again and adds exactly one message, for two in all.
            frmTerminalGiris.adresYerlesimKaydet = false;
            HareketKaydedilemez();
            VirmanGir("8690001", "8690002", "3", Ekran.Cevapla("OK"));
            Assert.Equal(2, Ekran.Mesajlar.Count);
        }

        [Fact]
        public void LotNumarasizPartiDepoStokuylaKarsilastirilir()
        {
            LotNumarasizPartiStogu();
            FisBaslat();
            // Party P5 of PRT1 is scanned as outgoing once with dynamic depot off and once with it
            // on. Each pass saves an outgoing PRT1 line, giving 2.
            foreach (bool dinamikDepo in new[] { false, true })
            {
                frmTerminalGiris.dinamikDepoAktif = dinamikDepo;
                Yaz("txtAdresKodu", "A-01");
                LotNumarasizPartiliOkut("P5");
                Yaz("txtMiktar", "2");
                Yaz("txtBarkod2", "8690002", true);
                Yaz("txtMiktar2", "2");
                K<TabControl>("tabControl1").SelectedIndex = 2;
                K<Button>("btnEkle").PerformClick();
            }

            Assert.Equal("2", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_stok_kod='PRT1' AND sth_tip=1"));
        }
    }
}
