using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
    /// <summary>
    /// The stock lookup that the screens share: a scanned barcode ("BARKOD") or a typed stock code
    /// gives the stock card's row, with a unique label's box where the barcode is one.
    /// </summary>
    static class StokBilgisi
    {
        /// <summary>
        /// The row found, or null when the barcode or code is unknown.
        /// </summary>
        static DataRow Bul(WSOtomasyon.Service1 ws, string tipi, string stokKoduYadaBarkodu, int depoNo)
        {
            DataSet ds = tipi == "BARKOD" ? ws.BarkodtanStokGetir(stokKoduYadaBarkodu, depoNo) : ws.StokGetir(stokKoduYadaBarkodu);
            DataTable dt = ds.Tables[tipi == "BARKOD" ? "BARKOD_TANIMLARI" : "STOKLAR"];
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Finds the stock and fills the line's boxes from it: the stock code, a unique label's
        /// box quantity and pallet (where the screen has a box for it), the lot boxes that its tracking asks for (a barcode's own lot
        /// filled in), and, for a serial-tracked stock, the scanned barcode as its serial at the
        /// address in the box. Focus goes to the next box to fill. Null, with nothing filled, when
        /// the stock is unknown.
        /// </summary>
        public static DataRow Yukle(WSOtomasyon.Service1 ws, string tipi, string stokKoduYadaBarkodu, int depoNo, TextBox txtBarkod, TextBox txtStokKodu,
            TextBox txtPartiKodu, TextBox txtLotNo, TextBox txtMiktar, TextBox txtKoliNo, TextBox txtAdresKodu)
        {
            DataRow dr = Bul(ws, tipi, stokKoduYadaBarkodu, depoNo);
            if (dr == null)
                return null;
            (tipi == "BARKOD" ? txtBarkod : txtStokKodu).BackColor = Color.LightGreen;
            txtStokKodu.Text = dr["sto_kod"].ToString();
            if (txtKoliNo != null)
                txtKoliNo.Text = dr["PALETNO"].ToString();
            if (dr["UNIQUEETIKET"].ToString() == "1")
                txtMiktar.Text = dr["KUTUMIKTARI"].ToString();
            int detayTakip = int.Parse(dr["sto_detay_takip"].ToString());
            txtPartiKodu.Enabled = detayTakip == 1 || detayTakip == 2;
            txtLotNo.Enabled = detayTakip == 2;
            if (tipi == "BARKOD" && txtPartiKodu.Enabled)
            {
                txtPartiKodu.Text = dr["bar_partikodu"].ToString();
                if (detayTakip == 2)
                    txtLotNo.Text = dr["bar_lotno"].ToString();
            }
            // A scanned barcode of a serial-tracked stock is the unit's serial, listed once.
            if (detayTakip == 3 && tipi == "BARKOD" && !Terminal_SeriListesi.okutulanSeriler.Exists(s => s.seriNumarasi == txtBarkod.Text))
            {
                Terminal_SeriListesi.stokKodu = txtStokKodu.Text;
                Terminal_SeriListesi seri = new Terminal_SeriListesi();
                seri.seriNumarasi = txtBarkod.Text;
                seri.adresKodu = txtAdresKodu.Text;
                Terminal_SeriListesi.okutulanSeriler.Add(seri);
                Terminal_SeriListesi.okutulanMiktar = 1;
                txtMiktar.Text = "1";
            }
            TextBox siradakiKutu = txtPartiKodu.Enabled && txtPartiKodu.Text == "" ? txtPartiKodu : txtMiktar;
            siradakiKutu.SelectAll();
            siradakiKutu.Focus();
            return dr;
        }

        /// <summary>
        /// Lists the stock's units (the first, "ADET" when unnamed, then each up to the last with a
        /// factor, so that a unit's position is its number on the card) and gives each unit's
        /// factor in the first unit, as the card holds it.
        /// </summary>
        public static double[] BirimleriDoldur(DataRow dr, ComboBox cmbBirim)
        {
            double[] cevrimler = new double[4];
            cmbBirim.Items.Clear();
            int sonBirim = 0;
            for (int i = 0; i < 4; i++)
            {
                cevrimler[i] = System.Convert.ToDouble(dr["sto_birim" + (i + 1) + "_katsayi"]);
                if (cevrimler[i] != 0)
                    sonBirim = i;
            }
            for (int i = 0; i <= sonBirim; i++)
            {
                string ad = dr["sto_birim" + (i + 1) + "_ad"].ToString();
                cmbBirim.Items.Add(i == 0 && ad == "" ? "ADET" : ad);
            }
            cmbBirim.SelectedIndex = 0;
            return cevrimler;
        }

        /// <summary>
        /// Marks the box that was searched red, for a barcode or code that finds no stock.
        /// </summary>
        public static void Bulunamadi(string tipi, TextBox txtBarkod, TextBox txtStokKodu)
        {
            TextBox arananKutu = tipi == "BARKOD" ? txtBarkod : txtStokKodu;
            arananKutu.BackColor = Color.Red;
            arananKutu.SelectAll();
            arananKutu.Focus();
        }
    }
}
