using System.Data;

namespace WS
{
    /// <summary>
    /// The stock lookup that the screens share: a scanned barcode ("BARKOD") or a typed stock code
    /// gives the stock card's row, with a unique label's box where the barcode is one.
    /// </summary>
    static class StokBilgisi
    {
        /// <summary>
        /// The row found, or null when the barcode or code is unknown.
        /// </summary>
        public static DataRow Bul(WSOtomasyon.Service1 ws, string tipi, string stokKoduYadaBarkodu, int depoNo)
        {
            DataSet ds = tipi == "BARKOD" ? ws.BarkodtanStokGetir(stokKoduYadaBarkodu, depoNo) : ws.StokGetir(stokKoduYadaBarkodu);
            DataTable dt = ds.Tables[tipi == "BARKOD" ? "BARKOD_TANIMLARI" : "STOKLAR"];
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }
}
