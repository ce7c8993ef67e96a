// Replacement for the web service that the screens call (WS.WSOtomasyon.Service1) and for the ERP
// database behind it: the members that the screens call, by the same names, doing the work on one
// SQLite file. The file is WS_SERVIS_VERITABANI, else servis.db in the working directory; it is made
// from servis.sql on first use. User names and passwords are not checked: sign-in is not rebuilt.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace WS.WSOtomasyon
{
    public partial class Service1
    {
        static readonly string sema;

        static Service1()
        {
            using (Stream akis = typeof(Service1).Assembly.GetManifestResourceStream("servis.sql"))
            using (StreamReader okuyucu = new StreamReader(akis))
            {
                sema = okuyucu.ReadToEnd();
            }
            SqliteFunction.RegisterFunction(typeof(MbtNvarcharToInt));
        }

        /// <summary>
        /// Opens the database and makes its tables where they are missing. A file that cannot be
        /// opened throws, as a service that cannot be reached does.
        /// </summary>
        SqliteConnection Baglan()
        {
            string yol = Environment.GetEnvironmentVariable("WS_SERVIS_VERITABANI");
            SqliteConnection baglanti = new SqliteConnection("Data Source=" + (string.IsNullOrEmpty(yol) ? "servis.db" : yol));
            baglanti.Open();
            using (SqliteCommand komut = new SqliteCommand(sema, baglanti))
            {
                komut.ExecuteNonQuery();
            }
            return baglanti;
        }

        static SqliteCommand Komut(SqliteConnection baglanti, string sql, params object[] degerler)
        {
            SqliteCommand komut = new SqliteCommand(sql, baglanti);
            for (int i = 0; i < degerler.Length; i++)
            {
                komut.Parameters.AddWithValue("@p" + i, degerler[i]);
            }
            return komut;
        }

        object Oku(string sql, params object[] degerler)
        {
            using (SqliteConnection baglanti = Baglan())
            using (SqliteCommand komut = Komut(baglanti, sql, degerler))
            {
                return komut.ExecuteScalar();
            }
        }

        static double Sayi(object deger)
        {
            return deger == null || deger == DBNull.Value ? 0 : Convert.ToDouble(deger, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Dates are kept as sortable text.
        /// </summary>
        static string Tarih(DateTime tarih)
        {
            return tarih.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        static string Metin(object deger)
        {
            return deger == null || deger == DBNull.Value ? "" : Convert.ToString(deger, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rewrites the T-SQL forms that the screens send into SQLite's. String literals are set
        /// aside first, so that no rewrite reaches inside a value.
        /// </summary>
        static string SqliteIcinYaz(string sql)
        {
            List<string> metinler = new List<string>();
            string kod = Regex.Replace(sql, "'(?:[^']|'')*'", m => { metinler.Add(m.Value); return "\u0001" + (metinler.Count - 1) + "\u0002"; });
            // N'…' literals: SQLite has one kind of string, so the N goes.
            kod = Regex.Replace(kod, @"(?<![\w@#])[Nn](?=\u0001)", "");
            // The table hints WITH (HOLDLOCK) and WITH (NOLOCK): SQLite locks the whole file.
            kod = Regex.Replace(kod, @"\s+WITH\s*\(\s*(HOLDLOCK|NOLOCK)\s*\)", "", RegexOptions.IgnoreCase);
            // ISNULL( is SQLite's IFNULL(.
            kod = Regex.Replace(kod, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            // SELECT name=expr is SELECT expr AS name.
            kod = Regex.Replace(kod, @"\bSELECT\s+([A-Za-z_]\w*)\s*=(.+?)(?=\s+FROM\b|$)", "SELECT $2 AS $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // dbo.mbt_nvarcharToInt is registered on SQLite as mbt_nvarcharToInt.
            kod = Regex.Replace(kod, @"\bdbo\.mbt_nvarcharToInt\b", "mbt_nvarcharToInt", RegexOptions.IgnoreCase);
            return Regex.Replace(kod, "\u0001(\\d+)\u0002", m => metinler[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// Runs the screen's SQL; false when the database refuses it.
        /// </summary>
        public bool sqlCalistir(string kullaniciAdi, string sifre, string sql)
        {
            return Yaz(SqliteIcinYaz(sql));
        }

        /// <summary>
        /// The rows of the screen's SQL in a table named tabloAdi; the table is empty when the
        /// database refuses the SQL.
        /// </summary>
        public DataSet DataSetDondur(string sql, string tabloAdi)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection baglanti = Baglan())
            {
                try
                {
                    using (SqliteDataAdapter adaptor = new SqliteDataAdapter(Komut(baglanti, SqliteIcinYaz(sql))))
                    {
                        adaptor.Fill(ds, tabloAdi);
                    }
                }
                catch (Exception)
                {
                    ds = new DataSet();
                }
            }
            if (!ds.Tables.Contains(tabloAdi))
            {
                ds.Tables.Add(tabloAdi);
            }
            return ds;
        }

        /// <summary>
        /// The first value of kolon in tablo under kosul (which starts with its own WHERE); "" when
        /// there is none.
        /// </summary>
        public string tablodanVeriOku(string kolon, string tablo, string kosul)
        {
            using (SqliteConnection baglanti = Baglan())
            {
                try
                {
                    using (SqliteCommand komut = Komut(baglanti, SqliteIcinYaz("SELECT " + kolon + " FROM " + tablo + " " + kosul)))
                    {
                        return Metin(komut.ExecuteScalar());
                    }
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The value of a setting for a warehouse ("-1": the setting of no warehouse); "" when it is
        /// not set.
        /// </summary>
        public string parametreDegerOku(string parametreAdi, string depoNo)
        {
            using (SqliteConnection baglanti = Baglan())
            using (SqliteCommand komut = Komut(baglanti, "SELECT DEGER FROM MBTPARAMETRELER WHERE PARAMETRE=@p0 AND DEPONO=@p1", parametreAdi, depoNo))
            {
                return Metin(komut.ExecuteScalar());
            }
        }

        /// <summary>
        /// The user's permission flags (SUPERVISOR, ETIKET_YAZDIRMA, PARTI_LOT_KARTI, STOK_KARTI):
        /// one row, or none for a user who has none.
        /// </summary>
        public DataSet KullaniciYetkileriGetir(string kullaniciAdi)
        {
            return Tablo("MBTKULLANICIYETKILERI", "SELECT SUPERVISOR, ETIKET_YAZDIRMA, PARTI_LOT_KARTI, STOK_KARTI FROM MBTKULLANICIYETKILERI WHERE KULLANICIADI=@p0", kullaniciAdi);
        }

        DataSet Tablo(string tabloAdi, string sql, params object[] degerler)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection baglanti = Baglan())
            using (SqliteDataAdapter adaptor = new SqliteDataAdapter(Komut(baglanti, sql, degerler)))
            {
                adaptor.Fill(ds, tabloAdi);
            }
            return ds;
        }

        bool Yaz(string sql, params object[] degerler)
        {
            using (SqliteConnection baglanti = Baglan())
            {
                try
                {
                    using (SqliteCommand komut = Komut(baglanti, sql, degerler))
                    {
                        komut.ExecuteNonQuery();
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens a stock card with its unit and, where one is given, its barcode; false when the code
        /// or the barcode is taken.
        /// </summary>
        public bool StokKartiKaydet(string stokKodu, string stokAdi, string birim, string barkod)
        {
            return Yaz("BEGIN; INSERT INTO STOKLAR (sto_kod, sto_isim, sto_birim1_ad) VALUES (@p0, @p1, @p2); " +
                "INSERT INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu) SELECT @p3, @p0 WHERE @p3 <> ''; COMMIT;", stokKodu, stokAdi, birim, barkod);
        }

        /// <summary>
        /// Records the supplier's own lot code for a lot received from that supplier.
        /// </summary>
        public bool TedarikciPartiLotKaydet(string stokKodu, string partiKodu, string lotNo, string musteriKodu, string tedarikciPartiLot)
        {
            return Yaz("INSERT OR REPLACE INTO MBTTEDARIKCIPARTILOT (STOKKODU, PARTIKODU, LOTNO, MUSTERIKODU, TEDARIKCIPARTILOT) VALUES (@p0, @p1, @p2, @p3, @p4)",
                stokKodu, partiKodu, lotNo, musteriKodu, tedarikciPartiLot);
        }

        /// <summary>
        /// The address placements of a document, of one stock where stokKodu is not empty, in line
        /// order, in a table named MBTADRESYERLESIM.
        /// </summary>
        public DataSet AdresYerlesimListesi(string evrakSeri, string evrakSira, string evrakTipi, string girisCikisTipi, string normalIade, string stokKodu)
        {
            return Tablo("MBTADRESYERLESIM", "SELECT STOKKODU, ADRESKODU, MIKTAR, PARTIKODU, LOTNO FROM MBTADRESYERLESIM WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND EVRAKTIPI=@p2 " +
                "AND GIRISCIKISTIPI=@p3 AND NORMALIADE=@p4 AND (@p5 = '' OR STOKKODU=@p5) ORDER BY SIRANO", evrakSeri, evrakSira, evrakTipi, girisCikisTipi, normalIade, stokKodu ?? "");
        }
    }

    /// <summary>
    /// The database's dbo.mbt_nvarcharToInt: the whole number that a text holds, 0 when it holds none.
    /// </summary>
    [SqliteFunction(Name = "mbt_nvarcharToInt", Arguments = 1, FuncType = FunctionType.Scalar)]
    class MbtNvarcharToInt : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            int sayi;
            return int.TryParse(Convert.ToString(args[0], CultureInfo.InvariantCulture).Trim(), out sayi) ? sayi : 0;
        }
    }
}
