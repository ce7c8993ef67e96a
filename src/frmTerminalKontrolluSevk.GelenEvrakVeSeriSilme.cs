/*
 * Holds form-wide static state about the incoming document, such as series, sequence, customer and
 * type codes, and handles removing scanned serial numbers from the quick-entry list. When the
 * terminal is offline, both handlers first set AKTIF=1 for each removed serial in the local
 * SIPARISSERILERI table. Only then do they drop it from the list view. Online, only the list
 * changes. Single quotes are doubled before a serial is placed in the SQL text.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace WS
{
    public partial class frmTerminalKontrolluSevk : Form
    {
        public static string gelenEvrakSeri = "";
        public static string gelenEvrakSira = "";
        public static string gelenMusteriKodu = "";
        public static string gelenUnvan = "";
        public static string gelenPlasiyerKodu = "";
        public static string gelenProjeKodu = "";
        public static string sth_evrakno_seri = "";
        public static string sth_evrakno_sira = "";
        public static int islemYapilanDepoNo = 0;
        public static int gelenAdresNo = 0;
        public static bool yeniEvrakmi = true;
        public static int gelen_sip_tip = 0;
        public static int gelen_sip_cins = 0;
        public static int gelen_sth_tip = 0;
        public static int gelen_sth_cins = 0;
        public static int gelenTip = -1;
        public static int gelenCins = -1;
        public static int gelenEvrakTip = -1;
        public static int gelenNormalIade = -1;
        public static int gelenDisTicaretTuru = -1;
        public static int gelenSipDovizCinsi = 0;
        public static string evrakTipi = "";
        public static string normalIade = "";
        public static string girisCikisTipi = "";
        public static string ParcaliSevkiyatKodu = "";
        public static bool siparisToplama = false;
        public static string eximKodu = "";
        public static bool SEVKIYATUNIQUEETIKETOKUTMAZORUNLU = false;
        
        private void pictureBoxClearSeriler_Click(object sender, EventArgs e)
        {
            // The DialogResult is compared as text. Cancel or closing the box leaves both the list
            // and the table untouched.
            if (MessageBox.Show("Tüm Seriler Silinecektir!\nOnaylıyor musunuz?", "Soru", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString() == "OK")
            {
                if (frmTerminalGiris.TERMINALOFFLINE == true)
                {
                    // This must run before the Clear below, because the serials are read from
                    // column 0 of each row and are gone once the list is emptied.
                    for(int i=0; i<lvListeSeriHizliGiris.Items.Count;i++)
                    islemlerOffline.sqlCalistir("UPDATE SIPARISSERILERI SET AKTIF=1 WHERE SERINO='" + lvListeSeriHizliGiris.Items[i].SubItems[0].Text.Replace("'", "''") + "'", frmTerminalGiris.connectionStringCESirket);
                }

                lvListeSeriHizliGiris.Items.Clear();
                txtSeriNumarasi.SelectAll();
                txtSeriNumarasi.Focus();
            }
        }

        private void pictureSatirSilSeriNumarasi_Click(object sender, EventArgs e)
        {
            // An empty selection means no row is chosen, so nothing is changed.
            if (secilenSeriNumarasi != "")
            {
                if (frmTerminalGiris.TERMINALOFFLINE == true)
                {
                    islemlerOffline.sqlCalistir("UPDATE SIPARISSERILERI SET AKTIF=1 WHERE SERINO='" + (secilenSeriNumarasi ?? "").Replace("'", "''") + "'", frmTerminalGiris.connectionStringCESirket);
                }

                // The row is removed by secilenIndex, not by its text, so that index must point at
                // the same row whose serial was just reactivated.
                lvListeSeriHizliGiris.Items.RemoveAt(secilenIndex);
            }
        }
    }
}
