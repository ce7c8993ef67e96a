using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// The main menu: one button per screen, each setting what the screen reads from its caller
    /// before it shows the screen.
    /// </summary>
    public partial class frmTerminalAnaMenu : Form
    {
        public frmTerminalAnaMenu()
        {
            InitializeComponent();
        }
    }
}
