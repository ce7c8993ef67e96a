using System;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WS.Tests
{
    /// <summary>
    /// A fresh service database for one test class: WS_SERVIS_VERITABANI points at a new temporary
    /// file, whose tables the service makes; the test puts in the rows its jobs need.
    /// </summary>
    public class ServisVeritabani : IDisposable
    {
        readonly string yol = Path.Combine(Path.GetTempPath(), "ws-test-" + Guid.NewGuid().ToString("N") + ".db");

        public ServisVeritabani()
        {
            Environment.SetEnvironmentVariable("WS_SERVIS_VERITABANI", yol);
            new WSOtomasyon.Service1().parametreDegerOku("", "-1");
        }

        /// <summary>
        /// What the screens' jobs start from: two warehouses, an address, a VAT rate, a plain and
        /// a lot-tracked stock with a barcode, and two customers.
        /// </summary>
        public void TemelKayitlar()
        {
            Calistir("INSERT INTO DEPOLAR (dep_no, dep_adi) VALUES (1, 'Merkez'), (2, 'Şube')");
            Calistir("INSERT INTO MBTADRESLER (DEPONO, ADRESKODU) VALUES (1, 'A-01')");
            Calistir("INSERT INTO MBTKDVORANLARI (KOD, ORAN) VALUES ('1', 18)");
            Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim, sto_detay_takip, sto_toptan_vergi) VALUES ('STK1', 'Vida', 0, '1'), ('LOT1', 'Boya', 2, '1')");
            Calistir("INSERT INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu) VALUES ('8690001', 'STK1')");
            Calistir("INSERT INTO CARI_HESAPLAR (cari_kod, cari_unvan1) VALUES ('120.01', 'Acme Ltd'), ('320.05', 'Tedarik AŞ')");
            Calistir("INSERT INTO CARI_HESAP_ADRESLERI (adr_cari_kod, adr_adres_no, adr_cadde, adr_il) VALUES ('120.01', 1, 'Liman Cd.', 'İzmir')");
        }

        public void Calistir(string sql, params object[] degerler)
        {
            using (SqliteConnection baglanti = new SqliteConnection("Data Source=" + yol))
            {
                baglanti.Open();
                Komut(baglanti, sql, degerler).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first value of the query, as invariant text ("" for none).
        /// </summary>
        public string Oku(string sql, params object[] degerler)
        {
            return DosyadanOku(yol, sql, degerler);
        }

        public static string DosyadanOku(string dosya, string sql, params object[] degerler)
        {
            using (SqliteConnection baglanti = new SqliteConnection("Data Source=" + dosya))
            {
                baglanti.Open();
                return Convert.ToString(Komut(baglanti, sql, degerler).ExecuteScalar(), CultureInfo.InvariantCulture);
            }
        }

        static SqliteCommand Komut(SqliteConnection baglanti, string sql, object[] degerler)
        {
            SqliteCommand komut = new SqliteCommand(sql, baglanti);
            for (int i = 0; i < degerler.Length; i++)
                komut.Parameters.AddWithValue("@p" + i, degerler[i]);
            return komut;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WS_SERVIS_VERITABANI", null);
            File.Delete(yol);
        }
    }
}
