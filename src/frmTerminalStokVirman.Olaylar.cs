/*
 * Runs the event handlers of a handheld stock transfer form. The user picks a depot, a document
 * series and a number, then enters an outgoing stock and an incoming stock, each by barcode, stock
 * code or a search tab. The detail list edits or deletes saved lines through `ws.sqlCalistir`
 * calls. Values picked in the search and detail lists are kept in `secilen*` fields until
 * `btnDevam`, `btnMiktarDegistir` or `pictureSatirSil` reads and clears them. The static `gelen*`
 * values are shared by every instance of the form and feed document numbering.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WS.WSOtomasyon;
using Microsoft.WindowsCE.Forms;



namespace WS
{
	public partial class frmTerminalStokVirman : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so these values persist across instances of the form; the close handler resets
		/// only `gelenTip` and `gelenCins`, and the rest keep their last values.
		/// </summary>
		public static string baslikYazisi="";
		public static int gelenTip=-1;
		public static int gelenCins=-1;
		public static int gelenEvrakTip=-1;
		public static int gelenNormalIade=-1;
		public static int gelenDisTicaretTuru=-1;
		/// <summary>
		/// `evrakTipi` is one of the filter values in the address-placement queries used for delete
		/// and quantity change.
		/// </summary>
		public static string evrakTipi="";
		public static string normalIade="";
		public static string girisCikisTipi="";

		/// <summary>
		/// Escapes text placed inside quoted SQL literals by doubling each apostrophe, so `AB'C`
		/// becomes `AB''C`; null gives an empty string instead of throwing.
		/// </summary>
		private static string SqlMetni(string deger)
		{
			if (deger == null)
				return "";
			return deger.Replace("'", "''");
		}

		private void btnEkle_Click(object sender, System.EventArgs e)
		{
            Ekle();
		}

		private void cmbDepo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string baslik =cmbDepo.Text;
			string[] bol;
			string rakam;
			// The combo text is expected to hold the depot number before the first semicolon, so
			// `3;Merkez` yields 3; a non-numeric prefix makes `Int32.Parse` throw.
			bol=baslik.Split(';');
			rakam=bol[0];
			islemYapilanDepoNo = Int32.Parse(rakam);
			// Hands the new depot number to the label printing form's static methods, so printers
			// follow the depot selection.
			frmTerminalEtiketBasim.DepoYazicilari(islemYapilanDepoNo.ToString());
			frmTerminalEtiketBasim.DepoStokYazicilari(islemYapilanDepoNo.ToString());
			// When the login setting is on, the address box defaults to the depot number and
			// replaces any address already typed.
			if (frmTerminalGiris.varsayilanAdresDepoNoOlsun)
			{
				this.txtAdresKodu.Text  = islemYapilanDepoNo.ToString();
			}
		}

		
		private void txtAdresKodu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				Ekle();
			}
		}
		
		private void txtPartiKodu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter moves on by tracking type: batch-tracked stock goes to quantity,
				// lot-tracked stock goes to the lot box, and any other type leaves focus where it
				// is.
				if (sto_detay_takip==(int)StokSinifi.PartiliTakip)
				{
					this.txtMiktar.SelectAll();
					this.txtMiktar.Focus();
				}
				else if (sto_detay_takip==(int)StokSinifi.LotluTakip)
				{
					this.txtLotNo.SelectAll();
					this.txtLotNo.Focus();
				}
			}
		}

		private void txtLotNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (sto_detay_takip==(int)StokSinifi.LotluTakip)
				{
					this.txtMiktar.SelectAll();
					this.txtMiktar.Focus();
				}
			}
		}
		
		private void txtSeri_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (sto_detay_takip==(int)StokSinifi.SeriTakip)
				{
					this.txtMiktar.SelectAll();
					this.txtMiktar.Focus();
				}
			}
		}

   
        private void lvListeUstBilgi_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // Clears the quantity box and disables the change button first, so they are re-enabled
            // only through the check below.
            this.txtYeniMiktar.Text = "0";
            this.btnMiktarDegistir.Enabled = false;
            // Takes the first selected row; its sub-item positions 0, 3, 6 and 7 supply the ID,
            // quantity, line number and Guid used by delete and update.
            for (int i=0;i<lvListeUstBilgi.Items.Count;i++)
            {
                if (this.lvListeUstBilgi.Items[i].Selected == true)
                {
                    secilenSatirID = this.lvListeUstBilgi.Items[i].SubItems[0].Text;
                    secilenMiktar = this.lvListeUstBilgi.Items[i].SubItems[3].Text;
                    secilenSatirNo = this.lvListeUstBilgi.Items[i].SubItems[6].Text;
                    secilenGuid = this.lvListeUstBilgi.Items[i].SubItems[7].Text;

                    break;
                }

            }
            // "0" is the no-row value that the delete and update handlers write back after they
            // finish.
            if (secilenSatirID != "0")
            {
                this.txtYeniMiktar.Text = secilenMiktar;
                this.btnMiktarDegistir.Enabled = true;
                pictureSatirSil.Visible = true;
                lblSatirSil.Visible = true;

            }
        }

		private void pictureSatirSil_Click(object sender, System.EventArgs e)
		{
			if (System.Windows.Forms.MessageBox.Show("Seçili olan satır silinecektir." + "\n" + "Seçiminizi onaylıyor musunuz?","Soru",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2 ) == System.Windows.Forms.DialogResult.Yes)
			{
				// Deletes the stock movement row by Guid first; if that call returns false,
				// nothing else is deleted and an error is shown.
				if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi,frmTerminalGiris.sifre ,"DELETE FROM STOK_HAREKETLERI WHERE sth_Guid='"+ SqlMetni(secilenGuid)+ "'"))
				{
					
					// The result of this device-movement delete is not checked; the message shown
					// depends only on the address-placement delete that follows.
					ws.sqlCalistir(frmTerminalGiris.kullaniciAdi,frmTerminalGiris.sifre ,"delete from CIHAZ_HAREKETLERI where ChHar_master_uid=N'"+ SqlMetni(secilenGuid)+ "'");


					if 
						(
							ws.sqlCalistir
							(
								frmTerminalGiris.kullaniciAdi,
								frmTerminalGiris.sifre ,
								"DELETE FROM MBTADRESYERLESIM WHERE EVRAKSERI='" + SqlMetni(this.txtEvrakSeri.Text) + "' AND EVRAKSIRA='" + SqlMetni(this.txtEvrakSira.Text) + "' AND EVRAKTIPI='" + SqlMetni(evrakTipi) + "' AND DEPONO='" + islemYapilanDepoNo + "' AND SIRANO='" + SqlMetni(secilenSatirNo) + "'"
							)
						)
					{
						System.Windows.Forms.MessageBox.Show("Satır Silindi");
					}
					else
					{
                        System.Windows.Forms.MessageBox.Show("Adres Hareketi Silinemedi.", "Hata", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}

				}
				else
				{
                    System.Windows.Forms.MessageBox.Show("Mikro Fiş Satırı Silinemedi.", "Hata", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
			}
			
			// Runs whether the user confirmed or cancelled: the selection is cleared, the delete
			// controls are hidden and the detail list is reloaded with `tip` and `cins`.
			secilenSatirNo = "0";
            secilenSatirID = "0";
            secilenGuid = "";
            pictureSatirSil.Visible = false;
            lblSatirSil.Visible = false;
            EvrakDetayYukle(tip, cins);
            tabControl1.SelectedIndex = 1;
            txtBarkod.Focus();
		}

		private void btnCE_Click(object sender, System.EventArgs e)
		{
			txtStokKoduArama.Text = "";
			txtStokAdiArama.Text = "";
		}

		private void txtStokKoduArama_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtStokAdiArama.Focus();
			}
		}

		private void txtStokAdiArama_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.btnArama.Focus();
			}
		}

		private void btnArama_Click(object sender, System.EventArgs e)
		{
			// At least one of code or name must be given; an empty search turns both boxes red and
			// returns focus to the name box.
			if (this.txtStokAdiArama.Text!="" || this.txtStokKoduArama.Text!="")
			{
				this.txtStokKoduArama.BackColor = System.Drawing.Color.LightGreen;
				this.txtStokAdiArama.BackColor = System.Drawing.Color.LightGreen;

				DataSet dsStokArama = ws.StokAramasiYap(this.txtStokKoduArama.Text,this.txtStokAdiArama.Text);
				DataTable dt = dsStokArama.Tables["STOKARAMA"];
				this.lvListeStokArama.Items.Clear();
				this.lvPartiLot.Items.Clear();
				
				// Both lists are already cleared at this point, so a missing result table leaves
				// them empty.
				if (dt == null)
					return;

				for (int i=0;i<dt.Rows.Count;i++)
				{
					DataRow dr = dt.Rows[i];
					// Rows marked deleted are skipped, so only live rows are shown.
					if (dr.RowState!=DataRowState.Deleted)
					{
						System.Windows.Forms.ListViewItem yeni = new System.Windows.Forms.ListViewItem(dr["sto_kod"].ToString());
						yeni.SubItems.Add(dr["sto_isim"].ToString());
						yeni.SubItems.Add(dr["sto_detay_takip"].ToString());
						this.lvListeStokArama.Items.Add(yeni);
					}	
				}
				
				// Closes the system input panel after a search so the result list is not covered.
				if(this.inputPanel1.Enabled == true)
				{
					this.inputPanel1.Enabled = false;
				}	
			}
			else
			{
				this.txtStokKoduArama.BackColor = System.Drawing.Color.Red;
				this.txtStokAdiArama.BackColor = System.Drawing.Color.Red;
				this.txtStokAdiArama.Focus();
			}
		}

		private void lvListeStokArama_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.inputPanel1.Enabled == true)
			{
				this.inputPanel1.Enabled = false;
			}

			for (int i=0;i<lvListeStokArama.Items.Count;i++)
			{
				if (this.lvListeStokArama.Items[i].Selected == true)
				{
					secilenStokKodu = this.lvListeStokArama.Items[i].SubItems[0].Text;
					secilenDetayTakip = this.lvListeStokArama.Items[i].SubItems[2].Text;
					this.lvPartiLot.Items.Clear();

					 // Tracking codes "1" and "2" load the batch/lot list, and the continue button
					 // then waits for a pick there; "0" and "3" show the continue button at once;
					 // other codes do nothing.
					 if (secilenDetayTakip=="1" || secilenDetayTakip =="2")
					{
						PartiLotListesi(secilenStokKodu);
					}
					else if (secilenDetayTakip == "0" || secilenDetayTakip =="3")
					{
						this.btnDevam.Visible = true;
					}
			
					break;
				}
			}
		}

		private void PartiLotListesi(string stokKodu)
		{
			// Queries batch/lot rows with quantities for the stock in the currently selected
			// depot, so picking a depot beforehand matters.
			DataSet dsPartiLot = ws.PartiLotListesiMiktarli(stokKodu, islemYapilanDepoNo);
			DataTable dt = dsPartiLot.Tables["PARTILOTMIKTARLI"];
			this.lvPartiLot.Items.Clear();
			
			if (dt == null)
				return;

			for (int i=0;i<dt.Rows.Count;i++)
			{
				DataRow dr = dt.Rows[i];
				if (dr.RowState!=DataRowState.Deleted)
				{
					System.Windows.Forms.ListViewItem yeni = new System.Windows.Forms.ListViewItem(dr["pl_partikodu"].ToString());
					yeni.SubItems.Add(dr["pl_lotno"].ToString());
					// Expiry dates are shown in a day-month-year pattern.
					yeni.SubItems.Add(string.Format("{0:dd-MM-yyyy}",dr["pl_son_kullanim_tar"]));
                    yeni.SubItems.Add(dr["PartiLotMiktar"].ToString());
					
					this.lvPartiLot.Items.Add(yeni);
				}	
			}
		}

		private void lvPartiLot_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.inputPanel1.Enabled == true)
			{
				this.inputPanel1.Enabled = false;
			}

			for (int i=0;i<lvPartiLot.Items.Count;i++)
			{
				if (this.lvPartiLot.Items[i].Selected == true)
				{
					secilenPartiKodu = this.lvPartiLot.Items[i].SubItems[0].Text;
					secilenLotNo = this.lvPartiLot.Items[i].SubItems[1].Text;
					
					break;	
				}
			}

			// The continue button appears when either a batch code or a lot number was read from
			// the selected row.
			if (secilenPartiKodu!="" || secilenLotNo!="")
			{
				this.btnDevam.Visible = true;
			}
		}

		private void btnDevam_Click(object sender, System.EventArgs e)
		{
			// `chkVirmanSecimi` sends the picked stock to the outgoing fields when unchecked and
			// to the incoming fields when checked.
			if (!chkVirmanSecimi.Checked)
			{
				if (secilenStokKodu != "")
				{
					this.txtStokKodu.Text = secilenStokKodu;
					// Simulates Enter on the stock code box so the same loading path runs as for
					// typed input, before the tab switch and the batch/lot values are applied.
					this.txtStokKodu_KeyDown(sender, new KeyEventArgs(Keys.Enter));
					
					this.tabControl1.SelectedIndex = 1;

					
						if (this.secilenDetayTakip == "0")
						{
							this.txtMiktar.SelectAll();
							this.txtMiktar.Focus();
						}
						else if (this.secilenDetayTakip == "1")
						{
							this.txtPartiKodu.Text = this.secilenPartiKodu;
							// With tracking code "1", lot is forced to "0" and only the batch code
							// is copied.
							this.txtLotNo.Text = "0";
							this.txtMiktar.SelectAll();
							this.txtMiktar.Focus();
						}
						else if (this.secilenDetayTakip == "2")
						{
							this.txtPartiKodu.Text = this.secilenPartiKodu;
							this.txtLotNo.Text = this.secilenLotNo;
							this.txtMiktar.SelectAll();
							this.txtMiktar.Focus();
						}
					
				}
			}
			else
			{
				if (secilenStokKodu != "")
				{
					this.txtStokKodu2.Text = secilenStokKodu;
					// Same simulated Enter, here on the incoming stock code box.
					this.txtStokKodu2_KeyDown(sender, new KeyEventArgs(Keys.Enter));


					this.tabControl1.SelectedIndex = 2;

					if (this.secilenDetayTakip == "0")
					{
						this.txtMiktar2.SelectAll();
						this.txtMiktar2.Focus();
					}
					else if (this.secilenDetayTakip == "1")
					{
						this.txtPartiKodu2.Text = this.secilenPartiKodu;
						this.txtLotNo2.Text = "0";
						this.txtMiktar2.SelectAll();
						this.txtMiktar2.Focus();
					}
					else if (this.secilenDetayTakip == "2")
					{
						this.txtPartiKodu2.Text = this.secilenPartiKodu;
						this.txtLotNo2.Text = this.secilenLotNo;
						this.txtMiktar2.SelectAll();
						this.txtMiktar2.Focus();
					}

				}
			}

			// Clears the picked stock, batch and lot so the next search starts empty;
			// `secilenDetayTakip` is left as it was.
			secilenStokKodu = "";
			secilenPartiKodu = "";
			secilenLotNo = "";
		}

		private void txtEvrakSeri_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter on an empty series keeps focus there; otherwise focus moves to the number
				// box.
				if (this.txtEvrakSeri.Text=="")
				{
					this.txtEvrakSeri.Focus();
				}
				else
				{
					this.txtEvrakSeri.SelectAll();
					this.txtEvrakSira.Focus();
				}
			}
		}

		private void txtEvrakSira_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (this.txtEvrakSira.Text=="")
				{
					this.txtEvrakSira.Focus();
				}
				else
				{
					// A non-empty document number triggers the new-document button handler
					// directly.
					btnYeniFis_Click(sender, e);
					btnYeniFis.Focus();
				}
			}
		}
		
		

		private void txtStokKoduArama_GotFocus(object sender, System.EventArgs e)
		{
			// With the custom keyboard setting on, the system input panel is turned off and a
			// modal keyboard form edits the box instead; otherwise the system panel is turned on.
			if (frmTerminalGiris.sanalKlavye)
			{
				if(this.inputPanel1.Enabled == true)
				{
					this.inputPanel1.Enabled = false;
				}
				{
					// Focus leaves the text box before the modal keyboard opens, so the box is no
					// longer focused when the dialog closes.
					this.btnArama.Focus();
					
					frmTerminalKlavye.yazilanYazi = this.txtStokKoduArama.Text;
					frmTerminalKlavye klavye =new frmTerminalKlavye(this, this.txtStokKoduArama, this.btnArama);
					klavye.ShowDialog();
				}
			}
			else
			{
				if(this.inputPanel1.Enabled == false)
				{
					this.inputPanel1.Enabled = true;
				}
			}
		}

		private void txtStokAdiArama_GotFocus(object sender, System.EventArgs e)
		{
			if (frmTerminalGiris.sanalKlavye)
			{
				if(this.inputPanel1.Enabled == true)
				{
					this.inputPanel1.Enabled = false;
				}
				{
					this.btnArama.Focus();

					frmTerminalKlavye.yazilanYazi = this.txtStokAdiArama.Text;
					frmTerminalKlavye klavye =new frmTerminalKlavye(this, this.txtStokAdiArama, this.btnArama);
					klavye.ShowDialog();
				}
			}
			else
			{
				if(this.inputPanel1.Enabled == false)
				{
					this.inputPanel1.Enabled = true;
				}
			}
		}

		private void txtCariKodu_GotFocus(object sender, System.EventArgs e)
		{
			if(this.inputPanel1.Enabled == false)
			{
				this.inputPanel1.Enabled = true;
			}
		}

		private void txtUnvan_GotFocus(object sender, System.EventArgs e)
		{
			if(this.inputPanel1.Enabled == false)
			{
				this.inputPanel1.Enabled = true;
			}
		}

		
		private void frmTerminalStokVirman_Closed(object sender, System.EventArgs e)
		{
			// Only these two statics are reset on close; the other shared values carry over to the
			// next instance.
			gelenTip = -1;
			gelenCins = -1;
		}

		private void txtEvrakSeri_LostFocus(object sender, System.EventArgs e)
		{
			// An empty series pulls focus back, so the user cannot leave the box without a value.
			if (this.txtEvrakSeri.Text=="")
			{
				this.txtEvrakSeri.Focus();
			}
			else
			{
				// Fills the next document number for this series from the shared type values, then
				// simulates Enter, which runs the new-document handler.
				txtEvrakSira.Text = ws.SonIrsaliyeEvrakNo(this.txtEvrakSeri.Text, gelenTip, gelenCins, gelenNormalIade, gelenEvrakTip).ToString();
				txtEvrakSira_KeyDown(sender,new KeyEventArgs(Keys.Enter) );
			}
		}

		private void btnEtiketBasimEvragi_Click(object sender, System.EventArgs e)
		{
			// Either the label-print permission or supervisor permission, each equal to 1, opens
			// the print dialog.
			if(Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
			{
				frmTerminalEtiketBasim Frm = new frmTerminalEtiketBasim();
				Frm.ShowDialog();	
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Yetkiniz Yok");
			}
		}

		private void txtBarkod_GotFocus(object sender, System.EventArgs e)
		{
			this.txtBarkod.SelectAll();
		}

		private void pictureBoxYeniStok_Click(object sender, System.EventArgs e)
		{
			if(Terminal_KullaniciYetkileri.STOK_KARTI == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
			{
				frmTerminalYeniStok Frm = new frmTerminalYeniStok();
				Frm.Show();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Yetkiniz olmadığı için Stok Kartı Açamazsınız!");
			}
		}

		private void btnMiktarDegistir_Click(object sender, System.EventArgs e)
		{
            // These early returns leave the selection and the controls as they are; only the path
            // through the confirmation dialog resets them.
            if(this.secilenGuid=="")
                return;

            if (this.txtYeniMiktar.Text=="")
                return;
            // A value that does not parse or that equals zero is ignored; a zero quantity cannot
            // be saved from here.
            if (!float.TryParse(this.txtYeniMiktar.Text, out float yeniMiktar) || yeniMiktar==0)
                return;

            if (System.Windows.Forms.MessageBox.Show("Seçili olan satır güncellenecektir." + "\n" + "Seçiminizi onaylıyor musunuz?","Soru",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2 ) == System.Windows.Forms.DialogResult.Yes)
            {
                // The typed text is stored with commas changed to dots, so "2,5" is written as
                // "2.5"; the stock movement row is updated before the address-placement row.
                if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi,frmTerminalGiris.sifre , "UPDATE STOK_HAREKETLERI SET sth_miktar='" + SqlMetni(this.txtYeniMiktar.Text.Replace(",", ".")) + "' WHERE sth_Guid='"+ SqlMetni(secilenGuid) + "'"))
                {
                    // Runs only after the stock movement update succeeds, using the same
                    // address-placement keys as the delete handler.
                    if(ws.sqlCalistir(frmTerminalGiris.kullaniciAdi,frmTerminalGiris.sifre ,"UPDATE MBTADRESYERLESIM SET MIKTAR='" + SqlMetni(this.txtYeniMiktar.Text.Replace(",", ".")) + "' WHERE EVRAKSERI='" + SqlMetni(this.txtEvrakSeri.Text) + "' AND EVRAKSIRA='" + SqlMetni(this.txtEvrakSira.Text) + "' AND EVRAKTIPI='" + SqlMetni(evrakTipi) + "' AND DEPONO='" + islemYapilanDepoNo + "' AND SIRANO='" + SqlMetni(secilenSatirNo) + "'"))
                    {
                        System.Windows.Forms.MessageBox.Show("Satır Güncellendi");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Satır güncellenemedi.", "Hata", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }                 

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Mikro Fiş Satırı güncellenemedi.", "Hata", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
             
            // Like the delete handler, this runs after either answer to the dialog and reloads the
            // detail list.
            secilenSatirNo = "0";
            secilenSatirID = "0";
            secilenGuid = "";
            secilenMiktar = "0";
            pictureSatirSil.Visible = false;
            this.btnMiktarDegistir.Enabled = false;
            lblSatirSil.Visible = false;
            EvrakDetayYukle(tip, cins);
		}

        private void btnVirmanlanacakStok_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 2;
            // Unchecking makes a later continue from the search tab fill the outgoing fields.
            this.chkVirmanSecimi.Checked = false;
        }

        private void txtBarkod2_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (txtBarkod2.Text!="")
				{
					StokBilgileriniYukle2("BARKOD", txtBarkod2.Text);
				}
				else
				{
					txtBarkod2.Focus();
				}
			}
		}

		private void txtStokKodu2_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (txtStokKodu2.Text!="")
				{
					StokBilgileriniYukle2("STOKKODU",txtStokKodu2.Text);
				}
				else
				{
					txtStokKodu2.Focus();
				}
			}
		}

        private void btnAnaStogaGec_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 1;
        }

        private void pictureSanalKlavye_Click(object sender, EventArgs e)
        {
            // Toggles the system input panel regardless of the custom keyboard setting.
            if (inputPanel1.Enabled == true)
                inputPanel1.Enabled = false;
            else
                inputPanel1.Enabled = true;
        }

        private void btnCikanStokAra_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 4;
            // Opens the search tab aimed at the outgoing stock.
            this.chkVirmanSecimi.Checked = false;
        }

        private void btnGirenStokAra_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 4;
            // Checking the box makes continue from the search tab fill the incoming stock fields.
            this.chkVirmanSecimi.Checked = true;
        }

	}
}
