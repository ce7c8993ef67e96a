using System;
using System.Data;
using System.Windows.Forms;

namespace WS.DinamikDepo
{
    /// <summary>
    /// Where the order's goods stand: each line's stock at the addresses that hold it, in every
    /// warehouse; only lines with something left to pick where sadeceKalanlar is set, and lines
    /// whose stock is at no address too where bosSatirlar is set.
    /// </summary>
    public partial class frmTerminalSiparisNerede : Form
    {
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        public static string evrakSeri = "";
        public static string evrakSira = "";

        public frmTerminalSiparisNerede(bool sadeceKalanlar, bool bosSatirlar)
        {
            InitializeComponent();
            Text = evrakSeri + "-" + evrakSira;
            string[] seriler = evrakSeri.Split(';');
            string[] siralar = evrakSira.Split(';');
            for (int i = 0; i < seriler.Length && i < siralar.Length; i++)
            {
                foreach (DataRow satir in ws.SiparisKontrolSatirlari(seriler[i], siralar[i]).Tables[0].Rows)
                {
                    if (sadeceKalanlar && Convert.ToDouble(satir["kalan"]) <= 0)
                        continue;
                    DataTable adresler = ws.StokAdresMiktarlari(satir["sip_stok_kod"].ToString(), 0).Tables[0];
                    foreach (DataRow adres in adresler.Rows)
                        Ekle(satir, adres["DEPONO"] + " " + adres["ADRESKODU"], adres["MIKTAR"].ToString());
                    if (adresler.Rows.Count == 0 && bosSatirlar)
                        Ekle(satir, "-", "0");
                }
            }
        }

        void Ekle(DataRow satir, string adres, string miktar)
        {
            ListViewItem lvi = new ListViewItem(satir["sip_stok_kod"].ToString());
            lvi.SubItems.Add(satir["kalan"].ToString());
            lvi.SubItems.Add(adres);
            lvi.SubItems.Add(miktar);
            lvListeNerede.Items.Add(lvi);
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
