/*
 * Turns a scanned barcode or typed stock code into the form's stock fields for a terminal receipt
 * or shipment. Before any lookup it checks the web-service connection and, when dynamic warehouse
 * mode is on, the scanned address. It then tries several input shapes in turn: a long serial
 * barcode on 'C' documents, an automatic serial on 'G' documents, semicolon-packed order lines,
 * values starting 20–29 when teraziBarkoduUygulamasiVarmi is set, and finally an ordinary barcode
 * or stock-code lookup through ws. A found stock fills the unit list, cevrim, stokBulundumu and
 * sto_detay_takip, shows the order's remaining quantity with tolerance, and then either opens
 * parti/lot entry or queues serials for EkleSeriHizli. Static state on frmTerminalGiris,
 * Terminal_SeriListesi and the FIFO dialogs is shared with the rest of the form, and some paths
 * call Ekle or EkleSeriHizli directly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace WS
{
    public partial class frmTerminalKontrolluSevk : Form
    {
        /// <summary>
        /// Tipi picks the lookup in the final block: "BARKOD" queries barcode definitions, any
        /// other non-empty value queries by stock code, and an empty value skips that block, so
        /// only the earlier special-format branches can act. StokKoduYadaBarkodu is the scanned or
        /// typed value, and it is replaced partway through when a 13-character 20–29 value is
        /// split.
        /// </summary>
        private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
        {
            // Every later step calls ws, so the method stops before touching any field when the
            // connection test fails; stokBulundumu keeps whatever value it had before.
            if (Terminal_Islemler.WebServisBaglantiTesti() == false)
            {
                MessageBox.Show("Sistem ile bağlantı kurulamıyor.\nİşlem yapamazsınız!");
                return;
            }
            // In dynamic warehouse mode an address must be read before any item, because the
            // address text feeds the address check, the unique-label quantity query and every
            // serial entry; focus goes back to the address box for the retry.
            if (frmTerminalGiris.dinamikDepoAktif == true && txtAdresKodu.Text == "")
            {
                txtAdresKodu.Focus();
                MessageBox.Show("Dinamik Depo Aktif Olduğundan Adres Okutmadan Barkod okutamazsınız!!!!");
                return;
            }
            else if (frmTerminalGiris.dinamikDepoAktif == true && txtAdresKodu.Text != "")
            {
                // The address is checked against islemYapilanDepoNo, so an address that exists
                // only in another depot is rejected too.
                if (ws.AdresKoduVarmi(txtAdresKodu.Text, islemYapilanDepoNo.ToString()) == false)
                {
                    
                    txtAdresKodu.Focus();
                    MessageBox.Show("Okutmuş olduğunuz Adres Kayıtlı değildir!!!");
                    return;
                }
            }

            // Only output ('C') documents try this path, and the length test reads txtBarkod.Text
            // while the query uses the parameter. When no row comes back, or the stock is not
            // serial-tracked, control falls through to the later blocks, which look the value up
            // again and reset stokBulundumu.
            if (girisCikisTipi == "C" && txtBarkod.Text.Length > 11)
            {
                #region Seri Barkodu Okutulduğunda Ürünü Cihazdan Geldiği Depo dan otomatik buluyoruz.
                // The returned set must contain a CIHAZ_HAREKETLERI table; only its first row is
                // read, so extra matching rows are ignored.
                DataSet dsCihaz = ws.BarkodSeridenStokGetir(StokKoduYadaBarkodu, islemYapilanDepoNo);

                DataTable dtCihaz = new DataTable();
                dtCihaz = dsCihaz.Tables["CIHAZ_HAREKETLERI"];
                if (dtCihaz.Rows.Count > 0)
                {
                    DataRow drCihaz = dtCihaz.Rows[0];

                    if (drCihaz.RowState != DataRowState.Deleted)
                    {
                        stokBulundumu = true;
                        txtStokKodu.Text = drCihaz["sto_kod"].ToString();

                        txtStokAdi.Text = drCihaz["sto_isim"].ToString();
                        txtUreticiKodu.Text = drCihaz["sto_uretici_kodu"].ToString();

                        // pay keeps the first unit factor as stored, while the other three are
                        // sign-flipped. A unit is offered in cmbBirim only when its flipped factor
                        // is nonzero, so factors 1, -12, 0, 0 list two units.
                        pay = double.Parse(drCihaz["sto_birim1_katsayi"].ToString());
                        pay2 = -1 * (double.Parse(drCihaz["sto_birim2_katsayi"].ToString()));
                        pay3 = -1 * (double.Parse(drCihaz["sto_birim3_katsayi"].ToString()));
                        pay4 = -1 * (double.Parse(drCihaz["sto_birim4_katsayi"].ToString()));

                        cmbBirim.Items.Clear();

                        // The first unit always goes in at index 0, named "ADET" when its name is
                        // empty, so SelectedIndex = 0 below always has an item to select.
                        if (drCihaz["sto_birim1_ad"].ToString() == "")
                            cmbBirim.Items.Add("ADET");
                        else
                            cmbBirim.Items.Add(drCihaz["sto_birim1_ad"].ToString());
                        if (pay2 != 0)
                            cmbBirim.Items.Add(drCihaz["sto_birim2_ad"].ToString());
                        if (pay3 != 0)
                            cmbBirim.Items.Add(drCihaz["sto_birim3_ad"].ToString());
                        if (pay4 != 0)
                            cmbBirim.Items.Add(drCihaz["sto_birim4_ad"].ToString());

                        cmbBirim.SelectedIndex = 0;

                        // bar_birimpntr tells which unit the barcode counts in. For units 2–4 the
                        // conversion is the first factor times that unit's factor, so factors 1
                        // and 12 give "12". Any pointer value other than 1–4 falls back to unit 1.
                        if (drCihaz["bar_birimpntr"].ToString() == "1")
                        {
                            lblBirimAdi.Text = drCihaz["sto_birim1_ad"].ToString();
                            txtCevrim.Text = float.Parse(drCihaz["sto_birim1_katsayi"].ToString()).ToString();
                        }
                        else if (drCihaz["bar_birimpntr"].ToString() == "2")
                        {
                            lblBirimAdi.Text = drCihaz["sto_birim2_ad"].ToString();
                            txtCevrim.Text = (float.Parse(drCihaz["sto_birim1_katsayi"].ToString()) * float.Parse(drCihaz["sto_birim2_katsayi"].ToString())).ToString();
                        }
                        else if (drCihaz["bar_birimpntr"].ToString() == "3")
                        {
                            lblBirimAdi.Text = drCihaz["sto_birim3_ad"].ToString();
                            txtCevrim.Text = (float.Parse(drCihaz["sto_birim1_katsayi"].ToString()) * float.Parse(drCihaz["sto_birim3_katsayi"].ToString())).ToString();
                        }
                        else if (drCihaz["bar_birimpntr"].ToString() == "4")
                        {
                            lblBirimAdi.Text = drCihaz["sto_birim4_ad"].ToString();
                            txtCevrim.Text = (float.Parse(drCihaz["sto_birim1_katsayi"].ToString()) * float.Parse(drCihaz["sto_birim4_katsayi"].ToString())).ToString();
                        }
                        else
                        {
                            lblBirimAdi.Text = drCihaz["sto_birim1_ad"].ToString();
                            txtCevrim.Text = float.Parse(drCihaz["sto_birim1_katsayi"].ToString()).ToString();
                        }

                        // A zero product would make cevrim zero, so the text is forced to "1"
                        // first. cevrim is parsed from the text box afterwards, which keeps the
                        // box and the field equal.
                        if (txtCevrim.Text == "0") txtCevrim.Text = "1";
                        cevrim = float.Parse(txtCevrim.Text);

                        // int.Parse throws if sto_detay_takip is empty or not a whole number; the
                        // parsed value stays on the form for later steps.
                        sto_detay_takip = int.Parse(drCihaz["sto_detay_takip"].ToString());

                        // Both totals are for this stock on the incoming order keys
                        // gelenEvrakSeri/gelenEvrakSira. The tolerance percent comes from the
                        // receipt setting for 'G' and from the shipment setting otherwise.
                        double SiparistekiToplamMiktar = ws.SiparistekiToplamMiktar(gelenEvrakSeri, gelenEvrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
                        double SiparistekiToplamTeslimMiktar = ws.SiparistekiToplamTeslimMiktar(gelenEvrakSeri, gelenEvrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
                        double toleransMiktari = 0;
                        if (girisCikisTipi == "G")
                            toleransMiktari = SiparistekiToplamMiktar * frmTerminalGiris.malKabulTolerans / 100;
                        else
                            toleransMiktari = SiparistekiToplamMiktar * frmTerminalGiris.malSevkTolerans / 100;

                        // Worked example: ordered 100 with 5 percent tolerance gives 5, delivered
                        // 90, so remaining is 100 + 5 − 90 = 15. A result of zero or less only
                        // shows a message; the scan is not stopped here.
                        double kalanMiktarToleransla = SiparistekiToplamMiktar + toleransMiktari - SiparistekiToplamTeslimMiktar;
                        if (kalanMiktarToleransla <= 0)
                        {
                            MessageBox.Show("Tolerans Değeri : %" + (girisCikisTipi == "C" ? frmTerminalGiris.malSevkTolerans : frmTerminalGiris.malKabulTolerans).ToString() + " ile birlikte \n" + "Hesaplanan Kalan Mik: " + kalanMiktarToleransla.ToString());
                        }
                        lblKalan.Text = "Kalan:" + kalanMiktarToleransla.ToString();

                        string[] sonuc;
                        // A non-empty ParcaliSevkiyatKodu switches to the partial-shipment query.
                        // sonuc[0] is the line quantity shown in the optional message, which says
                        // that tolerance is not included in it.
                        if (ParcaliSevkiyatKodu != "")
                        {
                            sonuc = ws.SiparisStokKalanMiktarParcali(gelenEvrakSeri, gelenEvrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString(), ParcaliSevkiyatKodu);
                        }
                        else
                        {
                            sonuc = ws.SiparisStokKalanMiktar(gelenEvrakSeri, gelenEvrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
                        }
                        if (frmTerminalGiris.SIPARISSEVKTOLERANSMESAJCIKSINMI)
                            MessageBox.Show("Siparişte Toplam Kalan (Toleranslı): " + kalanMiktarToleransla.ToString() + "-" + cmbBirim.Text + "\nSatırdan Sevk Miktarı : " + sonuc[0] + "-" + cmbBirim.Text + " dır.\nIlk Olarak bu miktar sevk edilebilir.Bu Miktara Tolerans değeri dahil değildir.");

                        // For serial-tracked stock (3), parti and lot are cleared and locked, the
                        // scanned barcode is queued as one serial at the current address, and
                        // EkleSeriHizli runs at once. Returning here skips every later branch.
                        if (drCihaz["sto_detay_takip"].ToString() == "3")
                        {
                            txtPartiKodu.Text = "";
                            txtLotNo.Text = "";
                            txtPartiKodu.Enabled = false;
                            txtLotNo.Enabled = false;

                            // stokKodu, okutulanSeriler and okutulanMiktar are static on
                            // Terminal_SeriListesi, so they must be set before EkleSeriHizli is
                            // called.
                            Terminal_SeriListesi.stokKodu = txtStokKodu.Text;
                            Terminal_SeriListesi zz = new Terminal_SeriListesi();
                            zz.seriNumarasi = txtBarkod.Text;
                            zz.adresKodu = txtAdresKodu.Text;
                            Terminal_SeriListesi.okutulanSeriler.Add(zz);
                            Terminal_SeriListesi.okutulanMiktar = 1;
                            this.EkleSeriHizli();
                            return;
                        }
                    }
                }
                #endregion
            }
            
            // Automatic serial recognition runs only on input ('G') documents. result[1] holds the
            // stock code; an empty value lets the normal lookups below handle the scan.
            if (girisCikisTipi == "G" && frmTerminalGiris.OTOMATIKSERITANIMA == true)
            {
                string[] result = ws.BarkodGetirOtomatikSeri(txtBarkod.Text);
                if (result[1] != "")
                {
                    // The scan counts as one serial-tracked unit: quantity 1, cevrim 1 and
                    // sto_detay_takip 3, with parti and lot locked and lot set to "0".
                    stokBulundumu = true;
                    txtStokKodu.Text = result[1];
                    txtPartiKodu.Text = "";
                    txtLotNo.Text = "0";
                    txtPartiKodu.Enabled = false;
                    txtLotNo.Enabled = false;
                    txtMiktar.Text = "1";
                    cevrim = 1;
                    sto_detay_takip = 3;

                   
                    string evrakSeri = "";
                    string evrakSira = "";
                    // gelenEvrakSira can hold several document numbers joined by ';'. Only the
                    // first series and number are used, so "A;B" with "5;6" gives "A" and "5".
                    if (gelenEvrakSira.Contains(";"))
                    {
                        evrakSeri = gelenEvrakSeri.Split(';')[0];
                        evrakSira = gelenEvrakSira.Split(';')[0];
                    }
                    else
                    {
                        evrakSeri = gelenEvrakSeri;
                        evrakSira = gelenEvrakSira;
                    }
                    double SiparistekiToplamMiktar = ws.SiparistekiToplamMiktar(evrakSeri, evrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
                    double SiparistekiToplamTeslimMiktar = ws.SiparistekiToplamTeslimMiktar(evrakSeri, evrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());

                    double kalanMiktarToleransla = SiparistekiToplamMiktar - SiparistekiToplamTeslimMiktar;
                    if (ws.UrunSetmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text) && !ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text))
                    {
                        double setMiktari = ws.UrunSetMiktari(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text);
                        kalanMiktarToleransla = setMiktari * kalanMiktarToleransla;
                    }
                    // Both branches queue the barcode as a single serial and call EkleSeriHizli;
                    // the non-recipe branch also writes 1 into txtMiktar first. The return after
                    // them means this path never reaches the stock lookup.
                    if (ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text))
                    {
                        Terminal_SeriListesi.stokKodu = txtStokKodu.Text;
                        Terminal_SeriListesi zz = new Terminal_SeriListesi();
                        zz.seriNumarasi = txtBarkod.Text;
                        zz.adresKodu = txtAdresKodu.Text;
                        Terminal_SeriListesi.okutulanSeriler.Add(zz);
                        Terminal_SeriListesi.okutulanMiktar = 1;
                        this.EkleSeriHizli();
                    }
                    else
                    {
                        Terminal_SeriListesi.stokKodu = txtStokKodu.Text;
                        Terminal_SeriListesi zz = new Terminal_SeriListesi();
                        zz.seriNumarasi = txtBarkod.Text;
                        zz.adresKodu = txtAdresKodu.Text;
                        Terminal_SeriListesi.okutulanSeriler.Add(zz);
                        Terminal_SeriListesi.okutulanMiktar = 1;
                        txtMiktar.Text = Terminal_SeriListesi.okutulanMiktar.ToString();
                        this.EkleSeriHizli();
                    }
                    return;
                }
            }
            // A ';' in the input marks a packed order line. Four fields (stock;parti;lot;quantity)
            // fill the form and then continue. Five fields put a line id before the quantity and
            // stop with focus on btnEkle.
            string StokKoduYadaBarkoduTemp = StokKoduYadaBarkodu;
            bool siparisSatiriAlinacak = false;
            double siparisSatiriMiktari = 0;
            if (StokKoduYadaBarkoduTemp.Contains(";"))
            {
                if (StokKoduYadaBarkoduTemp.Split(';').Length == 4)
                {
                    string[] siparisSatiri = StokKoduYadaBarkoduTemp.Split(';');
                    string stKodu = siparisSatiri[0];
                    // The stock name is fetched by code. sto_detay_takip and cevrim are set
                    // directly to 2 and 1 without reading the stock record, and the parti code is
                    // upper-cased.
                    txtStokAdi.Text = ws.stokAdiNe(stKodu);
                    string partiKodu = siparisSatiri[1].ToUpper();
                    string lotNo = siparisSatiri[2];
                    string miktar = siparisSatiri[3];

                    stokBulundumu = true;
                    txtStokKodu.Text = stKodu;
                    txtPartiKodu.Text = partiKodu;
                    txtLotNo.Text = lotNo;
                    txtMiktar.Text = miktar;
                    cevrim = 1;
                    sto_detay_takip = 2;
                }
                if (StokKoduYadaBarkoduTemp.Split(';').Length == 5)
                {
                    string[] siparisSatiri = StokKoduYadaBarkoduTemp.Split(';');
                    string stKodu = siparisSatiri[0];
                    txtStokAdi.Text = ws.stokAdiNe(stKodu);
                    string partiKodu = siparisSatiri[1].ToUpper();
                    string lotNo = siparisSatiri[2];
                    string satirID = siparisSatiri[3];
                    string miktar = siparisSatiri[4];
                    
                    stokBulundumu = true;
                    txtStokKodu.Text = stKodu;
                    txtPartiKodu.Text = partiKodu;
                    txtLotNo.Text = lotNo;
                    txtMiktar.Text = miktar;
                    cevrim = 1;
                    sto_detay_takip = 2;
                    btnEkle.Focus();
                    return;
                }
                // This reads the tracking type for whatever txtStokKodu holds now: the packed code
                // after a four-field line, or the earlier code otherwise. Single quotes are
                // doubled so a code containing ' keeps the WHERE clause valid. Types 0 and 3 use
                // no parti, so the box is cleared and locked and the lot is set to "0".
                string detayTakip = ws.tablodanVeriOku("sto_detay_takip", "STOKLAR", " WHERE sto_kod='" + txtStokKodu.Text.Replace("'", "''") + "'");
                if (detayTakip == "0" || detayTakip == "3")
                {
                    txtPartiKodu.Text = "";
                    txtLotNo.Text = "0";
                    txtPartiKodu.Enabled = false;
                    txtLotNo.Enabled = false;
                }
            }
            // The lookup starts by clearing stokBulundumu, so it ends true only when a row that is
            // not deleted is found.
            if (Tipi != "")
            {
                stokBulundumu = false;
                bool teraziBarkodu = false;
                double terazidenAlinanMiktar = 0;
                string terazidenAlinanStokKodu = "";
                // A value starting with 20–29 is split only when teraziBarkoduUygulamasiVarmi is
                // set and the length is exactly 13. The Length > 1 test keeps Substring(0, 2) from
                // throwing on a one-character value.
                if (StokKoduYadaBarkodu.Length > 1 && (StokKoduYadaBarkodu.Substring(0, 2) == "20" ||
                    StokKoduYadaBarkodu.Substring(0, 2) == "21" ||
                    StokKoduYadaBarkodu.Substring(0, 2) == "22" ||
                    StokKoduYadaBarkodu.Substring(0, 2) == "23" ||
                    StokKoduYadaBarkodu.Substring(0, 2) == "24" || 
                    StokKoduYadaBarkodu.Substring(0, 2) == "25" || 
                    StokKoduYadaBarkodu.Substring(0, 2) == "26" || 
                    StokKoduYadaBarkodu.Substring(0, 2) == "27" || 
                    StokKoduYadaBarkodu.Substring(0, 2) == "28" || 
                    StokKoduYadaBarkodu.Substring(0, 2) == "29") && frmTerminalGiris.teraziBarkoduUygulamasiVarmi)
                {
                    if (StokKoduYadaBarkodu.Length == 13)
                    {
                        teraziBarkodu = true;
                        terazidenAlinanStokKodu = StokKoduYadaBarkodu.Substring(0, 7);
                        // Characters 0–6 become the stock code and characters 7–11 the quantity in
                        // thousandths; the last character is ignored. For example, "2012345001500"
                        // gives code "2012345" and 150 / 1000 = 0.15, shown as ".15" because
                        // "###.###" drops the leading zero. Tipi then switches to a stock-code
                        // lookup.
                        terazidenAlinanMiktar = double.Parse(StokKoduYadaBarkodu.Substring(7,5))/1000;
                        txtMiktar.Text = string.Format("{0:###.###}",terazidenAlinanMiktar);
                        Tipi = "STOKKODU";
                        StokKoduYadaBarkodu = terazidenAlinanStokKodu;
                    }
                }
                // The table name must match the query used: BARKOD_TANIMLARI for barcodes, STOKLAR
                // for stock codes. Only the first row is used.
                DataSet ds;
                if (Tipi == "BARKOD")
                {
                    ds = ws.BarkodtanStokGetir(StokKoduYadaBarkodu, islemYapilanDepoNo);
                }
                else
                {
                    ds = ws.StokGetir(StokKoduYadaBarkodu);
                }

                DataTable dt;
                if (Tipi == "BARKOD")
                {
                    dt = ds.Tables["BARKOD_TANIMLARI"];
                }
                else
                {
                    dt = ds.Tables["STOKLAR"];
                }
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];

                    // The green mark is set before the deleted-row check, so a deleted row shows
                    // green while stokBulundumu stays false and nothing else changes.
                    if (Tipi == "BARKOD")
                    {
                        txtBarkod.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        txtStokKodu.BackColor = Color.LightGreen;
                    }
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        stokBulundumu = true;
                        // A unique label brings its own box quantity, depot, address, quantity at
                        // that address and PALETNO, which goes into txtKoliNo. When
                        // siparisToplamaYapilmismi is set, the address becomes "SHA" in both
                        // etiketAdresKodu and the address box.
                        if (dr["UNIQUEETIKET"].ToString() == "1")
                        {
                            uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
                            kutuMiktari = dr["KUTUMIKTARI"].ToString();
                            etiketDepoNo = dr["DEPONO"].ToString();
                            etiketAdresKodu = dr["ADRESKODU"].ToString();
                            if (siparisToplamaYapilmismi)
                            {
                                etiketAdresKodu = "SHA";
                                txtAdresKodu.Text = "SHA";
                            }
                            etiketAdrestekiMiktar = dr["ADRESTEKIMIKTAR"].ToString();

                            txtKoliNo.Text = dr["PALETNO"].ToString();

                            txtMiktar.Text = kutuMiktari;
                            txtAdresKodu.Focus();
                            uniqueEtiketMi = true;
                        }
                        else
                        {
                            // Without a unique label the label fields get neutral values (box
                            // quantity "1", empty codes, quantity at address "0", koli "1"), so
                            // nothing from an earlier label scan carries over.
                            kutuMiktari = "1";
                            uniqueEtiketBarkodu = "";
                            etiketDepoNo = "";
                            etiketAdresKodu = "";
                            etiketAdrestekiMiktar = "0";
                            txtKoliNo.Text = "1";
                            uniqueEtiketMi = false;
                        }
                        // In dynamic mode a unique label fixes stock, parti and lot, and the
                        // quantity comes from the server for this label at the current address. It
                        // stays editable unless UEMIKTARKAPALIIRSALIYE is set. A first result of
                        // "-1" means the label is not at that address, and the scan is dropped
                        // after EvrakBaslangicDegerleri.
                        if (uniqueEtiketMi == true && frmTerminalGiris.dinamikDepoAktif == true)
                        {
                            txtStokKodu.Enabled = false;
                            txtPartiKodu.Enabled = false;
                            txtLotNo.Enabled = false;
                            string[] etiketSonuc = ws.UniqueEtiketAdrestekiMiktar(uniqueEtiketBarkodu, islemYapilanDepoNo.ToString(), txtAdresKodu.Text);
                            if (etiketSonuc[0] != "-1"){
                                txtMiktar.Text = etiketSonuc[1];
                                txtMiktar.Enabled = !frmTerminalGiris.UEMIKTARKAPALIIRSALIYE;
                            }
                            else
                            {
                                MessageBox.Show(uniqueEtiketBarkodu + " Numaralı etiket " + txtAdresKodu.Text + " Adresinde bulunamadı!!!");
                                EvrakBaslangicDegerleri();
                                return;
                            }
                        }
                        else
                        {
                            txtStokKodu.Enabled = true;
                            txtPartiKodu.Enabled = true;
                            txtLotNo.Enabled = true;
                            txtMiktar.Enabled = true;
                        }
                        // A unique label may be read only once per document. The check uses
                        // txtEvrakSeri, txtEvrakSira, evrakTipi and the depot, with direction "C".
                        if (uniqueEtiketMi == true)
                        {
                            if (ws.UniqueEtiketEvraktaDahaOnceOkutulmusmu(uniqueEtiketBarkodu, txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, "C", islemYapilanDepoNo.ToString(), "") == true)
                            {
                                MessageBox.Show("Okutulan Uniuqe Etiket tekrar okutulamaz.\nEtiket kaydedilmeyecektir.");
                                EvrakBaslangicDegerleri();
                                txtBarkod.Focus();
                                return;
                            }
                        }
                        // When SEVKIYATUNIQUEETIKETOKUTMAZORUNLU is set, a stock found without a
                        // unique label is rejected and stokBulundumu is cleared again. Focus goes
                        // to the address box in dynamic barcode mode; otherwise the barcode or
                        // stock-code box is marked red.
                        if (uniqueEtiketMi == false && SEVKIYATUNIQUEETIKETOKUTMAZORUNLU)
                        {
                            MessageBox.Show("Unique Etiket Okutmadan Manuel İşlem yapamazsınız!!!");
                            stokBulundumu = false;
                            EvrakBaslangicDegerleri();
                            if (Tipi == "BARKOD")
                            {
                                if (frmTerminalGiris.dinamikDepoAktif)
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
                            else
                            {
                                txtStokKodu.BackColor = Color.Red;
                                txtStokKodu.SelectAll();
                                txtStokKodu.Focus();
                            }
                            return;
                        }

                        // The stock code is taken from the row, so a barcode scan replaces
                        // txtStokKodu with the stock that barcode belongs to.
                        txtStokKodu.Text = dr["sto_kod"].ToString();
                        txtStokAdi.Text = dr["sto_isim"].ToString();
                        txtUreticiKodu.Text = dr["sto_uretici_kodu"].ToString();

                        // With FIFO on and no prior order collection, a modal dialog picks the
                        // source. Inputs and results pass through the dialog's static fields, so
                        // fifoDepo and fifoStokKodu must be set before ShowDialog and the results
                        // read after it. A fifoTipi other than TEDARIK or SEVKIYAT falls through
                        // to the unit setup below.
                        if (fifoVarmi && !siparisToplamaYapilmismi)
                        {
                            if (fifoTipi == "TEDARIK")
                            {
                                DinamikDepo.frmTerminalFifoTedarikci.fifoDepo = islemYapilanDepoNo.ToString();
                                DinamikDepo.frmTerminalFifoTedarikci.fifoStokKodu = txtStokKodu.Text;
                                DinamikDepo.frmTerminalFifoTedarikci frm = new DinamikDepo.frmTerminalFifoTedarikci();
                                frm.ShowDialog();
                                frm.Dispose();
                                txtAdresKodu.Text = DinamikDepo.frmTerminalFifoTedarikci.fifoAdresKodu;
                                txtMiktar.Text = DinamikDepo.frmTerminalFifoTedarikci.fifoMktar;
                                txtPartiKodu.Text = DinamikDepo.frmTerminalFifoTedarikci.fifoPartiKodu;
                                txtLotNo.Text = DinamikDepo.frmTerminalFifoTedarikci.fifoLotNo;
                                // A returned quantity of "0" leaves the line open for manual
                                // quantity entry; any other value adds the line at once through
                                // Ekle. Both paths clear the static fields, so the next dialog
                                // does not start from old values, and both return before unit
                                // setup.
                                if (DinamikDepo.frmTerminalFifoTedarikci.fifoMktar == "0")
                                {
                                    txtMiktar.SelectAll();
                                    txtMiktar.Focus();
                                    DinamikDepo.frmTerminalFifoTedarikci.fifoAdresKodu = "";
                                    DinamikDepo.frmTerminalFifoTedarikci.fifoBarkodTek = "";
                                    DinamikDepo.frmTerminalFifoTedarikci.fifoDepo = "";
                                    DinamikDepo.frmTerminalFifoTedarikci.fifoLotNo = "";
                                    DinamikDepo.frmTerminalFifoTedarikci.fifoMktar = "";
                                    DinamikDepo.frmTerminalFifoTedarikci.fifoStokKodu = "";
                                    return;
                                }
                                else
                                {
                                    Ekle();
                                }
                                DinamikDepo.frmTerminalFifoTedarikci.fifoAdresKodu = "";
                                DinamikDepo.frmTerminalFifoTedarikci.fifoBarkodTek = "";
                                DinamikDepo.frmTerminalFifoTedarikci.fifoDepo = "";
                                DinamikDepo.frmTerminalFifoTedarikci.fifoLotNo = "";
                                DinamikDepo.frmTerminalFifoTedarikci.fifoMktar = "";
                                DinamikDepo.frmTerminalFifoTedarikci.fifoStokKodu = "";
                                return;
                            }
                            // The shipment dialog also returns a barcode and fills the label
                            // depot, address and address quantity, which later steps of the form
                            // can read.
                            if (fifoTipi == "SEVKIYAT")
                            {
                                DinamikDepo.frmTerminalFifoSevkiyat.fifoDepo = islemYapilanDepoNo.ToString();
                                DinamikDepo.frmTerminalFifoSevkiyat.fifoStokKodu = txtStokKodu.Text;
                                DinamikDepo.frmTerminalFifoSevkiyat frm = new DinamikDepo.frmTerminalFifoSevkiyat();
                                frm.ShowDialog();
                                frm.Dispose();
                                txtAdresKodu.Text = DinamikDepo.frmTerminalFifoSevkiyat.fifoAdresKodu;
                                txtMiktar.Text = DinamikDepo.frmTerminalFifoSevkiyat.fifoMktar;
                                txtPartiKodu.Text = DinamikDepo.frmTerminalFifoSevkiyat.fifoPartiKodu;
                                txtLotNo.Text = DinamikDepo.frmTerminalFifoSevkiyat.fifoLotNo;
                                txtBarkod.Text = DinamikDepo.frmTerminalFifoSevkiyat.fifoBarkodTek;
                                etiketAdresKodu = DinamikDepo.frmTerminalFifoSevkiyat.fifoAdresKodu;
                                etiketDepoNo = DinamikDepo.frmTerminalFifoSevkiyat.fifoDepo;
                                etiketAdrestekiMiktar = DinamikDepo.frmTerminalFifoSevkiyat.fifoMktar;
                                if (DinamikDepo.frmTerminalFifoSevkiyat.fifoMktar == "0")
                                {
                                    txtMiktar.SelectAll();
                                    txtMiktar.Focus();
                                    DinamikDepo.frmTerminalFifoSevkiyat.fifoAdresKodu = "";
                                    DinamikDepo.frmTerminalFifoSevkiyat.fifoBarkodTek = "";
                                    DinamikDepo.frmTerminalFifoSevkiyat.fifoDepo = "";
                                    DinamikDepo.frmTerminalFifoSevkiyat.fifoLotNo = "";
                                    DinamikDepo.frmTerminalFifoSevkiyat.fifoMktar = "";
                                    DinamikDepo.frmTerminalFifoSevkiyat.fifoStokKodu = "";
                                    return;
                                }
                                else
                                {
                                    Ekle();
                                }
                                DinamikDepo.frmTerminalFifoSevkiyat.fifoAdresKodu = "";
                                DinamikDepo.frmTerminalFifoSevkiyat.fifoBarkodTek = "";
                                DinamikDepo.frmTerminalFifoSevkiyat.fifoDepo = "";
                                DinamikDepo.frmTerminalFifoSevkiyat.fifoLotNo = "";
                                DinamikDepo.frmTerminalFifoSevkiyat.fifoMktar = "";
                                DinamikDepo.frmTerminalFifoSevkiyat.fifoStokKodu = "";
                                return;
                            }
                        }
                        // Reached for scans without FIFO, or with another fifoTipi. Units and
                        // cevrim are built the same way as in the serial-barcode path, including
                        // the sign flip and the zero-to-one rule.
                        pay = double.Parse(dr["sto_birim1_katsayi"].ToString());
                        pay2 = -1 * (double.Parse(dr["sto_birim2_katsayi"].ToString()));
                        pay3 = -1 * (double.Parse(dr["sto_birim3_katsayi"].ToString()));
                        pay4 = -1 * (double.Parse(dr["sto_birim4_katsayi"].ToString()));

                        cmbBirim.Items.Clear();

                        if (dr["sto_birim1_ad"].ToString() == "")
                            cmbBirim.Items.Add("ADET");
                        else
                            cmbBirim.Items.Add(dr["sto_birim1_ad"].ToString());
                        if (pay2 != 0)
                            cmbBirim.Items.Add(dr["sto_birim2_ad"].ToString());
                        if (pay3 != 0)
                            cmbBirim.Items.Add(dr["sto_birim3_ad"].ToString());
                        if (pay4 != 0)
                            cmbBirim.Items.Add(dr["sto_birim4_ad"].ToString());

                        cmbBirim.SelectedIndex = 0;

                        if (dr["bar_birimpntr"].ToString() == "1")
                        {
                            lblBirimAdi.Text = dr["sto_birim1_ad"].ToString();
                            txtCevrim.Text = float.Parse(dr["sto_birim1_katsayi"].ToString()).ToString();
                        }
                        else if (dr["bar_birimpntr"].ToString() == "2")
                        {
                            lblBirimAdi.Text = dr["sto_birim2_ad"].ToString();
                            txtCevrim.Text = (float.Parse(dr["sto_birim1_katsayi"].ToString()) * float.Parse(dr["sto_birim2_katsayi"].ToString())).ToString();
                        }
                        else if (dr["bar_birimpntr"].ToString() == "3")
                        {
                            lblBirimAdi.Text = dr["sto_birim3_ad"].ToString();
                            txtCevrim.Text = (float.Parse(dr["sto_birim1_katsayi"].ToString()) * float.Parse(dr["sto_birim3_katsayi"].ToString())).ToString();
                        }
                        else if (dr["bar_birimpntr"].ToString() == "4")
                        {
                            lblBirimAdi.Text = dr["sto_birim4_ad"].ToString();
                            txtCevrim.Text = (float.Parse(dr["sto_birim1_katsayi"].ToString()) * float.Parse(dr["sto_birim4_katsayi"].ToString())).ToString();
                        }
                        else
                        {
                            lblBirimAdi.Text = dr["sto_birim1_ad"].ToString();
                            txtCevrim.Text = float.Parse(dr["sto_birim1_katsayi"].ToString()).ToString();
                        }

                        if (txtCevrim.Text == "0") txtCevrim.Text = "1";
                        cevrim = float.Parse(txtCevrim.Text);

                        sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());

                        // This is the same tolerance calculation as the serial path: order total
                        // plus percent tolerance minus delivered. It only informs the user and
                        // never blocks the scan.
                        double SiparistekiToplamMiktar = ws.SiparistekiToplamMiktar(gelenEvrakSeri, gelenEvrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
                        double SiparistekiToplamTeslimMiktar = ws.SiparistekiToplamTeslimMiktar(gelenEvrakSeri, gelenEvrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
                        double toleransMiktari = 0;
                        if (girisCikisTipi == "G")
                            toleransMiktari = SiparistekiToplamMiktar * frmTerminalGiris.malKabulTolerans / 100;
                        else
                            toleransMiktari = SiparistekiToplamMiktar * frmTerminalGiris.malSevkTolerans / 100;

                        double kalanMiktarToleransla = SiparistekiToplamMiktar + toleransMiktari - SiparistekiToplamTeslimMiktar;
                        if (kalanMiktarToleransla <= 0)
                        {
                            MessageBox.Show("Tolerans Değeri : %" + (girisCikisTipi == "C" ? frmTerminalGiris.malSevkTolerans : frmTerminalGiris.malKabulTolerans).ToString() + " ile birlikte \n" + "Hesaplanan Kalan Mik: " + kalanMiktarToleransla.ToString());
                        }
                        lblKalan.Text = "Kalan:" + kalanMiktarToleransla.ToString();
                        string[] sonuc;
                        if (ParcaliSevkiyatKodu != "")
                        {
                            sonuc = ws.SiparisStokKalanMiktarParcali(gelenEvrakSeri, gelenEvrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString(), ParcaliSevkiyatKodu);
                        }
                        else
                        {
                            sonuc = ws.SiparisStokKalanMiktar(gelenEvrakSeri, gelenEvrakSira, txtStokKodu.Text, gelen_sip_tip.ToString(), gelen_sip_cins.ToString());
                        }
                        if (frmTerminalGiris.SIPARISSEVKTOLERANSMESAJCIKSINMI)
                            MessageBox.Show("Siparişte Toplam Kalan (Toleranslı): " + kalanMiktarToleransla.ToString() + "-" + cmbBirim.Text + "\nSatırdan Sevk Miktarı : " + sonuc[0] + "-" + cmbBirim.Text + " dır.\nIlk Olarak bu miktar sevk edilebilir.Bu Miktara Tolerans değeri dahil değildir.");
                        // The tracking type decides what the user fills next: 0 means no parti or
                        // lot, 1 means parti only, 2 means parti and lot, and 3 means serials. Any
                        // other value only shows a message and leaves the fields unchanged.
                        if (dr["sto_detay_takip"].ToString() == "0")
                        {
                            // When siparisToplamaMiktar is set, the depot's quantity of this stock
                            // as of today is shown, labelled with lblBirimAdi, before the quantity
                            // is entered.
                            if (frmTerminalGiris.siparisToplamaMiktar)
                            {
                                double detayTanimsizHepsiIsle = ws.fn_DepodakiMiktar(txtStokKodu.Text, islemYapilanDepoNo, DateTime.Today);
                                MessageBox.Show("Bu Ürün deponuzda : " + detayTanimsizHepsiIsle + "-" + lblBirimAdi.Text + " \nbulunmaktadır.");

                            }
                            txtPartiKodu.Text = "";
                            txtLotNo.Text = "";
                            txtPartiKodu.Enabled = false;
                            txtLotNo.Enabled = false;

                            txtMiktar.SelectAll();
                            txtMiktar.Focus();
                        }
                        else if (dr["sto_detay_takip"].ToString() == "1")
                        {
                            txtPartiKodu.Text = "";
                            txtLotNo.Text = "";
                            txtPartiKodu.Enabled = true;
                            txtLotNo.Enabled = false;
                            if(siparisSatiriAlinacak)
                            {
                                txtMiktar.Text = siparisSatiriMiktari.ToString();
                            }
                            // A barcode that carries its own parti fills it and moves focus to
                            // quantity; a barcode without one leaves focus where it was. A typed
                            // stock code always moves focus to parti entry.
                            if (Tipi == "BARKOD")
                            {
                                if (dr["bar_partikodu"].ToString() != "")
                                {
                                    txtPartiKodu.Text = dr["bar_partikodu"].ToString();

                                    txtMiktar.SelectAll();
                                    txtMiktar.Focus();
                                }

                            }
                            else
                            {
                                txtPartiKodu.SelectAll();
                                txtPartiKodu.Focus();
                            }
                        }
                        else if (dr["sto_detay_takip"].ToString() == "2")
                        {
                            txtPartiKodu.Text = "";
                            txtLotNo.Text = "";
                            txtPartiKodu.Enabled = true;
                            txtLotNo.Enabled = true;
                            if (siparisSatiriAlinacak)
                            {
                                txtMiktar.Text = siparisSatiriMiktari.ToString();
                            }
                            if (Tipi == "BARKOD")
                            {
                                if (dr["bar_partikodu"].ToString() != "")
                                {
                                    txtPartiKodu.Text = dr["bar_partikodu"].ToString();
                                    txtLotNo.Text = dr["bar_lotno"].ToString();

                                    txtMiktar.SelectAll();
                                    txtMiktar.Focus();
                                }
                            }
                            else
                            {
                                    // For manually typed receipts with OTOMATIKPARTILOTPARAMETRESI
                                    // set, a parti code is proposed from today's date. If the
                                    // parameter contains both patterns, DDMMYYYY wins because it
                                    // is checked last.
                                    if(girisCikisTipi == "G" && frmTerminalGiris.OTOMATIKPARTILOTPARAMETRESI != "")
                                    {
                                        string dateFormat = "";
                                        if (frmTerminalGiris.OTOMATIKPARTILOTPARAMETRESI.Contains("YYYYMMDD")) dateFormat = "yyyyMMdd";
                                        if (frmTerminalGiris.OTOMATIKPARTILOTPARAMETRESI.Contains("DDMMYYYY")) dateFormat = "ddMMyyyy";

                                        string OtoPartiLot = String.Format("{0:" + dateFormat + "}", DateTime.Today);
                                        string[] araStep = frmTerminalGiris.OTOMATIKPARTILOTPARAMETRESI.Split('.');
                                        string nokta = "";

                                        // Split always returns at least one element, so a "."
                                        // always follows the date prefix.
                                        if(araStep.Length > 0)
                                        {
                                            nokta = ".";
                                        }

                                        string AraParti = OtoPartiLot + nokta;
                                        // The query takes the newest PARTILOT code starting with
                                        // the prefix. It returns that code's first eight
                                        // characters (SQL Server SUBSTRING from position 0 with
                                        // length 9 yields eight), a '.', and dbo.mbt_nvarcharToInt
                                        // over characters 10–13. With no match the proposal is the
                                        // prefix plus "1", and the lot is set to "1".
                                        string OtomatikPartiAra = ws.tablodanVeriOku("(SUBSTRING(pl_partikodu,0,9)+'.'+dbo.mbt_nvarcharToInt(SUBSTRING(pl_partikodu,10,4)))", "PARTILOT", " WHERE pl_partikodu LIKE '" + AraParti + "%' ORDER BY pl_create_date desc");
                                        if (OtomatikPartiAra == "")
                                            OtomatikPartiAra = AraParti + "1";
                                        
                                        txtPartiKodu.Text = OtomatikPartiAra;
                                        txtLotNo.Text = "1";
                                    }
                                    txtPartiKodu.SelectAll();
                                    txtPartiKodu.Focus();
                             }
                        }
                        else if (dr["sto_detay_takip"].ToString() == "3")
                        {
                            txtPartiKodu.Text = "";
                            txtLotNo.Text = "";
                            txtPartiKodu.Enabled = false;
                            txtLotNo.Enabled = false;

                            // Both branches queue the scanned barcode as one serial and call
                            // EkleSeriHizli; the non-recipe branch also shows quantity 1 in
                            // txtMiktar.
                            if (ws.UrunRecetesiVarmi(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtStokKodu.Text))
                            {
                                Terminal_SeriListesi.stokKodu = txtStokKodu.Text;
                                Terminal_SeriListesi zz = new Terminal_SeriListesi();
                                zz.seriNumarasi = txtBarkod.Text;
                                zz.adresKodu = txtAdresKodu.Text;
                                Terminal_SeriListesi.okutulanSeriler.Add(zz);
                                Terminal_SeriListesi.okutulanMiktar = 1;
                                this.EkleSeriHizli();
                            }
                            else
                            {
                                Terminal_SeriListesi.stokKodu = txtStokKodu.Text;
                                Terminal_SeriListesi zz = new Terminal_SeriListesi();
                                zz.seriNumarasi = txtBarkod.Text;
                                zz.adresKodu = txtAdresKodu.Text;
                                Terminal_SeriListesi.okutulanSeriler.Add(zz);
                                Terminal_SeriListesi.okutulanMiktar = 1;
                                txtMiktar.Text = Terminal_SeriListesi.okutulanMiktar.ToString();
                                this.EkleSeriHizli();
                            }
                        }
                        else
                        {

                            MessageBox.Show("Sistemimiz Henüz bağ bazında depo desteklememektedir. Özel Proje için arayabilirsiniz.");
                        }
                    }
                }
                else
                {
                    // A miss calls EvrakBaslangicDegerleri, marks the box that was used red and
                    // selects its text, so the next scan overwrites it.
                    stokBulundumu = false;
                    EvrakBaslangicDegerleri();
                    if (Tipi == "BARKOD")
                    {

                            txtBarkod.BackColor = Color.Red;
                            txtBarkod.SelectAll();
                            txtBarkod.Focus();

                    }
                    else
                    {
                        txtStokKodu.BackColor = Color.Red;
                        txtStokKodu.SelectAll();
                        txtStokKodu.Focus(); 
                    }
                }
            }
        }
    }
}
