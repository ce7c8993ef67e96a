namespace WS
{
    partial class frmTerminalTedarikciPartiLot
    {
        private System.Windows.Forms.Label lblLot;
        private System.Windows.Forms.Label lblTedarikciPartiLot;
        private System.Windows.Forms.TextBox txtTedarikciPartiLot;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Button btnVazgec;

        private void InitializeComponent()
        {
            this.lblLot = new System.Windows.Forms.Label();
            this.lblTedarikciPartiLot = new System.Windows.Forms.Label();
            this.txtTedarikciPartiLot = new System.Windows.Forms.TextBox();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLot
            // 
            this.lblLot.Location = new System.Drawing.Point(4, 8);
            this.lblLot.Size = new System.Drawing.Size(232, 20);
            // 
            // lblTedarikciPartiLot
            // 
            this.lblTedarikciPartiLot.Location = new System.Drawing.Point(4, 36);
            this.lblTedarikciPartiLot.Size = new System.Drawing.Size(232, 20);
            this.lblTedarikciPartiLot.Text = "Tedarikçi Parti Lot";
            // 
            // txtTedarikciPartiLot
            // 
            this.txtTedarikciPartiLot.Location = new System.Drawing.Point(4, 58);
            this.txtTedarikciPartiLot.Size = new System.Drawing.Size(232, 20);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new System.Drawing.Point(4, 90);
            this.btnKaydet.Size = new System.Drawing.Size(114, 28);
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.Location = new System.Drawing.Point(122, 90);
            this.btnVazgec.Size = new System.Drawing.Size(114, 28);
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // frmTerminalTedarikciPartiLot
            // 
            this.AcceptButton = this.btnKaydet;
            this.ClientSize = new System.Drawing.Size(240, 124);
            this.Controls.Add(this.lblLot);
            this.Controls.Add(this.lblTedarikciPartiLot);
            this.Controls.Add(this.txtTedarikciPartiLot);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.btnVazgec);
            this.Name = "frmTerminalTedarikciPartiLot";
            this.Text = "Tedarikçi Parti Lot";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
