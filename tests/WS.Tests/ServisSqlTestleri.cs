/*
 * Runs the T-SQL texts that the screens send through the service's entry points sqlCalistir,
 * DataSetDondur and tablodanVeriOku against the SQLite file of a fresh ServisVeritabani. It reads
 * the results back with that database's own queries. xUnit makes a new instance for each test, so
 * every test starts from the single order row S1 with quantity 5 and a NULL unit pointer.
 */
using System;
using System.Data;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// The screens send T-SQL text; the service runs each form that they use on SQLite.
    /// </summary>
    public class ServisSqlTestleri : IDisposable
    {
        /// <summary>
        /// Field initializers run in textual order, so this one runs before ws and the service
        /// database variable is already set when Service1 is constructed.
        /// </summary>
        readonly ServisVeritabani vt = new ServisVeritabani();
        readonly WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        public ServisSqlTestleri()
        {
            vt.Calistir("INSERT INTO SIPARISLER (sip_Guid, sip_teslim_miktar, sip_birim_pntr) VALUES ('S1', 5, NULL)");
        }

        public void Dispose()
        {
            vt.Dispose();
        }

        [Fact]
        public void TsqlBicimleriSqliteUzerindeCalisir()
        {
            // WITH (HOLDLOCK) and N'…'
            Assert.True(ws.sqlCalistir("u", "p", "UPDATE SIPARISLER WITH (HOLDLOCK) SET sip_teslim_miktar=(sip_teslim_miktar - 2) WHERE sip_Guid =N'S1'"));
            // 5 minus 2 leaves 3, so the HOLDLOCK hint and the N prefix ran as an ordinary update.
            Assert.Equal("3", vt.Oku("SELECT sip_teslim_miktar FROM SIPARISLER WHERE sip_Guid='S1'"));

            // SELECT name=expr, ISNULL( and WITH (NOLOCK)
            DataSet ds = ws.DataSetDondur("SELECT SONUC=ISNULL(sip_birim_pntr,0) FROM SIPARISLER WITH (NOLOCK) WHERE sip_Guid=N'S1'", "SIPARISLER");
            // The NULL unit pointer comes back through ISNULL as 0, under the column alias given
            // with name=expr.
            Assert.Equal("0", ds.Tables["SIPARISLER"].Rows[0]["SONUC"].ToString());

            // dbo.mbt_nvarcharToInt
            vt.Calistir("INSERT INTO PARTILOT (pl_partikodu, pl_create_date) VALUES ('20261213.0007', '2026-12-13')");
            // Characters 10 to 13 of the lot code are 0007, which the function turns into 7.
            Assert.Equal("7", ws.tablodanVeriOku("dbo.mbt_nvarcharToInt(SUBSTRING(pl_partikodu,10,4))", "PARTILOT", " WHERE pl_partikodu LIKE '20261213.%'"));
        }

        [Fact]
        public void DegerlerinIcindekiYaziDegismez()
        {
            Assert.True(ws.sqlCalistir("u", "p", "INSERT INTO CIHAZ_HAREKETLERI (ChHar_master_uid, ChHar_SeriNo) VALUES (N'M1', N'A N''B WITH (NOLOCK) ISNULL(x)')"));

            // The doubled quote reads back as a single one, and the hint and function text inside
            // the literal stay exactly as typed.
            Assert.Equal("A N'B WITH (NOLOCK) ISNULL(x)", ws.tablodanVeriOku("ChHar_SeriNo", "CIHAZ_HAREKETLERI", " WHERE ChHar_master_uid=N'M1'"));
        }

        [Fact]
        public void CalismayanSqlSunucuHatasiGibiDoner()
        {
            string toplu = "declare @sip_Guid nvarchar(50)\r\nselect @sip_Guid=sth_sip_uid from STOK_HAREKETLERI where sth_Guid='X'\r\nif @sip_Guid IS NOT NULL\r\nBEGIN\r\n\tupdate SIPARISLER SET sip_teslim_miktar=0 where sip_Guid=@sip_Guid\r\nEND";

            // The declare/if/BEGIN batch does not run, so sqlCalistir returns false, DataSetDondur
            // gives an empty table and an unknown column reads as an empty string.
            Assert.False(ws.sqlCalistir("u", "p", toplu));
            Assert.Equal(0, ws.DataSetDondur(toplu, "SIPARISLER").Tables["SIPARISLER"].Rows.Count);
            Assert.Equal("", ws.tablodanVeriOku("olmayan_kolon", "SIPARISLER", ""));
            // The batch's update never applied, so S1 keeps its seeded 5.
            Assert.Equal("5", vt.Oku("SELECT sip_teslim_miktar FROM SIPARISLER WHERE sip_Guid='S1'"));
        }
    }
}
