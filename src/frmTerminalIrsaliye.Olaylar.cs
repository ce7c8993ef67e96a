/*
 * Handles the events of a dispatch-note entry form: adding or deleting scanned lines, choosing a
 * depot and the document series and number that follow from it, moving focus between the
 * detail-tracking fields, and searching stock and customer tabs whose picks are fed back into the
 * entry tab. The chosen depot is kept in islemYapilanDepoNo, and the parti-lot lookup and the
 * series and number queries read it, so a depot should be picked before those run. The secilen*
 * fields carry a list selection over to the buttons that act on it; each handler writes them and
 * others reset them to "" or "0". Line deletion builds SQL strings passed to ws.sqlCalistir in a
 * fixed order: order quantity first, then the stock movement, then the rows that hang off it. When
 * the app's own keyboard setting is on, the text boxes open a separate keyboard dialog instead of
 * the system input panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlServerCe;
using WS.WSOtomasyon;
using Microsoft.WindowsCE.Forms;
using System.Data;

namespace WS
{
    public partial class frmTerminalIrsaliye : System.Windows.Forms.Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }

        #region Evrak Baslangic Degerleri

        /// <summary>
        /// With chkSil unchecked the button adds the current entry. With it checked it becomes a
        /// delete of the scanned barcode's single line, allowed only for unique labels.
        /// </summary>
        private void btnEkle_Click(object sender, System.EventArgs e)
        {
            if (chkSil.Checked == false)
            {
                Ekle();
            }
            else
            {
                // Button2 makes No the default, so an accidental Enter does not delete.
                if (System.Windows.Forms.MessageBox.Show("Okutulan Barkod Tek satırı silinecektir.\nSeçiminizi onaylıyor musunuz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (uniqueEtiketMi == true)
                    {
                        // The line is found by barcode, document type, series, sequence,
                        // direction, depot and the gelen* type values. The document start values
                        // are reset afterwards so the form shows the state after the delete.
                        ws.BarkodTekSil(txtBarkod.Text, evrakTipi, txtEvrakSeri.Text, txtEvrakSira.Text, girisCikisTipi, islemYapilanDepoNo, gelenTip, gelenCins, gelenEvrakTip);
                        EvrakBaslangicDegerleri();
                    }
                    else
                    { System.Windows.Forms.MessageBox.Show("Buradan sadece Unique etiket Silinme işlemi yapılabilir."); }
                }
               
                
            }
           

            // Focus returns to the barcode box on every path, including a declined confirmation.
            txtBarkod.Focus();

           
            
            
        }
        #endregion

        private void cmbDepo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo text holds the depot number before the first ';'. For example "3;MERKEZ"
            // gives 3. Text with no number before the ';' makes Convert.ToInt32 throw.
            islemYapilanDepoNo = Convert.ToInt32(cmbDepo.Text.Split(';')[0]);

            // When the login option is set, the address code defaults to the depot number.
            if (frmTerminalGiris.varsayilanAdresDepoNoOlsun == true)
            {
                txtAdresKodu.Text = islemYapilanDepoNo.ToString();
            }


            string depoFifoTipi = ws.depodaUgulanacakDepoTipiIrsaliye(islemYapilanDepoNo.ToString());

            // A non-empty FIFO type turns FIFO on for this depot. An empty one clears both fields,
            // so the type of a previously chosen depot is not carried over.
            if (depoFifoTipi != "")
            {
                fifoVarmi = true;
                fifoTipi = depoFifoTipi;
            }
            else
            {
                fifoVarmi = false;
                fifoTipi = "";
            }
            // The printer lists are reloaded on every depot change.
            Yazicilar();
            YazicilarStok();


            string gelenEvrakSeri="";

            // The series is picked in order. A per-terminal series is "M" plus the terminal
            // number, for example terminal 5 gives "M5". Without that and without a configured
            // default, the last series used for the depot is fetched. With a default, output
            // documents ("C") take it and other directions fetch the last series.
            if (frmTerminalGiris.seriNoElterminalineGoremi == true) {
                gelenEvrakSeri = "M" + frmTerminalGiris.terminalNo; 
            }
            else 
            {
                if (frmTerminalGiris.seriNoElterminalineGoremi == true)
                    gelenEvrakSeri = "M" + frmTerminalGiris.terminalNo;
                else
                    if (frmTerminalGiris.CIKISIRSALIYESIVARSAYILANSERI == "")
                        gelenEvrakSeri = ws.SonStokHarEvrakSeri(islemYapilanDepoNo.ToString(), gelenCins, gelenTip, gelenEvrakTip);
                    else
                    {
                        if (girisCikisTipi == "C")
                        {
                            gelenEvrakSeri = frmTerminalGiris.CIKISIRSALIYESIVARSAYILANSERI; 
                        }
                        else
                        {
                            gelenEvrakSeri = ws.SonStokHarEvrakSeri(islemYapilanDepoNo.ToString(), gelenCins, gelenTip, gelenEvrakTip);
                        }
                    }
            }

            txtEvrakSeri.Text = gelenEvrakSeri;
            // The sequence lookup gets only the series and the type values, not the depot number,
            // so the next number follows the series across depots.
            int gelenEvrakSira = ws.SonStokHarEvrakNoDeposuz(txtEvrakSeri.Text, gelenCins, gelenTip, gelenEvrakTip);

            txtEvrakSira.Text = gelenEvrakSira.ToString();
            }

        /// <summary>
        /// Enter in the address box is the commit step for a scanned line.
        /// </summary>
        private void txtAdresKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The UE parameters are loaded before Ekle so the add sees them when dynamic
                // depots are active.
                if (frmTerminalGiris.dinamikDepoAktif == true)
                {
                    // guncel evrak ile iliskili ue parametreleri bul ve yukle
                    Terminal_Islemler.UEParametreleriniYukle();
                }
                // A line is added only once a stock item has been found. Otherwise the barcode is
                // selected so a new scan replaces it.
                if (stokBulundumu == true)
                {
                    Ekle();
                  
                 
                }
                else
                {
                    txtBarkod.SelectAll();
                    txtBarkod.Focus();
                    
                }
            }
        }

        private void txtPartiKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // sto_detay_takip sets the field order. 1 goes from parti to quantity, 2 goes from
                // parti to lot and then quantity, and 3 goes from serial to quantity. Any other
                // value leaves focus where it is.
                if (sto_detay_takip == 1)
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
                else if (sto_detay_takip == 2)
                {
                    txtLotNo.SelectAll();
                    txtLotNo.Focus();;
                }
                
            }
        }

        private void txtLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                
                // Only lot-tracked items (2) pass from the lot box to quantity.
                if (sto_detay_takip == 2)
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus(); ;
                }

            }
        }

        private void txtSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                // Only serial-tracked items (3) pass from the serial box to quantity.
                if (sto_detay_takip == 3)
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus(); ;
                }
                
            }
        }

        private void lvListeUstBilgi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The quantity change is disabled before the loop, so it stays off unless a real line
            // is found below.
            txtYeniMiktar.Text = "0";
            btnMiktarDegistir.Enabled = false;
            // Only the first selected row is read. The columns are 0 row id, 1 stock code, 3
            // quantity, 4 parti, 5 lot, 6 line number and 7 the movement's Guid, which later
            // identifies the row to delete.
            for (int i = 0; i < lvListeUstBilgi.Items.Count; i++)
            {
                if (lvListeUstBilgi.Items[i].Selected == true)
                {
                    secilenSatirID = lvListeUstBilgi.Items[i].SubItems[0].Text;
                    secilenStokKodu = lvListeUstBilgi.Items[i].SubItems[1].Text;
                    secilenMiktar = lvListeUstBilgi.Items[i].SubItems[3].Text;
                    secilenPartiKodu = lvListeUstBilgi.Items[i].SubItems[4].Text;
                    secilenLotNo = lvListeUstBilgi.Items[i].SubItems[5].Text;
                    secilenSatirNo = lvListeUstBilgi.Items[i].SubItems[6].Text;
                    secilenGuid = lvListeUstBilgi.Items[i].SubItems[7].Text;
                    txtEtiketMiktari.Text = "1";
                    break;
                }
            }
            // "0" is the row id that means no line is selected; the delete handler resets it to
            // that. Only a real line shows the delete controls and fills the new quantity box.
            if (secilenSatirID != "0")
            {
                txtYeniMiktar.Text = secilenMiktar;
                btnMiktarDegistir.Enabled = true;
                pictureSatirSil.Visible = true;
                lblSatirSil.Visible = true;
            }
        }

        private void pictureSatirSil_Click(object sender, EventArgs e)
        {
            // When address placement saving is off, the picture deletes the selected line. When it
            // is on, it opens the address placement dialog instead.
            if (frmTerminalGiris.adresYerlesimKaydet == false)
            {
                if (System.Windows.Forms.MessageBox.Show("Seçili olan satır silinecektir.\nSeçiminizi onaylıyor musunuz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    #region Siparis Miktarini Guncellestir
                    // The order the line delivers is read while the line is still there: its
                    // delivered quantity becomes what the order's other lines hold.
                    string siparisGuncelle="";

                    siparisGuncelle="--sipariş miktarını guncelle\r\n";
                    siparisGuncelle=siparisGuncelle+"declare @sth_Guid nvarchar(50)\r\n";
                    siparisGuncelle=siparisGuncelle+"DECLARE @sip_Guid nvarchar(50)\r\n";
                    siparisGuncelle=siparisGuncelle+"declare @sth_miktar float ";
                    siparisGuncelle=siparisGuncelle+" ";
                    siparisGuncelle=siparisGuncelle+" set @sth_Guid='" + SqlMetni(secilenGuid) + "'";
                    siparisGuncelle=siparisGuncelle+" set @sth_miktar=0 ";
                    siparisGuncelle=siparisGuncelle+" \r\n";
                    siparisGuncelle=siparisGuncelle+"select @sip_Guid=sth_sip_uid from STOK_HAREKETLERI where sth_Guid=@sth_Guid\r\n";
                    siparisGuncelle=siparisGuncelle+"\r\n";
                    siparisGuncelle=siparisGuncelle+"if @sip_Guid<>'' and @sip_Guid IS NOT NULL\r\n";
                    siparisGuncelle=siparisGuncelle+"BEGIN\r\n";
                    // The line being deleted is excluded from the sum, and ISNULL gives 0 when no
                    // other line exists. For example, lines of 4 and 6 on one order with the 6
                    // deleted leave a delivered quantity of 4.
                    siparisGuncelle=siparisGuncelle+"\tselect @sth_miktar=ISNULL(sum(sth_miktar),0) FROM STOK_HAREKETLERI where sth_sip_uid=@sip_Guid and sth_Guid<>@sth_Guid\r\n";
                    siparisGuncelle=siparisGuncelle+"\tupdate SIPARISLER SET sip_teslim_miktar=@sth_miktar where sip_Guid=@sip_Guid\r\n";
                    siparisGuncelle=siparisGuncelle+"END";

                    // The result of the order update is not checked, so the delete below runs
                    // whether it succeeded or not.
                    ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, siparisGuncelle);

                    #endregion

                    // Only when the stock movement row is removed are its device queue rows and
                    // address placement rows deleted.
                    if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM STOK_HAREKETLERI WHERE sth_Guid='" + SqlMetni(secilenGuid) + "'") == true)
                    {
                        #region Cihaz Kuyrugunu Sil
                        ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "delete from CIHAZ_HAREKETLERI where ChHar_master_uid=N'" + SqlMetni(secilenGuid) + "'");
                        #endregion

                        #region Adres Hareketi Sil

                        // Address rows are matched by series, sequence, type, depot and the line
                        // number, so the document's other lines keep their placements. "Satır
                        // Silindi" is shown only when this last delete also succeeds.
                        if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM MBTADRESYERLESIM WHERE EVRAKSERI='" + SqlMetni(txtEvrakSeri.Text) +"'" +
                            " AND EVRAKSIRA='" + SqlMetni(txtEvrakSira.Text) + "' AND EVRAKTIPI='" + SqlMetni(evrakTipi) + "'" +
                            " AND DEPONO='" + islemYapilanDepoNo + "' AND SIRANO='" + SqlMetni(secilenSatirNo) + "'") == true)
                        {
                            System.Windows.Forms.MessageBox.Show("Satır Silindi");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Adres Hareketi Silinemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                        
                        #endregion
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Mikro Fiş Satırı Silinemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                // The dialog reads its inputs from static fields, so they are set before it is
                // built. The stock code is that of the last selected line.
                if (lvListeUstBilgi.Items.Count > 0)
                {
                    frmTerminalAdresYerlesim.evrakSeri = txtEvrakSeri.Text;
                    frmTerminalAdresYerlesim.evrakSira = txtEvrakSira.Text;
                    frmTerminalAdresYerlesim.normalIade = normalIade;
                    frmTerminalAdresYerlesim.evrakTipi = evrakTipi;
                    frmTerminalAdresYerlesim.girisCikisTipi = girisCikisTipi;
                    frmTerminalAdresYerlesim.stokKodu = secilenStokKodu;
                    frmTerminalAdresYerlesim adresYerlesim = new frmTerminalAdresYerlesim();
                    adresYerlesim.ShowDialog();
                } 
            }


            // Both branches end here: the selection returns to its "no line" values, the delete
            // controls are hidden, and the detail list is reloaded on tab 1.
            secilenSatirNo = "0";
            secilenSatirID = "0";
            secilenGuid = "";


            pictureSatirSil.Visible = false;
            lblSatirSil.Visible = false;
            EvrakDetayYukle( tip,  cins);
            tabControl1.SelectedIndex = 1;
            txtBarkod.Focus();
        }
        #region Stok Arama Sekmesi Islemleri

        private void btnCE_Click(object sender, EventArgs e)
        {
            // Empties both stock search criteria.
            txtStokKoduArama.Text = "";
            txtStokAdiArama.Text = "";
        }

        private void txtStokKoduArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves from code to name and then to the search button, so a scanner's
                // Enter never starts a search by itself.
                txtStokAdiArama.Focus();
            }
        }

        private void txtStokAdiArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnArama.Focus();
            }
        }



        private void btnArama_Click(object sender, EventArgs e)
        {

            // When both criteria are empty, both boxes turn red and no query is sent.
            if (txtStokAdiArama.Text == "" && txtStokKoduArama.Text == "")
            {
                txtStokKoduArama.BackColor = Color.Red;
                txtStokAdiArama.BackColor = Color.Red;
                txtStokAdiArama.Focus();
            }
            else
            {
                txtStokKoduArama.BackColor = Color.LightGreen;
                txtStokAdiArama.BackColor = Color.LightGreen;
                System.Data.DataSet sds = ws.StokAramasiYap(txtStokKoduArama.Text, txtStokAdiArama.Text);
                System.Data.DataTable dt = sds.Tables["STOKARAMA"];
                // Both result lists are cleared before the null check, so old results disappear
                // even when the result set has no STOKARAMA table.
                lvListeStokArama.Items.Clear();
                lvPartiLot.Items.Clear();
                if (dt == null)
                    return;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dt.Rows[i];
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ListViewItem lvi = new ListViewItem(dr["sto_kod"].ToString());
                        lvi.SubItems.Add(dr["sto_isim"].ToString());
                        // The third column keeps sto_detay_takip, which the selection handler
                        // reads to decide whether a parti or lot must be picked.
                        lvi.SubItems.Add(dr["sto_detay_takip"].ToString());
                        lvListeStokArama.Items.Add(lvi);
                    }
                }
                // The system input panel is closed so it does not cover the result list.
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
            }
        }

        private void lvListeStokArama_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled == true)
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


                    // Parti-tracked (1) and lot-tracked (2) items must have a parti or lot picked
                    // before Continue appears. Items tracked with 0 or 3 can continue at once.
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

        /// <summary>
        /// Lists the parti and lot rows of a stock item for the depot in islemYapilanDepoNo, with
        /// the expiry date as day-month-year. The list is cleared first, so a missing PARTILOT
        /// table leaves it empty.
        /// </summary>
        private void PartiLotListesi(string stokKodu)
        {
            System.Data.DataSet sds = ws.PartiLotListesi(stokKodu, islemYapilanDepoNo.ToString());
            System.Data.DataTable dt = sds.Tables["PARTILOT"];
            lvPartiLot.Items.Clear();
            if (dt == null)
                return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.Rows[i];
                if (dr.RowState != DataRowState.Deleted)
                {
                    ListViewItem lvi = new ListViewItem(dr["pl_partikodu"].ToString());
                    lvi.SubItems.Add(dr["pl_lotno"].ToString());
                    lvi.SubItems.Add(String.Format("{0:dd-MM-yyyy}", dr["pl_son_kullanim_tar"]));
                    lvPartiLot.Items.Add(lvi);

                }
            }
        }

        private void lvPartiLot_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled == true)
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
            // Either a parti code or a lot number is enough to show Continue. With no row
            // selected, the values left from an earlier pick still count; btnDevam_Click clears
            // them.
            if (secilenPartiKodu != "" || secilenLotNo != "")
            {
                btnDevam.Visible = true;
            }
        }

        /// <summary>
        /// Moves a search pick to the entry tab. The document start values are reset, the stock
        /// code is written, and a simulated Enter on it runs the same lookup as typing it.
        /// </summary>
        private void btnDevam_Click(object sender, EventArgs e)
        {
            if (secilenStokKodu != "")
            {
                
                EvrakBaslangicDegerleri();
                txtStokKodu.Text = secilenStokKodu;
                txtStokKodu_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                tabControl1.SelectedIndex = 1;
                if (secilenDetayTakip == "0")
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
                else if (secilenDetayTakip == "1")
                {
                    txtPartiKodu.Text = secilenPartiKodu;
                    txtLotNo.Text = "0";
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
                else if (secilenDetayTakip == "2")
                {
                    txtPartiKodu.Text = secilenPartiKodu;
                    txtLotNo.Text = secilenLotNo;
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
            // The picks are cleared on every exit so the next search starts empty;
            // secilenDetayTakip is left as it is.
            secilenStokKodu = "";
            secilenPartiKodu = "";
            secilenLotNo = "";
        }
        #endregion

        private void txtEvrakSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // An empty series keeps focus. Otherwise Enter moves on to the sequence box.
                if (txtEvrakSeri.Text == "")
                {
                    txtEvrakSeri.Focus();
                }
                else
                {
                    txtEvrakSeri.SelectAll();
                    txtEvrakSira.Focus();
                }
            }
        }

        private void txtEvrakSira_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // An empty sequence keeps focus and a filled one does nothing further.
                // txtEvrakSeri_LostFocus also calls this handler after it fills the number.
                if (txtEvrakSira.Text == "")
                {
                    txtEvrakSira.Focus();
                }
                else
                { 
                }
            }
        }
        #region Sanal Klavye Islemleri Stok Arama Sekmesi
        private void txtStokKoduArama_GotFocus(object sender, EventArgs e)
        {
            // With the app's keyboard setting on, the system panel is closed and focus moves to
            // the search button before the keyboard dialog opens. The dialog gets the current text
            // through the static yazilanYazi, plus the box to write to and the button to use next.
            if (frmTerminalGiris.sanalKlavye == true)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
                btnArama.Focus();
                //klavyenin acildigi textboxtaki yazi yukleniyor
                frmTerminalKlavye.yazilanYazi = txtStokKoduArama.Text;
                frmTerminalKlavye goster = new frmTerminalKlavye(this, txtStokKoduArama, btnArama);
                goster.ShowDialog();
            }
            else
            { 
                // Without the app's keyboard setting, the system input panel is turned on for
                // typing.
                if(inputPanel1.Enabled==false)
                {
                    inputPanel1.Enabled=true;
                }
            }
        }

        private void txtStokAdiArama_GotFocus(object sender, EventArgs e)
        {
            // Same keyboard handling as the stock code box, for the stock name box.
            if (frmTerminalGiris.sanalKlavye == true)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
                btnArama.Focus();
                //klavyenin acildigi textboxtaki yazi yukleniyor
                frmTerminalKlavye.yazilanYazi = txtStokAdiArama.Text;
                frmTerminalKlavye goster = new frmTerminalKlavye(this, txtStokAdiArama, btnArama);
                goster.ShowDialog();
            }
            else
            {
                if (inputPanel1.Enabled == false)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }

        private void txtCariKodu_GotFocus(object sender, EventArgs e)
        {
            // Same keyboard handling for the customer code box, with the customer search button
            // used next.
            if (frmTerminalGiris.sanalKlavye == true)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
                btnCariAra.Focus();
                //klavyenin acildigi textboxtaki yazi yukleniyor
                frmTerminalKlavye.yazilanYazi = txtCariKodu.Text;
                frmTerminalKlavye goster = new frmTerminalKlavye(this, txtCariKodu, btnCariAra);
                goster.ShowDialog();
            }
            else
            {
                if (inputPanel1.Enabled == false)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }
        private void txtUnvan_GotFocus(object sender, EventArgs e)
        {
            // Same keyboard handling for the customer title box.
            if (frmTerminalGiris.sanalKlavye == true)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
                btnCariAra.Focus();
                //klavyenin acildigi textboxtaki yazi yukleniyor
                frmTerminalKlavye.yazilanYazi = txtUnvan.Text;
                frmTerminalKlavye goster = new frmTerminalKlavye(this, txtUnvan, btnCariAra);
                goster.ShowDialog();
            }
            else
            {
                if (inputPanel1.Enabled == false)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }
        #endregion

        private void frmTerminalIrsaliye_Closed(object sender, EventArgs e)
        {
            // txtEvrakSeri_LostFocus fills a new sequence only while sth_evrakno_sira is empty, so
            // clearing it here lets that lookup run again.
            gelenTip = -1;
            gelenCins = -1;
            sth_evrakno_seri = "";
            sth_evrakno_sira = "";
        }

        private void txtEvrakSeri_LostFocus(object sender, EventArgs e)
        {
            // Leaving the series box empty pulls focus back to it.
            if (txtEvrakSeri.Text == "")
            {
                txtEvrakSeri.Focus();
            }
            else
            {
                // With no stored sequence, the last number for this series and the type values is
                // fetched. The simulated Enter then runs the sequence box's empty check.
                if (sth_evrakno_sira == "")
                {
                    txtEvrakSira.Text = ws.SonIrsaliyeEvrakNo(txtEvrakSeri.Text, gelenTip, gelenCins, gelenNormalIade, gelenEvrakTip).ToString();
                    txtEvrakSira_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                }
            }
        }

        private void btnEtiketBasimEvragi_Click(object sender, EventArgs e)
        {
            // Either the label printing right or the supervisor right, each equal to 1, opens the
            // label print form.
            if (Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
            {

                frmTerminalEtiketBasim etiketBasim = new frmTerminalEtiketBasim();
                etiketBasim.ShowDialog();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Yetkiniz Yok");
            }
        }

        private void pictureBoxMusteriSec_Click(object sender, EventArgs e)
        {
            // The customer picker (tab 4) opens only while the customer field is editable.
            if (txtMusteriKodu.Enabled == true)
            {
                tabControl1.SelectedIndex = 4;
            }
        }

        private void txtUnvan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the title moves to the customer search button.
                btnCariAra.Focus();
            }
        }

        private void txtCariKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the customer code moves to the title box with its text selected.
                txtUnvan.SelectAll();
                txtUnvan.Focus();
            }
        }

        private void btnCariAramaTemizle_Click(object sender, EventArgs e)
        {
            // Clears both customer criteria and returns focus to the code box.
            txtCariKodu.Text = "";
            txtUnvan.Text = "";
            txtCariKodu.Focus();
        }

        private void btnCariAra_Click(object sender, EventArgs e)
        {
            // When both criteria are empty, both boxes turn red and no query is sent.
            if (txtCariKodu.Text == "" && txtUnvan.Text == "")
            {
                txtCariKodu.BackColor = Color.Red;
                txtUnvan.BackColor = Color.Red;
                txtUnvan.Focus();
            }
            else
            {
                txtCariKodu.BackColor = Color.LightGreen;
                txtUnvan.BackColor = Color.LightGreen;
                System.Data.DataSet sds = ws.CariAramasiYap(txtCariKodu.Text, txtUnvan.Text);
                System.Data.DataTable dt = sds.Tables["CARI_HESAPLAR_ARAMA"];
                // The list is cleared before the null check, so a result set with no
                // CARI_HESAPLAR_ARAMA table leaves it empty.
                lvListeMusteri.Items.Clear();

                if (dt == null)
                    return;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dt.Rows[i];
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ListViewItem lvi = new ListViewItem(dr["cari_kod"].ToString());
                        lvi.SubItems.Add(dr["cari_unvan1"].ToString() + "- " + dr["cari_unvan2"].ToString());
                        lvi.SubItems.Add(dr["cari_vdaire_adi"].ToString());
                        // The fourth column keeps the representative code, which the selection
                        // handler uses to pick the matching entry in cmbPlasiyer.
                        lvi.SubItems.Add(dr["cari_temsilci_kodu"].ToString());


                        lvListeMusteri.Items.Add(lvi);
                        
                    }
                }
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
            }
        }

        private void btnCariSecDevamEt_Click(object sender, EventArgs e)
        {
            // With no customer picked, focus returns to the search box. A pick is copied to the
            // main tab only while the customer field is editable, and the search tab is then
            // cleared.
            if (secilenMusteriKodu != "")
            {
                if (txtMusteriKodu.Enabled == true)
                {
                    txtMusteriKodu.Text = secilenMusteriKodu;
                    tabControl1.SelectedIndex = 0;
                    txtCariKodu.Text = "";
                    txtUnvan.Text = "";
                    lvListeMusteri.Items.Clear();
                    lvListeAdresler.Items.Clear();
                    
                
                }
            }
               
            else
            {
                txtCariKodu.Focus();
            }
        }

        private void lvListeMusteri_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled == true)
            {
                inputPanel1.Enabled = false;
            }
            // Only the first selected row is read. Its address list is loaded and Continue is
            // shown.
            for (int i = 0; i < lvListeMusteri.Items.Count; i++)
            {
                if (lvListeMusteri.Items[i].Selected == true)
                {
                    secilenMusteriKodu = lvListeMusteri.Items[i].SubItems[0].Text;
                    cari_temsilci_kodu = lvListeMusteri.Items[i].SubItems[3].Text;

                    lvListeAdresler.Items.Clear();

                    AdresleriDoldur(secilenMusteriKodu);
                    btnCariSecDevamEt.Visible = true;


                    break;
                }
            }

            // The ';' in the prefix makes the match exact on the code: code "A1" matches "A1;..."
            // but not "A10;...". When no entry matches, the current salesperson stays selected.
            // The loop also runs with no row selected, using the representative code from an
            // earlier pick.
            for (int i = 0; i < cmbPlasiyer.Items.Count; i++)
            {

                if (cmbPlasiyer.Items[i].ToString().StartsWith(cari_temsilci_kodu + ";"))
                {
                    cmbPlasiyer.SelectedIndex = i;
                    break;
                }

            }

        }
    }
}
