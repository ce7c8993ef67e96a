/*
 * Posts stock movement lines of one invoice from a Windows CE terminal through the WSOtomasyon web
 * service. Whoever opens the form sets the static gelen and header fields first, and the
 * constructor loads the warehouse and responsibility-centre lists. Picking a warehouse decides
 * whether a found stock is posted at once. A barcode or stock code lookup fills the line, and
 * EkleFifoHizli or Ekle posts it. Each post saves the movement, may save an address placement,
 * clears the line and locks the header.
 */
using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace WS
{
    public partial class FrmTerminalFatura : Form
    {
        /// <summary>
        /// Set by the caller before the form is built; the constructor copies gelenTip and
        /// gelenCins into tip and cins, while the other values are read at each post.
        /// </summary>
        public static int gelenTip = -1;

        public static int gelenCins = -1;

        public static int gelenEvrakTip = -1;

        public static int gelenNormalIade = -1;

        public static int gelenDisTicaretTuru = -1;

        /// <summary>
        /// These texts go with the series and sequence to the line-count and address-placement
        /// calls, so they must match what the service stores for this invoice.
        /// </summary>
        public static string evrakTipi = "";

        public static string normalIade = "";

        public static string girisCikisTipi = "";

        /// <summary>
        /// Holds the stock's VAT code as text, not a rate; kdvOraniOku turns it into the
        /// percentage, and it goes back to "0" after every line.
        /// </summary>
        public static string stokKdvOrani = "0";

        /// <summary>
        /// The constructor copies these into the series and sequence boxes, so they must be set
        /// before the form is created.
        /// </summary>
        public static string sth_evrakno_seri = "";

        public static string sth_evrakno_sira = "";

        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        int tip;
        int cins;
        int islemYapilanDepoNo = 0;
        /// <summary>
        /// One GUID per form instance, shared by every line posted from it, while each line also
        /// gets its own GUID at post time.
        /// </summary>
        string MbtTakipNoAna = Guid.NewGuid().ToString();
        /// <summary>
        /// Set when a warehouse is chosen; when true, a successful stock lookup posts the line at
        /// once.
        /// </summary>
        bool fifoVarmi = false;
        bool stokBulundumu = false;
        /// <summary>
        /// Taken from the found stock; the value 3 skips the address placement after a post.
        /// </summary>
        int sto_detay_takip = 0;
        bool uniqueEtiketMi = false;
        string uniqueEtiketBarkodu = "";
        /// <summary>
        /// An empty address number becomes "1" at the first post and stays so for later lines.
        /// </summary>
        string secilenAdresNo = "";
        string secilenPlasiyerKodu = "";
        string secilenSorumlulukMerkezi = "";

        public FrmTerminalFatura()
        {
            InitializeComponent();
            tip = gelenTip;
            cins = gelenCins;
            // Each warehouse is listed as "number;name" because the selection handler splits on
            // ';' to read the number.
            foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
            }
            EvrakEkrani.SorumlulukMerkezleriniDoldur(ws, cmbSorumlukMerkezi);
            // Keeps the chosen responsibility centre in a field whenever the combo selection
            // changes.
            cmbSorumlukMerkezi.SelectedIndexChanged += delegate { secilenSorumlulukMerkezi = cmbSorumlukMerkezi.Text; };
            txtEvrakSeri.Text = sth_evrakno_seri;
            txtEvrakSira.Text = sth_evrakno_sira;
        }

        /// <summary>
        /// The warehouse chosen; a warehouse that applies a placement type (FIFO) to waybills
        /// posts each scanned line at once.
        /// </summary>
        private void cmbDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An item such as "3;Depo" gives 3; a number part that is not an integer makes
            // Convert.ToInt32 throw.
            islemYapilanDepoNo = Convert.ToInt32(cmbDepo.Text.Split(';')[0]);
            // The service's empty answer means no placement type for this warehouse, so lines wait
            // for Enter in the quantity box.
            fifoVarmi = ws.depodaUgulanacakDepoTipiIrsaliye(islemYapilanDepoNo.ToString()) != "";
        }

        /// <summary>
        /// Clears the line after each post so the next scan starts afresh; the header stays.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
            stokBulundumu = false;
            sto_detay_takip = 0;
            uniqueEtiketMi = false;
            uniqueEtiketBarkodu = "";
            stokKdvOrani = "0";
            txtBarkod.Text = "";
            txtStokKodu.Text = "";
            txtPartiKodu.Text = "";
            txtLotNo.Text = "0";
            txtMiktar.Text = "0";
            txtKoliNo.Text = "1";
            // The address field starts with the warehouse number only when the login setting asks
            // for it.
            txtAdresKodu.Text = frmTerminalGiris.varsayilanAdresDepoNoOlsun ? islemYapilanDepoNo.ToString() : "";
            txtBarkod.BackColor = Color.Red;
            txtBarkod.Focus();
        }

        /// <summary>
        /// Once a line is posted the invoice's header can no longer change, and the title shows
        /// how many lines it holds.
        /// </summary>
        void EvrakUstBilgiKilitle(string depoNo, DateTime evrakTarihi, int tip, int cins)
        {
            cmbDepo.Enabled = false;
            dtEvrakTarihi.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            txtMusteriKodu.Enabled = false;
            // The title shows how many lines the service already holds for this series, sequence
            // and document type.
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi).ToString();
        }

        /// <summary>
        /// Fills the line from the stock that a barcode or stock code finds: its code, tracking
        /// and VAT code, and a unique label's box.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // StokBilgisi.Yukle fills the line's text boxes itself and returns the stock row, or
            // null when nothing matches.
            System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
            if (dr == null)
            {
                // The line is cleared before the not-found message so that no values from an
                // earlier stock remain.
                EvrakBaslangicDegerleri();
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
                return;
            }
            stokBulundumu = true;
            uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
            stokKdvOrani = dr["sto_toptan_vergi"].ToString();
            sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
            // In immediate mode the quantity left in the box by Yukle is posted without waiting
            // for the user.
            if (fifoVarmi)
                EkleFifoHizli();
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box does nothing, so a stray key press starts no lookup.
            if (e.KeyCode == Keys.Enter && txtBarkod.Text != "")
                StokBilgileriniYukle("BARKOD", txtBarkod.Text);
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtStokKodu.Text != "")
                StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
        }

        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the quantity box posts through Ekle whatever mode the warehouse is in.
            if (e.KeyCode == Keys.Enter)
                Ekle();
        }

        // Evrak yazılır.
        private void EkleFifoHizli()
        {
            // Text that is not a number, zero or a negative quantity is refused, and the box is
            // selected so the user can retype it.
            if (!double.TryParse(this.txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            // Quantities above 99999999 are refused as well; 100000000 turns the box red and
            // returns.
            if (Convert.ToDouble(this.txtMiktar.Text) > 99999999)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
                return;
            }

            txtMiktar.BackColor = Color.LightGreen;

            // A box number, when given, must be a whole number before anything is posted.
            if (txtKoliNo.Text != "" && !int.TryParse(txtKoliNo.Text, out _))
            {
                txtKoliNo.BackColor = Color.Red;
                txtKoliNo.SelectAll();
                txtKoliNo.Focus();
                return;
            }

            string stokKodu = "";
            string partiKodu = "";
            string seriNo = "";
            string barkod = "";
            string adresKodu = "";
            double miktar = 0;
            int lotNo = 0;
            int evrakSira = 0;
            string belgeNo = "";
            stokKodu = txtStokKodu.Text;
            partiKodu = txtPartiKodu.Text;
            seriNo = "";
            barkod = txtBarkod.Text;
            adresKodu = txtAdresKodu.Text;
            miktar = Convert.ToDouble(txtMiktar.Text);
            // An empty lot box leaves the lot at 0.
            if (this.txtLotNo.Text != "")
            {
                lotNo = Convert.ToInt32(txtLotNo.Text);
            }
            evrakSira = Convert.ToInt32(txtEvrakSira.Text);
            // Series "A" and sequence "15" give the document number "A-15".
            belgeNo = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;

            // The service hands out the next line number for this series, sequence and type before
            // the line is saved.
            int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, tip, cins, gelenEvrakTip, gelenNormalIade);
            string plasiyerKodu = "";
            string cariKodu = txtMusteriKodu.Text;
            double fiyat = Convert.ToDouble(txtFiyat.Text);
            // Quantity 4 at price 2.5 gives 10; a VAT rate of 18 then gives 10 * 18 / 100 = 1.8.
            double tutar = miktar * fiyat;
            double iskonto1 = 0;
            double iskonto2 = 0;
            double iskonto3 = 0;
            double iskonto4 = 0;
            double iskonto5 = 0;
            double iskonto6 = 0;
            double kdvOrani = ws.kdvOraniOku(stokKdvOrani);
            double kdvTutari = tutar * kdvOrani / 100;
            string aciklama = "";
            string aciklama2 = "";
            string dovizCinsi = "TL";
            string sorumlulukMerkezi = cmbSorumlukMerkezi.Text;
            if(secilenAdresNo == "")secilenAdresNo = "1";
            int adresNo = Convert.ToInt32(secilenAdresNo);
            string dovizKuru = "0";

            string MbtTakipNo = Guid.NewGuid().ToString();
            // A batch code with lot 0 is posted as lot 1.
            if (partiKodu != "" && lotNo == 0) lotNo = 1;

            // The service returns an array: "-1" in element 1 marks a failed save, and elements 1
            // and 0 otherwise go to the address placement.
            string[] kayitSonucu = ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, belgeNo, satirNo, this.dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, 1, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2, islemYapilanDepoNo, dovizCinsi, sorumlulukMerkezi, adresNo, dovizKuru, partiKodu, lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, MbtTakipNo, tip, cins, gelenEvrakTip, gelenNormalIade, 16, "", "", 0, txtProjeKodu.Text);

            // An empty box number posts as box 1; a non-integer was already refused above.
            int koliNo = 1;
            if (txtKoliNo.Text != "")
            {
                koliNo = Convert.ToInt32(txtKoliNo.Text);
            }

            if (kayitSonucu[1] != "-1")
            {
                string terminalNo = frmTerminalGiris.terminalNo;
                string kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                if (sto_detay_takip != 3) // ikinci giriş kapalı ise
                {
                    bool AdresYerlesimKaydetSonuc = ws.AdresYerlesimKaydet(terminalNo, kullaniciAdi, txtEvrakSeri.Text, evrakSira, this.dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNo, miktar, kayitSonucu[1], kayitSonucu[0], adresKodu, barkod, MbtTakipNoAna, MbtTakipNo, evrakTipi, girisCikisTipi, normalIade, 1, koliNo,uniqueEtiketBarkodu);
                    if (AdresYerlesimKaydetSonuc == false)
                    {
                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }

                // After a successful save the title is refreshed to the new line count.
                this.Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi).ToString();
            }
            else
            {
                MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            // The line is cleared whether or not the save succeeded, so a failed line has to be
            // scanned again.
            EvrakBaslangicDegerleri();

            // The header is locked after every post attempt, even a failed one.
            EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, tip, cins);

            txtBarkod.Focus();
        }
    }
}
