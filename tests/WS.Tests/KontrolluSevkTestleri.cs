using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// Dispatch and receipt checked against an order, opened from the menu with the order.
    /// </summary>
    public class KontrolluSevkTestleri : EkranTesti
    {
        public KontrolluSevkTestleri()
        {
            vt.Calistir("INSERT INTO SIPARISLER (sip_Guid, sip_evrakno_seri, sip_evrakno_sira, sip_satirno, sip_tip, sip_cins, sip_musteri_kod, sip_satici_kod, sip_stok_kod, " +
                "sip_miktar, sip_b_fiyat, sip_vergi, sip_doviz_cinsi, sip_depono) VALUES ('SIP-000001', 'SS', 5, 0, 0, 0, '120.01', 'P1', 'STK1', 10, 2.5, 18, 0, 1)");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G0', '2026-01-01 00:00:00', 0, 'STK1', 50, 1, 1)");
        }

        void SevkBaslat()
        {
            ekran = Ekran.Menuden<frmTerminalKontrolluSevk>("btnKontrolluSevkCikis", "SS", "5");
        }

        void SatirGir(string miktar, params Action<Form>[] cevaplar)
        {
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Ekran.Modal(delegate
            {
                Yaz("txtBarkod", "8690001", true);
                Yaz("txtMiktar", miktar);
                K<Button>("btnEkle").PerformClick();
            }, cevaplar);
        }

        string Hareket()
        {
            return vt.Oku("SELECT group_concat(sth_tip || '|' || sth_evraktip || '|' || sth_miktar || '|' || sth_fiyat || '|' || sth_tutar || '|' || sth_vergi || '|' || sth_sip_uid) FROM STOK_HAREKETLERI WHERE sth_Guid <> 'G0'");
        }

        [Fact]
        public void SiparisinMusterisiDepoVeDovizinleAcilir()
        {
            SevkBaslat();

            Assert.Equal("SS-5 120.01", ekran.Text);
            Assert.Equal("1;Merkez", K<ComboBox>("cmbDepo").Text);
            Assert.Equal("TL", K<ComboBox>("cmbDovizTipi").Text);
            Assert.Equal("SS 1", K<TextBox>("txtEvrakSeri").Text + " " + K<TextBox>("txtEvrakSira").Text);
        }

        [Fact]
        public void SatirSiparisFiyatiylaKaydedilirTeslimArtar()
        {
            SevkBaslat();

            SatirGir("4");

            Assert.Equal("1|1|4.0|2.5|10.0|1.8|SIP-000001", Hareket());
            Assert.Equal("4", vt.Oku("SELECT sip_teslim_miktar FROM SIPARISLER"));
            Assert.Equal("C|STK1|4.0", vt.Oku("SELECT GIRISCIKISTIPI || '|' || STOKKODU || '|' || MIKTAR FROM MBTADRESYERLESIM"));
            Assert.Equal("1", ekran.Text);
        }

        [Fact]
        public void SeriBarkoduStogunuBulurTekAdetKaydedilir()
        {
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip) VALUES ('SER1', 'Modem', 3)");
            vt.Calistir("INSERT INTO SIPARISLER (sip_Guid, sip_evrakno_seri, sip_evrakno_sira, sip_satirno, sip_stok_kod, sip_miktar, sip_b_fiyat) VALUES ('SIP-000002', 'SS', 5, 1, 'SER1', 2, 40)");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G1', '2026-01-01 00:00:00', 0, 'SER1', 2, 1, 1)");
            vt.Calistir("INSERT INTO CIHAZ_HAREKETLERI (ChHar_master_uid, ChHar_stok_kodu, ChHar_SeriNo) VALUES ('G1', 'SER1', 'SN0000000001')");
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;

            Yaz("txtBarkod", "SN0000000001", true);

            Assert.Equal("SER1|1.0|40.0|SIP-000002", vt.Oku("SELECT sth_stok_kod || '|' || sth_miktar || '|' || sth_fiyat || '|' || sth_sip_uid FROM STOK_HAREKETLERI WHERE sth_Guid NOT LIKE 'G_'"));
            Assert.Equal("2", vt.Oku("SELECT COUNT(*) FROM CIHAZ_HAREKETLERI WHERE ChHar_SeriNo='SN0000000001'"));
        }

        [Fact]
        public void SatirListelenirSilinenSatirTeslimiGeriVerir()
        {
            SevkBaslat();
            SatirGir("4");
            K<TabControl>("tabControl1").SelectedIndex = 2;
            ListView liste = K<ListView>("lvListeUstBilgiEvrak");
            Assert.Equal("STK1 Vida 4 SIP-000001", string.Join(" ", new[] { 1, 2, 3, 7 }.Select(i => liste.Items[0].SubItems[i].Text)));

            Ekran.Sec(liste, 0);
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureSatirSil")), Ekran.Cevapla("Yes"), Ekran.Cevapla("OK"));

            Assert.Equal("Satır Silindi", Ekran.Mesajlar.Last());
            Assert.Equal("", Hareket());
            Assert.Equal("0", vt.Oku("SELECT sip_teslim_miktar FROM SIPARISLER"));
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM MBTADRESYERLESIM"));
        }

        [Fact]
        public void KalanVeToleransiAsanMiktarReddedilir()
        {
            vt.Calistir("INSERT INTO MBTPARAMETRELER (PARAMETRE, DEPONO, DEGER) VALUES ('malSevkTolerans', '-1', '10')");
            frmTerminalGiris.malSevkTolerans = 10;
            SevkBaslat();

            SatirGir("12", Ekran.Cevapla("OK"));
            Assert.StartsWith("Bu ürünü fazla sevk edemezsiniz", Ekran.Mesajlar.Last());
            Assert.Equal("", Hareket());

            SatirGir("10");
            SatirGir("1");
            Assert.Equal("11", vt.Oku("SELECT sip_teslim_miktar FROM SIPARISLER"));
            SatirGir("1", Ekran.Cevapla("OK"), Ekran.Cevapla("OK"));
            Assert.StartsWith("Tolerans Değeri : %10", Ekran.Mesajlar[Ekran.Mesajlar.Count - 2]);
            Assert.StartsWith("Bu ürünün tamamı sevk", Ekran.Mesajlar.Last());
        }

        [Fact]
        public void IkinciBirimMiktariKatsayiylaCevrilir()
        {
            vt.Calistir("UPDATE STOKLAR SET sto_birim1_ad='ADET', sto_birim2_ad='KOLI', sto_birim2_katsayi=-4 WHERE sto_kod='STK1'");
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Yaz("txtBarkod", "8690001", true);
            K<ComboBox>("cmbBirim").SelectedIndex = 1;
            Yaz("txtMiktar", "2");

            Ekran.Modal(() => K<Button>("btnEkle").PerformClick());

            Assert.Equal("8", vt.Oku("SELECT sip_teslim_miktar FROM SIPARISLER"));
        }

        [Fact]
        public void FifoDeposundaAdresOnerilirStokAramasiSatiraAlir()
        {
            vt.Calistir("UPDATE DEPOLAR SET dep_irsaliye_depo_tipi='TEDARIK' WHERE dep_no=1");
            vt.Calistir("INSERT INTO MBTADRESYERLESIM (EVRAKSERI, EVRAKSIRA, EVRAKTARIHI, EVRAKTIPI, GIRISCIKISTIPI, DEPONO, SIRANO, STOKKODU, PARTIKODU, LOTNO, ADRESKODU, MIKTAR) " +
                "VALUES ('GIR', 1, '2026-01-01 00:00:00', 'IRS', 'G', 1, 0, 'STK1', '', 0, 'A-01', 3)");
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 4;
            Yaz("txtStokKoduArama", "STK");

            Ekran.Modal(() => K<Button>("btnArama").PerformClick(), f => f.Controls.OfType<Button>().First(b => b.Text == "Seç").PerformClick());

            Assert.Equal("1|1|3.0|2.5|7.5|1.35|SIP-000001", Hareket());
            Assert.Equal("C A-01 3.0", vt.Oku("SELECT GIRISCIKISTIPI || ' ' || ADRESKODU || ' ' || MIKTAR FROM MBTADRESYERLESIM WHERE EVRAKSERI='SS'"));
        }

        [Fact]
        public void TutarKurusuylaSorumlulukMerkeziSiparistenKaydedilir()
        {
            vt.Calistir("UPDATE SIPARISLER SET sip_miktar=100, sip_b_fiyat=1234.57, sip_stok_sormerk='SM-1'");
            vt.Calistir("UPDATE STOK_HAREKETLERI SET sth_miktar=100");
            SevkBaslat();

            SatirGir("100");

            Assert.Equal("123457.00 SM-1", vt.Oku("SELECT printf('%.2f', sth_tutar) || ' ' || sth_stok_srm_merkezi FROM STOK_HAREKETLERI WHERE sth_Guid <> 'G0'"));
        }

        void FifoOkut()
        {
            Ekran.Modal(() => Yaz("txtBarkod", "8690001", true), f => f.Controls.OfType<Button>().First(b => b.Text == "Seç").PerformClick());
        }

        string Cikislar()
        {
            return vt.Oku("SELECT group_concat(ADRESKODU || ' ' || BARKOD || ' ' || MIKTAR) FROM MBTADRESYERLESIM WHERE GIRISCIKISTIPI='C' AND EVRAKSERI='SS'");
        }

        [Fact]
        public void FifoDeposundaBosalanAdresBirDahaOnerilmez()
        {
            vt.Calistir("UPDATE DEPOLAR SET dep_irsaliye_depo_tipi='TEDARIK' WHERE dep_no=1");
            vt.Calistir("INSERT INTO MBTADRESYERLESIM (EVRAKSERI, EVRAKSIRA, EVRAKTARIHI, EVRAKTIPI, GIRISCIKISTIPI, DEPONO, SIRANO, STOKKODU, PARTIKODU, LOTNO, ADRESKODU, MIKTAR) " +
                "VALUES ('GIR', 1, '2026-01-01 00:00:00', 'IRS', 'G', 1, 0, 'STK1', '', 0, 'A-09', 3), ('GIR', 1, '2026-01-02 00:00:00', 'IRS', 'G', 1, 1, 'STK1', '', 0, 'A-01', 5), " +
                "('CIK', 1, '2025-12-01 00:00:00', 'IRS', 'C', 1, 0, 'STK1', '', 0, 'B-01', 2)");
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;

            FifoOkut();
            FifoOkut();

            Assert.Equal("A-09 8690001 3.0,A-01 8690001 5.0", Cikislar());
        }

        [Fact]
        public void SevkiyatDeposundaSevkEdilenEtiketBirDahaOnerilmez()
        {
            vt.Calistir("UPDATE DEPOLAR SET dep_irsaliye_depo_tipi='SEVKIYAT' WHERE dep_no=1");
            vt.Calistir("INSERT INTO MBTADRESYERLESIM (EVRAKSERI, EVRAKSIRA, EVRAKTARIHI, EVRAKTIPI, GIRISCIKISTIPI, DEPONO, SIRANO, STOKKODU, PARTIKODU, LOTNO, ADRESKODU, MIKTAR, " +
                "UNIQUEETIKETBARKODU) VALUES ('GIR', 1, '2026-01-01 00:00:00', 'IRS', 'G', 1, 0, 'STK1', '', 0, 'A-01', 3, 'UE-1'), ('GIR', 1, '2026-01-02 00:00:00', 'IRS', 'G', 1, 1, " +
                "'STK1', '', 0, 'A-01', 3, 'UE-2')");
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;

            FifoOkut();
            FifoOkut();

            Assert.Equal("A-01 UE-1 3.0,A-01 UE-2 3.0", Cikislar());
        }

        [Fact]
        public void YazilanStokKoduLotluSatiriKalanlaKaydeder()
        {
            vt.Calistir("UPDATE SIPARISLER SET sip_stok_kod='LOT1'");
            vt.Calistir("UPDATE STOK_HAREKETLERI SET sth_stok_kod='LOT1', sth_parti_kodu='P1', sth_lot_no=1");
            vt.Calistir("INSERT INTO PARTILOT (pl_stokkodu, pl_partikodu, pl_lotno) VALUES ('LOT1', 'P1', 1)");
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;

            Yaz("txtStokKodu", "LOT1", true);
            Assert.Equal("Kalan:10", K<Label>("lblKalan").Text);
            Yaz("txtPartiKodu", "P1");
            Yaz("txtLotNo", "1");
            Yaz("txtMiktar", "4");
            Ekran.Modal(() => K<Button>("btnEkle").PerformClick());

            Assert.Equal("LOT1 P1 1 4.0", vt.Oku("SELECT sth_stok_kod || ' ' || sth_parti_kodu || ' ' || sth_lot_no || ' ' || sth_miktar FROM STOK_HAREKETLERI WHERE sth_Guid <> 'G0'"));
        }

        void SeriOkut(params string[] seriler)
        {
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Yaz("txtStokKodu", "STK1");
            K<TabControl>("tabControl1").SelectedIndex = 3;
            foreach (string seri in seriler)
                Yaz("txtSeriNumarasi", seri, true);
        }

        [Fact]
        public void HizliSeriGirisiServiseKaydedilirSecilenVeTumSerilerSilinir()
        {
            SevkBaslat();

            SeriOkut("SN1", "SN2");

            Assert.Equal("1|1|1.0|2.5|2.5|0.45|SIP-000001,1|1|1.0|2.5|2.5|0.45|SIP-000001", Hareket());
            Assert.Equal("SN1,SN2", vt.Oku("SELECT group_concat(ChHar_SeriNo) FROM CIHAZ_HAREKETLERI"));
            Assert.Equal("SN1,SN2", vt.Oku("SELECT group_concat(BARKOD) FROM MBTADRESYERLESIM"));
            ListView liste = K<ListView>("lvListeSeriHizliGiris");
            Assert.Equal(new[] { "SN1 STK1 1 EVET", "SN2 STK1 1 EVET" }, Ekran.Satirlar(liste));

            Ekran.Sec(liste, 0);
            Ekran.Tikla(K<PictureBox>("pictureSatirSilSeriNumarasi"));
            Assert.Equal("SN2", liste.Items.Cast<ListViewItem>().Single().Text);
            Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureBoxClearSeriler")), Ekran.Cevapla("OK"));
            Assert.Empty(liste.Items);
        }

        [Fact]
        public void HizliSeriSatirlariEvraginSonrakiSatiriVeProjesiyleKaydedilir()
        {
            vt.Calistir("UPDATE SIPARISLER SET sip_projekodu='PRJ-2'");
            SevkBaslat();
            SatirGir("4");

            SeriOkut("SN1", "SN2");

            Assert.Equal("0 PRJ-2,1 PRJ-2,2 PRJ-2", vt.Oku("SELECT group_concat(sth_satirno || ' ' || sth_proje_kodu) FROM (SELECT * FROM STOK_HAREKETLERI WHERE sth_Guid <> 'G0' ORDER BY sth_id)"));
            Assert.Equal("0 ,1 SN1,2 SN2", vt.Oku("SELECT group_concat(SIRANO || ' ' || SERINO) FROM (SELECT * FROM MBTADRESYERLESIM ORDER BY rowid)"));
        }

        [Fact]
        public void CevrimdisiSeriCihazaKaydedilirTemizlenenSeriYenidenAktifOlur()
        {
            string cihaz = Path.Combine(Path.GetTempPath(), "ws-cihaz-" + Guid.NewGuid().ToString("N") + ".sdf");
            frmTerminalGiris.connectionStringCESirket = "Data Source=" + cihaz;
            frmTerminalGiris.TERMINALOFFLINE = true;
            try
            {
                IslemlerOffline cihazVt = new IslemlerOffline();
                cihazVt.sqlCalistir("INSERT INTO KONTROLEVRAKLARIM (ID, EVRAKSERI, EVRAKSIRA, EVRAKTIPI, NORMALIADE, MUSTERIKODU, STOKKODU, MIKTAR) VALUES (1, 'SS', '5', 'IRS', 'N', '120.01', 'STK1', 10)", frmTerminalGiris.connectionStringCESirket);
                cihazVt.sqlCalistir("INSERT INTO SIPARISSERILERI (SERINO, STOKKODU, AKTIF) VALUES ('SN1', 'STK1', 1)", frmTerminalGiris.connectionStringCESirket);
                SevkBaslat();

                SeriOkut("SN1");

                Assert.Equal("1.0|0", ServisVeritabani.DosyadanOku(cihaz, "SELECT TESLIMMIKTAR || '|' || (SELECT AKTIF FROM SIPARISSERILERI) FROM KONTROLEVRAKLARIM"));
                Assert.Equal("SN1 STK1 SN1", ServisVeritabani.DosyadanOku(cihaz, "SELECT SERINO || ' ' || STOKKODU || ' ' || (SELECT SERINO FROM MBTADRESYERLESIM) FROM EVRAKLARIM"));
                Assert.Equal("", Hareket());
                Ekran.Modal(() => Ekran.Tikla(K<PictureBox>("pictureBoxClearSeriler")), Ekran.Cevapla("OK"));
                Assert.Equal("1", ServisVeritabani.DosyadanOku(cihaz, "SELECT AKTIF FROM SIPARISSERILERI"));
            }
            finally
            {
                Ekran.HepsiniKapat();
                File.Delete(cihaz);
            }
        }

        [Fact]
        public void TekKarakterliKodBilinmeyenStokOlur()
        {
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;

            Yaz("txtStokKodu", "S", true);

            Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtStokKodu").BackColor);
        }

        [Fact]
        public void LotNumarasizPartiDepoStokuylaKarsilastirilir()
        {
            vt.Calistir("UPDATE SIPARISLER SET sip_stok_kod='PRT1'");
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip) VALUES ('PRT1', 'Kablo', 1)");
            vt.Calistir("UPDATE STOK_HAREKETLERI SET sth_stok_kod='PRT1', sth_parti_kodu='P5', sth_lot_no=0");
            vt.Calistir("INSERT INTO MBTADRESYERLESIM (DEPONO, ADRESKODU, STOKKODU, PARTIKODU, LOTNO, MIKTAR, GIRISCIKISTIPI) VALUES (1, 'A-01', 'PRT1', 'P5', 0, 50, 'G')");
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;
            foreach (bool dinamikDepo in new[] { false, true })
            {
                frmTerminalGiris.dinamikDepoAktif = dinamikDepo;
                Yaz("txtAdresKodu", "A-01");
                Yaz("txtStokKodu", "PRT1", true);
                Yaz("txtPartiKodu", "P5");
                Yaz("txtMiktar", "2");
                Ekran.Modal(() => K<Button>("btnEkle").PerformClick());
            }

            Assert.Equal("4", vt.Oku("SELECT sip_teslim_miktar FROM SIPARISLER"));
        }

        [Fact]
        public void BesAlanliSatirOkutmasiLotNumarasiniKorur()
        {
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;

            Yaz("txtBarkod", "LOT1;P1;3;S1;2", true);

            Assert.Equal("P1 3 2", K<TextBox>("txtPartiKodu").Text + " " + K<TextBox>("txtLotNo").Text + " " + K<TextBox>("txtMiktar").Text);
        }

        [Fact]
        public void LotKartiAcilmazsaSatirKaydedilmez()
        {
            vt.Calistir("INSERT INTO MBTPARAMETRELER (PARAMETRE, DEPONO, DEGER) VALUES ('NEGATIFIZINDEPO', '1', 'E')");
            vt.Calistir("UPDATE SIPARISLER SET sip_stok_kod='LOT1'");
            Terminal_KullaniciYetkileri.PARTI_LOT_KARTI = 1;
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Yaz("txtStokKodu", "LOT1", true);
            Yaz("txtPartiKodu", "P9");
            Yaz("txtLotNo", "2");
            Yaz("txtMiktar", "1");

            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), Ekran.Cevapla("No"));

            Assert.Equal("", Hareket());
        }

        [Fact]
        public void HizliSeriBosKoluyaKoliBirOlurKaydedilemeyenSeriIsaretlenmez()
        {
            SevkBaslat();
            K<TextBox>("txtKoliNo").Text = "";
            SeriOkut("SN1");
            Assert.Equal("1", vt.Oku("SELECT KOLINO FROM MBTADRESYERLESIM"));

            HareketKaydedilemez();
            Ekran.Modal(() => SeriOkut("SN2"), Ekran.Cevapla("OK"));

            Assert.Equal("Sisteme Fiş Kayıt edilemedi.", Ekran.Mesajlar.Last());
            Assert.Equal(new[] { "SN1 STK1 1 EVET", "SN2 STK1 1 " }, Ekran.Satirlar(K<ListView>("lvListeSeriHizliGiris")));
        }

        [Fact]
        public void KesirliKalanVirgulluKulturdeDeAsilamaz()
        {
            vt.Calistir("UPDATE SIPARISLER SET sip_miktar=2.5");
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip) VALUES ('SER1', 'Modem', 3)");
            vt.Calistir("INSERT INTO SIPARISLER (sip_Guid, sip_evrakno_seri, sip_evrakno_sira, sip_satirno, sip_stok_kod, sip_miktar, sip_teslim_miktar, sip_b_fiyat) VALUES ('SIP-000002', 'SS', 5, 1, 'SER1', 1.5, 1, 40)");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G1', '2026-01-01 00:00:00', 0, 'SER1', 2, 1, 1)");
            vt.Calistir("INSERT INTO CIHAZ_HAREKETLERI (ChHar_master_uid, ChHar_stok_kodu, ChHar_SeriNo) VALUES ('G1', 'SER1', 'SN0000000001')");
            VirgulluKulturde(delegate
            {
                SevkBaslat();
                SatirGir("3", Ekran.Cevapla("OK"));
                Assert.StartsWith("Bu ürünü fazla sevk edemezsiniz", Ekran.Mesajlar.Last());

                Ekran.Modal(() => Yaz("txtBarkod", "SN0000000001", true), Ekran.Cevapla("OK"));
                Assert.StartsWith("Bu ürünü fazla sevk edemezsiniz", Ekran.Mesajlar.Last());
            });

            Assert.Equal("", Hareket());
        }

        [Fact]
        public void KalandanBuyukEtiketKoliBolunerekSevkEdilir()
        {
            vt.Calistir("INSERT INTO ZZZ_MBTETIKETLERIMIZ (BARKODTEK, STOKKODU, KUTUMIKTARI, DEPONO, ADRESKODU, URETIMKAYDI) VALUES ('E100', 'STK1', 12, 1, 'A-01', 1)");
            SevkBaslat();
            K<TabControl>("tabControl1").SelectedIndex = 1;
            Yaz("txtBarkod", "E100", true);

            Ekran.Modal(() => K<Button>("btnEkle").PerformClick(), Ekran.Cevapla("OK"));

            Assert.StartsWith("Sevk edilen Miktar Sipariş Miktarından büyüktür", Ekran.Mesajlar.Last());
            Assert.Equal("10", vt.Oku("SELECT sip_teslim_miktar FROM SIPARISLER"));
        }
    }
}
