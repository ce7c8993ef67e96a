using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WS.DinamikDepo
{
    /// <summary>
    /// Expiry-first suggestions for picking: the lots of the orders' stocks (of one stock where
    /// gelenStokKodu is set, for this opening alone) at the warehouse's addresses, the nearest
    /// expiry first; lots within gelenGunSayisi days of expiry are marked.
    /// </summary>
    public partial class frmTerminalFifoSKT : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        public static string[] gelenEvrakSeriListesi = new string[0];
        public static string[] gelenEvrakSiraListesi = new string[0];
        public static string gelenMusteriKodu = "";
        public static int gelenDepoNo = 0;
        public static string gelenStokKodu = "";
        public static string gelenGunSayisi = "0";

        public frmTerminalFifoSKT()
        {
            InitializeComponent();
            Text = gelenMusteriKodu;
            int gunSayisi;
            int.TryParse(gelenGunSayisi, out gunSayisi);
            for (int i = 0; i < gelenEvrakSeriListesi.Length && i < gelenEvrakSiraListesi.Length; i++)
            {
                foreach (DataRow dr in ws.SktSiraliLotlar(gelenEvrakSeriListesi[i], gelenEvrakSiraListesi[i], gelenDepoNo, gelenStokKodu).Tables[0].Rows)
                {
                    ListViewItem lvi = new ListViewItem(dr["STOKKODU"].ToString());
                    lvi.SubItems.Add(dr["PARTIKODU"] + "/" + dr["LOTNO"]);
                    lvi.SubItems.Add(string.Format("{0:dd-MM-yyyy}", dr["SKT"]));
                    lvi.SubItems.Add(dr["ADRESKODU"].ToString());
                    lvi.SubItems.Add(dr["MIKTAR"].ToString());
                    if (dr["SKT"] != DBNull.Value && Convert.ToDateTime(dr["SKT"]) < DateTime.Today.AddDays(gunSayisi))
                        lvi.BackColor = Color.Red;
                    lvListeSKT.Items.Add(lvi);
                }
            }
            gelenStokKodu = "";
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
