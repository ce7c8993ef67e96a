/*
 * Keeps document lines and address placements in the device's SQL Server Compact database. Every
 * query goes through Oku or Calistir, which open a fresh connection with Baglan and bind their
 * values with Komut. Baglan first runs each statement of the embedded IslemlerOffline.sql script,
 * so the schema steps come before any query on that connection. Sayi turns scalar results into
 * numbers, with 0 standing for no row or a NULL.
 */
using System;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// The terminal's offline store: the device's own database at
    /// frmTerminalGiris.connectionStringCESirket, whose tables (IslemlerOffline.sql) are made on
    /// first use. A scanned line is saved here when the terminal works offline.
    /// </summary>
    public class IslemlerOffline
    {
        /// <summary>
        /// Filled once, when the class is first used; if the resource read fails, every later use
        /// of the class throws a TypeInitializationException.
        /// </summary>
        static readonly string[] sema = SemaOku();

        static string[] SemaOku()
        {
            using (Stream akis = typeof(IslemlerOffline).Assembly.GetManifestResourceStream("IslemlerOffline.sql"))
            using (StreamReader okuyucu = new StreamReader(akis))
            {
                // Each piece between semicolons runs as its own command, so no statement in the
                // script may hold a semicolon inside a literal.
                return okuyucu.ReadToEnd().Split(';');
            }
        }

        static SqlCeConnection Baglan(string connectionString)
        {
            // The connection is returned open, and the caller owns it: Calistir, Oku and
            // sqlCalistir dispose of it through their using blocks.
            SqlCeConnection baglanti = new SqlCeConnection(connectionString);
            baglanti.Open();
            // Every statement of the script runs on each new connection, before the caller's own
            // command.
            foreach (string tablo in sema)
            {
                using (SqlCeCommand komut = new SqlCeCommand(tablo, baglanti))
                {
                    komut.ExecuteNonQuery();
                }
            }
            return baglanti;
        }

        static SqlCeCommand Komut(SqlCeConnection baglanti, string sql, object[] degerler)
        {
            SqlCeCommand komut = new SqlCeCommand(sql, baglanti);
            // Values are named by position, so the SQL must use @p0, @p1 and so on in argument
            // order. For example, Oku("... STOKKODU=@p0", "A1") binds "A1" to @p0.
            for (int i = 0; i < degerler.Length; i++)
            {
                komut.Parameters.AddWithValue("@p" + i, degerler[i]);
            }
            return komut;
        }

        static void Calistir(string sql, params object[] degerler)
        {
            // Each call opens its own connection, so two calls in a row are separate operations
            // with no transaction joining them.
            using (SqlCeConnection baglanti = Baglan(frmTerminalGiris.connectionStringCESirket))
            using (SqlCeCommand komut = Komut(baglanti, sql, degerler))
            {
                komut.ExecuteNonQuery();
            }
        }

        static object Oku(string sql, params object[] degerler)
        {
            using (SqlCeConnection baglanti = Baglan(frmTerminalGiris.connectionStringCESirket))
            using (SqlCeCommand komut = Komut(baglanti, sql, degerler))
            {
                // ExecuteScalar gives the first column of the first row, or null when the query
                // returns no row.
                return komut.ExecuteScalar();
            }
        }

        static double Sayi(object deger)
        {
            // Both a missing row (null) and an SQL NULL map to 0. For example, SUM over no
            // matching rows yields DBNull, which becomes 0. InvariantCulture only matters when the
            // value comes back as a string.
            return deger == null || deger == DBNull.Value ? 0 : Convert.ToDouble(deger, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs the SQL on the device's database; false when it fails, with the reason shown when
        /// hataGoster is set.
        /// </summary>
        public static bool sqlCalistir(string sql, bool hataGoster, string connectionString)
        {
            try
            {
                // The try covers opening the connection and running the schema script as well, so
                // any failure in those steps also returns false.
                using (SqlCeConnection baglanti = Baglan(connectionString))
                using (SqlCeCommand komut = new SqlCeCommand(sql, baglanti))
                {
                    // The SQL text runs exactly as given, with no parameters bound.
                    komut.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception hata)
            {
                if (hataGoster)
                {
                    MessageBox.Show(hata.Message, "Hata");
                }
                return false;
            }
        }

        public bool sqlCalistir(string sql, string connectionString)
        {
            // Errors are never shown from this overload; the caller only sees false.
            return sqlCalistir(sql, false, connectionString);
        }

        /// <summary>
        /// What is left to deliver of the stock on the control document (element 0) and the
        /// control row that refers to its order (element 1).
        /// </summary>
        public double[] KontrolEvraktakiKalanMiktarSiparisSevkKabul(string evrakSeri, string evrakSira, string stokKodu, string musteriKodu, string normalIade)
        {
            const string kosul = " FROM KONTROLEVRAKLARIM WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND STOKKODU=@p2 AND MUSTERIKODU=@p3 AND NORMALIADE=@p4";
            // The query sums what is still open across every matching row. For example, rows with
            // MIKTAR/TESLIMMIKTAR of 10/4 and 5/5 give 6 + 0 = 6.
            double kalan = Sayi(Oku("SELECT SUM(MIKTAR - TESLIMMIKTAR)" + kosul, evrakSeri, evrakSira, stokKodu, musteriKodu, normalIade));
            // MIN(ID) picks the lowest matching row. It comes back as a double inside the array,
            // and as 0 when nothing matches.
            double kontrolNo = Sayi(Oku("SELECT MIN(ID)" + kosul, evrakSeri, evrakSira, stokKodu, musteriKodu, normalIade));
            return new double[] { kalan, kontrolNo };
        }

        /// <summary>
        /// True when the document already has a line of the stock with the same lot, type and box.
        /// </summary>
        public bool EvrakVarmi(string evrakSeri, string evrakSira, string stokKodu, string lotNo, int evrakTipNo, int koliNo)
        {
            // The result is true as soon as one row matches; duplicates only raise the count.
            return Sayi(Oku("SELECT COUNT(*) FROM EVRAKLARIM WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND STOKKODU=@p2 AND LOTNO=@p3 AND EVRAKTIPNO=@p4 AND KOLINO=@p5",
                evrakSeri, evrakSira, stokKodu, lotNo, evrakTipNo, koliNo)) > 0;
        }

        /// <summary>
        /// How many lines the document has.
        /// </summary>
        public int EvraktakiKalemSayisi(string evrakSeri, string evrakSira, string evrakTipi, string girisCikisTipi, string normalIade)
        {
            // The count arrives as a number and is truncated to int through Sayi, so a missing
            // result becomes 0.
            return (int)Sayi(Oku("SELECT COUNT(*) FROM EVRAKLARIM WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND EVRAKTIPI=@p2 AND GIRISCIKISTIPI=@p3 AND NORMALIADE=@p4",
                evrakSeri, evrakSira, evrakTipi, girisCikisTipi, normalIade));
        }

        /// <summary>
        /// The stock's VAT rate; 0 for a stock the device does not know.
        /// </summary>
        public double StokKdvOrani(string stokKodu)
        {
            return Sayi(Oku("SELECT KDVORANI FROM STOKLAR WHERE STOKKODU=@p0", stokKodu));
        }

        /// <summary>
        /// The order guid that the tracking table holds for the stock on the document; the given
        /// reference where it holds none.
        /// </summary>
        public string EvrakTakip_SIPGUID_Getir_MBTEVRAKTAKIP_TABLOSUNDAN(string siparisReferansi, string evrakSeri, string evrakSira, string evrakTipi, string girisCikisTipi, string normalIade, string stokKodu)
        {
            // When several tracking rows match, ExecuteScalar takes whichever row the query
            // returns first, since no ORDER BY is given.
            object sipGuid = Oku("SELECT SIPGUID FROM MBTEVRAKTAKIP WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND EVRAKTIPI=@p2 AND GIRISCIKISTIPI=@p3 AND NORMALIADE=@p4 AND STOKKODU=@p5",
                evrakSeri, evrakSira, evrakTipi, girisCikisTipi, normalIade, stokKodu);
            // The given reference comes back both when no row matches (null) and when the row's
            // SIPGUID is NULL (DBNull).
            return sipGuid == null || sipGuid == DBNull.Value ? siparisReferansi : sipGuid.ToString();
        }

        /// <summary>
        /// Saves a document line; a serial that it carries is no longer free to scan.
        /// </summary>
        public void EvrakKaydet(string evrakSeri, string evrakSira, string belgeNo, int satirNo, string guid, string musteriKodu,
            string projeKodu, DateTime evrakTarihi, string girisDepoNo, string cikisDepoNo,
            string stokKodu, string lotNo, int evrakTipNo, string seriNo, double miktar, double miktar2, string birim, string dovizCinsi,
            double fiyat, double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5, double iskonto6, double masraf1, double masraf2,
            double vergiPntr, double vergi, double tutar, string evrakTipi, string girisCikisTipi, string normalIade, int koliNo, string stokAdi, string terminalNo, string kullaniciAdi, int aktarildi, string sipGuid, string aciklama1, string aciklama2, double dipIskonto1, double dipIskonto2)
        {
            // The 43 values bind to @p0 through @p42 in the order they are listed, so a column
            // added here needs its value at the same position.
            Calistir("INSERT INTO EVRAKLARIM (EVRAKSERI, EVRAKSIRA, BELGENO, SATIRNO, GUID, MUSTERIKODU, PROJEKODU, EVRAKTARIHI, GIRISDEPONO, CIKISDEPONO, " +
                "STOKKODU, LOTNO, EVRAKTIPNO, SERINO, MIKTAR, MIKTAR2, BIRIM, DOVIZCINSI, FIYAT, ISKONTO1, ISKONTO2, ISKONTO3, ISKONTO4, ISKONTO5, ISKONTO6, MASRAF1, MASRAF2, " +
                "VERGIPNTR, VERGI, TUTAR, EVRAKTIPI, GIRISCIKISTIPI, NORMALIADE, KOLINO, STOKADI, TERMINALNO, KULLANICIADI, AKTARILDI, SIPGUID, ACIKLAMA1, ACIKLAMA2, DIPISKONTO1, DIPISKONTO2) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, " +
                "@p27, @p28, @p29, @p30, @p31, @p32, @p33, @p34, @p35, @p36, @p37, @p38, @p39, @p40, @p41, @p42)",
                evrakSeri, evrakSira, belgeNo, satirNo, guid, musteriKodu, projeKodu, evrakTarihi, girisDepoNo, cikisDepoNo,
                stokKodu, lotNo, evrakTipNo, seriNo, miktar, miktar2, birim, dovizCinsi, fiyat, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, masraf1, masraf2,
                vergiPntr, vergi, tutar, evrakTipi, girisCikisTipi, normalIade, koliNo, stokAdi, terminalNo, kullaniciAdi, aktarildi, sipGuid, aciklama1, aciklama2, dipIskonto1, dipIskonto2);
            // An empty serial skips the update. Because the update runs on its own connection
            // after the insert, a failure here leaves the inserted line saved.
            if (seriNo != "")
            {
                // This marks every SIPARISSERILERI row with that serial as inactive, not only one
                // row.
                Calistir("UPDATE SIPARISSERILERI SET AKTIF=0 WHERE SERINO=@p0", seriNo);
            }
        }

        /// <summary>
        /// Saves the address placement of a document line.
        /// </summary>
        public void AdresYerlesimKaydet(string terminalNo, string kullaniciAdi, string evrakSeri, int evrakSira, DateTime evrakTarihi,
            DateTime baslangicTarihi, DateTime bitisTarihi, int depoNo, string stokKodu, string partiKodu, int lotNo,
            string seriNo, double miktar, int siraNo, int stokHarSatirNo, string adresKodu, string barkod, string takipNoAna, string takipNo,
            string evrakTipi, string girisCikisTipi, string normalIade, int birimPntr, int koliNo, int iadeSeri)
        {
            // The 25 values bind to @p0 through @p24 by position, matching the column list order.
            Calistir("INSERT INTO MBTADRESYERLESIM (TERMINALNO, KULLANICIADI, EVRAKSERI, EVRAKSIRA, EVRAKTARIHI, BASLANGICTARIHI, BITISTARIHI, DEPONO, STOKKODU, PARTIKODU, " +
                "LOTNO, SERINO, MIKTAR, SIRANO, STOKHARSATIRNO, ADRESKODU, BARKOD, TAKIPNOANA, TAKIPNO, EVRAKTIPI, GIRISCIKISTIPI, NORMALIADE, BIRIMPNTR, KOLINO, IADESERI) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24)",
                terminalNo, kullaniciAdi, evrakSeri, evrakSira, evrakTarihi, baslangicTarihi, bitisTarihi, depoNo, stokKodu, partiKodu,
                lotNo, seriNo, miktar, siraNo, stokHarSatirNo, adresKodu, barkod, takipNoAna, takipNo, evrakTipi, girisCikisTipi, normalIade, birimPntr, koliNo, iadeSeri);
        }
    }
}
