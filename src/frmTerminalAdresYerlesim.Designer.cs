namespace WS
{
    partial class frmTerminalAdresYerlesim
    {
        private System.Windows.Forms.ListView lvListeAdresYerlesim;
        private System.Windows.Forms.Button btnKapat;

        private void InitializeComponent()
        {
            this.lvListeAdresYerlesim = new System.Windows.Forms.ListView();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvListeAdresYerlesim
            // 
            this.lvListeAdresYerlesim.Columns.Add("Stok Kodu", 70);
            this.lvListeAdresYerlesim.Columns.Add("Adres", 50);
            this.lvListeAdresYerlesim.Columns.Add("Miktar", 40);
            this.lvListeAdresYerlesim.Columns.Add("Parti", 40);
            this.lvListeAdresYerlesim.Columns.Add("Lot", 30);
            this.lvListeAdresYerlesim.FullRowSelect = true;
            this.lvListeAdresYerlesim.Location = new System.Drawing.Point(4, 4);
            this.lvListeAdresYerlesim.Size = new System.Drawing.Size(232, 226);
            this.lvListeAdresYerlesim.View = System.Windows.Forms.View.Details;
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(4, 236);
            this.btnKapat.Size = new System.Drawing.Size(232, 28);
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmTerminalAdresYerlesim
            // 
            this.CancelButton = this.btnKapat;
            this.ClientSize = new System.Drawing.Size(240, 270);
            this.Controls.Add(this.lvListeAdresYerlesim);
            this.Controls.Add(this.btnKapat);
            this.Name = "frmTerminalAdresYerlesim";
            this.Text = "Adres Yerleşim";
            this.ResumeLayout(false);
        }
    }
}
