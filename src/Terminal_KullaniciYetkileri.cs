using System.Data;

namespace WS
{
    /// <summary>
    /// What the logged-in user may do: 1 allows, 0 does not.
    /// </summary>
    public static class Terminal_KullaniciYetkileri
    {
        public static int SUPERVISOR = 0;
        public static int ETIKET_YAZDIRMA = 0;
        public static int PARTI_LOT_KARTI = 0;
        public static int STOK_KARTI = 0;

        /// <summary>
        /// Reads the user's permissions from the service; a user with no row there has none.
        /// </summary>
        public static void Yukle(string kullaniciAdi)
        {
            DataTable yetkiler = new WSOtomasyon.Service1().KullaniciYetkileriGetir(kullaniciAdi).Tables[0];
            DataRow satir = yetkiler.Rows.Count > 0 ? yetkiler.Rows[0] : null;
            SUPERVISOR = Yetki(satir, "SUPERVISOR");
            ETIKET_YAZDIRMA = Yetki(satir, "ETIKET_YAZDIRMA");
            PARTI_LOT_KARTI = Yetki(satir, "PARTI_LOT_KARTI");
            STOK_KARTI = Yetki(satir, "STOK_KARTI");
        }

        static int Yetki(DataRow satir, string kolon)
        {
            return satir == null || satir[kolon] == System.DBNull.Value ? 0 : System.Convert.ToInt32(satir[kolon]);
        }
    }
}
