// Stand-in for the label printers, devices that are not rebuilt: each label sent to a printer is
// written as one line of text, with the printer's name first, to the file that the environment
// variable WS_ETIKET_DOSYASI names (else etiketler.txt in the working directory).
using System;
using System.IO;

namespace EtiketYazici
{
    public static class Yazici
    {
        public static void Yazdir(string yaziciAdi, string etiket)
        {
            string dosya = Environment.GetEnvironmentVariable("WS_ETIKET_DOSYASI");
            File.AppendAllText(string.IsNullOrEmpty(dosya) ? "etiketler.txt" : dosya, yaziciAdi + "\t" + etiket + Environment.NewLine);
        }
    }
}
