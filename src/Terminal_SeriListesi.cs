using System.Collections.Generic;

namespace WS
{
    /// <summary>
    /// The serial numbers scanned for the current line: the stock, each serial with its address,
    /// and how many were scanned.
    /// </summary>
    public class Terminal_SeriListesi
    {
        public static string stokKodu = "";
        public static double okutulanMiktar = 0;
        public static List<Terminal_SeriListesi> okutulanSeriler = new List<Terminal_SeriListesi>();

        public string seriNumarasi = "";
        public string adresKodu = "";
    }
}
