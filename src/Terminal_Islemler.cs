using System;

namespace WS
{
    /// <summary>
    /// Work that every screen shares with the service.
    /// </summary>
    public static class Terminal_Islemler
    {
        /// <summary>
        /// True when the service answers a call; false when the call fails.
        /// </summary>
        public static bool WebServisBaglantiTesti()
        {
            try
            {
                new WSOtomasyon.Service1().parametreDegerOku("UEMIKTARKAPALIIRSALIYE", "-1");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads again from the service the unique-label (UE) settings, which may have changed
        /// since login.
        /// </summary>
        public static void UEParametreleriniYukle()
        {
            frmTerminalGiris.UEMIKTARKAPALIIRSALIYE = frmTerminalGiris.Evetmi(new WSOtomasyon.Service1().parametreDegerOku("UEMIKTARKAPALIIRSALIYE", "-1"));
        }
    }
}
