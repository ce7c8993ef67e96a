/*
 * Collects a supplier lot code for one stock, party and lot and saves it through the web service.
 * The caller fills the static fields first. The constructor reads them once into the header label,
 * and the save button sends them with the typed code, closing only when the service reports
 * success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// On goods received: records on the service the supplier's own lot code for the lot that the
    /// caller passes.
    /// </summary>
    public partial class frmTerminalTedarikciPartiLot : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// Set these before creating the form, since the constructor reads them once; being static,
        /// they keep earlier values.
        /// </summary>
        public static string gelenStokKodu = "";
        public static string gelenPartiKodu = "";
        public static string gelenLotNo = "";
        public static string gelenMusteriKodu = "";

        public frmTerminalTedarikciPartiLot()
        {
            InitializeComponent();
            lblLot.Text = gelenStokKodu + " / " + gelenPartiKodu + " / " + gelenLotNo;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Only a fully empty box is rejected; spaces pass.
            if (txtTedarikciPartiLot.Text == "")
            {
                txtTedarikciPartiLot.BackColor = Color.Red;
                txtTedarikciPartiLot.Focus();
                return;
            }
            // On false the form stays open so the entry can be retried.
            if (ws.TedarikciPartiLotKaydet(gelenStokKodu, gelenPartiKodu, gelenLotNo, gelenMusteriKodu, txtTedarikciPartiLot.Text))
                Close();
            else
                MessageBox.Show("Tedarikçi Parti Lot Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
