/*
 * Shows, in a list, the address placements the service returns for a document. Callers set the
 * static filter fields and then construct the form; the constructor queries once with those values
 * and adds one row per returned record. The close button ends the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// The address placements of the document that the caller names (of one stock where stokKodu
    /// is set).
    /// </summary>
    public partial class frmTerminalAdresYerlesim : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// These are static, so each value stays from one opening to the next until a caller sets
        /// it again.
        /// </summary>
        public static string evrakSeri = "";
        public static string evrakSira = "";
        public static string evrakTipi = "";
        public static string girisCikisTipi = "";
        public static string normalIade = "";
        public static string stokKodu = "";

        public frmTerminalAdresYerlesim()
        {
            InitializeComponent();
            DataTable yerlesimler = ws.AdresYerlesimListesi(evrakSeri, evrakSira, evrakTipi, girisCikisTipi, normalIade, stokKodu).Tables[0];
            foreach (DataRow dr in yerlesimler.Rows)
            {
                // Cells are added in the designer's column order: stock, address, quantity, batch,
                // lot.
                ListViewItem satir = new ListViewItem(dr["STOKKODU"].ToString());
                satir.SubItems.Add(dr["ADRESKODU"].ToString());
                satir.SubItems.Add(dr["MIKTAR"].ToString());
                satir.SubItems.Add(dr["PARTIKODU"].ToString());
                satir.SubItems.Add(dr["LOTNO"].ToString());
                lvListeAdresYerlesim.Items.Add(satir);
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
