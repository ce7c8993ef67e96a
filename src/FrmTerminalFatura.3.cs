using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace WS
{
    public partial class FrmTerminalFatura : Form
    {
        /// <summary>
        /// Static, so every form instance shares these settings; -1 marks not yet set, as for the
        /// other integer fields.
        /// </summary>
        public static int gelenTip = -1;

        public static int gelenCins = -1;

        public static int gelenEvrakTip = -1;

        public static int gelenNormalIade = -1;

        public static int gelenDisTicaretTuru = -1;

        public static string evrakTipi = "";

        public static string normalIade = "";

        public static string girisCikisTipi = "";

        /// <summary>
        /// Defaults to "0" so a rate is always present before a stock line sets it.
        /// </summary>
        public static string stokKdvOrani = "0";

        public static string sth_evrakno_seri = "";

        public static string sth_evrakno_sira = "";
    }
}
