/*
 * Runs a frmTerminalGiris form as the application's main window, returning when it closes.
 */
using System;
using System.Windows.Forms;

namespace WS
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmTerminalGiris());
        }
    }
}
