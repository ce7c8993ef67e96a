/*
 * Drives the waybill screen for incoming and outgoing goods and checks the rows it writes to the
 * stock movement, address placement, lot and serial tables. EvrakBaslat opens the screen and picks
 * the customer and warehouse. YeniEvrak adds the fixed series A, number 1 and address A-01 that
 * the queries rely on. SatirOkut saves a line by pressing Enter on the quantity. Tests set static
 * rights or settings where a case needs them and answer dialogs through Ekran.Modal. Listing,
 * deleting, lot search and label printing are reached through the tabs of tabControl1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// The waybill screen, opened from the menu for goods received or sent.
    /// </summary>
    public class IrsaliyeTestleri : EkranTesti
    {
        /// <summary>
        /// Opens the screen from the menu, picks the customer and warehouse 1.
        /// </summary>
        void EvrakBaslat(string yon)
        {
            // "G" picks the incoming menu button; any other value picks the outgoing one.
            ekran = Ekran.Menuden<frmTerminalIrsaliye>(yon == "G" ? "btnIrsaliyeGiris" : "btnIrsaliyeCikis");
            CariSec("120");
            K<ComboBox>("cmbDepo").SelectedIndex = 0;
        }

        /// <summary>
        /// Scans a barcode, types quantity and price and presses Enter, answering each message
        /// box with OK.
        /// </summary>
        void SatirOkut(string barkod, string miktar, string fiyat = "2.5", int mesajlar = 0)
        {
            Yaz("txtBarkod", barkod, true);
            Yaz("txtFiyat", fiyat);
            // With the default of 0 an empty answer list is passed; mesajlar 1 answers one message
            // box with OK.
            Ekran.Modal(() => Yaz("txtMiktar", miktar, true), Enumerable.Repeat(Ekran.Cevapla("OK"), mesajlar).ToArray());
        }

        /// <summary>
        /// Passes the query to vt.Oku and returns its text; it is used for counts and for joined
        /// field strings alike.
        /// </summary>
        string Say(string sql)
        {
            return vt.Oku(sql);
        }

        [Fact]
        public void EvrakCariVeDepoIleBaslar()
        {
            // An earlier waybill of series IRS numbered 41 (sth_tip 1, evraktip 1) supplies the
            // series and number shown for the new outgoing one.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tip, sth_cins, sth_evraktip, sth_normal_iade, sth_evrakno_seri, sth_evrakno_sira, sth_giris_depo_no, sth_cikis_depo_no) " +
                "VALUES ('G1', 1, 0, 1, 0, 'IRS', 41, 1, 1)");

            EvrakBaslat("C");

            Assert.Equal("120.01", K<TextBox>("txtMusteriKodu").Text);
            Assert.Equal("IRS", K<TextBox>("txtEvrakSeri").Text);
            // The waybill goes on where the last one of its series stands.
            Assert.Equal("41", K<TextBox>("txtEvrakSira").Text);
        }

        [Fact]
        public void SatirStokHareketiVeAdresYerlesimiOlarakKaydedilir()
        {
            EvrakBaslat("G");
            Yaz("txtEvrakSeri", "A");
            Yaz("txtEvrakSira", "1");
            Yaz("txtAdresKodu", "A-01");

            SatirOkut("8690001", "4");

            // 4 × 2.5 = 10.0, and 1.8 is 18% of that. The first line gets sth_satirno 0, and
            // sth_tip 0 marks an incoming line in warehouse 1.
            Assert.Equal("STK1|4.0|10.0|1.8|0|0|1|120.01", Say("SELECT sth_stok_kod || '|' || sth_miktar || '|' || sth_tutar || '|' || sth_vergi || '|' || sth_tip || '|' || sth_satirno || '|' || sth_giris_depo_no || '|' || sth_cari_kodu FROM STOK_HAREKETLERI WHERE sth_evrakno_seri='A' AND sth_evrakno_sira=1"));
            // An incoming line places its quantity at the address with type G and the line's own
            // number as SIRANO.
            Assert.Equal("A-01|4.0|G|0", Say("SELECT y.ADRESKODU || '|' || y.MIKTAR || '|' || y.GIRISCIKISTIPI || '|' || y.SIRANO FROM MBTADRESYERLESIM y JOIN STOK_HAREKETLERI ON sth_Guid=y.STOKHARGUID"));
            Assert.Equal("1", ekran.Text);
            Assert.Equal("", K<TextBox>("txtBarkod").Text);
            // After the first saved line the warehouse box is disabled.
            Assert.False(K<ComboBox>("cmbDepo").Enabled);
        }
    
        /// <summary>
        /// Series A and number 1 let the queries filter on this document, and address A-01 gives
        /// each line a placement.
        /// </summary>
        void YeniEvrak(string yon)
        {
            EvrakBaslat(yon);
            Yaz("txtEvrakSeri", "A");
            Yaz("txtEvrakSira", "1");
            Yaz("txtAdresKodu", "A-01");
        }

        [Fact]
        public void SatirCarininPlasiyeriVeSecilenSorumlulukMerkeziyleKaydedilir()
        {
            vt.Calistir("INSERT INTO CARI_PERSONEL_TANIMLARI (cari_per_kod, cari_per_adi) VALUES ('P1', 'Ali'), ('P2', 'Veli')");
            vt.Calistir("INSERT INTO SORUMLULUK_MERKEZLERI (som_kod) VALUES ('SM-1'), ('SM-2')");
            vt.Calistir("UPDATE CARI_HESAPLAR SET cari_temsilci_kodu='P2' WHERE cari_kod='120.01'");
            YeniEvrak("G");
            // The customer's representative P2 is preselected and shown as code;name.
            Assert.Equal("P2;Veli", K<ComboBox>("cmbPlasiyer").Text);
            // Index 1 is SM-2, the second centre inserted above.
            K<ComboBox>("cmbSorumlukMerkezi").SelectedIndex = 1;

            SatirOkut("8690001", "4");

            Assert.Equal("P2 SM-2", Say("SELECT sth_plasiyer_kodu || ' ' || sth_stok_srm_merkezi FROM STOK_HAREKETLERI"));
        }

        [Fact]
        public void SatirlarListelenirMiktariDegisirSilinenSatirYerlesimiyleGider()
        {
            YeniEvrak("G");
            SatirOkut("8690001", "4");
            SatirOkut("8690001", "6");
            K<TabControl>("tabControl1").SelectedIndex = 2;
            ListView satirlar = K<ListView>("lvListeUstBilgi");
            // Sub-items 1 to 3 hold stock code, name and quantity.
            Assert.Equal(new[] { "STK1 Vida 4", "STK1 Vida 6" }, satirlar.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text));

            Ekran.Sec(satirlar, 0);
            Yaz("txtYeniMiktar", "3");
            K<Button>("btnMiktarDegistir").PerformClick();
            // Quantity 3 replaces 4 in both the movement and its placement, and the amount is
            // recomputed as 3 × 2.5 = 7.5.
            Assert.Equal("3.0|3.0|7.5", Say("SELECT sth_miktar || '|' || MIKTAR || '|' || sth_tutar FROM STOK_HAREKETLERI JOIN MBTADRESYERLESIM ON STOKHARGUID=sth_Guid WHERE sth_satirno=0"));

            // Placement recording is switched off before the delete, yet the line's placement row
            // is still expected to go with it.
            frmTerminalGiris.adresYerlesimKaydet = false;
            Ekran.Sec(satirlar, 1);
            // Yes confirms the delete and OK dismisses the result message.
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureSatirSil")), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));

            Assert.Equal("Satır Silindi", Ekran.Mesajlar.Last());
            Assert.Equal("0", Say("SELECT group_concat(sth_satirno) FROM STOK_HAREKETLERI"));
            Assert.Equal("0", Say("SELECT group_concat(SIRANO) FROM MBTADRESYERLESIM"));
            Assert.Equal(1, satirlar.Items.Count);
        }

        [Fact]
        public void StokLotAdresYerlesimVeEtiketBakilir()
        {
            // The expiry 2030-01-31 is expected in the lot list as 31-01-2030.
            vt.Calistir("INSERT INTO PARTILOT (pl_stokkodu, pl_partikodu, pl_lotno, pl_son_kullanim_tar) VALUES ('LOT1', 'P1', 2, '2030-01-31 00:00:00')");
            // Printers for warehouse 1 are stored as one semicolon-separated value, and the
            // printer box must show them as two entries.
            vt.Calistir("INSERT INTO MBTPARAMETRELER (PARAMETRE, DEPONO, DEGER) VALUES ('ETIKETYAZICILARI', '1', 'ZEBRA1;ZEBRA2')");
            YeniEvrak("G");
            K<TabControl>("tabControl1").SelectedIndex = 3;
            Yaz("txtStokKoduArama", "LOT");
            K<Button>("btnArama").PerformClick();
            Ekran.Sec(K<ListView>("lvListeStokArama"), 0);
            ListView lotlar = K<ListView>("lvPartiLot");
            Assert.Equal("P1 2 31-01-2030", lotlar.Items[0].Text + " " + lotlar.Items[0].SubItems[1].Text + " " + lotlar.Items[0].SubItems[2].Text);
            Ekran.Sec(lotlar, 0);
            // Devam copies stock, name, batch and lot into the entry boxes and returns to tab 1.
            K<Button>("btnDevam").PerformClick();
            Assert.Equal(new[] { "LOT1", "Boya", "P1", "2" }, new[] { "txtStokKodu", "txtStokAdi", "txtPartiKodu", "txtLotNo" }.Select(k => K<TextBox>(k).Text));
            Assert.Equal(1, K<TabControl>("tabControl1").SelectedIndex);

            Yaz("txtAdresKodu", "A-01");
            SatirOkut("8690001", "4");
            K<TabControl>("tabControl1").SelectedIndex = 2;
            Ekran.Sec(K<ListView>("lvListeUstBilgi"), 0);
            string[] yerlesimler = null;
            // Here the delete icon opens a form listing the selected line's placements as
            // stock@address; the handler reads the list and closes the form.
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureSatirSil")), d =>
            {
                yerlesimler = Ekran.Kontrol<ListView>(d, "lvListeAdresYerlesim").Items.Cast<ListViewItem>().Select(i => i.Text + "@" + i.SubItems[1].Text).ToArray();
                d.Close();
            });
            Assert.Equal(new[] { "STK1@A-01" }, yerlesimler);

            // Without ETIKET_YAZDIRMA the label button only shows a refusal message.
            Ekran.Modal(() => K<Button>("btnEtiketBasimEvragi").PerformClick(), Ekran.Cevapla("OK"));
            Assert.Equal("Yetkiniz Yok", Ekran.Mesajlar.Last());
            Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA = 1;
            string[] yazicilar = null;
            Ekran.Modal(() => K<Button>("btnEtiketBasimEvragi").PerformClick(), d =>
            {
                yazicilar = Ekran.Kontrol<ComboBox>(d, "cmbYazici").Items.Cast<string>().ToArray();
                d.Close();
            });
            Assert.Equal(new[] { "ZEBRA1", "ZEBRA2" }, yazicilar);
        }

        [Fact]
        public void MiktarSinirlarinDisindaysaKaydedilmez()
        {
            YeniEvrak("G");
            // 0, a negative value and 100000000 are each refused with a red quantity box.
            foreach (string miktar in new[] { "0", "-2", "100000000" })
            {
                SatirOkut("8690001", miktar);
                Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtMiktar").BackColor);
            }
            Assert.Equal("0", Say("SELECT COUNT(*) FROM STOK_HAREKETLERI"));
        }

        [Fact]
        public void DinamikDepodaBilinmeyenAdresReddedilir()
        {
            // With the dynamic warehouse on, the address is checked on Enter. Unknown Z-99 is
            // refused and nothing is saved, while known A-01 leads to a placement row for the line
            // typed above.
            frmTerminalGiris.dinamikDepoAktif = true;
            YeniEvrak("G");
            Yaz("txtBarkod", "8690001", true);
            Yaz("txtMiktar", "4");

            Yaz("txtAdresKodu", "Z-99", true);
            Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtAdresKodu").BackColor);
            Assert.Equal("0", Say("SELECT COUNT(*) FROM STOK_HAREKETLERI"));

            Yaz("txtAdresKodu", "A-01", true);
            Assert.Equal("A-01", Say("SELECT ADRESKODU FROM MBTADRESYERLESIM"));
        }

        /// <summary>
        /// Enters a line for stock LOT1 with the given batch, lot and expiry, price 1 and quantity
        /// 2. Enter is pressed on the quantity inside Ekran.Modal, so any prompts are answered by
        /// cevaplar.
        /// </summary>
        void LotluSatir(string parti, string lot, DateTime skt, params Action<Form>[] cevaplar)
        {
            Yaz("txtStokKodu", "LOT1", true);
            Yaz("txtPartiKodu", parti);
            Yaz("txtLotNo", lot);
            Yaz("txtFiyat", "1");
            K<DateTimePicker>("dtpSKT").Value = skt;
            Ekran.Modal(() => Yaz("txtMiktar", "2", true), cevaplar);
        }

        [Fact]
        public void BilinmeyenLotYetkisizReddedilirYetkiliyleSktIleAcilir()
        {
            YeniEvrak("G");
            // Without PARTI_LOT_KARTI the unknown batch is marked red.
            LotluSatir("P9", "1", DateTime.Today.AddMonths(1));
            Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtPartiKodu").BackColor);

            Terminal_KullaniciYetkileri.PARTI_LOT_KARTI = 1;
            // Yes goes on toward a new lot card, and today's expiry is then refused with a message
            // answered by OK.
            LotluSatir("P9", "1", DateTime.Today, Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));
            Assert.Equal("SKT Tarihi Bugün Olamaz!!!!!!", Ekran.Mesajlar.Last());
            Assert.Equal("0", Say("SELECT COUNT(*) FROM STOK_HAREKETLERI"));

            // With next month as expiry, a single Yes creates the PARTILOT row with that date, and
            // the line is saved against P9/1.
            LotluSatir("P9", "1", DateTime.Today.AddMonths(1), Ekran.Cevapla("Yes"));
            Assert.Equal("LOT1 P9 1 " + DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd"), Say("SELECT pl_stokkodu || ' ' || pl_partikodu || ' ' || pl_lotno || ' ' || date(pl_son_kullanim_tar) FROM PARTILOT"));
            Assert.Equal("P9/1", Say("SELECT sth_parti_kodu || '/' || sth_lot_no FROM STOK_HAREKETLERI"));
        }

        [Fact]
        public void CikistaDepodakindenFazlasiVerilemez()
        {
            // 3 units of STK1 entered today in warehouse 1 set the stock that the outgoing lines
            // are checked against; the date is passed as parameter @p0.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_cins, sth_evraktip, sth_normal_iade, sth_evrakno_seri, sth_evrakno_sira, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) " +
                "VALUES ('G0', @p0, 0, 0, 13, 0, 'GIR', 1, 'STK1', 3, 1, 1)", DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"));
            YeniEvrak("C");

            // 5 is more than the 3 on hand, so one warning is answered and no outgoing line is
            // written.
            SatirOkut("8690001", "5", mesajlar: 1);
            Assert.Equal("İşlem Yaptığınız 1 Depoda\nStoğu Negatife düşüremezsiniz!", Ekran.Mesajlar.Last());
            Assert.Equal("0", Say("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_tip=1"));

            // 3 equals the stock on hand and is accepted.
            SatirOkut("8690001", "3");
            Assert.Equal("3", Say("SELECT sth_miktar FROM STOK_HAREKETLERI WHERE sth_tip=1 AND sth_cikis_depo_no=1"));
        }

        [Fact]
        public void SeriTakipliStokSeriGirisiyleKaydedilir()
        {
            SeriliStok();
            YeniEvrak("G");
            Yaz("txtStokKodu", "SER1", true);
            Yaz("txtFiyat", "2");

            // The serial dialog is filled with address A-01 and serial SN-1, and the joins tie
            // serial, movement and placement together.
            Ekran.Modal(() => Yaz("txtMiktar", "1", true), Ekran.SeriGir("A-01", "SN-1"));

            Assert.Equal("SER1 SN-1 A-01", Say("SELECT sth_stok_kod || ' ' || ChHar_SeriNo || ' ' || ADRESKODU FROM STOK_HAREKETLERI JOIN CIHAZ_HAREKETLERI ON ChHar_master_uid=sth_Guid JOIN MBTADRESYERLESIM ON SERINO=ChHar_SeriNo"));
        }

        [Fact]
        public void LotNumarasizPartiCikistaDepoStokuylaKarsilastirilir()
        {
            LotNumarasizPartiStogu();
            YeniEvrak("C");
            LotNumarasizPartiliOkut("P5");
            Yaz("txtFiyat", "2");

            // Quantity 3 goes out of the seeded batch P5 when Enter is pressed.
            Yaz("txtMiktar", "3", true);

            Assert.Equal("PRT1 P5 3.0", Say("SELECT sth_stok_kod || ' ' || sth_parti_kodu || ' ' || sth_miktar FROM STOK_HAREKETLERI WHERE sth_tip=1"));
        }

        [Fact]
        public void KaydedilemeyenSatirYerlesimKapaliykenDeHataVerir()
        {
            // Placement recording is off and the movement save fails. The failure message is still
            // shown and is answered with one OK.
            frmTerminalGiris.adresYerlesimKaydet = false;
            HareketKaydedilemez();
            YeniEvrak("G");

            SatirOkut("8690001", "4", mesajlar: 1);

            Assert.Equal("Sisteme Fiş Kayıt edilemedi.", Ekran.Mesajlar.Last());
        }
    }
}
