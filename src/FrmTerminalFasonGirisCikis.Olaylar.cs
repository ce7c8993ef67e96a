/*
 * Records stock movements for one document, identified by series and sequence, in a chosen depot.
 * The user can scan barcodes, pick stock through a search with party and lot lists, pick a
 * customer through a search with its addresses, and delete document lines. Selection handlers copy
 * list-view columns into shared `secilen...` fields, and action buttons later read those fields
 * and reset them. Choosing a depot sets `islemYapilanDepoNo` and derives the document series and
 * next number from `ws`. Deletes send SQL text built here to `ws.sqlCalistir`. When
 * `frmTerminalGiris.sanalKlavye` is set, text fields open a modal on-screen keyboard instead of
 * `inputPanel1`.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace WS
{
    public partial class FrmTerminalFasonGirisCikis : Form
    {
        /// <summary>
        /// With `chkSil` checked the button deletes instead of adding. The confirmation defaults to
        /// No, and only a unique label (`uniqueEtiketMi`) is deleted, after which
        /// `EvrakBaslangicDegerleri` resets the entry state. Unchecked, it adds a line through
        /// `Ekle`. Both paths end with focus on the barcode field so the next scan lands there.
        /// </summary>
        private void btnEkle_Click(object sender, EventArgs e)
        {
            if (chkSil.Checked)
            {
                if (MessageBox.Show("Okutulan Barkod Tek satırı silinecektir.\nSeçiminizi onaylıyor musunuz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (uniqueEtiketMi)
                    {
                        ws.BarkodTekSil(txtBarkod.Text, evrakTipi, txtEvrakSeri.Text, txtEvrakSira.Text, girisCikisTipi, islemYapilanDepoNo, gelenTip, gelenCins, gelenEvrakTip);
                        EvrakBaslangicDegerleri();
                    }
                    else
                    {
                        MessageBox.Show("Buradan sadece Unique etiket Silinme işlemi yapılabilir.");
                    }
                }
            }
            else
            {
                Ekle();
            }
            txtBarkod.Focus();
        }

        private void cmbDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo items are text of the form "number;...", and the part before the first
            // semicolon is parsed as the depot number, so "3;Main" gives 3. int.Parse throws if
            // that part is not numeric.
            islemYapilanDepoNo = int.Parse(cmbDepo.Text.Split(';')[0]);
            if (frmTerminalGiris.varsayilanAdresDepoNoOlsun)
            {
                txtAdresKodu.Text = islemYapilanDepoNo.ToString();
            }

            // A non-empty reply turns the fifo mode on and keeps the reply in `fifoTipi`. An empty
            // reply clears both, so the pair always describes the last depot selected.
            String fifoIrsaliye = ws.depodaUgulanacakDepoTipiIrsaliye(islemYapilanDepoNo.ToString());
            if (fifoIrsaliye != "")
            {
                fifoVarmi = true;
                fifoTipi = fifoIrsaliye;
            }
            else
            {
                fifoVarmi = false;
                fifoTipi = "";
            }
            // Both printer lists are reloaded on every depot change.
            Yazicilar();
            YazicilarStok();
            // Series choice runs in this order. When the terminal setting is on, the series is "M"
            // plus the terminal number. Otherwise the configured default exit series is used, but
            // only for "C" movements. Entry movements, or an empty default, fall back to the last
            // series `ws` reports for this depot and these document kinds.
            string seri = "";
            if (frmTerminalGiris.seriNoElterminalineGoremi)
            {
                seri = "M" + frmTerminalGiris.terminalNo;
            }
            else
            {
                if (frmTerminalGiris.seriNoElterminalineGoremi)
                    seri = "M" + frmTerminalGiris.terminalNo;
                else
                {
                    if (frmTerminalGiris.CIKISIRSALIYESIVARSAYILANSERI == "")
                        seri = ws.SonStokHarEvrakSeri(islemYapilanDepoNo.ToString(), gelenCins, gelenTip, gelenEvrakTip);
                    else
                    {
                        if (girisCikisTipi == "C")
                        {
                            seri = frmTerminalGiris.CIKISIRSALIYESIVARSAYILANSERI;
                        }
                        else
                        {
                            seri = ws.SonStokHarEvrakSeri(islemYapilanDepoNo.ToString(), gelenCins, gelenTip, gelenEvrakTip);
                        }
                    }
                }
            }
            txtEvrakSeri.Text = seri;
            // The next sequence is the service's highest number plus one, and the depot is not
            // passed to that call. For example, a reply of 41 puts 42 in the field.
            int evrakSira = ws.SonStokHarEvrakNoDeposuz(txtEvrakSeri.Text, gelenCins, gelenTip, gelenEvrakTip) + 1;
            txtEvrakSira.Text = evrakSira.ToString();

        }
        /// <summary>
        /// Enter in the address field submits the line, because the address is the last field
        /// filled.
        /// </summary>
        private void txtAdresKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Ekle();
            }
        }
        /// <summary>
        /// Enter after the party code moves focus according to `sto_detay_takip`. Mode 1 goes
        /// straight to quantity, and mode 2 goes to the lot number first. Other modes leave focus
        /// where it is.
        /// </summary>
        private void txtPartiKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (sto_detay_takip == 1)
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
                else if (sto_detay_takip == 2)
                {
                    txtLotNo.SelectAll();
                    txtLotNo.Focus();
                }
            }
        }
        /// <summary>
        /// In mode 2 the lot completes the party/lot pair, so Enter moves on to quantity.
        /// </summary>
        private void txtLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (sto_detay_takip == 2)
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();

                }
            }
        }
        /// <summary>
        /// Mode 3 takes a serial number before the quantity.
        /// </summary>
        private void txtSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (sto_detay_takip == 3)
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
        }
        /// <summary>
        /// The new quantity is reset and the change button disabled before the scan for a selected
        /// row, so both stay in that state when no row is selected. Only the first selected row is
        /// read. The expected columns are 0 row id, 1 stock code, 3 quantity, 4 party, 5 lot, 6
        /// line number and 7 guid.
        /// </summary>
        private void lvListeUstBilgi_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtYeniMiktar.Text = "0";
            btnMiktarDegistir.Enabled = false;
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
            // "0" means no row. The loop never clears these fields, so with nothing selected they
            // keep the last row's values until `pictureSatirSil_Click` sets them back to "0".
            if (secilenSatirID != "0")
            {
                txtYeniMiktar.Text = secilenMiktar;
                btnMiktarDegistir.Enabled = true;
                pictureSatirSil.Visible = true;
                lblSatirSil.Visible = true;
            }

        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }
        /// <summary>
        /// With dynamic depots off, the selected line is deleted directly. With them on, the
        /// address placement dialog opens for this document instead, and only when the list has
        /// rows. Both branches end with the same reset and reload.
        /// </summary>
        private void pictureSatirSil_Click(object sender, EventArgs e)
        {
            if (frmTerminalGiris.dinamikDepoAktif == false)
            {
                if (MessageBox.Show("Seçili olan satır silinecektir.\nSeçiminizi onaylıyor musunuz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The order the line delivers is read while the line is still there: its
                    // delivered quantity becomes what the order's other lines hold.
                    string siparisGuncelle = "";
                    // Worked case: an order has movement lines of 5 and 3, and the 3 line is
                    // deleted. The delivered quantity becomes 5, and ISNULL makes it 0 when no
                    // other lines exist. The result of this call is not checked before the delete
                    // runs.
                    siparisGuncelle = "--sipariş miktarını guncelle\r\ndeclare @sth_Guid nvarchar(50)\r\nDECLARE @sip_Guid nvarchar(50)\r\ndeclare @sth_miktar float ";
                    siparisGuncelle = siparisGuncelle + " ";
                    siparisGuncelle = siparisGuncelle + " set @sth_Guid='" + SqlMetni(secilenGuid) + "'";
                    siparisGuncelle = siparisGuncelle + " set @sth_miktar=0  \r\nselect @sip_Guid=sth_sip_uid from STOK_HAREKETLERI where sth_Guid=@sth_Guid\r\n\r\nif @sip_Guid<>'' and @sip_Guid IS NOT NULL\r\nBEGIN\r\n\tselect @sth_miktar=ISNULL(sum(sth_miktar),0) FROM STOK_HAREKETLERI where sth_sip_uid=@sip_Guid and sth_Guid<>@sth_Guid\r\n\tupdate SIPARISLER SET sip_teslim_miktar=@sth_miktar where sip_Guid=@sip_Guid\r\nEND";
                    ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, siparisGuncelle);

                    // Device-movement rows and address rows are removed only after the
                    // stock-movement delete reports success. The device-movement result is not
                    // checked, so the message shown depends only on the address delete. Address
                    // rows are matched by document series, sequence, type, depot and the selected
                    // line number.
                    if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM STOK_HAREKETLERI WHERE sth_Guid='" + SqlMetni(secilenGuid) + "'") == true)
                    {
                        ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "delete from CIHAZ_HAREKETLERI where ChHar_master_uid=N'" + SqlMetni(secilenGuid) + "'");

                        if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM MBTADRESYERLESIM WHERE EVRAKSERI='" + SqlMetni(txtEvrakSeri.Text) + "' AND EVRAKSIRA='" + SqlMetni(txtEvrakSira.Text) + "' AND EVRAKTIPI='" + SqlMetni(Convert.ToString(evrakTipi)) + "' AND DEPONO='" + islemYapilanDepoNo + "' AND SIRANO='" + SqlMetni(secilenSatirNo) + "'") == true)
                        {
                            MessageBox.Show("Satır Silindi");
                        }
                        else
                        {
                            MessageBox.Show("Adres Hareketi Silinemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Mikro Fiş Satırı Silinemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                if (lvListeUstBilgi.Items.Count > 0)
                {

                    // These static fields carry the document context into the dialog, so they must
                    // be set before the dialog is constructed and shown.
                    WS.frmTerminalAdresYerlesim.evrakSeri = txtEvrakSeri.Text;
                    WS.frmTerminalAdresYerlesim.evrakSira = txtEvrakSira.Text;
                    WS.frmTerminalAdresYerlesim.normalIade = normalIade;
                    WS.frmTerminalAdresYerlesim.evrakTipi = evrakTipi;
                    WS.frmTerminalAdresYerlesim.girisCikisTipi = girisCikisTipi;
                    frmTerminalAdresYerlesim frmTerminalAdresYerlesim = new frmTerminalAdresYerlesim();
                    frmTerminalAdresYerlesim.ShowDialog();
                }
            }
            // This runs after both branches, even when the user answered No. The selection is
            // always cleared, the delete controls hidden, and the detail list reloaded on tab 1.
            secilenSatirNo = "0";
            secilenSatirID = "0";
            secilenGuid = "";
            pictureSatirSil.Visible = false;
            lblSatirSil.Visible = false;
            EvrakDetayYukle(tip, cins);
            tabControl1.SelectedIndex = 1;
            txtBarkod.Focus();
        }
        private void btnCE_Click(object sender, EventArgs e)
        {
            txtStokKoduArama.Text = "";
            txtStokAdiArama.Text = "";
        }
        private void txtStokKoduArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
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
        /// <summary>
        /// At least one search term is required; with both empty, the fields turn red and focus
        /// moves to the name field. Otherwise both the stock list and the party/lot list are
        /// cleared, so lots from an earlier stock do not stay on screen. If the STOKARAMA table is
        /// missing, the lists stay empty.
        /// </summary>
        private void btnArama_Click(object sender, EventArgs e)
        {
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
                DataSet ds = ws.StokAramasiYap(txtStokKoduArama.Text, txtStokAdiArama.Text);
                DataTable dt = ds.Tables["STOKARAMA"];
                lvListeStokArama.Items.Clear();
                lvPartiLot.Items.Clear();
                if (dt == null) return;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // Rows marked Deleted are skipped, because reading the current values of a
                    // deleted DataRow throws.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ListViewItem itm = new ListViewItem(dr["sto_kod"].ToString());
                        itm.SubItems.Add(dr["sto_isim"].ToString());
                        // The third column holds the tracking mode, which
                        // `lvListeStokArama_SelectedIndexChanged` reads back by index 2.
                        itm.SubItems.Add(dr["sto_detay_takip"].ToString());
                        lvListeStokArama.Items.Add(itm);
                    }
                }
                // The soft input panel is hidden after results arrive so that it does not cover
                // the list.
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Modes "1" and "2" load the party/lot list, and `btnDevam` appears only after a pick
        /// there. Modes "0" and "3" show `btnDevam` at once. Nothing here hides the button again.
        /// </summary>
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
        /// Lists the party and lot entries for the stock in the current depot, with expiry shown as
        /// day-month-year. A DBNull expiry formats to an empty string.
        /// </summary>
        private void PartiLotListesi(string stokKodu)
        {
            DataSet ds = ws.PartiLotListesi(stokKodu, islemYapilanDepoNo.ToString());
            DataTable dt = ds.Tables["PARTILOT"];
            lvPartiLot.Items.Clear();
            if (dt == null) return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                if (dr.RowState != DataRowState.Deleted)
                {
                    ListViewItem itm = new ListViewItem(dr["pl_partikodu"].ToString());
                    itm.SubItems.Add(dr["pl_lotno"].ToString());
                    itm.SubItems.Add(string.Format("{0:dd-MM-yyyy}", dr["pl_son_kullanim_tar"]));
                    lvPartiLot.Items.Add(itm);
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
            // `btnDevam` shows once either the party or the lot is non-empty.
            if (secilenPartiKodu != "" || secilenLotNo != "")
            {
                btnDevam.Visible = true;
            }
        }
        /// <summary>
        /// Copies the picked stock to the main tab and raises the stock-code Enter handler, so the
        /// same lookup runs as for a scan. Party and lot are then filled by mode: mode 1 gets the
        /// party with lot "0", and mode 2 gets both. The picked values are cleared afterwards even
        /// when no stock was picked. `secilenDetayTakip` is not cleared here.
        /// </summary>
        private void btnDevam_Click(object sender, EventArgs e)
        {
            if (secilenStokKodu != "")
            {
                EvrakBaslangicDegerleri();
                txtStokKodu.Text = secilenStokKodu;
                txtStokKodu_KeyDown(sender, new KeyEventArgs(Keys.Enter)); //butona basıldığında enter ile okutmuş gibi davranıyor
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
            secilenStokKodu = "";
            secilenPartiKodu = "";
            secilenLotNo = "";
        }
        /// <summary>
        /// An empty series keeps focus in place. Otherwise focus moves on to the sequence field.
        /// </summary>
        private void txtEvrakSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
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
        /// <summary>
        /// Only the empty case acts, by keeping focus in the sequence field.
        /// </summary>
        private void txtEvrakSira_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtEvrakSira.Text == "")
                {
                    txtEvrakSira.Focus();
                }
                else
                {

                }
            }
        }

        /// <summary>
        /// With the on-screen keyboard, focus moves to the search button first, so returning from
        /// the modal keyboard does not land on this field and raise GotFocus again. The current
        /// text goes in through the static `yazilanYazi`. The keyboard gets the target field and
        /// the button, and it is disposed once the dialog closes. Without the on-screen keyboard,
        /// the soft input panel is enabled instead.
        /// </summary>
        private void txtStokKoduArama_GotFocus(object sender, EventArgs e)
        {
            if (frmTerminalGiris.sanalKlavye)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
                btnArama.Focus();
                WS.frmTerminalKlavye.yazilanYazi = txtStokKoduArama.Text;
                frmTerminalKlavye frmTerminalKlavye = new frmTerminalKlavye(this, txtStokKoduArama, btnArama);
                frmTerminalKlavye.ShowDialog();
                frmTerminalKlavye.Dispose();
            }
            else
            {
                if (inputPanel1.Enabled == false)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Same pattern as the stock-code search field, targeting the stock-name field.
        /// </summary>
        private void txtStokAdiArama_GotFocus(object sender, EventArgs e)
        {
            if (frmTerminalGiris.sanalKlavye)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
                btnArama.Focus();
                WS.frmTerminalKlavye.yazilanYazi = txtStokAdiArama.Text;
                frmTerminalKlavye frmTerminalKlavye = new frmTerminalKlavye(this, txtStokAdiArama, btnArama);
                frmTerminalKlavye.ShowDialog();
                frmTerminalKlavye.Dispose();
            }
            else
            {
                if (inputPanel1.Enabled == false)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Same pattern, with the customer search button as the focus target.
        /// </summary>
        private void txtCariKodu_GotFocus(object sender, EventArgs e)
        {
            if (frmTerminalGiris.sanalKlavye)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
                btnCariAra.Focus();
                WS.frmTerminalKlavye.yazilanYazi = txtCariKodu.Text;
                frmTerminalKlavye frmTerminalKlavye = new frmTerminalKlavye(this, txtCariKodu, btnCariAra);
                frmTerminalKlavye.ShowDialog();
                frmTerminalKlavye.Dispose();
            }
            else
            {
                if (inputPanel1.Enabled == false)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Same pattern for the title field, also using the customer search button.
        /// </summary>
        private void txtUnvan_GotFocus(object sender, EventArgs e)
        {
            if (frmTerminalGiris.sanalKlavye)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
                btnCariAra.Focus();
                WS.frmTerminalKlavye.yazilanYazi = txtUnvan.Text;
                frmTerminalKlavye frmTerminalKlavye = new frmTerminalKlavye(this, txtUnvan, btnCariAra);
                frmTerminalKlavye.ShowDialog();
                frmTerminalKlavye.Dispose();
            }
            else
            {
                if (inputPanel1.Enabled == false)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Sets both values to -1 whenever the form closes.
        /// </summary>
        private void FrmTerminalFasonGirisCikis_Closed(object sender, EventArgs e)
        {
            gelenTip = -1;
            gelenCins = -1;
        }

        /// <summary>
        /// Leaving the series field empty pulls focus back to it. Otherwise the sequence is
        /// replaced by the service's waybill number, used as returned with no +1 unlike the depot
        /// handler. The sequence Enter handler then runs. This overwrites the sequence that the
        /// depot change set.
        /// </summary>
        private void txtEvrakSeri_LostFocus(object sender, EventArgs e)
        {
            if (txtEvrakSeri.Text == "")
            {
                txtEvrakSeri.Focus();
            }
            else
            {
                txtEvrakSira.Text = ws.SonIrsaliyeEvrakNo(txtEvrakSeri.Text, gelenTip, gelenCins, gelenNormalIade, gelenEvrakTip).ToString();
                txtEvrakSira_KeyDown(sender, new KeyEventArgs(Keys.Enter));
            }
        }

        /// <summary>
        /// Either the label-printing right or the supervisor flag, each equal to 1, opens the label
        /// printing form.
        /// </summary>
        private void btnEtiketBasimEvragi_Click(object sender, EventArgs e)
        {
            if (Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
            {
                frmTerminalEtiketBasim frmTerminalEtiketBasim = new frmTerminalEtiketBasim();
                frmTerminalEtiketBasim.ShowDialog();
            }
            else
            {
                MessageBox.Show("Yetkiniz Yok");
            }
        }

        /// <summary>
        /// Goes to the customer search tab (index 4) only while the customer field is editable.
        /// </summary>
        private void pictureBoxMusteriSec_Click(object sender, EventArgs e)            //Cari İşlemlerine Tıklandığında
        {
            if (txtMusteriKodu.Enabled)
            {
                tabControl1.SelectedIndex = 4;
            }
        }

        private void txtUnvan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnCariAra.Focus();
            }
        }

        private void txtCariKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtUnvan.SelectAll();
                txtUnvan.Focus();
            }
        }

        private void btnCariAramaTemizle_Click(object sender, EventArgs e)
        {
            txtCariKodu.Text = "";
            txtUnvan.Text = "";
            txtCariKodu.Focus();
        }

        /// <summary>
        /// Follows the same rule as the stock search. The title column joins the two title parts as
        /// "part1- part2". Column 3 holds the representative code, which the selection handler
        /// reads.
        /// </summary>
        private void btnCariAra_Click(object sender, EventArgs e)
        {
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
                DataSet ds = ws.CariAramasiYap(txtCariKodu.Text, txtUnvan.Text);
                DataTable dt = ds.Tables["CARI_HESAPLAR_ARAMA"];
                lvListeMusteri.Items.Clear();

                if (dt == null) return;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ListViewItem itm = new ListViewItem(dr["cari_kod"].ToString());
                        itm.SubItems.Add(dr["cari_unvan1"].ToString() + "- " + dr["cari_unvan2"].ToString());
                        itm.SubItems.Add(dr["cari_vdaire_adi"].ToString());
                        itm.SubItems.Add(dr["cari_temsilci_kodu"].ToString());
                        lvListeMusteri.Items.Add(itm);
                    }
                }
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The picked customer is copied only while the customer field is enabled; otherwise the
        /// click does nothing. After returning to tab 0, the search fields and both lists are
        /// cleared.
        /// </summary>
        private void btnCariSecDevamEt_Click(object sender, EventArgs e)
        {
            if (secilenMusteriKodu != "")
            {
                if (txtMusteriKodu.Enabled)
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

        /// <summary>
        /// The selection stores the customer and representative code and loads the addresses. The
        /// loop below then selects the salesperson whose text begins with that code plus ";", so
        /// "P1" matches "P1;Name" but not "P10;Name". With no match, the combo keeps its current
        /// choice. With no row selected, the previous representative code is reused.
        /// </summary>
        private void lvListeMusteri_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled == true)
            {
                inputPanel1.Enabled = false;
            }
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

            for (int i = 0; i < cmbPlasiyer.Items.Count; i++)
            {
                if (cmbPlasiyer.Items[i].ToString().StartsWith(cari_temsilci_kodu + ";"))
                {
                    cmbPlasiyer.SelectedIndex = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Each address row shows the address number and its parts joined by single spaces in a
        /// fixed order. Empty parts leave doubled spaces. A missing result table leaves the list
        /// empty.
        /// </summary>
        private void AdresleriDoldur(string CariKodu)
        {
            DataSet ds = ws.CariHesapAdresleri(CariKodu);
            DataTable dt = ds.Tables["CARI_HESAP_ADRESLERI_ARAMA"];
            lvListeAdresler.Items.Clear();

            if (dt == null) return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                if (dr.RowState != DataRowState.Deleted)
                {
                    ListViewItem itm = new ListViewItem(dr["adr_adres_no"].ToString());
                    itm.SubItems.Add(dr["adr_cadde"].ToString() + " " + dr["adr_mahalle"].ToString() + " " + dr["adr_sokak"].ToString() + " " + dr["adr_Semt"].ToString() + " " + dr["adr_Daire_No"].ToString() + " " + dr["adr_ilce"].ToString() + " " + dr["adr_il"].ToString());
                    lvListeAdresler.Items.Add(itm);
                }
            }
        }

    }
}
