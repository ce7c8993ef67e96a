/*
 * Collects a new stock card's code, name, unit and optional barcode, and saves it on the service.
 * Save checks the boxes and closes the form only when the service reports success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// A new stock card: code, name, unit and barcode, saved on the service.
    /// </summary>
    public partial class frmTerminalYeniStok : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        public frmTerminalYeniStok()
        {
            InitializeComponent();
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // The barcode is not checked and may be empty. The first empty box, in this order,
            // turns red and takes focus, and the save stops there.
            foreach (TextBox kutu in new TextBox[] { txtStokKodu, txtStokAdi, txtBirim })
            {
                if (kutu.Text == "")
                {
                    kutu.BackColor = Color.Red;
                    kutu.Focus();
                    return;
                }
            }
            // On false the form stays open with its input kept, so the user can try again.
            if (ws.StokKartiKaydet(txtStokKodu.Text, txtStokAdi.Text, txtBirim.Text, txtBarkod.Text))
                Close();
            else
                MessageBox.Show("Stok Kartı Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
