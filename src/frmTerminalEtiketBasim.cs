using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// Prints stock labels: the stock's code, name and barcode, as many as asked, on the label
    /// printer chosen among those that the screen loaded.
    /// </summary>
    public partial class frmTerminalEtiketBasim : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// The label printers on offer, loaded by the screen that opens this dialog.
        /// </summary>
        public static List<string> yazicilar = new List<string>();

        bool stokBulundumu = false;

        /// <summary>
        /// The warehouse's label printers (its setting ETIKETYAZICILARI) are offered; a screen
        /// loads them when its warehouse is chosen.
        /// </summary>
        public static void DepoYazicilari(string depoNo)
        {
            yazicilar.Clear();
            YazicilariEkle("ETIKETYAZICILARI", depoNo);
        }

        /// <summary>
        /// The warehouse's stock label printers (its setting STOKETIKETYAZICILARI) are offered
        /// too.
        /// </summary>
        public static void DepoStokYazicilari(string depoNo)
        {
            YazicilariEkle("STOKETIKETYAZICILARI", depoNo);
        }

        /// <summary>
        /// Adds the printers that a warehouse's setting lists, their names separated by ';'.
        /// </summary>
        static void YazicilariEkle(string parametreAdi, string depoNo)
        {
            foreach (string yazici in new WSOtomasyon.Service1().parametreDegerOku(parametreAdi, depoNo).Split(';'))
            {
                if (yazici.Trim() != "" && !yazicilar.Contains(yazici.Trim()))
                    yazicilar.Add(yazici.Trim());
            }
        }

        public frmTerminalEtiketBasim()
        {
            InitializeComponent();
            cmbYazici.Items.AddRange(yazicilar.ToArray());
            if (cmbYazici.Items.Count > 0)
                cmbYazici.SelectedIndex = 0;
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DataTable stok = ws.StokGetir(txtStokKodu.Text).Tables["STOKLAR"];
                stokBulundumu = stok.Rows.Count > 0;
                txtStokKodu.BackColor = stokBulundumu ? Color.LightGreen : Color.Red;
                txtStokAdi.Text = stokBulundumu ? stok.Rows[0]["sto_isim"].ToString() : "";
                txtBarkod.Text = stokBulundumu ? stok.Rows[0]["bar_kodu"].ToString() : "";
                if (stokBulundumu)
                    txtAdet.Focus();
            }
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            if (!stokBulundumu)
            {
                txtStokKodu.BackColor = Color.Red;
                txtStokKodu.Focus();
                return;
            }
            int adet;
            if (!int.TryParse(txtAdet.Text, out adet) || adet <= 0)
            {
                txtAdet.BackColor = Color.Red;
                txtAdet.Focus();
                return;
            }
            if (cmbYazici.SelectedIndex < 0)
            {
                cmbYazici.BackColor = Color.Red;
                return;
            }
            for (int i = 0; i < adet; i++)
                EtiketYazici.Yazici.Yazdir(cmbYazici.Text, txtStokKodu.Text + "\t" + txtStokAdi.Text + "\t" + txtBarkod.Text);
            Close();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
