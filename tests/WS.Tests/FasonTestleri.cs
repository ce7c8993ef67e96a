/*
 * Drives the subcontract entry screen through its controls against a test database, then checks
 * the stock movement and address placement rows it writes. Each test seeds rows with vt and opens
 * the screen in the incoming or outgoing direction through EvrakBaslat. It then adds lines with
 * SatirEkle or by hand and reads the tables back with vt.Oku. Several tests set static flags on
 * frmTerminalGiris or Terminal_KullaniciYetkileri before acting, because the cases they check
 * depend on those settings. Message boxes and dialogs raised by a click are answered, in the order
 * they appear, by the handlers passed to Ekran.Modal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// The subcontract screen, opened from the menu for goods to or from the subcontractor.
    /// </summary>
    public class FasonTestleri : EkranTesti
    {
        /// <summary>
        /// Every test starts with job order IE-9 tied to project PRJ-3, which is why a saved line
        /// carries PRJ-3 once IE-9 is typed.
        /// </summary>
        public FasonTestleri()
        {
            vt.Calistir("INSERT INTO ISEMIRLERI (is_Kod, is_ProjeKodu) VALUES ('IE-9', 'PRJ-3')");
        }

        /// <summary>
        /// "G" picks the incoming menu button and any other value the outgoing one. Customer, first
        /// warehouse, job order and address are filled in so a line can be saved straight away. The
        /// series is only typed when the screen left it empty, so a series the screen proposes is
        /// kept.
        /// </summary>
        void EvrakBaslat(string yon)
        {
            ekran = Ekran.Menuden<FrmTerminalFasonGirisCikis>(yon == "G" ? "btnFasonGiris" : "btnFasonCikis");
            CariSec("120");
            K<ComboBox>("cmbDepo").SelectedIndex = 0;
            Yaz("txtIsEmriNo", "IE-9");
            if (K<TextBox>("txtEvrakSeri").Text == "")
                Yaz("txtEvrakSeri", "FSN");
            Yaz("txtAdresKodu", "A-01");
        }

        /// <summary>
        /// Price is always 2, so the amount is quantity times 2: quantity 5 gives 10.0. Tab 1 is
        /// selected before btnEkle is pressed. The click runs inside Ekran.Modal, so any message
        /// box it raises is answered by cevaplar in order.
        /// </summary>
        void SatirEkle(string barkod, string miktar, params Action<Form>[] cevaplar)
        {
            Yaz("txtBarkod", barkod, true);
            Yaz("txtFiyat", "2");
            Yaz("txtMiktar", miktar);
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), cevaplar);
        }

        [Fact]
        public void EvrakCariDepoVeIsEmriIleBaslar()
        {
            // An earlier FSN document numbered 4 makes the screen propose number 5 for the new
            // one.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tip, sth_cins, sth_evraktip, sth_normal_iade, sth_evrakno_seri, sth_evrakno_sira, sth_giris_depo_no, sth_cikis_depo_no) " +
                "VALUES ('G1', 0, 0, 13, 0, 'FSN', 4, 1, 1)");

            EvrakBaslat("G");

            Assert.Equal(new[] { "120.01", "FSN", "5", "IE-9" }, new[] { "txtMusteriKodu", "txtEvrakSeri", "txtEvrakSira", "txtIsEmriNo" }.Select(k => K<TextBox>(k).Text));
        }

        [Fact]
        public void SatirIsEmrineBagliKaydedilir()
        {
            EvrakBaslat("G");

            SatirEkle("8690001", "5");

            // 10.0 is 5 × price 2. The project comes from the job order row, and sth_tip 0 marks
            // an incoming line.
            Assert.Equal("STK1|5.0|10.0|IE-9|PRJ-3|0", vt.Oku("SELECT sth_stok_kod || '|' || sth_miktar || '|' || sth_tutar || '|' || sth_isemri_kodu || '|' || sth_proje_kodu || '|' || sth_tip FROM STOK_HAREKETLERI"));
            Assert.Equal("A-01|PRJ-3", vt.Oku("SELECT ADRESKODU || '|' || PROJEKODU FROM MBTADRESYERLESIM"));
            Assert.Equal("1", ekran.Text);
            // After the first line the job order box is disabled, so every later line of the
            // document uses IE-9.
            Assert.False(K<TextBox>("txtIsEmriNo").Enabled);
        }

        [Fact]
        public void SatirlarListelenirMiktariDegisirSilinenSatirYerlesimiyleGider()
        {
            EvrakBaslat("G");
            SatirEkle("8690001", "5");
            Yaz("txtAdresKodu", "A-01");
            SatirEkle("8690001", "6");
            K<TabControl>("tabControl1").SelectedIndex = 2;
            ListView satirlar = K<ListView>("lvListeUstBilgi");
            Assert.Equal(2, satirlar.Items.Count);

            // List item 1 is the second line, found by the query as sth_satirno 1. The new
            // quantity 4 must show in both the movement and its placement.
            Ekran.Sec(satirlar, 1);
            Yaz("txtYeniMiktar", "4");
            K<Button>("btnMiktarDegistir").PerformClick();
            Assert.Equal("4.0|4.0", vt.Oku("SELECT sth_miktar || '|' || MIKTAR FROM STOK_HAREKETLERI JOIN MBTADRESYERLESIM ON STOKHARGUID=sth_Guid WHERE sth_satirno=1"));

            Ekran.Sec(satirlar, 0);
            // The delete asks for confirmation (Yes) and then reports (OK). The remaining line
            // keeps number 1 in both tables, so numbers are not closed up after a delete.
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureSatirSil")), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));
            Assert.Equal("1", vt.Oku("SELECT group_concat(sth_satirno) FROM STOK_HAREKETLERI"));
            Assert.Equal("1", vt.Oku("SELECT group_concat(SIRANO) FROM MBTADRESYERLESIM"));
        }

        [Fact]
        public void StokAramasiVeEtiketBasimiAcilir()
        {
            // This lot row is what the lot list offers after the stock search, and what Devam
            // copies into the three boxes.
            vt.Calistir("INSERT INTO PARTILOT (pl_stokkodu, pl_partikodu, pl_lotno) VALUES ('LOT1', 'P2', 5)");
            EvrakBaslat("C");
            K<TabControl>("tabControl1").SelectedIndex = 3;
            Yaz("txtStokAdiArama", "oya");
            K<Button>("btnArama").PerformClick();
            Ekran.Sec(K<ListView>("lvListeStokArama"), 0);
            Ekran.Sec(K<ListView>("lvPartiLot"), 0);
            K<Button>("btnDevam").PerformClick();
            Assert.Equal(new[] { "LOT1", "P2", "5" }, new[] { "txtStokKodu", "txtPartiKodu", "txtLotNo" }.Select(k => K<TextBox>(k).Text));

            // Supervisor rights are granted before the label button is pressed. The handler
            // records the opened form's type and closes it so that Modal can return.
            Terminal_KullaniciYetkileri.SUPERVISOR = 1;
            bool acildi = false;
            Ekran.Modal(() => K<Button>("btnEtiketBasimEvragi").PerformClick(), d => { acildi = d is frmTerminalEtiketBasim; d.Close(); });
            Assert.True(acildi);
        }

        [Fact]
        public void IsEmriOlmadanVeSinirDisiMiktarlaKaydedilmez()
        {
            EvrakBaslat("G");
            // With an empty job order no line may be saved; the final count checks this together
            // with the two refused quantities.
            Yaz("txtIsEmriNo", "");
            SatirEkle("8690001", "5");

            Yaz("txtIsEmriNo", "IE-9");
            // 0 and 100000000 are both outside the accepted range: each turns the quantity box red
            // and writes nothing.
            foreach (string miktar in new[] { "0", "100000000" })
            {
                SatirEkle("8690001", miktar);
                Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtMiktar").BackColor);
            }
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI"));
        }

        [Fact]
        public void SeriTakipliStokSeriGirisiyleKaydedilir()
        {
            SeriliStok();
            EvrakBaslat("G");
            // Serial tracked stock SER1 is typed by code. Ekran.SeriGir fills the serial dialog
            // with address A-01 and serial SN-1, which the three-way join then has to find.
            Yaz("txtStokKodu", "SER1", true);
            Yaz("txtFiyat", "2");
            Yaz("txtMiktar", "1");
            K<TabControl>("tabControl1").SelectedIndex = 1;

            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), Ekran.SeriGir("A-01", "SN-1"));

            Assert.Equal("SER1 SN-1 A-01", vt.Oku("SELECT sth_stok_kod || ' ' || ChHar_SeriNo || ' ' || ADRESKODU FROM STOK_HAREKETLERI JOIN CIHAZ_HAREKETLERI ON ChHar_master_uid=sth_Guid JOIN MBTADRESYERLESIM ON SERINO=ChHar_SeriNo"));
        }

        [Fact]
        public void KayitliLotYetkisizGecerBugunkuSktIleLotKartiAcilmaz()
        {
            vt.Calistir("INSERT INTO PARTILOT (pl_stokkodu, pl_partikodu, pl_lotno) VALUES ('LOT1', 'P2', 5)");
            EvrakBaslat("G");
            Yaz("txtStokKodu", "LOT1", true);
            Yaz("txtPartiKodu", "P2");
            Yaz("txtLotNo", "5");
            Yaz("txtFiyat", "2");
            Yaz("txtMiktar", "3");
            K<TabControl>("tabControl1").SelectedIndex = 1;
            // Batch P2 with lot 5 already exists in PARTILOT, so the line saves even though the
            // lot card right is not granted.
            K<Button>("btnEkle").PerformClick();
            Assert.Equal("LOT1 P2 5", vt.Oku("SELECT sth_stok_kod || ' ' || sth_parti_kodu || ' ' || sth_lot_no FROM STOK_HAREKETLERI"));

            // With the right granted, the unknown batch P9 leads to a Yes prompt. An expiry of
            // today is then refused with a message, answered by OK, and no PARTILOT row is
            // created.
            Terminal_KullaniciYetkileri.PARTI_LOT_KARTI = 1;
            Yaz("txtStokKodu", "LOT1", true);
            Yaz("txtPartiKodu", "P9");
            Yaz("txtLotNo", "1");
            Yaz("txtMiktar", "3");
            K<DateTimePicker>("dtpSKT").Value = DateTime.Now;
            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));
            Assert.Equal("SKT Tarihi Bugün Olamaz!!!!!!", Ekran.Mesajlar.Last());
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM PARTILOT WHERE pl_partikodu='P9'"));
        }

        [Fact]
        public void LotNumarasizPartiCikistaDepoStokuylaKarsilastirilir()
        {
            LotNumarasizPartiStogu();
            EvrakBaslat("C");
            K<TabControl>("tabControl1").SelectedIndex = 1;
            // The static dynamic warehouse flag is switched between passes, so one line is saved
            // under each setting. The count of 2 outgoing PRT1 lines shows that both paths accept
            // a lot-less batch within stock.
            foreach (bool dinamikDepo in new[] { false, true })
            {
                frmTerminalGiris.dinamikDepoAktif = dinamikDepo;
                Yaz("txtAdresKodu", "A-01");
                LotNumarasizPartiliOkut("P5");
                Yaz("txtFiyat", "2");
                Yaz("txtMiktar", "3");
                K<Button>("btnEkle").PerformClick();
            }

            Assert.Equal("2", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_stok_kod='PRT1' AND sth_tip=1"));
        }

        [Fact]
        public void KoliNumarasiSayiDegilseKaydedilmez()
        {
            EvrakBaslat("G");
            Yaz("txtBarkod", "8690001", true);
            Yaz("txtFiyat", "2");
            Yaz("txtMiktar", "5");
            // "K1" is not a number, so the box turns red and nothing is saved.
            Yaz("txtKoliNo", "K1");
            K<TabControl>("tabControl1").SelectedIndex = 1;
            K<Button>("btnEkle").PerformClick();
            Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtKoliNo").BackColor);
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI"));
        }

        [Fact]
        public void KaydedilemeyenSatirYerlesimKapaliykenDeHataVerir()
        {
            // Placement recording is off, and HareketKaydedilemez makes the movement save fail.
            // The failure message must still appear; it is answered with OK.
            frmTerminalGiris.adresYerlesimKaydet = false;
            HareketKaydedilemez();
            EvrakBaslat("G");

            SatirEkle("8690001", "5", Ekran.Cevapla("OK"));

            Assert.Equal("Sisteme Fiş Kayıt edilemedi.", Ekran.Mesajlar.Last());
        }
    }
}
