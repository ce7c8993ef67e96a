/*
 * Logs in through the terminal login form against its own test database and checks what the login
 * loads into static fields. These are the user, the terminal, settings from MBTPARAMETRELER and
 * user rights from MBTKULLANICIYETKILERI. The class does not derive from EkranTesti, so it creates
 * its database itself and, in Dispose, closes all forms before disposing it.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace WS.Tests
{
    public class GirisTestleri : IDisposable
    {
        readonly ServisVeritabani vt = new ServisVeritabani();

        public void Dispose()
        {
            Ekran.HepsiniKapat();
            vt.Dispose();
        }

        [Fact]
        public void GirisKullaniciyiVeAyarlariAlirMenuyuAcar()
        {
            // DEPONO '-1' rows are the terminal-wide settings. 'EVET' and 'E' read as true, 'H' as
            // false, and '2.5' is read as a number.
            vt.Calistir("INSERT INTO MBTPARAMETRELER (PARAMETRE, DEPONO, DEGER) VALUES ('dinamikDepoAktif', '-1', 'EVET'), ('TEDARIKCIPARTILOTGIRILSIN', '-1', 'E'), ('malKabulTolerans', '-1', '2.5'), ('CIKISIRSALIYESIVARSAYILANSERI', '-1', 'IRS'), ('sktUyariGunSayisi', '3', '30'), ('OTOMATIKSERITANIMA', '-1', 'H')");
            frmTerminalGiris giris = new frmTerminalGiris();
            giris.Show();
            Ekran.Kontrol<TextBox>(giris, "txtKullaniciAdi").Text = "depocu";
            Ekran.Kontrol<TextBox>(giris, "txtSifre").Text = "1234";
            Ekran.Kontrol<TextBox>(giris, "txtTerminalNo").Text = "T7";

            Ekran.Kontrol<Button>(giris, "btnGiris").PerformClick();

            // The values typed into the form are kept in static fields after the form is hidden.
            Assert.Equal("depocu", frmTerminalGiris.kullaniciAdi);
            Assert.Equal("1234", frmTerminalGiris.sifre);
            Assert.Equal("T7", frmTerminalGiris.terminalNo);
            Assert.True(frmTerminalGiris.dinamikDepoAktif);
            Assert.True(frmTerminalGiris.TEDARIKCIPARTILOTGIRILSIN);
            Assert.False(frmTerminalGiris.OTOMATIKSERITANIMA);
            Assert.Equal(2.5, frmTerminalGiris.malKabulTolerans);
            Assert.Equal("IRS", frmTerminalGiris.CIKISIRSALIYESIVARSAYILANSERI);
            // A warehouse's own value is not the terminal's setting.
            Assert.Equal(0, frmTerminalGiris.sktUyariGunSayisi);
            // A successful login opens the main menu and hides the login form.
            Assert.True(Ekran.AcikForm<frmTerminalAnaMenu>().Visible);
            Assert.False(giris.Visible);
        }

        /// <summary>
        /// Only the user name is typed; the rights test needs nothing more to log in.
        /// </summary>
        static void GirisYap(string kullaniciAdi)
        {
            frmTerminalGiris giris = new frmTerminalGiris();
            giris.Show();
            Ekran.Kontrol<TextBox>(giris, "txtKullaniciAdi").Text = kullaniciAdi;
            Ekran.Kontrol<Button>(giris, "btnGiris").PerformClick();
        }

        [Fact]
        public void YetkilerGirenKullaniciyaGoreYuklenir()
        {
            vt.Calistir("INSERT INTO MBTKULLANICIYETKILERI (KULLANICIADI, SUPERVISOR, ETIKET_YAZDIRMA, PARTI_LOT_KARTI, STOK_KARTI) VALUES ('sef', 1, 0, 1, 0)");

            GirisYap("sef");
            Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { Terminal_KullaniciYetkileri.SUPERVISOR, Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA, Terminal_KullaniciYetkileri.PARTI_LOT_KARTI, Terminal_KullaniciYetkileri.STOK_KARTI });

            // All forms are closed before the second login. The user 'yeni' has no rights row, so
            // all four rights read 0 and none stay from 'sef'.
            Ekran.HepsiniKapat();
            GirisYap("yeni");
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { Terminal_KullaniciYetkileri.SUPERVISOR, Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA, Terminal_KullaniciYetkileri.PARTI_LOT_KARTI, Terminal_KullaniciYetkileri.STOK_KARTI });
        }
    }
}
