/*
 * Tests that drive the terminal dialogs as the screens do: each test sets a form's static inputs,
 * opens the form, works its named controls, then checks what it left behind in shared static
 * fields, the database or the web service. Ekran.Modal takes a delegate that opens a dialog
 * modally and a callback that receives the open form and drives it. Static fields outlive each
 * form, so the constructor resets them before every test. Dispose closes any forms still open and
 * then releases the database.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    /// <summary>
    /// The dialogs, each opened as the screens open it.
    /// </summary>
    public class DiyalogTestleri : IDisposable
    {
        /// <summary>
        /// Seeds rows before a dialog opens and reads back what a dialog saved, so checks go to the
        /// tables rather than the form.
        /// </summary>
        readonly ServisVeritabani vt = new ServisVeritabani();
        /// <summary>
        /// Reads a saved stock card back through the service call, not through the table.
        /// </summary>
        readonly WSOtomasyon.Service1 ws = new WSOtomasyon.Service1();

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. The serial
        /// list, its count, the maximum and the message log are static, and without this reset one
        /// test's scans would show up in the next.
        /// </summary>
        public DiyalogTestleri()
        {
            Terminal_SeriListesi.okutulanSeriler.Clear();
            Terminal_SeriListesi.okutulanMiktar = 0;
            frmTerminalSeriTopluGirisi.maksimumMiktar = 0;
            Ekran.Mesajlar.Clear();
        }

        /// <summary>
        /// Forms opened with Show, like the new stock card, are not ended by Modal, so HepsiniKapat
        /// closes them before the database is disposed.
        /// </summary>
        public void Dispose()
        {
            Ekran.HepsiniKapat();
            vt.Dispose();
        }

        /// <summary>
        /// Matches on the caption, because keyboard keys are found by the letter they show. First
        /// throws if no button carries that exact text.
        /// </summary>
        static Button Dugme(Form form, string yazi)
        {
            return form.Controls.OfType<Button>().First(b => b.Text == yazi);
        }

        /// <summary>
        /// Trace: the box starts at "KO". D gives "KOD", X gives "KODX", Sil drops the last letter
        /// back to "KOD", and Ş gives "KODŞ". Tamam then writes the text into the box and clicks
        /// the search button exactly once.
        /// </summary>
        [Fact]
        public void KlavyeYazilaniKutuyaKoyarVeDugmeyiTiklar()
        {
            Form ekran = new Form();
            TextBox txtStokKoduArama = new TextBox();
            Button btnArama = new Button();
            int aramalar = 0;
            btnArama.Click += delegate { aramalar++; };
            ekran.Controls.Add(txtStokKoduArama);
            ekran.Controls.Add(btnArama);
            ekran.Show();
            txtStokKoduArama.Text = "KO";

            Ekran.Modal(delegate
            {
                // The starting text is set on the static field before the keyboard is built, as
                // the screens do, so typing continues from "KO".
                frmTerminalKlavye.yazilanYazi = txtStokKoduArama.Text;
                new frmTerminalKlavye(ekran, txtStokKoduArama, btnArama).ShowDialog();
            }, klavye =>
            {
                Dugme(klavye, "D").PerformClick();
                Dugme(klavye, "X").PerformClick();
                Dugme(klavye, "Sil").PerformClick();
                Dugme(klavye, "Ş").PerformClick();
                Dugme(klavye, "Tamam").PerformClick();
            });

            Assert.Equal("KODŞ", txtStokKoduArama.Text);
            Assert.Equal("KODŞ", frmTerminalKlavye.yazilanYazi);
            Assert.Equal(1, aramalar);
        }

        /// <summary>
        /// The address is set once, then each serial is typed and sent with Enter, so every serial
        /// in one call is stored with that address.
        /// </summary>
        static void SerileriOkut(Form diyalog, string adres, params string[] seriler)
        {
            Ekran.Kontrol<TextBox>(diyalog, "txtAdresKodu").Text = adres;
            TextBox txtSeriNo = Ekran.Kontrol<TextBox>(diyalog, "txtSeriNo");
            foreach (string seri in seriler)
            {
                txtSeriNo.Text = seri;
                Ekran.Enter(txtSeriNo);
            }
        }

        /// <summary>
        /// Each serial keeps the address that was in the box when it was scanned. Two scans give a
        /// count of 2.0, because the count is compared as a double.
        /// </summary>
        [Fact]
        public void OkutulanSerilerSeriListesineGecer()
        {
            Ekran.Modal(delegate
            {
                frmTerminalSeriTopluGirisi.okutulacakStokKodu = "STK1";
                new frmTerminalSeriTopluGirisi().ShowDialog();
            }, diyalog =>
            {
                SerileriOkut(diyalog, "A-01", "SN1");
                SerileriOkut(diyalog, "A-02", "SN2");
                Ekran.Kontrol<Button>(diyalog, "btnTamam").PerformClick();
            });

            Assert.Equal("STK1", Terminal_SeriListesi.stokKodu);
            Assert.Equal(2.0, Terminal_SeriListesi.okutulanMiktar);
            Assert.Equal(new[] { "SN1/A-01", "SN2/A-02" }, Terminal_SeriListesi.okutulanSeriler.Select(s => s.seriNumarasi + "/" + s.adresKodu));
        }

        /// <summary>
        /// With the maximum at 1, SN2 is turned away and only SN1 remains.
        /// </summary>
        [Fact]
        public void SeriSayisiMaksimumdaDurur_VazgecilinceListeBosKalir()
        {
            Ekran.Modal(delegate
            {
                frmTerminalSeriTopluGirisi.maksimumMiktar = 1;
                frmTerminalSeriTopluGirisi.okutulacakStokKodu = "STK1";
                new frmTerminalSeriTopluGirisi().ShowDialog();
            }, diyalog =>
            {
                SerileriOkut(diyalog, "A-01", "SN1", "SN2");
                Ekran.Kontrol<Button>(diyalog, "btnTamam").PerformClick();
            });
            Assert.Equal(new[] { "SN1" }, Terminal_SeriListesi.okutulanSeriler.Select(s => s.seriNumarasi));

            // The constructor runs only once per test, so the list is cleared here by hand. The
            // maximum and the stock code stay set from the first dialog.
            Terminal_SeriListesi.okutulanSeriler.Clear();
            Terminal_SeriListesi.okutulanMiktar = 0;
            Ekran.Modal(() => new frmTerminalSeriTopluGirisi().ShowDialog(), diyalog =>
            {
                SerileriOkut(diyalog, "A-01", "SN3");
                Ekran.Kontrol<Button>(diyalog, "btnIptal").PerformClick();
            });
            // Cancelling keeps SN3 out of the shared list and leaves the count at zero.
            Assert.Empty(Terminal_SeriListesi.okutulanSeriler);
            Assert.Equal(0.0, Terminal_SeriListesi.okutulanMiktar);
        }

        [Fact]
        public void TedarikciPartiLotuServisteKaydedilir()
        {
            Ekran.Modal(delegate
            {
                frmTerminalTedarikciPartiLot.gelenStokKodu = "STK1";
                frmTerminalTedarikciPartiLot.gelenPartiKodu = "P1";
                frmTerminalTedarikciPartiLot.gelenLotNo = "2";
                frmTerminalTedarikciPartiLot.gelenMusteriKodu = "T01";
                new frmTerminalTedarikciPartiLot().ShowDialog();
            }, diyalog =>
            {
                // An empty code is refused, and the dialog stays.
                Ekran.Kontrol<Button>(diyalog, "btnKaydet").PerformClick();
                Assert.True(diyalog.Visible);
                Ekran.Kontrol<TextBox>(diyalog, "txtTedarikciPartiLot").Text = "SUP-77";
                Ekran.Kontrol<Button>(diyalog, "btnKaydet").PerformClick();
            });

            // The saved row is looked up by all four values given to the dialog before it opened.
            Assert.Equal("SUP-77", vt.Oku("SELECT TEDARIKCIPARTILOT FROM MBTTEDARIKCIPARTILOT WHERE STOKKODU='STK1' AND PARTIKODU='P1' AND LOTNO='2' AND MUSTERIKODU='T01'"));
        }

        [Fact]
        public void AdresYerlesimleriEvrakVeStokIcinListelenir()
        {
            // Two rows belong to document IRS/5, and one belongs to IRS/6 for the same stock STK1.
            // The IRS/6 row never appears, which shows the list is limited to the document.
            vt.Calistir("INSERT INTO MBTADRESYERLESIM (EVRAKSERI, EVRAKSIRA, EVRAKTIPI, GIRISCIKISTIPI, NORMALIADE, SIRANO, STOKKODU, ADRESKODU, MIKTAR) VALUES " +
                "('IRS', 5, 'IRS', 'G', 'N', 1, 'STK1', 'A-01', 3), ('IRS', 5, 'IRS', 'G', 'N', 2, 'STK2', 'A-02', 4), ('IRS', 6, 'IRS', 'G', 'N', 1, 'STK1', 'B-01', 9)");
            frmTerminalAdresYerlesim.evrakSeri = "IRS";
            frmTerminalAdresYerlesim.evrakSira = "5";
            frmTerminalAdresYerlesim.evrakTipi = "IRS";
            frmTerminalAdresYerlesim.girisCikisTipi = "G";
            frmTerminalAdresYerlesim.normalIade = "N";
            string[] liste = null;
            // Each item reads as stock@address=quantity, taken from the item text and its first
            // two subitems.
            Func<Form, string[]> oku = d => Ekran.Kontrol<ListView>(d, "lvListeAdresYerlesim").Items.Cast<ListViewItem>().Select(i => i.Text + "@" + i.SubItems[1].Text + "=" + i.SubItems[2].Text).ToArray();

            // With an empty stock code, every line of the document is listed. Setting "STK2"
            // narrows the list to its one line.
            frmTerminalAdresYerlesim.stokKodu = "";
            // The callback closes the dialog after reading the list so that ShowDialog returns.
            Ekran.Modal(() => new frmTerminalAdresYerlesim().ShowDialog(), d => { liste = oku(d); d.Close(); });
            Assert.Equal(new[] { "STK1@A-01=3", "STK2@A-02=4" }, liste);

            frmTerminalAdresYerlesim.stokKodu = "STK2";
            Ekran.Modal(() => new frmTerminalAdresYerlesim().ShowDialog(), d => { liste = oku(d); d.Close(); });
            Assert.Equal(new[] { "STK2@A-02=4" }, liste);
        }

        [Fact]
        public void YeniStokKartiStokAramasindaBulunur()
        {
            // Shown without a modal loop, because a successful save raises no message box.
            frmTerminalYeniStok yeniStok = new frmTerminalYeniStok();
            yeniStok.Show();
            Ekran.Kontrol<TextBox>(yeniStok, "txtStokKodu").Text = "STK9";
            Ekran.Kontrol<TextBox>(yeniStok, "txtStokAdi").Text = "Vida M4";
            Ekran.Kontrol<TextBox>(yeniStok, "txtBarkod").Text = "8690001";

            Ekran.Kontrol<Button>(yeniStok, "btnKaydet").PerformClick();

            System.Data.DataTable stok = ws.StokGetir("STK9").Tables["STOKLAR"];
            Assert.Equal("Vida M4", stok.Rows[0]["sto_isim"]);
            // The unit is never typed in, yet the saved card reads ADET. Afterwards the form is
            // hidden.
            Assert.Equal("ADET", stok.Rows[0]["sto_birim1_ad"]);
            Assert.Equal("8690001", stok.Rows[0]["bar_kodu"]);
            Assert.False(yeniStok.Visible);
        }

        [Fact]
        public void AlinmisStokKoduReddedilir()
        {
            // An existing card takes the code first, so saving the new one must fail.
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim) VALUES ('STK9', 'Eski')");
            frmTerminalYeniStok yeniStok = new frmTerminalYeniStok();
            yeniStok.Show();
            Ekran.Kontrol<TextBox>(yeniStok, "txtStokKodu").Text = "STK9";
            Ekran.Kontrol<TextBox>(yeniStok, "txtStokAdi").Text = "Yeni";
            Ekran.Kontrol<TextBox>(yeniStok, "txtBarkod").Text = "8690002";

            // The failing save raises a message box, so the click runs under Modal and Cevapla
            // answers it with OK.
            Ekran.Modal(() => Ekran.Kontrol<Button>(yeniStok, "btnKaydet").PerformClick(), Ekran.Cevapla("OK"));

            Assert.Equal(new[] { "Stok Kartı Kayıt edilemedi." }, Ekran.Mesajlar);
            Assert.Equal("Eski", vt.Oku("SELECT sto_isim FROM STOKLAR WHERE sto_kod='STK9'"));
            // The old name is kept and no barcode row is added. Oku returns an empty string when
            // no row matches.
            Assert.Equal("", vt.Oku("SELECT bar_stokkodu FROM BARKOD_TANIMLARI WHERE bar_kodu='8690002'"));
        }

        [Fact]
        public void EtiketlerSecilenYaziciyaBasilir()
        {
            string dosya = Path.GetTempFileName();
            // The variable sends printed labels to a temporary file, one line per label.
            Environment.SetEnvironmentVariable("WS_ETIKET_DOSYASI", dosya);
            vt.Calistir("INSERT INTO STOKLAR (sto_kod, sto_isim) VALUES ('STK1', 'Somun')");
            vt.Calistir("INSERT INTO BARKOD_TANIMLARI (bar_kodu, bar_stokkodu) VALUES ('8690003', 'STK1')");
            // The printer list is static, so it is cleared before the only choice, ZEBRA1, is
            // added.
            frmTerminalEtiketBasim.yazicilar.Clear();
            frmTerminalEtiketBasim.yazicilar.Add("ZEBRA1");
            try
            {
                Ekran.Modal(() => new frmTerminalEtiketBasim().ShowDialog(), diyalog =>
                {
                    TextBox txtStokKodu = Ekran.Kontrol<TextBox>(diyalog, "txtStokKodu");
                    txtStokKodu.Text = "STK1";
                    // Enter on the stock code fills in the name and barcode that the label lines
                    // carry.
                    Ekran.Enter(txtStokKodu);
                    Ekran.Kontrol<TextBox>(diyalog, "txtAdet").Text = "2";
                    Ekran.Kontrol<Button>(diyalog, "btnYazdir").PerformClick();
                });

                // An amount of 2 prints two identical lines, each of the form printer, stock code,
                // name and barcode separated by tabs.
                Assert.Equal(new[] { "ZEBRA1\tSTK1\tSomun\t8690003", "ZEBRA1\tSTK1\tSomun\t8690003" }, File.ReadAllLines(dosya));
            }
            finally
            {
                // Runs even when an assertion fails, so later tests do not write to a deleted
                // file.
                Environment.SetEnvironmentVariable("WS_ETIKET_DOSYASI", null);
                File.Delete(dosya);
            }
        }
    }
}
