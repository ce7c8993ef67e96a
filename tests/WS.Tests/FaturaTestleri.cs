/*
 * Drives the sales invoice screen against a test database and checks the movement and placement
 * rows it writes. The constructor seeds a VAT rate and the batch-tracked stock PRT1 with its
 * barcode. FaturaBaslat opens the screen with series F, number 7, a customer and an address. Each
 * test then scans and types a line and reads the tables back. Pressing Enter on the quantity saves
 * the line directly, with no add button involved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// The sales invoice screen, opened from the menu.
    /// </summary>
    public class FaturaTestleri : EkranTesti
    {
        public FaturaTestleri()
        {
            // Rate code '2' is 20%, and PRT1 points to it through sto_toptan_vergi.
            vt.Calistir("INSERT INTO MBTKDVORANLARI (KOD, ORAN) VALUES ('2', 20)");
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip, sto_toptan_vergi) VALUES ('PRT1', 'Kablo', 1, '2')");
            vt.Calistir("INSERT INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu) VALUES ('8690009', 'PRT1')");
        }

        void FaturaBaslat()
        {
            ekran = Ekran.Menuden<FrmTerminalFatura>("btnSatisFaturasi");
            K<ComboBox>("cmbDepo").SelectedIndex = 0;
            Yaz("txtEvrakSeri", "F");
            Yaz("txtEvrakSira", "7");
            Yaz("txtMusteriKodu", "120.01");
            Yaz("txtAdresKodu", "A-01");
        }

        [Fact]
        public void SatirTutarVeKdvIleFaturayaYazilir()
        {
            // An earlier incoming 10 of PRT1, batch P5, in warehouse 1 gives stock for the
            // outgoing invoice line to draw on.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_parti_kodu, sth_lot_no, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) " +
                "VALUES ('G0', '2026-01-01 00:00:00', 0, 'PRT1', 'P5', 0, 10, 1, 1)");
            FaturaBaslat();

            Yaz("txtBarkod", "8690009", true);
            Yaz("txtPartiKodu", "P5");
            Yaz("txtFiyat", "10.5");
            Yaz("txtMiktar", "3", true);

            // 3 × 10.5 = 31.5, and 20% of 31.5 is 6.3. sth_tip 1 and evraktip 4 mark an outgoing
            // invoice line carrying the typed batch and customer.
            Assert.Equal("PRT1|3.0|31.5|6.3|20.0|1|4|P5|120.01", vt.Oku("SELECT sth_stok_kod || '|' || sth_miktar || '|' || sth_tutar || '|' || sth_vergi || '|' || sth_vergi_oran || '|' || sth_tip || '|' || sth_evraktip || '|' || sth_parti_kodu || '|' || sth_cari_kodu FROM STOK_HAREKETLERI WHERE sth_evrakno_seri='F' AND sth_evrakno_sira=7"));
            Assert.Equal("A-01|3.0|C", vt.Oku("SELECT ADRESKODU || '|' || MIKTAR || '|' || GIRISCIKISTIPI FROM MBTADRESYERLESIM JOIN STOK_HAREKETLERI ON sth_Guid=STOKHARGUID"));
            Assert.Equal("1", ekran.Text);
        }

        [Fact]
        public void MiktarSinirlarinDisindaysaYazilmaz()
        {
            FaturaBaslat();
            // Both 0 and 100000000 are refused with a red quantity box, and the final count stays
            // 0.
            foreach (string miktar in new[] { "0", "100000000" })
            {
                Yaz("txtBarkod", "8690001", true);
                Yaz("txtFiyat", "1");
                Yaz("txtMiktar", miktar, true);
                Assert.Equal(System.Drawing.Color.Red, K<TextBox>("txtMiktar").BackColor);
            }
            Assert.Equal("0", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI"));
        }

        [Fact]
        public void FifoDepodaEtiketHemenYazilirLotsuzPartiLot1Olur()
        {
            // In a FIFO warehouse, scanning label E100 alone saves a whole line. The box quantity
            // 12 becomes the line quantity, lot 0 is stored as 1, and the pallet number 3 goes
            // into KOLINO. A placement row is expected even though adresYerlesimKaydet is off.
            vt.Calistir("UPDATE DEPOLAR SET dep_irsaliye_depo_tipi='FIFO' WHERE dep_no=1");
            vt.Calistir("INSERT INTO ZZZ_MBTETIKETLERIMIZ (BARKODTEK, STOKKODU, PARTIKODU, LOTNO, KUTUMIKTARI, DEPONO, ADRESKODU, PALETNO) VALUES ('E100', 'PRT1', 'P1', 0, 12, 1, 'A-01', 3)");
            frmTerminalGiris.adresYerlesimKaydet = false;
            FaturaBaslat();

            Yaz("txtBarkod", "E100", true);

            Assert.Equal("PRT1|12.0|P1|1", vt.Oku("SELECT sth_stok_kod || '|' || sth_miktar || '|' || sth_parti_kodu || '|' || sth_lot_no FROM STOK_HAREKETLERI"));
            Assert.Equal("A-01|12.0|3|E100", vt.Oku("SELECT ADRESKODU || '|' || MIKTAR || '|' || KOLINO || '|' || UNIQUEETIKETBARKODU FROM MBTADRESYERLESIM"));
            Assert.Equal("1", ekran.Text);
            Assert.Equal("", K<TextBox>("txtBarkod").Text);
        }

        [Fact]
        public void LotNumarasizPartiDepoStokuylaKarsilastirilir()
        {
            LotNumarasizPartiStogu();
            FaturaBaslat();
            // One line is saved under each dynamic warehouse setting; both must be saved, giving 2
            // lines of series F.
            foreach (bool dinamikDepo in new[] { false, true })
            {
                frmTerminalGiris.dinamikDepoAktif = dinamikDepo;
                Yaz("txtAdresKodu", "A-01");
                LotNumarasizPartiliOkut("P5");
                Yaz("txtFiyat", "10");
                Yaz("txtMiktar", "3", true);
            }

            Assert.Equal("2", vt.Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_evrakno_seri='F'"));
        }

        [Fact]
        public void KaydedilemeyenSatirYerlesimKapaliykenDeHataVerir()
        {
            // Stock of 10 STK1 lets the line reach the save step, where HareketKaydedilemez makes
            // the save fail.
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('G0', '2026-01-01 00:00:00', 0, 'STK1', 10, 1, 1)");
            frmTerminalGiris.adresYerlesimKaydet = false;
            HareketKaydedilemez();
            FaturaBaslat();
            Yaz("txtBarkod", "8690001", true);
            Yaz("txtFiyat", "1");

            Ekran.Modal(() => Yaz("txtMiktar", "2", true), Ekran.Cevapla("OK"));

            // StartsWith is used because the message may carry more text after this sentence.
            Assert.StartsWith("Sisteme Fiş Kayıt edilemedi.", Ekran.Mesajlar.Last());
        }
    }
}
