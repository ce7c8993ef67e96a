/*
 * Resets the entry fields of the terminal waybill form and saves one scanned line as a stock
 * movement plus an address placement through the ws service. EkleFifoHizli checks the quantity and
 * box number, builds the movement from the form fields, and sends it with ws.StokHarKaydet. When
 * the second element of the returned array is not "-1" and sto_detay_takip is not 3, it also
 * records the placement, reusing the returned values and the same tracking GUID. Whatever the
 * outcome, it then calls EvrakBaslangicDegerleri to clear the line and EvrakUstBilgiKilitle with
 * the current warehouse, date, tip and cins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace WS
{
    public partial class frmTerminalIrsaliye : Form
    {
        /// <summary>
        /// Returns the per-line state (conversion factor, detail tracking, unique label fields, VAT
        /// rate, stock found flag) and the line's text boxes to their defaults, so that the next
        /// scan starts empty.
        /// </summary>
        void EvrakBaslangicDegerleri()
        {
            cevrim = 1;
            sto_detay_takip = 0;
            uniqueEtiketMi = false;
            uniqueEtiketBarkodu = "";
            kutuMiktari = "1";
            etiketDepoNo = "0";
            etiketAdresKodu = "";
            etiketAdrestekiMiktar = "0";

            txtBarkod.Text = "";
            txtStokKodu.Text = "";
            txtUreticiKodu.Text = "";
            txtStokAdi.Text = "";
            txtPartiKodu.Text = "";
            txtLotNo.Text = "0";
            stokKdvOrani = "0";
            // With the login setting on, the address field is prefilled with the current warehouse
            // number instead of left blank.
            if (frmTerminalGiris.varsayilanAdresDepoNoOlsun == true)
            {
                txtAdresKodu.Text = islemYapilanDepoNo.ToString();
            }
            else
            {
                txtAdresKodu.Text = "";
            }
            txtMiktar.Text = "0";
            lblDepodakiMiktar.Text = "0.000";
            stokBulundumu = false;
            uniqueEtiketMi = false;
            // With the dynamic warehouse mode on, the user starts at the address field; otherwise
            // the barcode field is marked red and gets the focus.
            if (frmTerminalGiris.dinamikDepoAktif == true)
            {
                txtAdresKodu.SelectAll();
                txtAdresKodu.Focus();
            }
            else
            {
                txtBarkod.BackColor = Color.Red;
                txtBarkod.SelectAll();
                txtBarkod.Focus();
            }
        }

        private void txtCevrim_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Pressing Enter in the quantity box submits the line through Ekle.
        /// </summary>
        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Ekle();
            }
        }

        void EkleFifoHizli()
        {
            // Quantity must be a number above zero and at most 99999999; anything else keeps
            // focus on the quantity field and saves nothing, as does a box number that is not a
            // whole number.
            if (!double.TryParse(txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
            }
            else if (double.Parse(txtMiktar.Text) > 99999999)
            {
                txtMiktar.BackColor = Color.Red;
                txtMiktar.SelectAll();
                txtMiktar.Focus();
            }
            else if (txtKoliNo.Text != "" && !int.TryParse(txtKoliNo.Text, out _))
            {
                txtKoliNo.BackColor = Color.Red;
                txtKoliNo.SelectAll();
                txtKoliNo.Focus();
            }
            else
            {
                txtMiktar.BackColor = Color.LightGreen;
                String stokKodu = "";
                String partiKodu = "";
                String seriNo = "";
                String barkod = "";
                String adresKodu = "";
                int lotNo = 0;
                int sira = 0;
                double miktar = 0;
                
                stokKodu = txtStokKodu.Text;
                partiKodu = txtPartiKodu.Text;
                seriNo = "";
                barkod = txtBarkod.Text;
                adresKodu = txtAdresKodu.Text;
                miktar = double.Parse(txtMiktar.Text);
                
                // An empty lot field leaves lotNo at 0.
                if (txtLotNo.Text != "")
                {
                    lotNo = int.Parse(txtLotNo.Text);
                }
                sira = int.Parse(txtEvrakSira.Text);
                String evrakNo = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;
                // The line number comes from the service for this series, sequence and document
                // type, not from a local counter.
                int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, tip, cins, gelenEvrakTip, gelenNormalIade);
                String plasiyerKodu = "";
                String cariKodu = txtMusteriKodu.Text;
                double fiyat = double.Parse(txtFiyat.Text);
                // Example: a quantity of 3 at a price of 12.5 gives 37.5.
                double tutar = miktar * fiyat;
                double iskonto1 = 0;
                double iskonto2 = 0;
                double iskonto3 = 0;
                double iskonto4 = 0;
                double iskonto5 = 0;
                double iskonto6 = 0;

                double kdvOrani = ws.kdvOraniOku(stokKdvOrani);
                // Continuing the example: 37.5 at a rate of 20 gives a VAT amount of 7.5.
                double kdvTutar = tutar * kdvOrani / 100;
                String aciklama = "";
                String aciklama2 = "";
                String dovizCinsi = "TL";
                String sorumlulukMerkezi = cmbSorumlukMerkezi.Text;
                // An empty selected address becomes "1", and the field keeps that value for later
                // lines.
                if (secilenAdresNo == "")
                    secilenAdresNo = "1";
                int cariAdresNo = int.Parse(secilenAdresNo);
                String dovizKuru = "0";

                // A new GUID for each line ties this movement to its address placement, alongside
                // the document-level MbtTakipNoAna.
                String MbtTakipNo = System.Guid.NewGuid().ToString();
                // A batch code given without a lot number saves the line as lot 1.
                if (partiKodu != "" && lotNo == 0)
                    lotNo = 1;


                String[] hareket = ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre,
                    txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, evrakNo, satirNo, dtEvrakTarihi.Value, plasiyerKodu, cariKodu,
                    stokKodu, fiyat, miktar, 1, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutar,
                    aciklama, aciklama2, islemYapilanDepoNo, dovizCinsi, sorumlulukMerkezi, cariAdresNo, dovizKuru, partiKodu,
                    lotNo, gelenDisTicaretTuru, seriNo, MbtTakipNoAna, MbtTakipNo, tip, cins, gelenEvrakTip, gelenNormalIade,
                    16, "", "", 0, txtProjeKodu.Text);

                // An empty box field means box 1; the earlier check has already ensured that any
                // other value is a whole number.
                int koliNo = 1;
                if (txtKoliNo.Text != "")
                {
                    koliNo = int.Parse(txtKoliNo.Text);
                }
                // "-1" in the second element marks a failed save; otherwise the first two elements
                // are passed on to the placement record.
                if (hareket[1] != "-1")
                {
                    String terminalNo = frmTerminalGiris.terminalNo;
                    String kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                    // When sto_detay_takip is 3, only the movement is saved and no address
                    // placement is written.
                    if (sto_detay_takip != 3)
                    {

                        bool adYerEklendimi = ws.AdresYerlesimKaydet(terminalNo,
                        kullaniciAdi, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now,
                        islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNo, miktar,
                        hareket[1], hareket[0], adresKodu, barkod, MbtTakipNoAna, MbtTakipNo,
                        evrakTipi, girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu);

                        if (adYerEklendimi == false)
                        {
                            MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }

                    // The form title shows how many lines have been read into this document so
                    // far.
                    this.Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi).ToString();
                }
                else
                {
                    MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                // The reset runs after a failed save too, so the rejected line's entries are
                // cleared and must be scanned again.
                EvrakBaslangicDegerleri();

                EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, tip, cins);
                // This overrides the focus that the reset may have put on the address field, so
                // the next line always starts at the barcode.
                txtBarkod.Focus();
            }
        }
    }
}
