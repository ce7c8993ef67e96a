using System.Collections.Generic;

namespace WS
{
    /// <summary>
    /// The serial numbers scanned for the main product of a virement, kept apart from those of
    /// its components.
    /// </summary>
    public class Terminal_SeriListesiAnaUrun
    {
        public static string stokKodu = "";
        public static double okutulanMiktar = 0;
        public static List<Terminal_SeriListesi> okutulanSeriler = new List<Terminal_SeriListesi>();
    }
}
