/*
 * Drives the recipe-based virement screen from the menu. A new slip is opened in series R and a
 * recipe is chosen on tab 5. The recipe's main stock is scanned as the outgoing side and a
 * consumed stock as the incoming side, then Ekle on tab 2 saves the entry. The constructor sets up
 * recipe SER1 consuming 4 STK2, serial SN-77 for SER1 and an earlier R slip with sequence 2, so
 * new slips open as R-3. Tests read the saved stock movements, serial rows and C/G placements back
 * from the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// Virement by recipe, opened from the menu.
    /// </summary>
    public class StokVirmanReceteliTestleri : EkranTesti
    {
        public StokVirmanReceteliTestleri()
        {
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip) VALUES ('SER1', 'Motor', 3), ('STK2', 'Civata', 0)");
            vt.Calistir("INSERT INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu) VALUES ('SN-77', 'SER1'), ('8690002', 'STK2')");
            vt.Calistir("INSERT INTO URUN_RECETELERI (rec_anakod, rec_tuketim_kod, rec_miktar) VALUES ('SER1', 'STK2', 4)");
            // The existing R-2 movement makes the next sequence of series R 3.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tip, sth_cins, sth_evraktip, sth_normal_iade, sth_evrakno_seri, sth_evrakno_sira, sth_stok_kod, sth_miktar) VALUES ('V0', 1, 3, 6, 0, 'R', 2, 'STK2', 1)");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G0', '2026-01-01 00:00:00', 0, 'SER1', 1, 1, 1), " +
                "('G1', '2026-01-01 00:00:00', 0, 'STK1', 6, 1, 1)");
            // This ties serial SN-77 to the incoming movement G0, so it can be scanned as SER1
            // leaving.
            vt.Calistir("INSERT INTO CIHAZ_HAREKETLERI (ChHar_master_uid, ChHar_stok_kodu, ChHar_SeriNo) VALUES ('G0', 'SER1', 'SN-77')");
        }

        void FisBaslat()
        {
            ekran = Ekran.Menuden<frmTerminalStokVirmanReceteli>("btnStokVirmanReceteli");
            K<ComboBox>("cmbDepo").SelectedIndex = 0;
            Yaz("txtEvrakSeri", "R");
            K<Button>("btnYeniFis").PerformClick();
            Yaz("txtAdresKodu", "A-01");
        }

        void ReceteSec()
        {
            // Tab 5 lists the recipes, and row 0 is SER1.
            K<TabControl>("tabControl1").SelectedIndex = 5;
            Ekran.Sec(K<ListView>("lvListeRecete"), 0);
        }

        void VirmanGir(params Action<Form>[] cevaplar)
        {
            // The serial barcode SN-77 brings in SER1, which is saved with quantity 1, while STK2
            // gets the recipe's 4.
            Yaz("txtBarkod", "SN-77", true);
            Yaz("txtBarkod2", "8690002", true);
            Yaz("txtMiktar2", "4");
            K<TabControl>("tabControl1").SelectedIndex = 2;
            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), cevaplar);
        }

        [Fact]
        public void YeniFisSerininSonundanBirSonraAcilirReceteleriListeler()
        {
            FisBaslat();

            // Sequence 2 is the highest in series R, so the new slip takes 2 + 1 = 3.
            Assert.Equal("3", K<TextBox>("txtEvrakSira").Text);
            Assert.Equal("SER1 Motor", Ekran.Satirlar(K<ListView>("lvListeRecete"))[0]);
        }

        [Fact]
        public void ReceteSecilmedenKaydedilmezSecilinceSerileriyleKaydedilir()
        {
            FisBaslat();
            // Without a chosen recipe the save is refused, and no R-3 movement is written.
            VirmanGir(Ekran.Cevapla("OK"));
            Assert.Equal("Reçete seçiniz.", Ekran.Mesajlar.Last());
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_evrakno_seri='R' AND sth_evrakno_sira=3"));

            ReceteSec();
            VirmanGir();

            // Type 1 is the outgoing SER1 at 1, and type 0 is the incoming STK2 at the recipe's 4.
            Assert.Equal("1 SER1 1.0,0 STK2 4.0", vt.Oku("SELECT group_concat(sth_tip || ' ' || sth_stok_kod || ' ' || sth_miktar) FROM STOK_HAREKETLERI WHERE sth_evrakno_seri='R' AND sth_evrakno_sira=3"));
            Assert.Equal(new[] { "SN-77" }, K<ListView>("lvListeOkutulanSeriler").Items.Cast<ListViewItem>().Select(i => i.Text));
            // One C and one G placement are written for the two lines.
            Assert.Equal("C,G", vt.Oku("SELECT group_concat(GIRISCIKISTIPI) FROM (SELECT * FROM MBTADRESYERLESIM ORDER BY GIRISCIKISTIPI)"));
        }

        [Fact]
        public void SatiriOlmayanReceteSeriListelemez()
        {
            // This adds a second recipe, STK2 consuming 1 STK1. After the slip is saved with the
            // first recipe, choosing this one must leave the serial list empty.
            vt.Calistir("INSERT INTO URUN_RECETELERI (rec_anakod, rec_tuketim_kod, rec_miktar) VALUES ('STK2', 'STK1', 1)");
            FisBaslat();
            ReceteSec();
            VirmanGir();
            ListView receteler = K<ListView>("lvListeRecete");
            K<TabControl>("tabControl1").SelectedIndex = 5;

            // Row 0 is unselected first, so only the second recipe stays selected.
            receteler.Items[0].Selected = false;
            Ekran.Sec(receteler, 1);

            Assert.Empty(K<ListView>("lvListeOkutulanSeriler").Items);
        }

        [Fact]
        public void DepodakindenFazlasiCikamaz()
        {
            FisBaslat();
            ReceteSec();
            Yaz("txtBarkod", "8690001", true);
            // 500 STK1 against the 6 received into warehouse 1 is refused before anything is
            // saved.
            Yaz("txtMiktar", "500");
            Yaz("txtBarkod2", "8690002", true);
            Yaz("txtMiktar2", "4");
            K<TabControl>("tabControl1").SelectedIndex = 2;

            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), Ekran.Cevapla("OK"));

            Assert.Equal("İşlem Yaptığınız 1 Depoda\nStoğu Negatife düşüremezsiniz!", Ekran.Mesajlar.Last());
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_evrakno_seri='R' AND sth_evrakno_sira=3"));
        }

        [Fact]
        public void SatirlarListelenirMiktariDegisirSilinenSatirYerlesimiyleGider()
        {
            FisBaslat();
            ReceteSec();
            VirmanGir();
            K<TabControl>("tabControl1").SelectedIndex = 3;
            ListView satirlar = K<ListView>("lvListeUstBilgi");
            // The saved slip shows its two lines: row 0 is the outgoing SER1 and row 1 the
            // incoming STK2.
            Assert.Equal(2, satirlar.Items.Count);

            Ekran.Sec(satirlar, 1);
            Yaz("txtYeniMiktar", "5");
            // Changing row 1, STK2, to 5 asks for confirmation and then reports, after which both
            // the movement and its placement hold 5.
            Ekran.Modal(() => K<Button>("btnMiktarDegistir").PerformClick(), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));
            Assert.Equal("5.0|5.0", vt.Oku("SELECT sth_miktar || '|' || MIKTAR FROM STOK_HAREKETLERI JOIN MBTADRESYERLESIM ON STOKHARGUID=sth_Guid WHERE sth_stok_kod='STK2' AND sth_evrakno_seri='R' AND sth_evrakno_sira=3"));

            Ekran.Sec(satirlar, 0);
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureSatirSil")), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));
            // Deleting row 0 removes the SER1 movement together with its C placement, leaving only
            // the G of STK2.
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_stok_kod='SER1' AND sth_evrakno_seri='R'"));
            Assert.Equal("G", vt.Oku("SELECT group_concat(GIRISCIKISTIPI) FROM MBTADRESYERLESIM"));
        }

        [Fact]
        public void StokAramasiYeniStokVeEtiketAcilir()
        {
            FisBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 4;
            // With chkVirmanSecimi checked, the search result chosen with Devam fills the incoming
            // stock field.
            K<CheckBox>("chkVirmanSecimi").Checked = true;
            Yaz("txtStokKoduArama", "STK2");
            K<Button>("btnArama").PerformClick();
            Ekran.Sec(K<ListView>("lvListeStokArama"), 0);
            K<Button>("btnDevam").PerformClick();
            Assert.Equal("STK2", K<TextBox>("txtStokKodu2").Text);

            // The SUPERVISOR right lets the new-stock form open. Its label button opens the label
            // printing form, which the callback closes.
            Terminal_KullaniciYetkileri.SUPERVISOR = 1;
            Ekran.Tikla(K<PictureBox>("pictureBoxYeniStok"));
            Assert.NotNull(Ekran.AcikForm<frmTerminalYeniStok>());
            bool acildi = false;
            Ekran.Modal(() => K<Button>("btnEtiketBasimEvragi").PerformClick(), d => { acildi = d is frmTerminalEtiketBasim; d.Close(); });
            Assert.True(acildi);
        }
    }
}
