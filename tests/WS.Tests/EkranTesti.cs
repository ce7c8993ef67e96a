using System;
using System.Windows.Forms;

namespace WS.Tests
{
    /// <summary>
    /// A screen's tests: a fresh service database with the rows the jobs start from, the state a
    /// login leaves, and the screen driven by its controls' names.
    /// </summary>
    public abstract class EkranTesti : IDisposable
    {
        protected readonly ServisVeritabani vt = new ServisVeritabani();
        protected Form ekran;

        protected EkranTesti()
        {
            Ekran.GirisYapilmis();
            vt.TemelKayitlar();
        }

        public void Dispose()
        {
            Ekran.HepsiniKapat();
            vt.Dispose();
        }

        protected T K<T>(string ad)
        {
            return Ekran.Kontrol<T>(ekran, ad);
        }

        protected void Yaz(string kutu, string metin, bool enter = false)
        {
            TextBox txt = K<TextBox>(kutu);
            txt.Text = metin;
            if (enter)
                Ekran.Enter(txt);
        }

        /// <summary>
        /// Ten of the lot-only tracked stock PRT1 in lot P5 with no lot number, in warehouse 1 at
        /// address A-01.
        /// </summary>
        protected void LotNumarasizPartiStogu()
        {
            vt.Calistir("INSERT OR IGNORE INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip, sto_toptan_vergi) VALUES ('PRT1', 'Kablo', 1, '1')");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_parti_kodu, sth_lot_no, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) " +
                "VALUES ('PRT-G', '2026-01-01 00:00:00', 0, 'PRT1', 'P5', 0, 10, 1, 1)");
            vt.Calistir("INSERT INTO MBTADRESYERLESIM (DEPONO, ADRESKODU, STOKKODU, PARTIKODU, LOTNO, MIKTAR, GIRISCIKISTIPI) VALUES (1, 'A-01', 'PRT1', 'P5', 0, 10, 'G')");
        }

        /// <summary>
        /// The serial-tracked stock SER1, one of it in warehouse 1.
        /// </summary>
        protected void SeriliStok()
        {
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip) VALUES ('SER1', 'Motor', 3)");
            vt.Calistir("INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_stok_kod, sth_miktar, sth_giris_depo_no, sth_cikis_depo_no) VALUES ('SER-G', '2026-01-01 00:00:00', 0, 'SER1', 1, 1, 1)");
        }

        /// <summary>
        /// The placements of the serial SN-1, out first: "C|G warehouse address" each.
        /// </summary>
        protected string SeriYerlesimleri()
        {
            return vt.Oku("SELECT group_concat(GIRISCIKISTIPI || ' ' || DEPONO || ' ' || ADRESKODU) FROM (SELECT * FROM MBTADRESYERLESIM WHERE SERINO='SN-1' ORDER BY GIRISCIKISTIPI)");
        }

        /// <summary>
        /// Scans a lot-tracked barcode that carries no lot number (LOTBOS), then the lot-only
        /// tracked stock PRT1 (barcode 8690009) with the lot code typed: its lot number box is
        /// left empty, as lot-only tracking allows.
        /// </summary>
        protected void LotNumarasizPartiliOkut(string partiKodu, string barkodKutusu = "txtBarkod")
        {
            vt.Calistir("INSERT OR IGNORE INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip, sto_toptan_vergi) VALUES ('PRT1', 'Kablo', 1, '1')");
            vt.Calistir("INSERT OR IGNORE INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu, bar_lotno) VALUES ('8690009', 'PRT1', 0), ('LOTBOS', 'LOT1', NULL)");
            Yaz(barkodKutusu, "LOTBOS", true);
            Yaz(barkodKutusu, "8690009", true);
            Yaz("txtPartiKodu", partiKodu);
        }

        /// <summary>
        /// Runs the steps on a device whose culture writes decimals with a comma.
        /// </summary>
        protected static void VirgulluKulturde(Action adimlar)
        {
            System.Globalization.CultureInfo onceki = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try { adimlar(); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = onceki; }
        }

        /// <summary>
        /// The service refuses every stock movement from now on, as a server error does.
        /// </summary>
        protected void HareketKaydedilemez()
        {
            vt.Calistir("CREATE TRIGGER hareket_yok BEFORE INSERT ON STOK_HAREKETLERI BEGIN SELECT RAISE(ABORT, 'sunucu hatası'); END");
        }

        /// <summary>
        /// Picks the customer on the customer tab (index 4) by the start of its code, and goes on.
        /// </summary>
        protected void CariSec(string kodBasi)
        {
            K<TabControl>("tabControl1").SelectedIndex = 4;
            Yaz("txtCariKodu", kodBasi);
            K<Button>("btnCariAra").PerformClick();
            Ekran.Sec(K<ListView>("lvListeMusteri"), 0);
            K<Button>("btnCariSecDevamEt").PerformClick();
        }
    }
}
