using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WS.Tests
{
    /// <summary>
    /// Drives the screens as a user does: their controls by name, and the forms left open.
    /// </summary>
    static class Ekran
    {
        public static T Kontrol<T>(Form form, string ad)
        {
            return (T)form.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static T AcikForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        public static void HepsiniKapat()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }
    }
}
