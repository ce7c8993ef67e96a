using System;
using System.Windows.Forms;

namespace WS.Tests
{
    /// <summary>
    /// A screen's tests: a fresh service database with the rows the jobs start from, the state a
    /// login leaves, and the screen driven by its controls' names.
    /// </summary>
    public abstract class EkranTesti : IDisposable
    {
        protected readonly ServisVeritabani vt = new ServisVeritabani();
        protected Form ekran;

        protected EkranTesti()
        {
            Ekran.GirisYapilmis();
            vt.TemelKayitlar();
        }

        public void Dispose()
        {
            Ekran.HepsiniKapat();
            vt.Dispose();
        }

        protected T K<T>(string ad)
        {
            return Ekran.Kontrol<T>(ekran, ad);
        }

        protected void Yaz(string kutu, string metin, bool enter = false)
        {
            TextBox txt = K<TextBox>(kutu);
            txt.Text = metin;
            if (enter)
                Ekran.Enter(txt);
        }

        /// <summary>
        /// Picks the customer on the customer tab (index 4) by the start of its code, and goes on.
        /// </summary>
        protected void CariSec(string kodBasi)
        {
            K<TabControl>("tabControl1").SelectedIndex = 4;
            Yaz("txtCariKodu", kodBasi);
            K<Button>("btnCariAra").PerformClick();
            Ekran.Sec(K<ListView>("lvListeMusteri"), 0);
            K<Button>("btnCariSecDevamEt").PerformClick();
        }
    }
}
