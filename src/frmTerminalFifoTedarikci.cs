using System;
using System.Data;
using System.Windows.Forms;

namespace WS.DinamikDepo
{
    /// <summary>
    /// First-in suggestions for a line: the stock's addresses, lots and quantities at the
    /// warehouse, the earliest placed first. The chosen row is handed back in the fifo fields;
    /// closed without a choice, fifoMktar stays "0" and the caller asks for the quantity.
    /// </summary>
    public partial class frmTerminalFifoTedarikci : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        public static string fifoDepo = "";
        public static string fifoStokKodu = "";
        public static string fifoAdresKodu = "";
        public static string fifoPartiKodu = "";
        public static string fifoLotNo = "";
        public static string fifoMktar = "0";
        public static string fifoBarkodTek = "";

        public frmTerminalFifoTedarikci() : this(false)
        {
        }

        protected frmTerminalFifoTedarikci(bool etiketBazinda)
        {
            InitializeComponent();
            Text = fifoStokKodu;
            fifoMktar = "0";
            foreach (DataRow dr in ws.FifoYerlesimleri(fifoStokKodu, fifoDepo, etiketBazinda).Tables[0].Rows)
            {
                ListViewItem lvi = new ListViewItem(dr["ADRESKODU"].ToString());
                foreach (string kolon in new string[] { "PARTIKODU", "LOTNO", "MIKTAR", "UNIQUEETIKETBARKODU" })
                    lvi.SubItems.Add(dr[kolon].ToString());
                lvListeFifo.Items.Add(lvi);
            }
            if (lvListeFifo.Items.Count > 0)
                lvListeFifo.Items[0].Selected = true;
        }

        private void btnSec_Click(object sender, EventArgs e)
        {
            if (lvListeFifo.SelectedItems.Count == 0)
                return;
            ListViewItem secilen = lvListeFifo.SelectedItems[0];
            fifoAdresKodu = secilen.SubItems[0].Text;
            fifoPartiKodu = secilen.SubItems[1].Text;
            fifoLotNo = secilen.SubItems[2].Text;
            fifoMktar = secilen.SubItems[3].Text;
            fifoBarkodTek = secilen.SubItems[4].Text;
            Close();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// The first-in suggestions by unique label, for shipping warehouses.
    /// </summary>
    public class frmTerminalFifoSevkiyat : frmTerminalFifoTedarikci
    {
        public frmTerminalFifoSevkiyat() : base(true)
        {
        }
    }
}
