/*
 * Reads the user name, password and terminal number when the Giriş button is clicked, keeps them
 * in static fields, then fills the static settings fields from the web service and loads the
 * user's permissions. Other screens read these statics directly, so their values only hold after a
 * login has gone through. The form then opens the main menu, hides itself and closes when the menu
 * closes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// The login: the user name, password and terminal number that the screens pass on, and the
    /// settings that the screens read, loaded from the service at entry.
    /// </summary>
    public partial class frmTerminalGiris : Form
    {
        /// <summary>
        /// Every setting read in ParametreleriYukle is a separate call through this one proxy, made
        /// one after another inside the click handler.
        /// </summary>
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        #region Giriş Bilgileri

        /// <summary>
        /// These stay "" until btnGiris_Click fills them.
        /// </summary>
        public static string kullaniciAdi = "";
        public static string sifre = "";
        public static string terminalNo = "";

        /// <summary>
        /// The device's own database, used when the terminal works offline.
        /// </summary>
        public static string connectionStringCESirket = "Data Source=" + Path.Combine(Application.StartupPath, "Sirket.sdf");

        #endregion

        #region Sistem Parametreleri

        /// <summary>
        /// These defaults (false, 0, "") stand until ParametreleriYukle runs.
        /// </summary>
        public static bool adresYerlesimKaydet = false;
        public static bool dinamikDepoAktif = false;
        public static bool varsayilanAdresDepoNoOlsun = false;
        public static bool sanalKlavye = false;
        public static bool seriNoElterminalineGoremi = false;
        public static bool siparisToplamaMiktar = false;
        public static bool teraziBarkoduUygulamasiVarmi = false;
        public static bool OTOMATIKSERITANIMA = false;
        public static bool SIPARISSEVKTOLERANSMESAJCIKSINMI = false;
        public static bool TEDARIKCIPARTILOTGIRILSIN = false;
        public static bool TERMINALOFFLINE = false;
        public static bool UEMIKTARKAPALIIRSALIYE = false;
        public static double malKabulTolerans = 0;
        public static double malSevkTolerans = 0;
        public static int sktUyariGunSayisi = 0;
        public static string CIKISIRSALIYESIVARSAYILANSERI = "";
        public static string OTOMATIKPARTILOTPARAMETRESI = "";

        #endregion

        public frmTerminalGiris()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A yes/no setting is on when the service holds "E" or "EVET" for it.
        /// </summary>
        internal static bool Evetmi(string deger)
        {
            // The match is exact and case-sensitive, so "e", "Evet" or " E" count as off, and so
            // does null.
            return deger == "E" || deger == "EVET";
        }

        static double Sayi(string deger)
        {
            double sayi;
            // The invariant culture makes "2.5" read as 2.5, while "2,5" fails to parse because
            // thousands separators are not allowed; a failed parse or null gives 0.
            return double.TryParse(deger, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi) ? sayi : 0;
        }

        /// <summary>
        /// Each setting is read from the service under its own name, for no warehouse ("-1").
        /// </summary>
        void ParametreleriYukle()
        {
            adresYerlesimKaydet = Evetmi(ws.parametreDegerOku("adresYerlesimKaydet", "-1"));
            dinamikDepoAktif = Evetmi(ws.parametreDegerOku("dinamikDepoAktif", "-1"));
            varsayilanAdresDepoNoOlsun = Evetmi(ws.parametreDegerOku("varsayilanAdresDepoNoOlsun", "-1"));
            sanalKlavye = Evetmi(ws.parametreDegerOku("sanalKlavye", "-1"));
            seriNoElterminalineGoremi = Evetmi(ws.parametreDegerOku("seriNoElterminalineGoremi", "-1"));
            siparisToplamaMiktar = Evetmi(ws.parametreDegerOku("siparisToplamaMiktar", "-1"));
            teraziBarkoduUygulamasiVarmi = Evetmi(ws.parametreDegerOku("teraziBarkoduUygulamasiVarmi", "-1"));
            OTOMATIKSERITANIMA = Evetmi(ws.parametreDegerOku("OTOMATIKSERITANIMA", "-1"));
            SIPARISSEVKTOLERANSMESAJCIKSINMI = Evetmi(ws.parametreDegerOku("SIPARISSEVKTOLERANSMESAJCIKSINMI", "-1"));
            TEDARIKCIPARTILOTGIRILSIN = Evetmi(ws.parametreDegerOku("TEDARIKCIPARTILOTGIRILSIN", "-1"));
            TERMINALOFFLINE = Evetmi(ws.parametreDegerOku("TERMINALOFFLINE", "-1"));
            Terminal_Islemler.UEParametreleriniYukle();
            malKabulTolerans = Sayi(ws.parametreDegerOku("malKabulTolerans", "-1"));
            malSevkTolerans = Sayi(ws.parametreDegerOku("malSevkTolerans", "-1"));
            // The cast truncates toward zero, so "7.9" gives 7 and "-2.5" gives -2.
            sktUyariGunSayisi = (int)Sayi(ws.parametreDegerOku("sktUyariGunSayisi", "-1"));
            // These two are kept as the text the service returns, with no parsing.
            CIKISIRSALIYESIVARSAYILANSERI = ws.parametreDegerOku("CIKISIRSALIYESIVARSAYILANSERI", "-1");
            OTOMATIKPARTILOTPARAMETRESI = ws.parametreDegerOku("OTOMATIKPARTILOTPARAMETRESI", "-1");
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            // The texts are taken as typed, with no trimming or check, so empty fields pass
            // through.
            kullaniciAdi = txtKullaniciAdi.Text;
            sifre = txtSifre.Text;
            terminalNo = txtTerminalNo.Text;
            // Settings and permissions load before the menu is created, so the menu and the
            // screens it opens see them. If either call throws, the menu never opens, but the
            // three fields above already hold the new values.
            ParametreleriYukle();
            Terminal_KullaniciYetkileri.Yukle(kullaniciAdi);

            // Closing the menu ends the program, whose main form this is.
            frmTerminalAnaMenu anaMenu = new frmTerminalAnaMenu();
            anaMenu.FormClosed += delegate { Close(); };
            anaMenu.Show();
            // Hiding keeps this form alive while the menu is open.
            Hide();
        }
    }
}
