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
