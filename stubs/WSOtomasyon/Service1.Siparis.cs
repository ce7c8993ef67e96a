// Replacement for the web service (see Service1.cs): the orders that the checked screens work
// against.
using System.Globalization;

namespace WS.WSOtomasyon
{
    public partial class Service1
    {
        /// <summary>
        /// The warehouses of a transfer order: the one that ordered and receives the goods, then
        /// the one that sends them; both "" when there is no such order.
        /// </summary>
        public string[] DepolarArasiSiparisDepolari(string evrakSeri, string evrakSira)
        {
            return new string[]
            {
                Metin(Oku("SELECT ssip_girdepo FROM DEPOLAR_ARASI_SIPARISLER WHERE ssip_evrakno_seri=@p0 AND ssip_evrakno_sira=@p1", evrakSeri, evrakSira)),
                Metin(Oku("SELECT ssip_cikdepo FROM DEPOLAR_ARASI_SIPARISLER WHERE ssip_evrakno_seri=@p0 AND ssip_evrakno_sira=@p1", evrakSeri, evrakSira))
            };
        }

        /// <summary>
        /// What is left to send of the stock on the transfer order, and the order lines' amount;
        /// "-1" when the stock is not on the order.
        /// </summary>
        public string[] DepolarArasiSiparisStokKalanMiktar(string evrakSeri, string evrakSira, string stokKodu)
        {
            const string kosul = " FROM DEPOLAR_ARASI_SIPARISLER WHERE ssip_evrakno_seri=@p0 AND ssip_evrakno_sira=@p1 AND ssip_stok_kod=@p2";
            if (Sayi(Oku("SELECT COUNT(*)" + kosul, evrakSeri, evrakSira, stokKodu)) == 0)
                return new string[] { "-1", "0" };
            double kalan = Sayi(Oku("SELECT SUM(ssip_miktar - ssip_teslim_miktar)" + kosul, evrakSeri, evrakSira, stokKodu));
            double tutar = Sayi(Oku("SELECT SUM(ssip_tutar)" + kosul, evrakSeri, evrakSira, stokKodu));
            return new string[] { kalan.ToString(CultureInfo.InvariantCulture), tutar.ToString(CultureInfo.InvariantCulture) };
        }
    }
}
