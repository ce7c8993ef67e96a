using System;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// The on-screen keyboard: what the user types goes into the caller's text box, and the
    /// caller's button is clicked on OK.
    /// </summary>
    public partial class frmTerminalKlavye : Form
    {
        /// <summary>
        /// The text that the keyboard opens with and, after OK, the text typed.
        /// </summary>
        public static string yazilanYazi = "";

        readonly TextBox hedefKutu;
        readonly Button tiklanacakDugme;

        public frmTerminalKlavye(Form anaForm, TextBox hedefKutu, Button tiklanacakDugme)
        {
            InitializeComponent();
            Owner = anaForm;
            this.hedefKutu = hedefKutu;
            this.tiklanacakDugme = tiklanacakDugme;
            txtYazi.Text = yazilanYazi;
        }

        private void Tus_Click(object sender, EventArgs e)
        {
            txtYazi.Text += ((Button)sender).Text;
        }

        private void btnBosluk_Click(object sender, EventArgs e)
        {
            txtYazi.Text += " ";
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            if (txtYazi.Text != "")
                txtYazi.Text = txtYazi.Text.Substring(0, txtYazi.Text.Length - 1);
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            yazilanYazi = txtYazi.Text;
            hedefKutu.Text = yazilanYazi;
            Close();
            tiklanacakDugme.PerformClick();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
