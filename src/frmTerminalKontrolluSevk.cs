using System.Web.Services;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace WS
{
    public partial class frmTerminalKontrolluSevk : Form
    {
        #region - Metodlar -
        /// <summary>
        /// Only Enter triggers a lookup, so each typed character doesn't hit the database; other
        /// keys pass through untouched.
        /// </summary>
        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // An empty code skips the lookup; whitespace-only text is not empty here and still
                // gets looked up.
                if (txtStokKodu.Text != "")
                {
                    StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
                }
                else
                {
                    txtStokKodu.Focus();
                }
            }
        }
        #endregion
    }
}
