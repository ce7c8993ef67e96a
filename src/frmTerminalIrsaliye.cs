using System.Windows.Forms;

namespace WS
{
    public partial class frmTerminalIrsaliye : Form
    {
        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Only a non-empty entry triggers a lookup; an empty field keeps the cursor here
                // so the scanner or user can retry without leaving the field.
                if (txtBarkod.Text != "")
                    StokBilgileriniYukle("BARKOD", txtBarkod.Text);
                else
                    txtBarkod.Focus();
            }
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Same rule as the barcode field, but the lookup is keyed by stock code.
                if (txtStokKodu.Text != "")
                    StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
                else
                    txtStokKodu.Focus();
            }
        }
    }
}
