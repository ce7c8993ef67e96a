namespace WS.DinamikDepo
{
    partial class frmTerminalSiparisNerede
    {
        private System.Windows.Forms.ListView lvListeNerede;
        private System.Windows.Forms.Button btnKapat;

        private void InitializeComponent()
        {
            this.lvListeNerede = new System.Windows.Forms.ListView();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvListeNerede
            // 
            this.lvListeNerede.Columns.Add("Stok", 70);
            this.lvListeNerede.Columns.Add("Kalan", 40);
            this.lvListeNerede.Columns.Add("Adres", 70);
            this.lvListeNerede.Columns.Add("Miktar", 40);
            this.lvListeNerede.FullRowSelect = true;
            this.lvListeNerede.Location = new System.Drawing.Point(4, 4);
            this.lvListeNerede.Size = new System.Drawing.Size(232, 226);
            this.lvListeNerede.View = System.Windows.Forms.View.Details;
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(4, 236);
            this.btnKapat.Size = new System.Drawing.Size(232, 28);
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmTerminalSiparisNerede
            // 
            this.CancelButton = this.btnKapat;
            this.ClientSize = new System.Drawing.Size(240, 270);
            this.Controls.Add(this.lvListeNerede);
            this.Controls.Add(this.btnKapat);
            this.Name = "frmTerminalSiparisNerede";
            this.Text = "Sipariş Nerede";
            this.ResumeLayout(false);
        }
    }
}
