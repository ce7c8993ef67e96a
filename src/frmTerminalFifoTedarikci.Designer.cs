namespace WS.DinamikDepo
{
    partial class frmTerminalFifoTedarikci
    {
        private System.Windows.Forms.ListView lvListeFifo;
        private System.Windows.Forms.Button btnSec;
        private System.Windows.Forms.Button btnKapat;

        private void InitializeComponent()
        {
            this.lvListeFifo = new System.Windows.Forms.ListView();
            this.btnSec = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvListeFifo
            // 
            this.lvListeFifo.Columns.Add("Adres", 50);
            this.lvListeFifo.Columns.Add("Parti", 50);
            this.lvListeFifo.Columns.Add("Lot", 30);
            this.lvListeFifo.Columns.Add("Miktar", 40);
            this.lvListeFifo.Columns.Add("Etiket", 60);
            this.lvListeFifo.FullRowSelect = true;
            this.lvListeFifo.HideSelection = false;
            this.lvListeFifo.Location = new System.Drawing.Point(4, 4);
            this.lvListeFifo.MultiSelect = false;
            this.lvListeFifo.Size = new System.Drawing.Size(232, 226);
            this.lvListeFifo.View = System.Windows.Forms.View.Details;
            this.lvListeFifo.ItemActivate += new System.EventHandler(this.btnSec_Click);
            // 
            // btnSec
            // 
            this.btnSec.Location = new System.Drawing.Point(4, 236);
            this.btnSec.Size = new System.Drawing.Size(114, 28);
            this.btnSec.Text = "Seç";
            this.btnSec.Click += new System.EventHandler(this.btnSec_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(122, 236);
            this.btnKapat.Size = new System.Drawing.Size(114, 28);
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmTerminalFifoTedarikci
            // 
            this.AcceptButton = this.btnSec;
            this.CancelButton = this.btnKapat;
            this.ClientSize = new System.Drawing.Size(240, 270);
            this.Controls.Add(this.lvListeFifo);
            this.Controls.Add(this.btnSec);
            this.Controls.Add(this.btnKapat);
            this.Name = "frmTerminalFifoTedarikci";
            this.Text = "FIFO Önerileri";
            this.ResumeLayout(false);
        }
    }
}
