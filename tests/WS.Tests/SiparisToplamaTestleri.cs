/*
 * Drives the order picking screen, opened from the menu, against order S-9, whose two lines ask
 * for 5 STK1 and 2 LOT1. It checks the screen's lists and the placement rows the screen writes.
 * ToplamaBaslat opens the screen and fills warehouse and ramp, and Topla then scans one barcode
 * with a quantity, moving it from A-01 to SHA. Each accepted pick is expected to write a pair of
 * rows under EVRAKTIPI SIPARISTOPLAMA: C out of the source address and G into the target, both on
 * the ramp. Static settings on frmTerminalGiris switch dynamic depot and shipping tolerance for
 * single tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WS.DinamikDepo;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// Order picking, opened from the menu with the order.
    /// </summary>
    public class SiparisToplamaTestleri : EkranTesti
    {
        public SiparisToplamaTestleri()
        {
            vt.Calistir("INSERT INTO SIPARISLER (sip_Guid, sip_evrakno_seri, sip_evrakno_sira, sip_satirno, sip_tip, sip_cins, sip_musteri_kod, sip_stok_kod, sip_miktar) " +
                "VALUES ('SP1', 'S', 9, 0, 0, 0, '120.01', 'STK1', 5), ('SP2', 'S', 9, 1, 0, 0, '120.01', 'LOT1', 2)");
            vt.Calistir("INSERT INTO MBTRAMPALAR (DEPONO, RAMPAKODU) VALUES (1, 'R1')");
            vt.Calistir("INSERT INTO MBTADRESLER (DEPONO, ADRESKODU) VALUES (1, 'SHA')");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G0', '2026-01-01 00:00:00', 0, 'STK1', 20, 1, 1)");
            // These are the placements the picks take from: 20 STK1 without a lot, and 6 LOT1 of
            // party P1 lot 1, both at A-01.
            vt.Calistir("INSERT INTO MBTADRESYERLESIM (EVRAKSERI, EVRAKSIRA, EVRAKTIPI, GIRISCIKISTIPI, DEPONO, SIRANO, STOKKODU, PARTIKODU, LOTNO, ADRESKODU, MIKTAR) " +
                "VALUES ('GIR', 1, 'IRS', 'G', 1, 0, 'STK1', '', 0, 'A-01', 20), ('GIR', 1, 'IRS', 'G', 1, 1, 'LOT1', 'P1', 1, 'A-01', 6)");
        }

        void ToplamaBaslat()
        {
            // The series and sequence are passed with the menu button, so the screen opens on
            // order S-9.
            ekran = Ekran.Menuden<frmTerminalSiparisToplama>("btnSiparisToplama", "S", "9");
            K<ComboBox>("cmbDepo").SelectedIndex = 0;
            Yaz("txtRampaNo", "R1");
        }

        void Topla(string miktar, params Action<Form>[] cevaplar)
        {
            // Tab 1 holds the scanning fields, and the answers in cevaplar go to Ekran.Modal for
            // the dialogs the entry raises.
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Ekran.Modal(delegate
            {
                Yaz("txtBarkod", "8690001", true);
                Yaz("txtMiktar", miktar);
                Yaz("txtAdresKodu", "A-01");
                Yaz("txtHedefAdresKodu", "SHA", true);
            }, cevaplar);
        }

        string[] Satirlar(string liste)
        {
            return Ekran.Satirlar(K<ListView>(liste));
        }

        [Fact]
        public void SiparisMusterisiVeSatirlariylaAcilir()
        {
            ToplamaBaslat();

            Assert.Equal("S-9 120.01", ekran.Text);
            // The columns read as line number, stock, ordered, picked and remaining; nothing is
            // picked yet, so remaining equals ordered.
            Assert.Equal(new[] { "0 STK1 5 0 5", "1 LOT1 2 0 2" }, Satirlar("lvListeUstBilgiKontrol"));
        }

        [Fact]
        public void ToplananSatirKaynaktanCikipRampayaGirer()
        {
            ToplamaBaslat();

            Topla("3");

            // Picking 3 writes C at A-01 and G at SHA, each for 3 on ramp R1 and tied to order
            // line SP1 through STOKHARGUID. Sorting by GIRISCIKISTIPI puts C first.
            Assert.Equal("C A-01 3.0 R1 SP1,G SHA 3.0 R1 SP1", vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || ADRESKODU || ' ' || MIKTAR || ' ' || RAMPAKODU || ' ' || STOKHARGUID) FROM (SELECT * FROM MBTADRESYERLESIM WHERE EVRAKTIPI='SIPARISTOPLAMA' ORDER BY GIRISCIKISTIPI)"));
            Assert.Equal("1", ekran.Text);
        }

        [Fact]
        public void ToplananlarVeSiparisListelenirSilinenToplamaGeriAlinir()
        {
            ToplamaBaslat();
            Topla("3");

            Assert.Equal(new[] { "0 STK1 5 3 2", "1 LOT1 2 0 2" }, Satirlar("lvListeUstBilgiKontrol"));
            K<TabControl>("tabControl1").SelectedIndex = 2;
            ListViewItem toplanan = K<ListView>("lvListeUstBilgi").Items[0];
            // Columns 0, 2, 5 and 7 of the picked row hold stock, quantity, target address and
            // ramp.
            Assert.Equal("STK1 3 SHA R1", string.Join(" ", new[] { 0, 2, 5, 7 }.Select(i => toplanan.SubItems[i].Text)));
            Ekran.Sec(K<ListView>("lvListeUstBilgi"), 0);
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureSatirSil")), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));

            // Deleting the pick after Yes and OK removes both its C and G rows, and the order line
            // goes back to 5 remaining.
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM MBTADRESYERLESIM WHERE EVRAKTIPI='SIPARISTOPLAMA'"));
            Assert.Equal(new[] { "0 STK1 5 0 5", "1 LOT1 2 0 2" }, Satirlar("lvListeUstBilgiKontrol"));
        }

        [Fact]
        public void DinamikDepodaNeredenToplanacagiGosterilir()
        {
            // With dynamic depot on, entering a stock on tab 3 shows where that stock lies.
            frmTerminalGiris.dinamikDepoAktif = true;
            // This gives lot P1/1 an expiry date for the SKT view later in the test.
            vt.Calistir("INSERT INTO PARTILOT (pl_stokkodu, pl_partikodu, pl_lotno, pl_son_kullanim_tar) VALUES ('LOT1', 'P1', 1, '2030-05-01 00:00:00')");
            ToplamaBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 3;
            Yaz("txtDinamikDepoStokKodu", "STK1", true);
            // STK1 lies only at A-01 with 20, shown as address:quantity, and that address is
            // copied into the source field.
            Assert.Equal("A-01:20", K<TextBox>("txtDinamikDepoAdresKodu").Text);
            Assert.Equal("A-01", K<TextBox>("txtAdresKodu").Text);

            Ekran.Sec(K<ListView>("lvListeUstBilgiKontrol"), 1);
            K<Button>("btnDinamikDepodaGosterKontrol").PerformClick();
            // For the selected order, the where-form lists each line's stock, ordered quantity,
            // warehouse, address and placed quantity. Sorting makes the check independent of list
            // order.
            Assert.Equal(new[] { "LOT1 2 1 A-01 6", "STK1 5 1 A-01 20" }, Ekran.Satirlar(Ekran.AcikForm<frmTerminalSiparisNerede>().Controls.OfType<ListView>().Single()).OrderBy(x => x));
            Ekran.AcikForm<frmTerminalSiparisNerede>().Close();

            // Warehouse 1 is marked as SKT, then warehouse 2 is selected and warehouse 1 again, so
            // the screen rereads the warehouse type and the same button opens the SKT form
            // instead.
            vt.Calistir("UPDATE DEPOLAR SET dep_irsaliye_depo_tipi='SKT' WHERE dep_no=1");
            K<ComboBox>("cmbDepo").SelectedIndex = 1;
            K<ComboBox>("cmbDepo").SelectedIndex = 0;
            K<Button>("btnDinamikDepodaGosterKontrol").PerformClick();
            // Only the lot-tracked stock appears, with its party/lot, its expiry date written day
            // first, its address and its quantity.
            Assert.Equal(new[] { "LOT1 P1/1 01-05-2030 A-01 6" }, Ekran.Satirlar(Ekran.AcikForm<frmTerminalFifoSKT>().Controls.OfType<ListView>().Single()));
        }

        [Fact]
        public void SktDeposundaToplamaOkutmaMiktarVeAdreslerleYapilir()
        {
            // An SKT warehouse still records the pick as a C and G pair with the scanned quantity
            // and addresses.
            vt.Calistir("UPDATE DEPOLAR SET dep_irsaliye_depo_tipi='SKT' WHERE dep_no=1");
            ToplamaBaslat();

            Topla("3");

            Assert.Equal("C A-01 3.0,G SHA 3.0", vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || ADRESKODU || ' ' || MIKTAR) FROM (SELECT * FROM MBTADRESYERLESIM WHERE EVRAKTIPI='SIPARISTOPLAMA' ORDER BY GIRISCIKISTIPI)"));
        }

        [Fact]
        public void NeredenBirStokGosterildiktenSonraSiparisinTumStoklariniListeler()
        {
            frmTerminalGiris.dinamikDepoAktif = true;
            vt.Calistir("UPDATE DEPOLAR SET dep_irsaliye_depo_tipi='SKT' WHERE dep_no=1");
            vt.Calistir("INSERT INTO MBTADRESYERLESIM (EVRAKSERI, EVRAKSIRA, EVRAKTIPI, GIRISCIKISTIPI, DEPONO, SIRANO, STOKKODU, PARTIKODU, LOTNO, ADRESKODU, MIKTAR) " +
                "VALUES ('GIR', 1, 'IRS', 'G', 1, 2, 'STK1', 'P2', 1, 'A-02', 4)");
            ToplamaBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 3;
            Ekran.Sec(K<ListView>("lvListeUstBilgiKontrol"), 1);
            // The lookup is shown for one selected line first; the later button on tab 1 must
            // still list every stock of the order, LOT1 and STK1, and not only that line.
            K<Button>("btnDinamikDepodaGosterKontrol").PerformClick();
            Ekran.AcikForm<frmTerminalFifoSKT>().Close();

            K<TabControl>("tabControl1").SelectedIndex = 1;
            K<Button>("btnDinamikDepo").PerformClick();

            Assert.Equal(new[] { "LOT1", "STK1" }, Ekran.AcikForm<frmTerminalFifoSKT>().Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(x => x));
        }

        [Fact]
        public void SiparisKalaniniAsanVeBilinmeyenRampaReddedilir()
        {
            ToplamaBaslat();
            // 6 is more than the 5 remaining on the STK1 line, so the pick is refused with a
            // message, which is answered with OK.
            Topla("6", Ekran.Cevapla("OK"));
            Assert.StartsWith("Bu ürünü fazla sevk edemezsiniz", Ekran.Mesajlar.Last());

            // With the unknown ramp R9 the field turns red and even a valid 2 is not recorded, so
            // the count covers both attempts.
            Yaz("txtRampaNo", "R9");
            Topla("2");
            Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtRampaNo").BackColor);
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM MBTADRESYERLESIM WHERE EVRAKTIPI='SIPARISTOPLAMA'"));
        }

        [Fact]
        public void LotNumarasizPartiKaynakStokuylaKarsilastirilir()
        {
            vt.Calistir("INSERT INTO SIPARISLER (sip_Guid, sip_evrakno_seri, sip_evrakno_sira, sip_satirno, sip_tip, sip_cins, sip_musteri_kod, sip_stok_kod, sip_miktar) " +
                "VALUES ('SP3', 'S', 9, 2, 0, 0, '120.01', 'PRT1', 5)");
            LotNumarasizPartiStogu();
            ToplamaBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;
            // The same pick of 2 from party P5 is made once with dynamic depot off and once with
            // it on. Each pass must add one G row for PRT1, giving 2.
            foreach (bool dinamikDepo in new[] { false, true })
            {
                frmTerminalGiris.dinamikDepoAktif = dinamikDepo;
                LotNumarasizPartiliOkut("P5");
                Yaz("txtMiktar", "2");
                Yaz("txtAdresKodu", "A-01");
                Yaz("txtHedefAdresKodu", "SHA", true);
            }

            Assert.Equal("2", vt.Oku("SELECT COUNT(*) FROM MBTADRESYERLESIM WHERE EVRAKTIPI='SIPARISTOPLAMA' AND STOKKODU='PRT1' AND GIRISCIKISTIPI='G'"));
        }

        [Fact]
        public void KesirliKalanVirgulluKulturdeDeAsilamaz()
        {
            // The STK1 line asks for 2.5. In a culture with a comma decimal separator, 3 must
            // still count as more than 2.5; a misread of 2.5 as 25 would let 3 through.
            vt.Calistir("UPDATE SIPARISLER SET sip_miktar=2.5 WHERE sip_Guid='SP1'");
            VirgulluKulturde(delegate
            {
                ToplamaBaslat();
                Topla("3", Ekran.Cevapla("OK"));
            });

            Assert.StartsWith("Bu ürünü fazla sevk edemezsiniz", Ekran.Mesajlar.Last());
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM MBTADRESYERLESIM WHERE EVRAKTIPI='SIPARISTOPLAMA'"));
        }

        [Fact]
        public void SevkToleransiylaSiparistenFazlaToplanir()
        {
            // With a shipping tolerance of 20, the 6 that exceeds the 5 ordered is accepted, and
            // both rows carry 6.
            frmTerminalGiris.malSevkTolerans = 20;
            ToplamaBaslat();

            Topla("6");

            Assert.Equal("C 6.0,G 6.0", vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || MIKTAR) FROM (SELECT * FROM MBTADRESYERLESIM WHERE EVRAKTIPI='SIPARISTOPLAMA' ORDER BY GIRISCIKISTIPI)"));
        }

        [Fact]
        public void KaynaktanCikisKaydedilemezseRampayaGirmez()
        {
            // The trigger makes every insert of a C placement fail like a server error.
            vt.Calistir("CREATE TRIGGER cikis_yok BEFORE INSERT ON MBTADRESYERLESIM WHEN NEW.GIRISCIKISTIPI='C' BEGIN SELECT RAISE(ABORT, 'sunucu hatası'); END");
            ToplamaBaslat();

            Topla("3", Ekran.Cevapla("OK"));

            Assert.Equal("Adres Yerlesim Kayıt edilemedi.", Ekran.Mesajlar.Last());
            // When the C row fails the G row is not written either, so nothing of the pick
            // remains.
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM MBTADRESYERLESIM WHERE EVRAKTIPI='SIPARISTOPLAMA'"));
        }
    }
}
