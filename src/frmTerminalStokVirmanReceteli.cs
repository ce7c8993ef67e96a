/*
 * A handheld-terminal form that records a recipe-based stock virement. It writes one outgoing and
 * one incoming stock line per entry onto a slip chosen by warehouse, series and number. The caller
 * sets the static gelen* and text fields before building the form, and the constructor and saves
 * read them. The user picks a recipe, loads each stock by barcode or code, or through the search
 * tab with parti and lot choice, and saves with Ekle. Saving goes through the web service proxy
 * and adds serial and address placement records. The slip-lines tab lets one line's quantity be
 * changed or the line deleted by direct SQL on its GUID.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace WS
{
    public partial class frmTerminalStokVirmanReceteli : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the opening form before the constructor runs. The constructor copies gelenTip and
        /// gelenCins into tip and cins, and the Closed handler resets only those two to -1. The
        /// rest keep their values for the next form built.
        /// </summary>
        public static string baslikYazisi = "";
        public static int gelenTip = -1;
        public static int gelenCins = -1;
        public static int gelenEvrakTip = -1;
        public static int gelenNormalIade = -1;
        public static int gelenDisTicaretTuru = -1;
        public static string evrakTipi = "";
        public static string normalIade = "";
        public static string girisCikisTipi = "";

        /// <summary>
        /// Gives an empty string for null and otherwise doubles every single quote, so O'Neil
        /// becomes O''Neil. The value then stays inside the quoted SQL literals built by the
        /// delete, update and recipe-serial queries below.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            if (deger == null)
                return "";
            return deger.Replace("'", "''");
        }

        /// <summary>
        /// Every read and write of this form goes through this one proxy, from the depot and recipe
        /// lists to stock lookups, saves and raw SQL.
        /// </summary>
        WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        int tip;
        int cins;
        int islemYapilanDepoNo = 0;
        /// <summary>
        /// One tracking GUID for the whole slip session. Every line saved in Ekle passes it, and
        /// only the new-slip action replaces it.
        /// </summary>
        string MiroliaTakipNoAna = Guid.NewGuid().ToString();
        /// <summary>
        /// Detail tracking kind of the loaded outgoing stock. Ekle picks the parti/lot quantity for
        /// 1 and 2, the serial quantity for 3 and the plain quantity otherwise. Ekle sets it back
        /// to 0 after each save.
        /// </summary>
        int sto_detay_takip = 0;
        /// <summary>
        /// Chosen recipe code. Ekle refuses to save while it is empty.
        /// </summary>
        string secilenReceteKodu = "";
        /// <summary>
        /// Filled by the search tab and lvPartiLot, then used and mostly cleared by btnDevam_Click.
        /// The line fields below hold the slip line picked in lvListeUstBilgi, where "0" or ""
        /// means none.
        /// </summary>
        string secilenStokKodu = "";
        string secilenDetayTakip = "";
        string secilenPartiKodu = "";
        string secilenLotNo = "";
        string secilenSatirID = "0";
        string secilenMiktar = "0";
        string secilenSatirNo = "0";
        string secilenGuid = "";

        /// <summary>
        /// Copies the static type and kind, then fills the depot combo with "number;name" entries
        /// that cmbDepo_SelectedIndexChanged splits at ';'. It also fills the recipe list, whose
        /// first column holds the recipe code read back on selection.
        /// </summary>
        public frmTerminalStokVirmanReceteli()
        {
            InitializeComponent();
            tip = gelenTip;
            cins = gelenCins;
            Text = baslikYazisi;
            foreach (DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
            {
                cmbDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
            }
            foreach (DataRow recete in ws.ReceteListesi().Tables["URUN_RECETELERI"].Rows)
            {
                ListViewItem item = new ListViewItem(recete["rec_anakod"].ToString());
                item.SubItems.Add(recete["sto_isim"].ToString());
                lvListeRecete.Items.Add(item);
            }
        }

        /// <summary>
        /// A new slip: the header opens again, its number is one past the series' last, and the
        /// lines start afresh under a new tracking number.
        /// </summary>
        private void btnYeniFis_Click(object sender, EventArgs e)
        {
            MiroliaTakipNoAna = Guid.NewGuid().ToString();
            cmbDepo.Enabled = true;
            txtEvrakSeri.Enabled = true;
            txtEvrakSira.Enabled = true;
            // With an empty series the number box keeps its text. Otherwise it becomes the series'
            // last number plus one, so a last number of 41 gives 42.
            if (txtEvrakSeri.Text != "")
                txtEvrakSira.Text = (ws.SonIrsaliyeEvrakNo(txtEvrakSeri.Text, gelenTip, gelenCins, gelenNormalIade, gelenEvrakTip) + 1).ToString();
            lvListeUstBilgi.Items.Clear();
            lvListeOkutulanSeriler.Items.Clear();
            Text = baslikYazisi;
        }

        /// <summary>
        /// Refills lvListeUstBilgi with the lines of the slip named by the series and number boxes.
        /// </summary>
        void EvrakDetayYukle(int tip, int cins)
        {
            EvrakEkrani.SatirlariListele(ws, lvListeUstBilgi, txtEvrakSeri.Text, txtEvrakSira.Text, cins, gelenEvrakTip, gelenNormalIade);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 3 shows the slip's lines, so they are reloaded from the service each time it is
            // opened.
            if (tabControl1.SelectedIndex == 3)
                EvrakDetayYukle(tip, cins);
        }

        /// <summary>
        /// The stock that goes out, found by its barcode or code.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // Yukle fills the outgoing boxes and returns the stock row or null. When the stock is
            // not found, sto_detay_takip keeps whatever value the previous stock left.
            DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, null, txtAdresKodu);
            if (dr == null)
                StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
            else
                sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
        }

        /// <summary>
        /// The stock that comes in, found by its barcode or code.
        /// </summary>
        private void StokBilgileriniYukle2(string Tipi, string StokKoduYadaBarkodu)
        {
            // Fills the incoming boxes only. It does not touch sto_detay_takip, so the stock check
            // and serial records in Ekle follow the outgoing stock alone.
            if (StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod2, txtStokKodu2, txtPartiKodu2, txtLotNo2, txtMiktar2, null, txtAdresKodu) == null)
                StokBilgisi.Bulunamadi(Tipi, txtBarkod2, txtStokKodu2);
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box does nothing.
            if (e.KeyCode == Keys.Enter && txtBarkod.Text != "")
                StokBilgileriniYukle("BARKOD", txtBarkod.Text);
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtStokKodu.Text != "")
                StokBilgileriniYukle("STOKKODU", txtStokKodu.Text);
        }

        /// <summary>
        /// Turns the box green and returns true only for a number above 0 and at most 99999999.
        /// "0", "-3" and "abc" all turn it red and return false.
        /// </summary>
        static bool MiktarGecerli(TextBox kutu)
        {
            double miktar;
            bool gecerli = double.TryParse(kutu.Text, out miktar) && miktar > 0 && miktar <= 99999999;
            kutu.BackColor = gecerli ? Color.LightGreen : Color.Red;
            return gecerli;
        }

        /// <summary>
        /// Saves a virement of the chosen recipe: the stock that goes out with its serials, and
        /// the one that comes in, on the slip, with their placements. The recipe must be chosen
        /// first; the recipe's serials on the slip are listed again afterwards.
        /// </summary>
        private void Ekle()
        {
            // Nothing is validated or written while the service test fails.
            if (!Terminal_Islemler.WebServisBaglantiTesti())
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
                return;
            }
            // The series is checked before the number. The first empty one turns red and takes
            // focus on tab 0.
            TextBox eksik = txtEvrakSeri.Text == "" ? txtEvrakSeri : txtEvrakSira.Text == "" ? txtEvrakSira : null;
            if (eksik != null)
            {
                tabControl1.SelectedIndex = 0;
                eksik.BackColor = Color.Red;
                eksik.Focus();
                return;
            }
            if (secilenReceteKodu == "")
            {
                MessageBox.Show("Reçete seçiniz.");
                // Tab 5 holds the recipe list.
                tabControl1.SelectedIndex = 5;
                return;
            }
            // When the outgoing code is empty its barcode box is marked. Otherwise the incoming
            // one is marked, since that must be the empty one.
            if (txtStokKodu.Text == "" || txtStokKodu2.Text == "")
            {
                TextBox barkod = txtStokKodu.Text == "" ? txtBarkod : txtBarkod2;
                barkod.BackColor = Color.Red;
                barkod.Focus();
                return;
            }
            // The || stops early, so when the outgoing quantity is invalid the incoming box is not
            // checked or recoloured on this pass.
            if (!MiktarGecerli(txtMiktar) || !MiktarGecerli(txtMiktar2))
                return;
            // A lot-only stock may leave its lot number empty: it is lot 0.
            int lotNo = txtLotNo.Text == "" ? 0 : int.Parse(txtLotNo.Text);
            // int.Parse throws on a lot box holding text that is not a whole number.
            int lotNo2 = txtLotNo2.Text == "" ? 0 : int.Parse(txtLotNo2.Text);
            // What goes out may not take the warehouse below zero, unless the warehouse allows it:
            // the stock, its lot or its serial, as the stock virement checks them.
            if (ws.parametreDegerOku("NEGATIFIZINDEPO", islemYapilanDepoNo.ToString()) == "")
            {
                // Any non-empty parameter value for the warehouse skips this whole check. For
                // sto_detay_takip 3 the quantity is looked up by the outgoing barcode text, which
                // stands as the serial.
                double depodaki = sto_detay_takip == 1 || sto_detay_takip == 2
                    ? ws.fn_DepodakiPartiliMiktar(txtStokKodu.Text, islemYapilanDepoNo, DateTime.Today, txtPartiKodu.Text, lotNo)
                    : sto_detay_takip == 3 ? ws.fn_DepodakiSeriliMiktar(txtStokKodu.Text, islemYapilanDepoNo, DateTime.Today, txtBarkod.Text)
                    : ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, DateTime.Today);
                // Asking for exactly what is there passes. With 5 in stock, 5 is saved and 6 is
                // refused.
                if (double.Parse(txtMiktar.Text) > depodaki)
                {
                    string neyi = sto_detay_takip == 1 || sto_detay_takip == 2 ? "Parti Lotu Negatife" : sto_detay_takip == 3 ? "SeriNumarasini" : "Stoğu Negatife";
                    MessageBox.Show("İşlem Yaptığınız " + islemYapilanDepoNo.ToString() + " Depoda\n" + neyi + " düşüremezsiniz!");
                    return;
                }
            }

            int sira = int.Parse(txtEvrakSira.Text);
            // The document number is series followed by number, so "A" and "42" give "A42".
            string belgeNo = txtEvrakSeri.Text + txtEvrakSira.Text;
            int satirNo = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, tip, cins, gelenEvrakTip, gelenNormalIade);
            // One GUID ties the outgoing and incoming lines of this entry together, while
            // MiroliaTakipNoAna spans the slip.
            string takipNo = Guid.NewGuid().ToString();
            // Apart from stock, quantity, parti, lot and line number, the two calls differ only in
            // the 1 here against 0 in the incoming call. Index 1 of the result holding "-1" is
            // treated as failure, and index 0 goes to the serial records.
            string[] cikan = ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, DateTime.Today, belgeNo, satirNo, DateTime.Today, "", "",
                txtStokKodu.Text, 0, double.Parse(txtMiktar.Text), 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, "", "", islemYapilanDepoNo, "TL", "", 1, "0", txtPartiKodu.Text, lotNo,
                gelenDisTicaretTuru, "", MiroliaTakipNoAna, takipNo, 1, cins, gelenEvrakTip, gelenNormalIade, 16, "", "", 0, "");
            // This default lets a failed outgoing save reach the same error message without trying
            // the incoming one.
            string[] giren = { "", "-1", "" };
            if (cikan[1] != "-1")
                giren = ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, DateTime.Today, belgeNo, satirNo + 1, DateTime.Today, "", "",
                    txtStokKodu2.Text, 0, double.Parse(txtMiktar2.Text), 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, "", "", islemYapilanDepoNo, "TL", "", 1, "0", txtPartiKodu2.Text, lotNo2,
                    gelenDisTicaretTuru, "", MiroliaTakipNoAna, takipNo, 0, cins, gelenEvrakTip, gelenNormalIade, 16, "", "", 0, "");
            // Returning here skips the serial, placement and clearing steps, so the entered boxes
            // stay filled.
            if (giren[1] == "-1")
            {
                MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // Serials scanned elsewhere into the shared static list are recorded against the
            // outgoing line's result, then the list and its count are emptied for the next entry.
            if (sto_detay_takip == 3)
            {
                foreach (Terminal_SeriListesi seri in Terminal_SeriListesi.okutulanSeriler)
                    ws.SeriHareketAktarKaydet(txtStokKodu.Text, seri.seriNumarasi, cikan[0], "0");
                Terminal_SeriListesi.okutulanSeriler.Clear();
                Terminal_SeriListesi.okutulanMiktar = 0;
            }
            // Placements are written only when the login setting asks for them. "C" marks the
            // outgoing side and "G" the incoming, both with the same address code and tracking
            // GUIDs.
            if (frmTerminalGiris.adresYerlesimKaydet)
            {
                ws.AdresYerlesimKaydet(frmTerminalGiris.terminalNo, frmTerminalGiris.kullaniciAdi, txtEvrakSeri.Text, sira, DateTime.Today, DateTime.Now, DateTime.Now, islemYapilanDepoNo,
                    txtStokKodu.Text, txtPartiKodu.Text, lotNo, "", double.Parse(txtMiktar.Text), cikan[1], cikan[0], txtAdresKodu.Text, txtBarkod.Text, MiroliaTakipNoAna, takipNo,
                    evrakTipi, "C", normalIade, 1, 1, "");
                ws.AdresYerlesimKaydet(frmTerminalGiris.terminalNo, frmTerminalGiris.kullaniciAdi, txtEvrakSeri.Text, sira, DateTime.Today, DateTime.Now, DateTime.Now, islemYapilanDepoNo,
                    txtStokKodu2.Text, txtPartiKodu2.Text, lotNo2, "", double.Parse(txtMiktar2.Text), giren[1], giren[0], txtAdresKodu.Text, txtBarkod2.Text, MiroliaTakipNoAna, takipNo,
                    evrakTipi, "G", normalIade, 1, 1, "");
            }
            // After a save, the warehouse and slip header stay locked until the new-slip action
            // opens them again.
            cmbDepo.Enabled = false;
            txtEvrakSeri.Enabled = false;
            txtEvrakSira.Enabled = false;
            foreach (TextBox kutu in new TextBox[] { txtBarkod, txtStokKodu, txtPartiKodu, txtBarkod2, txtStokKodu2, txtPartiKodu2 })
                kutu.Text = "";
            // Lot and quantity boxes go back to "0" instead of empty, ready for the next entry.
            foreach (TextBox kutu in new TextBox[] { txtLotNo, txtLotNo2, txtMiktar, txtMiktar2 })
                kutu.Text = "0";
            sto_detay_takip = 0;
            // The window title then shows how many lines of this slip are scanned under "C".
            Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C").ToString();
            // Reloads the serials recorded on this slip for the chosen recipe.
            Okutulanlar(secilenReceteKodu);
            txtBarkod.Focus();
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            Ekle();
        }

        private void cmbDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the part before ';', so "3;Main" sets warehouse 3. The label printers for that
            // warehouse are then looked up.
            islemYapilanDepoNo = int.Parse(cmbDepo.Text.Split(';')[0]);
            frmTerminalEtiketBasim.DepoYazicilari(islemYapilanDepoNo.ToString());
            frmTerminalEtiketBasim.DepoStokYazicilari(islemYapilanDepoNo.ToString());
            // With this login setting the address box defaults to the warehouse number.
            if (frmTerminalGiris.varsayilanAdresDepoNoOlsun == true)
            {
                txtAdresKodu.Text = islemYapilanDepoNo.ToString();
            }
        }

        private void txtAdresKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the address box is the last step of an entry and saves it.
                Ekle();
            }
        }

        private void txtPartiKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // A parti-only stock (1) skips straight to quantity, and a parti-and-lot stock (2)
                // goes to the lot box first.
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

        private void txtSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Only for serial-tracked stock does Enter here move on to the quantity box.
                if (sto_detay_takip == 3)
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();;
                }
            }
        }

        /// <summary>
        /// The quantity box and its button are reset first, then filled from the first selected
        /// row. Columns 0, 3, 6 and 7 hold line id, quantity, line number and GUID.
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
                    secilenMiktar = lvListeUstBilgi.Items[i].SubItems[3].Text;
                    secilenSatirNo = lvListeUstBilgi.Items[i].SubItems[6].Text;
                    secilenGuid = lvListeUstBilgi.Items[i].SubItems[7].Text;
                    break;
                }
            }
            


            // With no row selected the earlier secilen* values stay, so this test uses the last
            // picked line id.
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
            // The default button is No, so a stray Enter does not delete.
            if (MessageBox.Show("Seçili olan satır silinecektir.\nSeçiminizi onaylıyor musunuz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)== DialogResult.Yes)
            {
                // Deletes the movement row by GUID, then its device movements by master id, then
                // the placement rows that match slip, document type, warehouse and line number.
                // The device delete's result is not checked.
                if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM STOK_HAREKETLERI WHERE sth_Guid='" + SqlMetni(secilenGuid) + "'"))
                    {
                        ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "delete from CIHAZ_HAREKETLERI where ChHar_master_uid=N'"+SqlMetni(secilenGuid)+"'");
                        if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "DELETE FROM MBTADRESYERLESIM WHERE EVRAKSERI='" + SqlMetni(txtEvrakSeri.Text) + "' AND EVRAKSIRA='" + SqlMetni(txtEvrakSira.Text) + "' AND EVRAKTIPI='" + SqlMetni(evrakTipi) + "' AND DEPONO='" + islemYapilanDepoNo + "' AND SIRANO='" + SqlMetni(secilenSatirNo) + "'"))
                        {
                            MessageBox.Show("Satır Silindi");
                        }
                        else
                        {
                            MessageBox.Show("Adres Hareketi Silinemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Mikro Fiş Satırı Silinemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

            }

            // Runs whether or not the user confirmed. It clears the choice, hides the delete
            // control, reloads the lines and returns to the entry tab.
            secilenSatirNo = "0";
            secilenSatirID = "0";
            secilenGuid = "";
            pictureSatirSil.Visible = false;
            lblSatirSil.Visible = false;
            EvrakDetayYukle(tip, cins);
            tabControl1.SelectedIndex = 1;
            txtBarkod.Focus();
        }
        /// <summary>
        /// Empties both search boxes.
        /// </summary>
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

        private void btnArama_Click(object sender, EventArgs e)
        {
            // At least one of code or name is needed, or both boxes turn red.
            if (txtStokAdiArama.Text == "" && txtStokKoduArama.Text == "")
            {
                txtStokKoduArama.BackColor = System.Drawing.Color.Red;
                txtStokAdiArama.BackColor = System.Drawing.Color.Red;
                txtStokAdiArama.Focus();
                return;
            }
            else
            {
                txtStokKoduArama.BackColor = System.Drawing.Color.LightGreen;
                txtStokAdiArama.BackColor = System.Drawing.Color.LightGreen;
            }


            // Both result lists are cleared before filling. A result without the STOKARAMA table
            // leaves them empty. The third column keeps the tracking kind for the selection
            // handler.
            DataSet dataset = ws.StokAramasiYap(txtStokKoduArama.Text, txtStokAdiArama.Text);
            DataTable table = dataset.Tables["STOKARAMA"];

            lvListeStokArama.Items.Clear();
            lvPartiLot.Items.Clear();
            if (table == null)
                return;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow dataRow = table.Rows[i];
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    ListViewItem item = new ListViewItem(dataRow["sto_kod"].ToString());
                    item.SubItems.Add(dataRow["sto_isim"].ToString());
                    item.SubItems.Add(dataRow["sto_detay_takip"].ToString());                    
                    lvListeStokArama.Items.Add(item);
                }
            }
            if (inputPanel1.Enabled == true)
            {
                inputPanel1.Enabled = false;
            }

        }

        /// <summary>
        /// Only the first selected row counts. Kinds 1 and 2 list their partis and lots first,
        /// while kinds 0 and 3 show the continue button at once.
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
                    return;
                }
            }
        }

        /// <summary>
        /// Lists the stock's parti and lot quantities in the current warehouse, with the expiry
        /// date written as day-month-year.
        /// </summary>
        private void PartiLotListesi(string stokKodu)
        {
            DataSet dataset = ws.PartiLotListesiMiktarli(stokKodu, islemYapilanDepoNo);
            DataTable table = dataset.Tables["PARTILOTMIKTARLI"];
            lvPartiLot.Items.Clear();
            if (table == null)
                return;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow dataRow = table.Rows[i];
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    ListViewItem item = new ListViewItem(dataRow["pl_partikodu"].ToString());
                    item.SubItems.Add(dataRow["pl_lotno"].ToString());
                    item.SubItems.Add(string.Format("{0:dd-MM-yyyy}", dataRow["pl_son_kullanim_tar"]));
                    item.SubItems.Add(dataRow["PartiLotMiktar"].ToString());
                    lvPartiLot.Items.Add(item);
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
            // Either a parti code or a lot number is enough to allow continuing.
            if (secilenPartiKodu != "" || secilenLotNo != "")
            {
                btnDevam.Visible = true;
            }

        }

        /// <summary>
        /// The checkbox picks the side: unchecked fills the outgoing boxes on tab 1, checked fills
        /// the incoming ones on tab 2. A simulated Enter then loads the stock. Kind 1 sets lot "0",
        /// kind 2 uses the chosen lot, and kind 3 gets no parti, lot or focus step.
        /// </summary>
        private void btnDevam_Click(object sender, EventArgs e)
        {
            if (chkVirmanSecimi.Checked == false)
            {
                if (secilenStokKodu != "")
                {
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
            }
            else
            {
                if (secilenStokKodu != "")
                {
                    txtStokKodu2.Text = secilenStokKodu;
                    txtStokKodu2_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                    tabControl1.SelectedIndex = 2;
                    if (secilenDetayTakip == "0")
                    {
                        txtMiktar2.SelectAll();
                        txtMiktar2.Focus();
                    }
                    else if (secilenDetayTakip == "1")
                    {
                        txtPartiKodu2.Text = secilenPartiKodu;
                        txtLotNo2.Text = "0";
                        txtMiktar2.SelectAll();
                        txtMiktar2.Focus();
                    }
                    else if (secilenDetayTakip == "2")
                    {
                        txtPartiKodu2.Text = secilenPartiKodu;
                        txtLotNo2.Text = secilenLotNo;
                        txtMiktar2.SelectAll();
                        txtMiktar2.Focus();
                    }
                }
            }
            // The chosen stock, parti and lot are cleared after each use, while secilenDetayTakip
            // stays until the next pick.
            secilenStokKodu = "";
            secilenPartiKodu = "";
            secilenLotNo = "";
        }

        private void txtEvrakSeri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // An empty series keeps focus, and a filled one moves to the number.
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
                if (txtEvrakSira.Text == "")
                {
                    txtEvrakSira.Focus();
                }
                else
                {
                    // This runs the full new-slip action. With a series entered, the typed number
                    // is replaced by the series' last number plus one, and the lines and tracking
                    // GUID are reset.
                    btnYeniFis_Click(sender, e);
                    btnYeniFis.Focus();
                }
            }
        }

        private void txtStokKoduArama_GotFocus(object sender, EventArgs e)
        {
            // With the on-screen keyboard setting, focus moves to the search button before the
            // modal keyboard opens. This keeps the box from firing GotFocus again when the dialog
            // closes.
            if (frmTerminalGiris.sanalKlavye == true)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }

                btnArama.Focus();

                frmTerminalKlavye.yazilanYazi = txtStokKoduArama.Text;
                frmTerminalKlavye f = new frmTerminalKlavye(this, txtStokKoduArama, btnArama);
                f.ShowDialog();
            }
            else
            {
                if (inputPanel1.Enabled == false)
                {
                    
                    inputPanel1.Enabled = true;
                }
            }
        }

        private void txtStokAdiArama_GotFocus(object sender, EventArgs e)
        {
            if (frmTerminalGiris.sanalKlavye == true)
            {
                if (inputPanel1.Enabled == true)
                {
                    inputPanel1.Enabled = false;
                }

                btnArama.Focus();

                frmTerminalKlavye.yazilanYazi = txtStokAdiArama.Text;
                frmTerminalKlavye f = new frmTerminalKlavye(this, txtStokAdiArama, btnArama);
                f.ShowDialog();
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
        /// Shows the input panel for these boxes whatever the keyboard setting.
        /// </summary>
        private void txtCariKodu_GotFocus(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled == false)
            {
                inputPanel1.Enabled = true;
            }
        }

        private void txtUnvan_GotFocus(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled == false)
            {
                inputPanel1.Enabled = true;
            }
        }
        private void frmTerminalStokVirmanReceteli_Closed(object sender, EventArgs e)
        {
            // Only these two statics are reset. The header text, document kind and the other
            // gelen* values outlast the form.
            gelenTip = -1;
            gelenCins = -1;
        }

        private void txtEvrakSeri_LostFocus(object sender, EventArgs e)
        {
            if (txtEvrakSeri.Text == "")
            {
                txtEvrakSeri.Focus();
                return;
            }
            // Writes the last number without adding one. The simulated Enter then runs the
            // new-slip action, which adds it, so a last number of 41 shows 42.
            txtEvrakSira.Text = ws.SonIrsaliyeEvrakNo(txtEvrakSeri.Text, gelenTip, gelenCins, gelenNormalIade, gelenEvrakTip).ToString();
            txtEvrakSira_KeyDown(sender, new KeyEventArgs(Keys.Enter));
        }

        private void btnEtiketBasimEvragi_Click(object sender, EventArgs e)
        {
            // Either the label printing right or supervisor rights opens the label form as a
            // dialog.
            if (Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
            {
                frmTerminalEtiketBasim f = new frmTerminalEtiketBasim();
                f.ShowDialog();
            } 
            else
            {
                MessageBox.Show("Yetkiniz Yok");
            }
           
        }

        private void txtBarkod_GotFocus(object sender, EventArgs e)
        {
            txtBarkod.SelectAll();
        }

        private void pictureBoxYeniStok_Click(object sender, EventArgs e)
        {
            // The new-stock form opens without blocking this one.
            if (Terminal_KullaniciYetkileri.STOK_KARTI == 1 || Terminal_KullaniciYetkileri.SUPERVISOR == 1)
            {
                frmTerminalYeniStok f = new frmTerminalYeniStok();
                f.Show();
            }
            else
            {
                MessageBox.Show("Yetkiniz olmadığı için Stok Kartı Açamazsınız!");
            }
        }

        private void btnMiktarDegistir_Click(object sender, EventArgs e)
        {
            if (secilenGuid == "")
            {
                return;
            }
            if (txtYeniMiktar.Text == "")
            {
                return;
            }
            // A zero quantity or non-numeric text is never written. Removing a line goes through
            // the delete action instead.
            if (!float.TryParse(txtYeniMiktar.Text, out float yeniMiktar) || yeniMiktar == 0)
            {
                return;
            }

            if (MessageBox.Show("Seçili olan satır güncellenecektir.\nSeçiminizi onaylıyor musunuz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "UPDATE STOK_HAREKETLERI SET sth_miktar='" + SqlMetni(txtYeniMiktar.Text.Replace(",", ".")) + "' WHERE sth_Guid='" + SqlMetni(secilenGuid) + "'"))
                {
                    if (ws.sqlCalistir(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, "UPDATE MBTADRESYERLESIM SET MIKTAR='" + SqlMetni(txtYeniMiktar.Text.Replace(",", ".")) + "' WHERE EVRAKSERI='" + SqlMetni(txtEvrakSeri.Text) + "' AND EVRAKSIRA='" + SqlMetni(txtEvrakSira.Text) + "' AND EVRAKTIPI='" + SqlMetni(evrakTipi) + "' AND DEPONO='" + islemYapilanDepoNo + "' AND SIRANO='" + SqlMetni(secilenSatirNo) + "'"))
                    {
                        MessageBox.Show("Satır Güncellendi");
                    }
                    else
                    {
                        MessageBox.Show("Satır güncellenemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("Mikro Fiş Satırı güncellenemedi.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

            }

            // Runs whether or not the user confirmed. It clears the picked line and reloads the
            // slip lines.
            secilenSatirNo = "0";
            secilenSatirID = "0";
            secilenGuid = "";
            secilenMiktar = "0";
            pictureSatirSil.Visible = false;
            btnMiktarDegistir.Enabled = false;
            lblSatirSil.Visible = false;
            EvrakDetayYukle(tip, cins);
        }

        private void btnVirmanlanacakStok_Click(object sender, EventArgs e)
        {
            // Opens the incoming-stock tab and unchecks the checkbox, so a search continued after
            // this fills the outgoing side.
            tabControl1.SelectedIndex = 2;
            chkVirmanSecimi.Checked = false;
        }

        private void txtBarkod2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box only keeps focus there.
            if (e.KeyCode == Keys.Enter)
            {
                if (txtBarkod2.Text != "")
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
                if (txtStokKodu2.Text != "")
                {
                    StokBilgileriniYukle2("STOKKODU", txtStokKodu2.Text);
                }
                else
                {
                    txtStokKodu2.Focus();
                }
            }
        }

        private void btnAnaStogaGec_Click(object sender, EventArgs e)
        {
            // Tab 1 is the outgoing-stock entry tab.
            tabControl1.SelectedIndex = 1;
        }

        private void pictureSanalKlavye_Click(object sender, EventArgs e)
        {
            // Toggles the input panel on each tap.
            if (inputPanel1.Enabled == true)
            {
                inputPanel1.Enabled = false;
            }
            else
            { 
                inputPanel1.Enabled = true;
            }
        }

        private void btnCikanStokAra_Click(object sender, EventArgs e)
        {
            // Both buttons open search tab 4, and the checkbox they set tells btnDevam_Click which
            // side to fill: unchecked for outgoing, checked for incoming.
            tabControl1.SelectedIndex = 4;
            chkVirmanSecimi.Checked = false;
        }

        private void btnAramaYapVirmanStok_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 4;
            chkVirmanSecimi.Checked = true;
        }

        private void lvListeRecete_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so selecting nothing leaves no recipe and makes Ekle refuse. The
            // serial list then keeps its earlier contents.
            secilenReceteKodu = "";
            if (inputPanel1.Enabled == true)
            {
                inputPanel1.Enabled = false;
            }

            for (int i = 0; i < lvListeRecete.Items.Count; i++)
            {
                if (lvListeRecete.Items[i].Selected == true)
                {
                    secilenReceteKodu = lvListeRecete.Items[i].SubItems[0].Text;
                    break;
                }
            }
            if (secilenReceteKodu != "")
            {
                Okutulanlar(secilenReceteKodu);
                
            }
        }

        /// <summary>
        /// Lists the serial numbers recorded on this slip against the movement lines whose stock
        /// code equals the recipe code, newest first. The subquery repeats the same filter as the
        /// existence check to gather the movement GUIDs.
        /// </summary>
        private void Okutulanlar(string receteKodu)
        {
            // Cheap existence check. When this slip has no movement line for the recipe, the
            // serial list is emptied and the second query is skipped.
            string getir = ws.tablodanVeriOku("sth_Guid", "STOK_HAREKETLERI", " where sth_tip=1 and sth_cins=3 and sth_evraktip=6 and sth_evrakno_seri='" + SqlMetni(txtEvrakSeri.Text) + "' and sth_evrakno_sira='" + SqlMetni(txtEvrakSira.Text) + "' and sth_stok_kod='" + SqlMetni(receteKodu) + "'");
            lvListeOkutulanSeriler.Items.Clear();
            if (getir == "")
                return;

            string mesaj = "SELECT sth_Guid from STOK_HAREKETLERI WITH (NOLOCK)  WHERE sth_tip=1 and sth_cins=3 and sth_evraktip=6 and sth_evrakno_seri='" + SqlMetni(txtEvrakSeri.Text) + "' and sth_evrakno_sira='" + SqlMetni(txtEvrakSira.Text) + "' and sth_stok_kod='" + SqlMetni(receteKodu) + "'";
            DataSet ds = ws.DataSetDondur("SELECT ChHar_SeriNo FROM CIHAZ_HAREKETLERI WHERE ChHar_master_uid IN (" + mesaj + ") ORDER BY ChHar_create_date DESC", "CIHAZ_HAREKETLERI");

            // Takes the first table of the result whatever its name.
            DataTable table = ds.Tables[0];
            if (table == null)
                return;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow dataRow = table.Rows[i];
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    ListViewItem item = new ListViewItem(dataRow["ChHar_SeriNo"].ToString());
                    lvListeOkutulanSeriler.Items.Add(item);
                }
            }
        }

    }
}
