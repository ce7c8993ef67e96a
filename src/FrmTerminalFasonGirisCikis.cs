using System;
using System.Drawing;
using System.Windows.Forms;

namespace WS
{
	public partial class FrmTerminalFasonGirisCikis : System.Windows.Forms.Form
	{
		/// <summary>
		/// Saves one scanned line: validates quantity, writes the stock movement, records
		/// placement, shows line count, then resets the form for the next scan. A non-numeric
		/// quantity, price or sequence text throws from Parse before anything is sent.
		/// </summary>
		private void EkleFifoHizli()
		{
			// Quantity must be above zero and at most 99999999; otherwise the field turns red and
			// is reselected so nothing is recorded.
			if (double.Parse(txtMiktar.Text) <= 0)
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

			//OKUNAN EVRAK DEGERLERINI DEGISKENLERE AL
			string stokKodu = "", partiKodu = "", lotNo = "", barkod = "", adresKodu = "";
			int lotNum = 0, sira = 0;
			double miktar = 0;

			stokKodu = txtStokKodu.Text;
			partiKodu = txtPartiKodu.Text;
			lotNo = "";
			barkod = txtBarkod.Text;
			adresKodu = txtAdresKodu.Text;
			miktar = double.Parse(txtMiktar.Text);
			if (txtLotNo.Text != "")
			{
				lotNum = int.Parse(txtLotNo.Text);
			}
			sira = int.Parse(txtEvrakSira.Text);

			// fiş numarası oluyor
			string fisNo = txtEvrakSeri.Text + "-" + txtEvrakSira.Text;

			// ÖNCE STK_HAR_SIRA'YA INSERT EDIP SIRA NUMARASI ALYORUZ
			int kalemSira = ws.StokHarEvrakSatirNo(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, 
				txtEvrakSeri.Text, sira, tip, cins, gelenEvrakTip, gelenNormalIade);

			#region Satir Icin Varsayilan Degerler

			string plasiyerKodu = "", cariKodu = txtMusteriKodu.Text;
			// Amount is quantity times unit price, e.g. 4 × 12.5 = 50; tax amount is that times
			// the rate over 100, e.g. 50 × 18 / 100 = 9.
			double birimFiyat = double.Parse(txtFiyat.Text), tutar = miktar * birimFiyat, tutuhOlay3 = 0, tutuhOlay4 = 0, tutuhOlay5 = 0, tutuhOlay6 = 0, tutuhOlay7 = 0, tutuhOlay8 = 0;
			double odenecekKdv = ws.kdvOraniOku(stokKdvOrani), odenecekKdvTutari = (tutar * odenecekKdv) / 100;

			string aciklama1 = "", aciklama2 = "", dovizTipi = "TL";
			string projeKodu = cmbSorumlukMerkezi.Text; if (secilenAdresNo == "") secilenAdresNo = "1"; int adresNo = int.Parse(secilenAdresNo);
			string KDVDahilMi = "0";
			string guid = System.Guid.NewGuid().ToString();

			// A line with a parti code but no lot number is stored as lot 1.
			if ((partiKodu != "") && (lotNum == 0)) lotNum = 1;
			#endregion

			string[] donenDizi = ws.StokHarKaydet(frmTerminalGiris.kullaniciAdi, frmTerminalGiris.sifre, txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, fisNo, kalemSira,
				dtEvrakTarihi.Value, plasiyerKodu, cariKodu, stokKodu, birimFiyat, miktar, 1, tutar, tutuhOlay3,
				tutuhOlay4, tutuhOlay5, tutuhOlay6, tutuhOlay7, tutuhOlay8, odenecekKdv, odenecekKdvTutari, aciklama1, aciklama2, islemYapilanDepoNo, dovizTipi, projeKodu, adresNo, KDVDahilMi, partiKodu, lotNum,
				gelenDisTicaretTuru, lotNo, MbtTakipNoAna, guid, tip, cins, gelenEvrakTip, gelenNormalIade, 16, "", "", 0, txtIsEmriNo.Text);

			#region Koli No Atanmisilk Yapisi Stok Hareket Kaydedicilerden Sonra Etiket Takip Kaydedicisi Icin Koli Numarasi
			// Box number falls back to 1 when the field is empty, and is passed to the placement
			// record.
			int koliNo = 1;
			if (txtKoliNo.Text != "")
			{
				koliNo = int.Parse(txtKoliNo.Text);
			}
			#endregion

			// A second element of "-1" means the movement was not saved, so placement and line
			// count are skipped.
			if (donenDizi[1] != "-1")
			{
				#region Adres Yerlesim Kaydi Icin Gonnderilen Parametreler
				string adresYerlesimTerminalNo = "";
				string adresYerlesimKullaniciAdi = "";

				adresYerlesimTerminalNo = frmTerminalGiris.terminalNo;
				adresYerlesimKullaniciAdi = frmTerminalGiris.kullaniciAdi;
				#endregion

				// Placement is not recorded when sto_detay_takip is 3.
				if (sto_detay_takip != 3)
				{
					if (!ws.AdresYerlesimKaydet(adresYerlesimTerminalNo, adresYerlesimKullaniciAdi,
							txtEvrakSeri.Text, sira, dtEvrakTarihi.Value, System.DateTime.Now, System.DateTime.Now,
							islemYapilanDepoNo, stokKodu, partiKodu, lotNum, lotNo, miktar, donenDizi[1], donenDizi[0], adresKodu, barkod, MbtTakipNoAna, guid, evrakTipi,
							girisCikisTipi, normalIade, 1, koliNo, uniqueEtiketBarkodu))
					{
						MessageBox.Show("Adres Yerlesim Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					}
				}

				// The form title shows how many lines the document now holds.
				this.Text = ws.EvraktaOkutulanSatirSayisi(txtEvrakSeri.Text, txtEvrakSira.Text, evrakTipi, girisCikisTipi).ToString();
			}
			else
			{
				MessageBox.Show("Sisteme Fiş Kayıt edilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
			// Reset runs whether or not the save succeeded, so a failed scan must be read again.
			EvrakBaslangicDegerleri();
			EvrakUstBilgiKilitle(islemYapilanDepoNo.ToString(), dtEvrakTarihi.Value, tip, cins);
			txtBarkod.Focus();
		}
	}
}
