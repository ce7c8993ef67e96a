namespace WS.DinamikDepo
{
    partial class frmTerminalFifoSKT
    {
        private System.Windows.Forms.ListView lvListeSKT;
        private System.Windows.Forms.Button btnKapat;

        private void InitializeComponent()
        {
            this.lvListeSKT = new System.Windows.Forms.ListView();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvListeSKT
            // 
            this.lvListeSKT.Columns.Add("Stok", 60);
            this.lvListeSKT.Columns.Add("Parti/Lot", 50);
            this.lvListeSKT.Columns.Add("SKT", 60);
            this.lvListeSKT.Columns.Add("Adres", 40);
            this.lvListeSKT.Columns.Add("Miktar", 40);
            this.lvListeSKT.FullRowSelect = true;
            this.lvListeSKT.Location = new System.Drawing.Point(4, 4);
            this.lvListeSKT.Size = new System.Drawing.Size(232, 226);
            this.lvListeSKT.View = System.Windows.Forms.View.Details;
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(4, 236);
            this.btnKapat.Size = new System.Drawing.Size(232, 28);
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmTerminalFifoSKT
            // 
            this.CancelButton = this.btnKapat;
            this.ClientSize = new System.Drawing.Size(240, 270);
            this.Controls.Add(this.lvListeSKT);
            this.Controls.Add(this.btnKapat);
            this.Name = "frmTerminalFifoSKT";
            this.Text = "SKT Önerileri";
            this.ResumeLayout(false);
        }
    }
}
