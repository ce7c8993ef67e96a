using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// What the document screens do alike with a document's lines: list them, and change the
    /// quantity of the one selected; and the lists of their header.
    /// </summary>
    static class EvrakEkrani
    {
        /// <summary>
        /// Lists the sales reps as "code;name", the form by which a customer's rep is picked.
        /// </summary>
        public static void PlasiyerleriDoldur(WSOtomasyon.Service1 ws, ComboBox cmbPlasiyer)
        {
            foreach (DataRow dr in ws.PlasiyerListesi().Tables["CARI_PERSONEL_TANIMLARI"].Rows)
                cmbPlasiyer.Items.Add(dr["cari_per_kod"] + ";" + dr["cari_per_adi"]);
        }

        /// <summary>
        /// Lists the codes of the responsibility centres.
        /// </summary>
        public static void SorumlulukMerkezleriniDoldur(WSOtomasyon.Service1 ws, ComboBox cmbSorumlukMerkezi)
        {
            foreach (DataRow dr in ws.SorumlulukMerkeziListesi().Tables["SORUMLULUK_MERKEZLERI"].Rows)
                cmbSorumlukMerkezi.Items.Add(dr["som_kod"].ToString());
        }

        /// <summary>
        /// Lists the document's lines: id, stock, name, quantity, lot code, lot number, line
        /// number and guid, in the columns that the screens' line selection reads.
        /// </summary>
        public static void SatirlariListele(WSOtomasyon.Service1 ws, ListView liste, string evrakSeri, string evrakSira, int cins, int evrakTip, int normalIade)
        {
            liste.Items.Clear();
            DataTable dt = ws.EvrakSatirlari(evrakSeri, evrakSira, cins, evrakTip, normalIade).Tables["STOK_HAREKETLERI"];
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem lvi = new ListViewItem(dr["sth_id"].ToString());
                foreach (string kolon in new string[] { "sth_stok_kod", "sto_isim", "sth_miktar", "sth_parti_kodu", "sth_lot_no", "sth_satirno", "sth_Guid" })
                    lvi.SubItems.Add(dr[kolon].ToString());
                liste.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Gives the selected line the quantity typed, within (0, 99999999]; a quantity outside
        /// turns the box red.
        /// </summary>
        public static void MiktarDegistir(WSOtomasyon.Service1 ws, TextBox txtYeniMiktar, string secilenGuid)
        {
            double yeniMiktar;
            if (!double.TryParse(txtYeniMiktar.Text, out yeniMiktar) || yeniMiktar <= 0 || yeniMiktar > 99999999)
            {
                txtYeniMiktar.BackColor = Color.Red;
                txtYeniMiktar.SelectAll();
                txtYeniMiktar.Focus();
                return;
            }
            txtYeniMiktar.BackColor = Color.LightGreen;
            if (!ws.SatirMiktariDegistir(secilenGuid, yeniMiktar))
                MessageBox.Show("Miktar Değiştirilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
    }
}
