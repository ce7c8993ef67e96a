/*
 * Event handlers for an order-picking terminal form: scanned stock is checked against the order,
 * recorded as warehouse address moves through the `ws` service, and browsed through search, lot
 * and detail lists. EkleFifoHizli reads the entry boxes and asks the service for the remaining
 * order quantity and the matching order row. It then writes an outgoing row for the scanned
 * address and an incoming row for "SHA" under one new tracking value, and resets the entry state.
 * The search tab runs search, then stock pick, then parti/lot pick, then Devam, which copies the
 * choice into the entry boxes. The secilen* fields carry selections between handlers, and
 * islemYapilanDepoNo, set from the depot combo, scopes lot lookups and writes.
 */
namespace WS
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using WS.DinamikDepo;

    public partial class frmTerminalSiparisToplama : Form
    {
        /// <summary>
        /// Records one picked quantity without a price step. It validates against the remaining
        /// order quantity, loads the order row, writes the paired address rows and returns the form
        /// to its start state. Every early return leaves the header unlocked and nothing written.
        /// </summary>
        private void EkleFifoHizli()
        {
            string stokKodu = "";
            string partiKodu = "";
            string seriNo = "";
            string barkod = "";
            string adresKodu = "";
            Int32 lotNo = 0;
            string seciliSiparisRecNo = null;
            string sipFiyatTipi = "";
            double siparisMiktari = 0.0;
            double siparisVergiOrani = 0.0;
            Int32 ftirsip = 1;
            string takipNo1 = "";
            double[] siparisSatirInfo = new double[16];
            double satirTutari = 0.0;
            double siparisIskonto1 = 0.0;
            double siparisIskonto2 = 0.0;
            double siparisIskonto3 = 0.0;
            double siparisIskOran1 = 0.0;
            double siparisIskOran2 = 0.0;
            double siparisIskOran3 = 0.0;
            double siparisIskOran4 = 0.0;
            double siparisIskOran5 = 0.0;
            double siparisIskOran6 = 0.0;
            double iskontoTutar1 = 0.0;
            double iskontoTutar2 = 0.0;
            double iskontoTutar3 = 0.0;
            double iskontoTutar4 = 0.0;
            double iskontoTutar5 = 0.0;
            double iskontoTutar6 = 0.0;
            double iskontoOran4 = 0.0;
            double iskontoOran5 = 0.0;
            double iskontoOran6 = 0.0;
            double siparisVergiTutar = 0.0;
            string[] kalanMiktarBilgisi = null;
            string plasiyerKodu = "";
            int siparisDovizTipi = 0;
            stokKodu = this.txtStokKodu.Text;
            partiKodu = this.txtPartiKodu.Text;
            seriNo = "";
            barkod = this.txtBarkod.Text;
            adresKodu = this.txtAdresKodu.Text;
            // Parsing the quantity throws on empty or non-numeric text, so this must run after the
            // miktar box has been filled (it defaults to "0" in the designer).
            double miktar = double.Parse(this.txtMiktar.Text);
            // An empty lot box is written back as "0" so the field and the value sent to the
            // service agree.
            if (this.txtLotNo.Text != "")
            {
                lotNo = int.Parse(this.txtLotNo.Text);
            }
            else
            {
                this.txtLotNo.Text = "0";
                lotNo = 0;
            }
            // A non-empty ParcaliSevkiyatKodu selects the partial-shipment variant of the
            // remaining-quantity query. Both variants return [0] as the remaining quantity and [1]
            // as the order row record number used below.
            if (ParcaliSevkiyatKodu != "")
                kalanMiktarBilgisi = ws.SiparisStokKalanMiktarParcaliSiparisToplama(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString(), ParcaliSevkiyatKodu);
            else
                kalanMiktarBilgisi = ws.SiparisStokKalanMiktarSiparisToplama(gelenEvrakSeri, gelenEvrakSira, stokKodu, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());

            // The dot is swapped for a comma before parsing, so "12.5" reads as 12.5 only where
            // the current culture uses a comma as decimal separator. A negative remainder is
            // treated as "stock not in the order list".
            if (double.Parse(kalanMiktarBilgisi[0].Replace(".", ",")) < 0)
            {
                MessageBox.Show("Bu ürün Sipariş Listesinde bulunmamaktadır?");
                EvrakBaslangicDegerleri();
                return;
            }
            // Because negatives returned above, this branch catches exactly zero: the order line
            // is fully shipped.
            if (double.Parse(kalanMiktarBilgisi[0].Replace(".", ",")) <= 0.0)
            {
                MessageBox.Show("Bu ürünün tamamı sevk edilmiştir");
                EvrakBaslangicDegerleri();
                return;
            }
            // A tolerance of 0.1 is allowed over the remainder. With 5 remaining, 5.1 passes (5.1
            // > 5.1 is false) but 5.2 is rejected and focus returns to the quantity box without
            // resetting the form.
            if (miktar > (double.Parse(kalanMiktarBilgisi[0].Replace(".", ",")) + 0.1))
            {
                MessageBox.Show("Bu ürünü fazla sevk edemezsiniz\nKalan Miktar:" + kalanMiktarBilgisi[0]);
                this.txtMiktar.SelectAll();
                this.txtMiktar.Focus();
                return;
            }
            // kontrolEvrakSira must hold an integer string or this throws before anything is
            // written.
            int evrakSira = int.Parse(kontrolEvrakSira);
            plasiyerKodu = gelenPlasiyerKodu;
            siparisSatirInfo[3] = 0.0;
            satirTutari = miktar * siparisSatirInfo[3];
            siparisIskonto1 = 0.0;
            siparisIskonto2 = 0.0;
            siparisIskonto3 = 0.0;
            siparisIskOran1 = 0.0;
            siparisIskOran2 = 0.0;
            siparisIskOran3 = 0.0;
            siparisIskOran4 = 0.0;
            siparisIskOran5 = 0.0;
            siparisIskOran6 = 0.0;
            iskontoTutar1 = 0.0;
            iskontoTutar2 = 0.0;
            iskontoTutar3 = 0.0;
            iskontoTutar4 = 0.0;
            iskontoTutar5 = 0.0;
            iskontoTutar6 = 0.0;
            siparisVergiTutar = 0.0;
            sipFiyatTipi = "";
            ftirsip = 1;
            // Index 1 of the remaining-quantity answer is the order row record number. It both
            // loads the row details and is passed to the save call as the order link.
            seciliSiparisRecNo = kalanMiktarBilgisi[1];
            // A fresh GUID per call gives the outgoing and incoming rows written below the same
            // tracking value, tying the pair together.
            takipNo1 = System.Guid.NewGuid().ToString();
            siparisSatirInfo = ws.siparisSatirBilgileri(seciliSiparisRecNo);
            siparisMiktari = siparisSatirInfo[1];
            // Line amount is picked quantity times the order row's index 3 value, e.g. 4 × 12.5 =
            // 50.
            satirTutari = miktar * siparisSatirInfo[3];
            siparisVergiOrani = siparisSatirInfo[4];
            siparisIskonto1 = siparisSatirInfo[5];
            siparisIskonto2 = siparisSatirInfo[6];
            siparisIskonto3 = siparisSatirInfo[7];
            siparisIskOran1 = siparisSatirInfo[8];
            siparisIskOran2 = siparisSatirInfo[9];
            siparisIskOran3 = siparisSatirInfo[10];
            siparisIskOran6 = siparisSatirInfo[12];
            siparisVergiTutar = (siparisIskOran6 * satirTutari) / 100.0;
            double dovizTipi = siparisSatirInfo[13];
            // The double is printed and reparsed as an int. This holds for whole codes, since 2.0
            // prints as "2", while a fractional code would make int.Parse throw.
            int dovizTipiNo = int.Parse(siparisSatirInfo[13].ToString());
            // Codes map 0 to TL, 1 to USD and 2 to EUR, and any other code falls back to TL. The
            // same mapping is applied to dovizTipiNo just below.
            if (dovizTipi == 0.0)
            {
                sipFiyatTipi = "TL";
            }
            else if (dovizTipi == 1.0)
            {
                sipFiyatTipi = "USD";
            }
            else if (dovizTipi == 2.0)
            {
                sipFiyatTipi = "EUR";
            }
            else
            {
                sipFiyatTipi = "TL";
            }
            string satirDovizCinsi = "TL";
            if (dovizTipiNo == 0)
            {
                satirDovizCinsi = "TL";
            }
            else if (dovizTipiNo == 1)
            {
                satirDovizCinsi = "USD";
            }
            else if (dovizTipiNo == 2)
            {
                satirDovizCinsi = "EUR";
            }
            else
            {
                satirDovizCinsi = "TL";
            }
            string evrakDovizCinsi = satirDovizCinsi;
            double dovizKuru = 1.0;
            if (evrakDovizCinsi != satirDovizCinsi)
            {
                dovizKuru = ws.fn_KurBul(this.dtEvrakTarihi.Value, dovizTipiNo.ToString(), "2");
            }
            // Index 14 goes through the same print-and-reparse step as index 13, so it must also
            // be a whole number.
            siparisDovizTipi = int.Parse(siparisSatirInfo[14].ToString());
            if (siparisIskonto1 > 0.0)
            {
                siparisIskOran4 = siparisSatirInfo[15];
                iskontoTutar1 = (siparisIskonto1 / siparisVergiOrani) * 100.0;
                // This scales the order row's discount amount to the picked share: a discount of
                // 30 on an ordered 10 with 4 picked gives 30 / 10 × 4 = 12.
                iskontoTutar4 = (siparisIskonto1 / siparisMiktari) * miktar;
            }
            if (siparisIskonto2 > 0.0)
            {
                siparisIskOran5 = siparisSatirInfo[16];
                iskontoTutar2 = (siparisIskonto2 / (siparisVergiOrani - siparisIskonto1)) * 100.0;
                iskontoTutar5 = (siparisIskonto2 / siparisMiktari) * miktar;
            }
            if (siparisIskonto3 > 0.0)
            {
                siparisIskOran6 = siparisSatirInfo[17];
                iskontoTutar3 = (siparisIskonto3 / ((siparisVergiOrani - siparisIskonto1) - siparisIskonto2)) * 100.0;
                iskontoTutar6 = (siparisIskonto3 / siparisMiktari) * miktar;
            }
            if (siparisIskOran1 > 0.0)
            {
                siparisIskOran4 = siparisSatirInfo[18];
                iskontoOran4 = (siparisIskOran1 / (((siparisVergiOrani - siparisIskonto1) - siparisIskonto2) - siparisIskonto3)) * 100.0;
                iskontoTutar4 = (siparisIskOran1 / siparisMiktari) * miktar;
            }
            if (siparisIskOran2 > 0.0)
            {
                siparisIskOran4 = siparisSatirInfo[18];
                iskontoOran5 = (siparisIskOran2 / ((((siparisVergiOrani - siparisIskonto1) - siparisIskonto2) - siparisIskonto3) - siparisIskOran1)) * 100.0;
                iskontoTutar5 = (siparisIskOran2 / siparisMiktari) * miktar;
            }
            if (siparisIskOran3 > 0.0)
            {
                siparisIskOran4 = siparisSatirInfo[18];
                iskontoOran6 = (siparisIskOran3 / (((((siparisVergiOrani - siparisIskonto1) - siparisIskonto2) - siparisIskonto3) - siparisIskOran1) - siparisIskOran2)) * 100.0;
                iskontoTutar6 = (siparisIskOran3 / siparisMiktari) * miktar;
            }
            // A parti code entered with lot 0 is recorded as lot 1, so a parti-tracked row never
            // goes out with a zero lot.
            if ((partiKodu != "") && (lotNo == 0))
            {
                lotNo = 1;
            }
            int gidenUniqueDurum = 1;
            // The address row number is fetched once, so both rows of the pair carry the same
            // number.
            int adresSatirNo = ws.AdresYerlesimSatirNo(kontrolEvrakSeri, int.Parse(kontrolEvrakSira));

            if (miktar > 0.0)
            {
                // Terminal and user come from static fields on the login form, so that form must
                // have run first in the session.
                string terminalNo = frmTerminalGiris.terminalNo;
                string kullaniciAdi = frmTerminalGiris.kullaniciAdi;

                // For sto_detay_takip 3 nothing is written here, yet the code below still resets
                // the form and relocks the header.
                if (sto_detay_takip != 3)
                {
                    // The first row uses the scanned address and the form's girisCikisTipi. On
                    // failure the method returns before the "SHA" row and before the reset,
                    // leaving the entered values on screen.
                    if (!ws.AdresYerlesimKaydetSiparisToplama(terminalNo, kullaniciAdi, kontrolEvrakSeri, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNo, miktar, adresSatirNo.ToString(), kalanMiktarBilgisi[1], adresKodu, barkod, MbtTakipNoAna, takipNo1, evrakTipi, girisCikisTipi, normalIade, ftirsip, gidenUniqueDurum, uniqueEtiketBarkodu, txtRampaNo.Text, gelenProjeKodu, txtKoliAdi.Text))
                    {
                        // Without the row out of the source, the row into "SHA" is not saved.
                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // The second row has the same data but uses address "SHA" and direction "G". A
                    // failure here only shows a message, and the outgoing row from the first call
                    // stays saved.
                    if (!ws.AdresYerlesimKaydetSiparisToplama(terminalNo, kullaniciAdi, kontrolEvrakSeri, evrakSira, dtEvrakTarihi.Value, DateTime.Now, DateTime.Now, islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNo, miktar, adresSatirNo.ToString(), kalanMiktarBilgisi[1], "SHA", barkod, MbtTakipNoAna, takipNo1, evrakTipi, "G", normalIade, ftirsip, gidenUniqueDurum, uniqueEtiketBarkodu, txtRampaNo.Text, gelenProjeKodu, txtKoliAdi.Text))
                        MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                
            }
            else
            {
                // A zero or negative quantity reaches this branch after the remainder checks, and
                // it still falls through to the reset below.
                MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // Resetting, relocking the header with the current depot, date and type, and
            // refocusing the barcode box readies the form for the next scan.
            EvrakBaslangicDegerleri();
            EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, gelenTip, gelenCins);
            this.txtBarkod.Focus();
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            this.Ekle();
        }

        private void cmbDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo items are expected as "number;name". For example "3;Ana Depo" splits to "3",
            // and a non-numeric first part makes int.Parse throw.
            string secilenDepo = cmbDepo.Text;
            string[] depoParcalari = secilenDepo.Split(new char[] { ';' });
            string depoNo = depoParcalari[0];
            this.islemYapilanDepoNo = int.Parse(depoNo);
            // The depot's printer lists are refreshed on the label form so later label prints use
            // this depot.
            frmTerminalEtiketBasim.DepoYazicilari(islemYapilanDepoNo.ToString());
            frmTerminalEtiketBasim.DepoStokYazicilari(islemYapilanDepoNo.ToString());
            // The unique-label requirement is read per depot: only the value "E" turns it on, and
            // any other answer, including empty, turns it off.
            if (ws.parametreDegerOku(Terminal_SistemParametreleriTanimlari.SIPARISTOPLAMAUNIQUEETIKETOKUTMAZORUNLU.ToString(), islemYapilanDepoNo.ToString()) == "E")
            {
                SIPARISTOPLAMAUNIQUEETIKETOKUTMAZORUNLU = true;
            }
            else
            {
                SIPARISTOPLAMAUNIQUEETIKETOKUTMAZORUNLU = false;
            }
        }

        private void txtAdresKodu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves the scanner flow to the next input instead of submitting.
            if (e.KeyCode == Keys.Return)
            {
                this.txtHedefAdresKodu.SelectAll();
                this.txtHedefAdresKodu.Focus();
            }
        }
        private void txtPartiKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter jumps to the box the stock's tracking mode needs next: mode 1 (parti only)
                // skips to quantity, mode 2 goes to lot. Other modes leave focus where it is.
                if (sto_detay_takip == 1)
                {
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();
                }
                else if (sto_detay_takip == 2)
                {
                    this.txtLotNo.SelectAll();
                    this.txtLotNo.Focus();
                }
            }
        }

        private void txtLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Only lot-tracked stock (mode 2) continues from lot to quantity.
                if (sto_detay_takip == 2)
                {
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();
                }
            }
        }

        private void txtSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Only serial-tracked stock (mode 3) continues from serial to quantity.
                if (sto_detay_takip == 3)
                {
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();
                }
            }
        }

        private void lvListeUstBilgi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first selected row wins. If nothing is selected, secilenSatirID keeps its
            // previous value and the delete controls may still appear.
            int i = 0;
            while (i < lvListeUstBilgi.Items.Count)
            {
                if (lvListeUstBilgi.Items[i].Selected == true)
                {
                    // Sub-item 11 holds the value used as TAKIPNO when deleting, and sub-item 6
                    // holds the row number.
                    secilenSatirID = lvListeUstBilgi.Items[i].SubItems[11].Text;
                    secilenSatirNo = lvListeUstBilgi.Items[i].SubItems[6].Text;
                    break;
                }
                i++;
            }
            if (secilenSatirID != "")
            {
                pictureSatirSil.Visible = true;
                lblSatirSil.Visible = true;
            }
        }

        private void pictureSatirSil_Click(object sender, EventArgs e)
        {
            if (secilenSatirID == "" || secilenSatirID == "0")
            {
                MessageBox.Show("Satır seçmediğiniz için işlem yapılmayacaktır.");
            }
            else
            {
                if (MessageBox.Show("Seçili olan satır silinecektir.\n" + "Seçiminizi onaylıyor musunuz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Single quotes are doubled before the value is embedded in the SQL text.
                    // Every row with that TAKIPNO is deleted, which includes both rows of a pair
                    // written with one shared tracking value.
                    if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM MBTADRESYERLESIM WHERE TAKIPNO='" + (secilenSatirID ?? "").Replace("'", "''") + "'"))
                    {
                        MessageBox.Show("Satır Silindi");
                    }
                    else
                        MessageBox.Show("Adres Satırı Silinemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                // Selection is cleared and the detail list reloaded whether the user confirmed or
                // declined, so a second click always needs a fresh selection.
                secilenSatirNo = "0";
                secilenSatirID = "0";
                pictureSatirSil.Visible = false;
                lblSatirSil.Visible = false;
                EvrakDetayYukle();
                tabControl1.SelectedIndex = 1;
                this.txtBarkod.Focus();
            }
        }

        private void btnCE_Click(object sender, EventArgs e)
        {
            this.txtStokKoduArama.Text = "";
            this.txtStokAdiArama.Text = "";
        }

        private void txtStokKoduArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtStokAdiArama.Focus();
            }
        }

        private void txtStokAdiArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnArama.Focus();
            }
        }

        private void btnArama_Click(object sender, EventArgs e)
        {
            // With both boxes empty no search is sent. Red marks the boxes until a later search
            // turns them green.
            if (this.txtStokAdiArama.Text == "" && this.txtStokKoduArama.Text == "")
            {
                this.txtStokKoduArama.BackColor = Color.Red;
                this.txtStokAdiArama.BackColor = Color.Red;
                this.txtStokAdiArama.Focus();
            }
            else
            {
                this.txtStokKoduArama.BackColor = Color.LightGreen;
                this.txtStokAdiArama.BackColor = Color.LightGreen;
                // Results come from the table named "STOKARAMA". Both lists are cleared first, so
                // a missing table leaves empty lists.
                DataSet ds = ws.StokAramasiYap(this.txtStokKoduArama.Text, this.txtStokAdiArama.Text);
                DataTable stokAramaGelen;
                stokAramaGelen = ds.Tables["STOKARAMA"];
                lvListeStokArama.Items.Clear();
                lvPartiLot.Items.Clear();
                if (stokAramaGelen == null)
                    return;
                else
                {
                    for (int i = 0; i < stokAramaGelen.Rows.Count; i++)
                    {
                        DataRow myRow = stokAramaGelen.Rows[i];
                        if ((myRow.RowState != DataRowState.Deleted))
                        {
                            ListViewItem liste = new ListViewItem(myRow["sto_kod"].ToString());
                            liste.SubItems.Add(myRow["sto_isim"].ToString());
                            // The third column keeps sto_detay_takip, which the selection handler
                            // reads back as sub-item 2.
                            liste.SubItems.Add(myRow["sto_detay_takip"].ToString());
                            lvListeStokArama.Items.Add(liste);
                        }
                    }

                    // The on-screen input panel is closed once results are shown so it does not
                    // cover the list.
                    if (inputPanel1.Enabled != false)
                    {
                        inputPanel1.Enabled = false;
                    }
                }
            }
        }

        private void lvListeStokArama_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled != false)
            {
                inputPanel1.Enabled = false;
            }
            for (int i = 0; i < lvListeStokArama.Items.Count; i++)
            {
                if (lvListeStokArama.Items[i].Selected == true)
                {
                    secilenStokKodu = lvListeStokArama.Items[i].SubItems[0].Text;
                    secilenDetayTakip = lvListeStokArama.Items[i].SubItems[2].Text;
                    lvPartiLot.Items.Clear();
                    // Stock tracked by parti (1) or parti and lot (2) needs a lot pick first, so
                    // Devam stays hidden until lvPartiLot sets it. Untracked (0) and serial (3)
                    // stock can continue at once.
                    if (secilenDetayTakip == "1" || secilenDetayTakip == "2")
                    {
                        PartiLotListesi(secilenStokKodu);
                    }
                    else if (secilenDetayTakip == "0" || secilenDetayTakip == "3")
                    {
                        btnDevam.Visible = true;
                    }

                    break;
                }
            }
        }
        private void PartiLotListesi(string stokKodu)
        {
            // The lot list is scoped to the depot picked in cmbDepo and read from the "PARTILOT"
            // table.
            DataSet partiLot = ws.PartiLotListesi(stokKodu, islemYapilanDepoNo.ToString());
            DataTable partiLotGelen = partiLot.Tables["PARTILOT"];
            lvPartiLot.Items.Clear();
            if (partiLotGelen == null)
                return;
            for (int i = 0; i < partiLotGelen.Rows.Count; i++)
            {
                DataRow myRow = partiLotGelen.Rows[i];
                if ((myRow.RowState != DataRowState.Deleted))
                {
                    ListViewItem liste = new ListViewItem(myRow["pl_partikodu"].ToString());
                    liste.SubItems.Add(myRow["pl_lotno"].ToString());
                    // The expiry value is shown with the dd-MM-yyyy pattern, with day first and
                    // zero-padded.
                    liste.SubItems.Add(string.Format("{0:dd-MM-yyyy}", (myRow["pl_son_kullanim_tar"])));
                    lvPartiLot.Items.Add(liste);
                }
            }
        }

        private void lvPartiLot_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled != false)
            {
                inputPanel1.Enabled = false;
            }
            for (int i = 0; i < lvPartiLot.Items.Count; i++)
            {
                if (lvPartiLot.Items[i].Selected == true)
                {
                    secilenPartiKodu = lvPartiLot.Items[i].SubItems[0].Text;
                    secilenLotNo = lvPartiLot.Items[i].SubItems[1].Text;
                    break;
                }
            }
            // Either a parti or a lot value is enough to offer Devam.
            if (secilenPartiKodu != "" || secilenLotNo != "")
            {
                btnDevam.Visible = true;
            }
        }

        private void btnDevam_Click(object sender, EventArgs e)
        {
            if (secilenStokKodu != "")
            {
                // The entry state is reset before copying the selection, and a synthetic Enter on
                // the stock box runs its lookup as if the code had been scanned.
                this.EvrakBaslangicDegerleri();
                this.txtStokKodu.Text = secilenStokKodu;
                this.txtStokKodu_KeyDown(sender, new KeyEventArgs(Keys.Return));
                tabControl1.SelectedIndex = 1;
                if (secilenDetayTakip == "0")
                {
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();
                }
                else if (secilenDetayTakip == "1")
                {
                    // Parti-only stock always gets lot "0", whatever was selected in the lot list.
                    this.txtPartiKodu.Text = secilenPartiKodu;
                    this.txtLotNo.Text = "0";
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();

                }
                else if (secilenDetayTakip == "2")
                {
                    this.txtPartiKodu.Text = secilenPartiKodu;
                    this.txtLotNo.Text = secilenLotNo;
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();
                }
            }
            // Selections are cleared on every click, even when no stock was chosen, so a repeat
            // press without a new pick does nothing.
            secilenStokKodu = "";
            secilenPartiKodu = "";
            secilenLotNo = "";
        }

        private void txtStokKoduArama_GotFocus(object sender, EventArgs e)
        {
            // With the virtual keyboard setting on, the system input panel is closed and a modal
            // keyboard form edits the box instead. It is seeded through its static yazilanYazi
            // field and given the box and the search button.
            if (frmTerminalGiris.sanalKlavye == true)
            {
                if (inputPanel1.Enabled != false)
                {
                    inputPanel1.Enabled = false;
                }
                // Focus leaves the text box before the dialog opens, so the box is not focused
                // while the keyboard form edits it.
                this.btnArama.Focus();
                frmTerminalKlavye.yazilanYazi = txtStokKoduArama.Text;
                frmTerminalKlavye frm = new frmTerminalKlavye(this, txtStokKoduArama, btnArama);
                frm.ShowDialog();
            }
            else
            {
                if (inputPanel1.Enabled != true)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }

        private void txtStokAdiArama_GotFocus(object sender, EventArgs e)
        {
            if (frmTerminalGiris.sanalKlavye == true)
            {
                if (inputPanel1.Enabled != false)
                {
                    inputPanel1.Enabled = false;
                }
                this.btnArama.Focus();
                frmTerminalKlavye.yazilanYazi = txtStokAdiArama.Text;
                frmTerminalKlavye frm = new frmTerminalKlavye(this, txtStokAdiArama, btnArama);
                frm.ShowDialog();
            }
            else
            {
                if (inputPanel1.Enabled != true)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }

        private void txtCariKodu_GotFocus(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled != true)
            {
                inputPanel1.Enabled = true;
            }
        }

        private void txtUnvan_GotFocus(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled != true)
            {
                inputPanel1.Enabled = true;
            }
        }

        private void frmTerminalSiparisToplama_Closed(object sender, EventArgs e)
        {
            // Both values are set to -1 on close, so they do not keep this form's document type
            // and kind.
            gelenTip = -1;
            gelenCins = -1;
        }

        private void btnEtiketBasimEvragi_Click(object sender, EventArgs e)
        {
            // Either the label-printing right or supervisor rights are enough to open the label
            // form.
            if ((Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA == 1 || (Terminal_KullaniciYetkileri.SUPERVISOR == 1)))
            {
                frmTerminalEtiketBasim frm = new frmTerminalEtiketBasim();
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Yetkiniz Yok");
            }
        }

        private void txtBarkod_GotFocus(object sender, EventArgs e)
        {
            this.txtBarkod.SelectAll();
        }

        private void txtHedefAdresKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Ekle();
            }
        }

        private void txtPartiLottanCagir_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnPartiLotCagirTemizle_Click(object sender, EventArgs e)
        {
        }

        private void btnDinamikDepo_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the dynamic warehouse feature is on at login. The target form
            // gets its inputs through static fields, so they must be set before it is constructed.
            if (frmTerminalGiris.dinamikDepoAktif == true)
            {
                if (fifoTipi == "SKT")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The series and sequence strings are split on ';' into index-aligned lists.
                    // For example "A;B" and "1;2" give two documents, A/1 and B/2.
                    frmTerminalFifoSKT.gelenEvrakSeriListesi = gelenEvrakSeri.Split(new Char[] { ';' });
                    frmTerminalFifoSKT.gelenEvrakSiraListesi = gelenEvrakSira.Split(new Char[] { ';' });
                    frmTerminalFifoSKT.gelenMusteriKodu = gelenMusteriKodu;
                    frmTerminalFifoSKT.gelenDepoNo = islemYapilanDepoNo;
                    frmTerminalFifoSKT.gelenGunSayisi = frmTerminalGiris.sktUyariGunSayisi.ToString();
                    frmTerminalFifoSKT frm = new frmTerminalFifoSKT();
                    // Show returns at once, so the wait cursor only spans form construction.
                    frm.Show();
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    frmTerminalSiparisNerede.evrakSeri = gelenEvrakSeri;
                    frmTerminalSiparisNerede.evrakSira = gelenEvrakSira;
                    frmTerminalSiparisNerede frm = new frmTerminalSiparisNerede(true, false);
                    frm.Show();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void lvListeUstBilgiKontrol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button is hidden first and shown only when a stock code is held. If no row is
            // selected, the last secilenStokKodu still counts.
            btnDinamikDepodaGosterKontrol.Visible = false;
            if (inputPanel1.Enabled != false)
            {
                inputPanel1.Enabled = false;
            }
            for (int i = 0; i < lvListeUstBilgiKontrol.Items.Count; i++)
            {
                if (lvListeUstBilgiKontrol.Items[i].Selected == true)
                {
                    secilenStokKodu = lvListeUstBilgiKontrol.Items[i].SubItems[1].Text;
                    txtDinamikDepoStokKodu.Text = lvListeUstBilgiKontrol.Items[i].SubItems[1].Text;
                    // A stock picked here has no lot context, so parti is cleared and lot set to
                    // "0" for the next Devam or lookup.
                    secilenPartiKodu = "";
                    secilenLotNo = "0";
                    break;
                }
            }
            if (secilenStokKodu != "")
            {
                btnDinamikDepodaGosterKontrol.Visible = true;
            }
        }

        private void btnDinamikDepodaGosterKontrol_Click(object sender, EventArgs e)
        {
            // The button is hidden while the target form opens, which blocks double taps, and it
            // is shown again at the end even when nothing opened.
            btnDinamikDepodaGosterKontrol.Visible = false;
            txtDinamikDepoStokKodu.Text = secilenStokKodu;
            if (frmTerminalGiris.dinamikDepoAktif == true && secilenStokKodu != "")
            {
                if (fifoTipi == "SKT")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    frmTerminalFifoSKT.gelenEvrakSeriListesi = gelenEvrakSeri.Split(new Char[] { ';' });
                    frmTerminalFifoSKT.gelenEvrakSiraListesi = gelenEvrakSira.Split(new Char[] { ';' });
                    frmTerminalFifoSKT.gelenMusteriKodu = gelenMusteriKodu;
                    frmTerminalFifoSKT.gelenDepoNo = islemYapilanDepoNo;
                    // Unlike the general button, this path also passes the chosen stock code so
                    // the FIFO/SKT view is limited to that stock.
                    frmTerminalFifoSKT.gelenStokKodu = secilenStokKodu;
                    frmTerminalFifoSKT.gelenGunSayisi = frmTerminalGiris.sktUyariGunSayisi.ToString();
                    frmTerminalFifoSKT frm = new frmTerminalFifoSKT();
                    frm.Show();
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    frmTerminalSiparisNerede.evrakSeri = gelenEvrakSeri;
                    frmTerminalSiparisNerede.evrakSira = gelenEvrakSira;
                    frmTerminalSiparisNerede frm = new frmTerminalSiparisNerede(true, false);
                    frm.Show();
                    Cursor.Current = Cursors.Default;
                }
            }
            btnDinamikDepodaGosterKontrol.Visible = true;
        }

        private void txtDinamikDepoStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on an empty code keeps focus in the box. Otherwise the address quantities
                // are listed for the code and focus moves to the address box.
                if (txtDinamikDepoStokKodu.Text == "")
                {
                    txtDinamikDepoStokKodu.Focus();
                }
                else
                {
                    if (txtDinamikDepoStokKodu.Text != "")
                    {
                        AdrestekiMiktarlariListeleStoklar();
                        this.txtAdresKodu.SelectAll();
                        this.txtAdresKodu.Focus();
                    }
                    else
                    {
                        this.txtDinamikDepoAdresKodu.SelectAll();
                        this.txtDinamikDepoAdresKodu.Focus();
                    }
                }
            }
        }
    }
}
