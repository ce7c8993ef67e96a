using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// Bulk entry of the serial numbers of one stock: each serial scanned is listed with the
    /// address it goes to; OK hands the list on to Terminal_SeriListesi.
    /// </summary>
    public partial class frmTerminalSeriTopluGirisi : Form
    {
        public static string okutulacakStokKodu = "";

        /// <summary>
        /// The most serials that may be scanned; 0 sets no bound.
        /// </summary>
        public static double maksimumMiktar = 0;

        public frmTerminalSeriTopluGirisi()
        {
            InitializeComponent();
            lblStokKodu.Text = okutulacakStokKodu;
        }

        private void txtSeriNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtSeriNo.Text != "")
            {
                // Past the bound the serial is refused and stays in the box.
                if (maksimumMiktar > 0 && lvSeriler.Items.Count >= maksimumMiktar)
                {
                    txtSeriNo.BackColor = Color.Red;
                    txtSeriNo.SelectAll();
                    return;
                }
                ListViewItem satir = new ListViewItem(txtSeriNo.Text);
                satir.SubItems.Add(txtAdresKodu.Text);
                lvSeriler.Items.Add(satir);
                lblOkutulan.Text = lvSeriler.Items.Count.ToString();
                txtSeriNo.BackColor = Color.LightGreen;
                txtSeriNo.Text = "";
                txtSeriNo.Focus();
            }
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            Terminal_SeriListesi.stokKodu = okutulacakStokKodu;
            Terminal_SeriListesi.okutulanSeriler.Clear();
            foreach (ListViewItem satir in lvSeriler.Items)
            {
                Terminal_SeriListesi seri = new Terminal_SeriListesi();
                seri.seriNumarasi = satir.Text;
                seri.adresKodu = satir.SubItems[1].Text;
                Terminal_SeriListesi.okutulanSeriler.Add(seri);
            }
            Terminal_SeriListesi.okutulanMiktar = lvSeriler.Items.Count;
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
