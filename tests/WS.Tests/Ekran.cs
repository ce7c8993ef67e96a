using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WS.Tests
{
    /// <summary>
    /// Drives the screens as a user does: their controls by name, Enter in a box, the modal forms
    /// and message boxes that they open, and the forms left open.
    /// </summary>
    static class Ekran
    {
        /// <summary>
        /// The texts of the message boxes answered through Cevapla, in order.
        /// </summary>
        public static readonly List<string> Mesajlar = new List<string>();

        /// <summary>
        /// The state a login leaves, with every setting and permission off but address
        /// placement, and no serial scanned.
        /// </summary>
        public static void GirisYapilmis()
        {
            frmTerminalGiris.kullaniciAdi = "depocu";
            frmTerminalGiris.terminalNo = "T1";
            frmTerminalGiris.adresYerlesimKaydet = true;
            frmTerminalGiris.dinamikDepoAktif = false;
            frmTerminalGiris.varsayilanAdresDepoNoOlsun = false;
            frmTerminalGiris.sanalKlavye = false;
            frmTerminalGiris.TEDARIKCIPARTILOTGIRILSIN = false;
            frmTerminalGiris.malSevkTolerans = frmTerminalGiris.malKabulTolerans = 0;
            frmTerminalGiris.TERMINALOFFLINE = false;
            Terminal_KullaniciYetkileri.SUPERVISOR = 0;
            Terminal_KullaniciYetkileri.PARTI_LOT_KARTI = 0;
            Terminal_KullaniciYetkileri.ETIKET_YAZDIRMA = 0;
            Terminal_SeriListesi.okutulanSeriler.Clear();
            frmTerminalEtiketBasim.yazicilar.Clear();
            Ekran.Mesajlar.Clear();
        }

        public static T Kontrol<T>(Form form, string ad)
        {
            return (T)form.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static T AcikForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Opens the screen as the menu does: the order's series and number typed on the menu,
        /// and the menu's button of that name clicked.
        /// </summary>
        public static T Menuden<T>(string dugme, string siparisSeri = "", string siparisSira = "") where T : Form
        {
            frmTerminalAnaMenu menu = new frmTerminalAnaMenu();
            menu.Show();
            Kontrol<TextBox>(menu, "txtSiparisSeri").Text = siparisSeri;
            Kontrol<TextBox>(menu, "txtSiparisSira").Text = siparisSira;
            Kontrol<Button>(menu, dugme).PerformClick();
            return AcikForm<T>();
        }

        public static void Tikla(Control kontrol)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(kontrol, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Each row of the list as its cells' texts joined by spaces.
        /// </summary>
        public static string[] Satirlar(ListView liste)
        {
            return liste.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
        }

        public static void Sec(ListView liste, int sira)
        {
            liste.Items[sira].Selected = true;
        }

        public static void HepsiniKapat()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }

        public static void Enter(Control kontrol)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(kontrol, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>
        /// Answers a message box with the button of that text ("OK", "Yes", "No", "Cancel"),
        /// recording the box's text in Mesajlar.
        /// </summary>
        public static Action<Form> Cevapla(string dugme)
        {
            return delegate (Form kutu)
            {
                Mesajlar.Add((string)kutu.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(kutu));
                kutu.Controls.OfType<Button>().First(b => b.Text == dugme).PerformClick();
            };
        }

        /// <summary>
        /// Answers the serial entry dialog: each serial scanned at the address, then OK.
        /// </summary>
        public static Action<Form> SeriGir(string adres, params string[] seriler)
        {
            return delegate (Form dialog)
            {
                Kontrol<TextBox>(dialog, "txtAdresKodu").Text = adres;
                TextBox txtSeriNo = Kontrol<TextBox>(dialog, "txtSeriNo");
                foreach (string seri in seriler)
                {
                    txtSeriNo.Text = seri;
                    Enter(txtSeriNo);
                }
                Kontrol<Button>(dialog, "btnTamam").PerformClick();
            };
        }

        /// <summary>
        /// Runs ac, which opens modal forms, while a timer hands each form that it shows, in turn,
        /// to the next step. A form still open when the steps have run out is closed after a few
        /// seconds, and the test fails.
        /// </summary>
        public static void Modal(Action ac, params Action<Form>[] adimlar)
        {
            HashSet<Form> onceki = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> gorulen = new HashSet<Form>(onceki);
            int sira = 0;
            Exception hata = null;
            Stopwatch sure = Stopwatch.StartNew();
            Timer zamanlayici = new Timer();
            zamanlayici.Interval = 50;
            zamanlayici.Tick += delegate
            {
                Form yeni = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !gorulen.Contains(f));
                if (yeni != null && sira < adimlar.Length && hata == null)
                {
                    gorulen.Add(yeni);
                    sure.Restart();
                    try { adimlar[sira++](yeni); }
                    catch (Exception e) { hata = e; yeni.Close(); }
                }
                else if (sure.ElapsedMilliseconds > 5000)
                {
                    Form acik = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !onceki.Contains(f));
                    if (acik != null)
                    {
                        hata = hata ?? new InvalidOperationException("left open: " + acik.Text);
                        acik.Close();
                        sure.Restart();
                    }
                }
            };
            zamanlayici.Start();
            try { ac(); }
            finally { zamanlayici.Dispose(); }
            if (hata != null)
                throw new InvalidOperationException("a modal step failed", hata);
            if (sira < adimlar.Length)
                throw new InvalidOperationException("steps left: " + (adimlar.Length - sira));
        }
    }
}
