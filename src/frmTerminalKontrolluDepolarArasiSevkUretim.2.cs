using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace WS
{
    public partial class frmTerminalKontrolluDepolarArasiSevkUretim : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so values set before the screen opens stay shared by every instance and outlive
        /// it; clear or overwrite them before each open to avoid stale data.
        /// </summary>
        public static string gelenIsEmriNo = "";
        public static string gelenHedefDepo = "0";
        public static string gelenKaynakDepo = "0";
        public static string gelenProjeKodu = "";
        /// <summary>
        /// -1 means the caller has not set a value yet.
        /// </summary>
        public static int gelenTip = -1;
        public static int gelenCins = -1;
        public static int gelenEvrakTip = -1;
        public static int gelenNormalIade = -1;
        public static int gelenDisTicaretTuru = -1;
        public static string evrakTipi = "";
        public static string normalIade = "";
        public static string girisCikisTipi = "";
    }
}
