namespace WS
{
    partial class frmTerminalAnaMenu
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTerminalAnaMenu
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Name = "frmTerminalAnaMenu";
            this.Text = "Ana Menü";
            this.ResumeLayout(false);
        }
    }
}
