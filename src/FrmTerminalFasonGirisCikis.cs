/*
 * Terminal screen for goods coming from or going to a subcontractor, built on a web service. The
 * header (warehouse, date, series, number, customer and work order) is entered once. Each scanned
 * barcode or stock code then loads the stock, and saving writes a stock movement plus, unless the
 * stock's tracking kind is 3, an address placement record. The static fields must be set before
 * the form is constructed, because the constructor copies type and kind and reads the direction
 * for the title. After every save the line fields reset and the header locks, so later lines join
 * the same document, which the third tab lists for quantity changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
	public partial class FrmTerminalFasonGirisCikis : System.Windows.Forms.Form
	{
		/// <summary>
		/// One service proxy carries every call on this screen, from the warehouse list to saving
		/// lines and changing quantities.
		/// </summary>
		WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

		/// <summary>
		/// Set by the menu before the screen opens: the movement's type, kind, document type and
		/// normal/return codes, and the direction ("G" from the subcontractor, "C" to it).
		/// </summary>
		public static int gelenTip = -1;
		public static int gelenCins = -1;
		public static int gelenEvrakTip = -1;
		public static int gelenNormalIade = -1;
		public static int gelenDisTicaretTuru = 0;
		public static string evrakTipi = "";
		public static string normalIade = "";
		public static string girisCikisTipi = "";

		/// <summary>
		/// Copied from gelenTip and gelenCins in the constructor, so changing the statics
		/// afterwards does not affect a form already open.
		/// </summary>
		int tip;
		int cins;
		/// <summary>
		/// Warehouse number sent with every saved line and used for the default address and the
		/// printer lists; it starts at 0.
		/// </summary>
		int islemYapilanDepoNo = 0;
		/// <summary>
		/// Made once per form, so every line saved from this screen carries the same value to both
		/// the movement and the placement record.
		/// </summary>
		string MbtTakipNoAna = Guid.NewGuid().ToString();
		/// <summary>
		/// When true, a successful stock lookup saves the line at once, with no separate confirm
		/// step.
		/// </summary>
		bool fifoVarmi = false;
		string fifoTipi = "";
		bool stokBulundumu = false;
		int sto_detay_takip = 0;
		string stokKdvOrani = "0";
		/// <summary>
		/// Filled by the stock lookup; the label barcode is sent with the address placement record.
		/// </summary>
		bool uniqueEtiketMi = false;
		string uniqueEtiketBarkodu = "";
		string etiketDepoNo = "0";
		string etiketAdresKodu = "";
		string etiketAdrestekiMiktar = "0";

		string secilenMusteriKodu = "";
		string cari_temsilci_kodu = "";
		/// <summary>
		/// Defaults to "1" at save time when empty, and then keeps that value for the lines that
		/// follow.
		/// </summary>
		string secilenAdresNo = "";
		string secilenPlasiyerKodu = "";
		string secilenSorumlulukMerkezi = "";
		string secilenStokKodu = "";
		string secilenDetayTakip = "";
		string secilenPartiKodu = "";
		string secilenLotNo = "";
		string secilenSatirID = "0";
		string secilenMiktar = "0";
		string secilenSatirNo = "0";
		/// <summary>
		/// Identifies the line whose quantity the change button updates.
		/// </summary>
		string secilenGuid = "";

		public FrmTerminalFasonGirisCikis()
		{
			InitializeComponent();
			tip = gelenTip;
			cins = gelenCins;
			Text = girisCikisTipi == "G" ? "Fason Giriş" : "Fason Çıkış";
			// Each entry reads "number;name" from the DEPOLAR table of the service's warehouse
			// list.
			foreach (System.Data.DataRow depo in ws.DepoListesi().Tables["DEPOLAR"].Rows)
			{
				cmbDepo.Items.Add(depo["dep_no"] + ";" + depo["dep_adi"]);
			}
			EvrakEkrani.PlasiyerleriDoldur(ws, cmbPlasiyer);
			EvrakEkrani.SorumlulukMerkezleriniDoldur(ws, cmbSorumlukMerkezi);
			// Only the text before the first ';' is kept, so "P01;X" gives "P01"; the
			// responsibility centre keeps its full text.
			cmbPlasiyer.SelectedIndexChanged += delegate { secilenPlasiyerKodu = cmbPlasiyer.Text.Split(';')[0]; };
			cmbSorumlukMerkezi.SelectedIndexChanged += delegate { secilenSorumlulukMerkezi = cmbSorumlukMerkezi.Text; };
		}

		/// <summary>
		/// Clears the line after each save so the next scan starts afresh; the document's header
		/// and work order stay.
		/// </summary>
		void EvrakBaslangicDegerleri()
		{
			stokBulundumu = false;
			sto_detay_takip = 0;
			stokKdvOrani = "0";
			uniqueEtiketMi = false;
			uniqueEtiketBarkodu = "";
			etiketDepoNo = "0";
			etiketAdresKodu = "";
			etiketAdrestekiMiktar = "0";
			txtBarkod.Text = "";
			txtStokKodu.Text = "";
			txtPartiKodu.Text = "";
			txtLotNo.Text = "0";
			txtMiktar.Text = "0";
			txtKoliNo.Text = "1";
			// With varsayilanAdresDepoNoOlsun the address box is prefilled with the warehouse
			// number, e.g. warehouse 3 gives "3"; otherwise it is left blank.
			txtAdresKodu.Text = frmTerminalGiris.varsayilanAdresDepoNoOlsun ? islemYapilanDepoNo.ToString() : "";
			// Dynamic addressing puts the cursor in the address box, so the address is scanned
			// before the barcode.
			TextBox siradakiKutu = frmTerminalGiris.dinamikDepoAktif ? txtAdresKodu : txtBarkod;
			txtBarkod.BackColor = Color.Red;
			siradakiKutu.SelectAll();
			siradakiKutu.Focus();
		}

		/// <summary>
		/// Once a line is saved the document's header (warehouse, date, series, number, customer
		/// and work order) can no longer change, and the title shows how many lines it holds.
		/// </summary>
		void EvrakUstBilgiKilitle(string depoNo, DateTime evrakTarihi, int tip, int cins)
		{
			cmbDepo.Enabled = false;
			dtEvrakTarihi.Enabled = false;
			txtEvrakSeri.Enabled = false;
			txtEvrakSira.Enabled = false;
			txtMusteriKodu.Enabled = false;
			txtIsEmriNo.Enabled = false;
			// The title is replaced by the count of lines scanned so far for this series, number,
			// document type and direction.
			Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi).ToString();
		}

		void EvrakDetayYukle(int tip, int cins)
		{
			// Series and number come from the header boxes, so the list always shows the document
			// currently entered.
			EvrakEkrani.SatirlariListele(ws, lvListeUstBilgi, txtEvrakSeri.Text, txtEvrakSira.Text, cins, gelenEvrakTip, gelenNormalIade);
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 2 is the line list tab; it reloads each time it opens, so lines saved since
			// then appear.
			if (tabControl1.SelectedIndex == 2)
				EvrakDetayYukle(tip, cins);
		}

		private void btnMiktarDegistir_Click(object sender, EventArgs e)
		{
			EvrakEkrani.MiktarDegistir(ws, txtYeniMiktar, secilenGuid);
			// Reloading after the change makes the list show the new quantity.
			EvrakDetayYukle(tip, cins);
		}

		/// <summary>
		/// Fills the line from the stock that a barcode or stock code finds: its tracking, VAT
		/// code, and a unique label's box, warehouse and address.
		/// </summary>
		private void StokBilgileriniYukle(string Tipi, string StokKoduYadaBarkodu)
		{
			System.Data.DataRow dr = StokBilgisi.Yukle(ws, Tipi, StokKoduYadaBarkodu, islemYapilanDepoNo, txtBarkod, txtStokKodu, txtPartiKodu, txtLotNo, txtMiktar, txtKoliNo, txtAdresKodu);
			if (dr == null)
			{
				EvrakBaslangicDegerleri();
				StokBilgisi.Bulunamadi(Tipi, txtBarkod, txtStokKodu);
				return;
			}
			stokBulundumu = true;
			uniqueEtiketMi = dr["UNIQUEETIKET"].ToString() == "1";
			uniqueEtiketBarkodu = dr["ETIKETBARKODU"].ToString();
			etiketDepoNo = dr["DEPONO"].ToString();
			etiketAdresKodu = dr["ADRESKODU"].ToString();
			etiketAdrestekiMiktar = dr["ADRESTEKIMIKTAR"].ToString();
			stokKdvOrani = dr["sto_toptan_vergi"].ToString();
			// int.Parse throws if the tracking field is not numeric; the value 3 later skips the
			// address placement.
			sto_detay_takip = int.Parse(dr["sto_detay_takip"].ToString());
			if (fifoVarmi)
				EkleFifoHizli();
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

		private void Yazicilar()
		{
			frmTerminalEtiketBasim.DepoYazicilari(islemYapilanDepoNo.ToString());
		}

		private void YazicilarStok()
		{
			frmTerminalEtiketBasim.DepoStokYazicilari(islemYapilanDepoNo.ToString());
		}

		/// <summary>
		/// Saves one scanned line: validates quantity and box number, writes the stock movement,
		/// records placement, shows line count, then resets the form for the next scan. A
		/// non-numeric price or sequence text throws from Parse before anything is sent.
		/// </summary>
		private void EkleFifoHizli()
		{
			// Non-numeric, zero and negative quantities mark the box red and return before any
			// service call.
			if (!double.TryParse(txtMiktar.Text, out double girilenMiktar) || girilenMiktar <= 0)
			{
				txtMiktar.BackColor = Color.Red;
				txtMiktar.SelectAll();
				txtMiktar.Focus();
				return;
			}
			else if (double.Parse(txtMiktar.Text) > 99999999)
			{
				txtMiktar.BackColor = Color.Red;
				txtMiktar.SelectAll();
				txtMiktar.Focus();
				return;
			}
			else
				txtMiktar.BackColor = Color.LightGreen;

			// A box number, when given, must be a whole number before anything is saved.
			if (txtKoliNo.Text != "" && !int.TryParse(txtKoliNo.Text, out _))
			{
				txtKoliNo.BackColor = Color.Red;
				txtKoliNo.SelectAll();
				txtKoliNo.Focus();
				return;
			}

			//OKUNAN EVRAK DEGERLERINI DEGISKENLERE AL
			string stokKodu = "", partiKodu = "", seriNo = "", barkod = "", adresKodu = "";
			int lotNo = 0, sira = 0;
			double miktar = 0;

			stokKodu = txtStokKodu.Text;
			partiKodu = txtPartiKodu.Text;
			seriNo = "";
			barkod = txtBarkod.Text;
			adresKodu = txtAdresKodu.Text;
			miktar = double.Parse(txtMiktar.Text);
			// An empty lot box keeps lot 0.
			if (txtLotNo.Text != "")
			{
				lotNo = int.Parse(txtLotNo.Text);
			}
			// A non-numeric document number throws here, before any service call.
			sira = int.Parse(txtEvrakSira.Text);

			// fiş numarası oluyor
			string fisNo = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;

			// ÖNCE STK_HAR_SIRA'YA INSERT EDIP SIRA NUMARASI ALYORUZ
			int kalemSira = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, 
				txtEvrakSeri.Text, sira, tip, cins, gelenEvrakTip, gelenNormalIade);

			#region Satir Icin Varsayilan Degerler

			string plasiyerKodu = "", cariKodu = txtMusteriKodu.Text;
			// The price is parsed only after the line number has been requested, so a non-numeric
			// price throws at this point. The amount is quantity times price, and VAT is a
			// percentage of it: 10 × 2.5 = 25, and a rate of 20 gives 5.
			double birimFiyat = double.Parse(txtFiyat.Text), tutar = miktar * birimFiyat, iskonto1 = 0, iskonto2 = 0, iskonto3 = 0, iskonto4 = 0, iskonto5 = 0, iskonto6 = 0;
			double kdvOrani = ws.kdvOraniOku(stokKdvOrani), kdvTutari = (tutar * kdvOrani) / 100;

			string aciklama1 = "", aciklama2 = "", dovizTipi = "TL";
			string sorumlulukMerkezi = cmbSorumlukMerkezi.Text; if (secilenAdresNo == "") secilenAdresNo = "1"; int adresNo = int.Parse(secilenAdresNo);
			string dovizKuru = "0";
			// A new value for each line, sent with both the movement and its placement record.
			string guid = System.Guid.NewGuid().ToString();

			// A batch code with lot 0 is saved as lot 1; without a batch code, lot 0 stays.
			if ((partiKodu != "") && (lotNo == 0)) lotNo = 1;
			#endregion

			// Returns a string array whose element 1 is "-1" on failure; elements 0 and 1 are
			// passed on to the placement record.
			string[] donenDizi = ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, fisNo, kalemSira,
				dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu, birimFiyat, miktar, 1, tutar, iskonto1,
				iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama1, aciklama2, islemYapilanDepoNo, dovizTipi, sorumlulukMerkezi, adresNo, dovizKuru, partiKodu, lotNo,
				gelenDisTicaretTuru, seriNo, MbtTakipNoAna, guid, tip, cins, gelenEvrakTip, gelenNormalIade, 16, "", "", 0, txtIsEmriNo.Text);

			#region Koli Numarasi
			// An empty box number saves as box 1; a non-empty one was already checked to be a
			// whole number.
			int koliNo = 1;
			if (txtKoliNo.Text != "")
			{
				koliNo = int.Parse(txtKoliNo.Text);
			}
			#endregion

			if (donenDizi[1] != "-1")
			{
				#region Adres Yerlesim Kaydi Icin Gonderilen Parametreler
				string adresYerlesimTerminalNo = frmTerminalGiris.terminalNo;
				string adresYerlesimKullaniciAdi = frmTerminalGiris.kullaniciAdi;
				#endregion

				// Stock with tracking kind 3 skips the address placement, but its movement is
				// still saved.
				if (sto_detay_takip != 3)
				{
					if (!ws.AdresYerlesimKaydet(adresYerlesimTerminalNo, adresYerlesimKullaniciAdi,
							txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now,
							islemYapilanDepoNo, stokKodu, partiKodu, lotNo, seriNo, miktar, donenDizi[1], donenDizi[0], adresKodu, barkod, MbtTakipNoAna, guid, evrakTipi,
							girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu))
					{
						// A failed placement only warns; the saved movement stays and the form
						// still resets.
						MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					}
				}

				this.Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi).ToString();
			}
			else
			{
				MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
			// Reset and lock run whether or not the save succeeded, so a failed line has to be
			// scanned again.
			EvrakBaslangicDegerleri();
			EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, tip, cins);
			// Focus ends on the barcode box, overriding the box the reset chose.
			txtBarkod.Focus();
		}
	}
}
