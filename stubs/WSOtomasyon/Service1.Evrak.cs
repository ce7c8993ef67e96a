// Replacement for the web service (see Service1.cs): the documents' numbers, their stock
// movements (STOK_HAREKETLERI), serials (CIHAZ_HAREKETLERI) and address placements
// (MBTADRESYERLESIM).
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace WS.WSOtomasyon
{
    public partial class Service1
    {
        const string EvrakKosulu = "sth_evrakno_seri=@p0 AND sth_cins=@p1 AND sth_tip=@p2 AND sth_evraktip=@p3";

        /// <summary>
        /// The series of the last document of this kind in the warehouse; "" for none.
        /// </summary>
        public string SonStokHarEvrakSeri(string depoNo, int cins, int tip, int evrakTip)
        {
            return Metin(Oku("SELECT sth_evrakno_seri FROM STOK_HAREKETLERI WHERE (sth_giris_depo_no=@p0 OR sth_cikis_depo_no=@p0) AND sth_cins=@p1 AND sth_tip=@p2 AND sth_evraktip=@p3 " +
                "ORDER BY sth_id DESC LIMIT 1", depoNo, cins, tip, evrakTip));
        }

        /// <summary>
        /// The last number of a document of this kind in the series, in any warehouse; 0 for
        /// none.
        /// </summary>
        public int SonStokHarEvrakNoDeposuz(string evrakSeri, int cins, int tip, int evrakTip)
        {
            return (int)Sayi(Oku("SELECT IFNULL(MAX(sth_evrakno_sira), 0) FROM STOK_HAREKETLERI WHERE " + EvrakKosulu, evrakSeri, cins, tip, evrakTip));
        }

        /// <summary>
        /// The last number of a waybill of this kind in the series; 0 for none.
        /// </summary>
        public int SonIrsaliyeEvrakNo(string evrakSeri, int tip, int cins, int normalIade, int evrakTip)
        {
            return (int)Sayi(Oku("SELECT IFNULL(MAX(sth_evrakno_sira), 0) FROM STOK_HAREKETLERI WHERE " + EvrakKosulu + " AND sth_normal_iade=@p4",
                evrakSeri, cins, tip, evrakTip, normalIade));
        }

        // A document: its series and number, kind, type and normal/return code. Its lines go in
        // and out alike (a virement's do both), so the movement type does not part them.
        const string BelgeKosulu = "sth_evrakno_seri=@p0 AND sth_evrakno_sira=@p1 AND sth_cins=@p2 AND sth_evraktip=@p3 AND sth_normal_iade=@p4";

        /// <summary>
        /// The line number for the document's next line, in or out: one past its last, 0 for its
        /// first.
        /// </summary>
        public int StokHarEvrakSatirNo(string kullaniciAdi, string sifre, string evrakSeri, int evrakSira, int tip, int cins, int evrakTip, int normalIade)
        {
            return (int)Sayi(Oku("SELECT IFNULL(MAX(sth_satirno) + 1, 0) FROM STOK_HAREKETLERI WHERE " + BelgeKosulu, evrakSeri, evrakSira, cins, evrakTip, normalIade));
        }

        /// <summary>
        /// Writes a document line with its own new guid and gives back its id. A goods movement
        /// has the same warehouse in and out; a transfer takes it from cikisDepoNo to girisDepoNo.
        /// </summary>
        string HareketYaz(string guid, string evrakSeri, int evrakSira, DateTime evrakTarihi, string belgeNo, int satirNo, DateTime belgeTarihi,
            string plasiyerKodu, string cariKodu, string stokKodu, double fiyat, double miktar, int birimPntr, double tutar, double[] iskontolar, double kdvOrani, double kdvTutari,
            string aciklama, int girisDepoNo, int cikisDepoNo, string dovizCinsi, string sorumlulukMerkezi, int adresNo, string partiKodu, int lotNo, int disTicaretTuru,
            string takipNoAna, string takipNo, int tip, int cins, int evrakTip, int normalIade, string projeKodu, string siparisGuid, string isEmriKodu = "")
        {
            using (SqliteConnection baglanti = Baglan())
            using (SqliteCommand komut = Komut(baglanti, "INSERT INTO STOK_HAREKETLERI (sth_Guid, sth_tarih, sth_tip, sth_cins, sth_normal_iade, sth_evraktip, sth_evrakno_seri, " +
                "sth_evrakno_sira, sth_satirno, sth_belge_no, sth_belge_tarih, sth_plasiyer_kodu, sth_cari_kodu, sth_stok_kod, sth_fiyat, sth_miktar, sth_birim_pntr, sth_tutar, " +
                "sth_iskonto1, sth_iskonto2, sth_iskonto3, sth_iskonto4, sth_iskonto5, sth_iskonto6, sth_vergi_oran, sth_vergi, sth_aciklama, sth_giris_depo_no, sth_cikis_depo_no, " +
                "sth_doviz_cinsi, sth_stok_srm_merkezi, sth_adres_no, sth_parti_kodu, sth_lot_no, sth_disticaret_turu, sth_takipno_ana, sth_takipno, sth_proje_kodu, sth_sip_uid, sth_isemri_kodu) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, " +
                "@p27, @p28, @p29, @p30, @p31, @p32, @p33, @p34, @p35, @p36, @p37, @p38, @p39); SELECT last_insert_rowid();",
                guid, Tarih(evrakTarihi), tip, cins, normalIade, evrakTip, evrakSeri, evrakSira, satirNo, belgeNo, Tarih(belgeTarihi), plasiyerKodu, cariKodu, stokKodu,
                fiyat, miktar, birimPntr, tutar, iskontolar[0], iskontolar[1], iskontolar[2], iskontolar[3], iskontolar[4], iskontolar[5], kdvOrani, kdvTutari, aciklama,
                girisDepoNo, cikisDepoNo, dovizCinsi, sorumlulukMerkezi, adresNo, partiKodu, lotNo, disTicaretTuru, takipNoAna, takipNo, projeKodu, siparisGuid, isEmriKodu))
            {
                return Metin(komut.ExecuteScalar());
            }
        }

        /// <summary>
        /// Saves a document line. The result is the line's guid, its line number ("-1" when it
        /// was not saved) and its id.
        /// </summary>
        public string[] StokHarKaydet(string kullaniciAdi, string sifre, string evrakSeri, int evrakSira, DateTime evrakTarihi, string belgeNo, int satirNo, DateTime belgeTarihi,
            string plasiyerKodu, string cariKodu, string stokKodu, double fiyat, double miktar, int birimPntr, double tutar,
            double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5, double iskonto6, double kdvOrani, double kdvTutari,
            string aciklama, string aciklama2, int depoNo, string dovizCinsi, string sorumlulukMerkezi, int adresNo, string dovizKuru,
            string partiKodu, int lotNo, int disTicaretTuru, string seriNo, string takipNoAna, string takipNo, int tip, int cins, int evrakTip, int normalIade,
            int ozelKod, string ozelAlan1, string ozelAlan2, double ozelDeger, string projeKodu)
        {
            string guid = Guid.NewGuid().ToString();
            try
            {
                string id = HareketYaz(guid, evrakSeri, evrakSira, evrakTarihi, belgeNo, satirNo, belgeTarihi, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, birimPntr, tutar,
                    new[] { iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6 }, kdvOrani, kdvTutari, aciklama, depoNo, depoNo, dovizCinsi, sorumlulukMerkezi, adresNo,
                    partiKodu, lotNo, disTicaretTuru, takipNoAna, takipNo, tip, cins, evrakTip, normalIade, projeKodu, "");
                return new string[] { guid, satirNo.ToString(), id };
            }
            catch (SqliteException)
            {
                return new string[] { "", "-1", "" };
            }
        }

        /// <summary>
        /// Saves a line tied to the work order isEmriKodu, with the work order's project. The
        /// result is the line's guid, its line number ("-1" when it was not saved) and its id.
        /// </summary>
        public string[] StokHarKaydetIsEmriBaglantili(string kullaniciAdi, string sifre, string evrakSeri, int evrakSira, DateTime evrakTarihi, string belgeNo, int satirNo, DateTime belgeTarihi,
            string plasiyerKodu, string cariKodu, string stokKodu, double fiyat, double miktar, int birimPntr, double tutar,
            double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5, double iskonto6, double kdvOrani, double kdvTutari,
            string aciklama, string aciklama2, int depoNo, string dovizCinsi, string sorumlulukMerkezi, int irsaliyeFislenecek, string bagKalemKodu,
            string partiKodu, int lotNo, int disTicaretTuru, string seriNo, string takipNoAna, string takipNo, int tip, int cins, int evrakTip, int normalIade,
            int ozelKod, string ozelAlan1, string ozelAlan2, double ozelDeger, string isEmriKodu, string projeKodu)
        {
            string guid = Guid.NewGuid().ToString();
            try
            {
                string id = HareketYaz(guid, evrakSeri, evrakSira, evrakTarihi, belgeNo, satirNo, belgeTarihi, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, birimPntr, tutar,
                    new[] { iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6 }, kdvOrani, kdvTutari, aciklama, depoNo, depoNo, dovizCinsi, sorumlulukMerkezi, 1,
                    partiKodu, lotNo, disTicaretTuru, takipNoAna, takipNo, tip, cins, evrakTip, normalIade, projeKodu, "", isEmriKodu);
                return new string[] { guid, satirNo.ToString(), id };
            }
            catch (SqliteException)
            {
                return new string[] { "", "-1", "" };
            }
        }

        /// <summary>
        /// Saves a waybill or transfer line: out of cikisDepoNo into girisDepoNo (one warehouse for
        /// a waybill), with the project and the work order it serves where given. Where siparisGuid
        /// names an order line, the line delivers it: it is tied to it and the order's delivered
        /// quantity grows by miktar. The result is the line's guid, its line number ("-1" when it
        /// was not saved) and its id.
        /// </summary>
        public string[] StokHarKaydetIrsaliyeVeDAT(string kullaniciAdi, string sifre, string evrakSeri, int evrakSira, DateTime evrakTarihi, string belgeNo, int satirNo, DateTime belgeTarihi,
            string plasiyerKodu, string cariKodu, string stokKodu, double fiyat, double miktar, int birimPntr, double tutar,
            double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5, double iskonto6, double kdvOrani, double kdvTutari,
            string aciklama, string aciklama2, int girisDepoNo, int cikisDepoNo, string dovizCinsi, int dovizKuru, string sorumlulukMerkezi, int aktarimEvrakNo, string siparisGuid,
            string kdvsizTutar, string partiKodu, int lotNo, int disTicaretTuru, string seriNo, string takipNoAna, string takipNo, int tip, int cins, int evrakTip, int normalIade,
            int ozelKod = 0)
        {
            return StokHarKaydetIrsaliyeVeDATWithProject(kullaniciAdi, sifre, evrakSeri, evrakSira, evrakTarihi, belgeNo, satirNo, belgeTarihi, plasiyerKodu, cariKodu, stokKodu,
                fiyat, miktar, birimPntr, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2, girisDepoNo, cikisDepoNo,
                dovizCinsi, dovizKuru, sorumlulukMerkezi, aktarimEvrakNo, siparisGuid, kdvsizTutar, partiKodu, lotNo, disTicaretTuru, seriNo, takipNoAna, takipNo, tip, cins, evrakTip,
                normalIade, ozelKod, "", "");
        }

        /// <summary>
        /// The same line without the amount before VAT.
        /// </summary>
        public string[] StokHarKaydetIrsaliyeVeDAT(string kullaniciAdi, string sifre, string evrakSeri, int evrakSira, DateTime evrakTarihi, string belgeNo, int satirNo, DateTime belgeTarihi,
            string plasiyerKodu, string cariKodu, string stokKodu, double fiyat, double miktar, int birimPntr, double tutar,
            double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5, double iskonto6, double kdvOrani, double kdvTutari,
            string aciklama, string aciklama2, int girisDepoNo, int cikisDepoNo, string dovizCinsi, int dovizKuru, string odemeTipi, int odemeVadesi, string takipKodu,
            string partiKodu, int lotNo, int disTicaretTuru, string seriNo, string takipNoAna, string takipNo, int tip, int cins, int evrakTip, int normalIade, int ozelKod)
        {
            return StokHarKaydetIrsaliyeVeDATWithProject(kullaniciAdi, sifre, evrakSeri, evrakSira, evrakTarihi, belgeNo, satirNo, belgeTarihi, plasiyerKodu, cariKodu, stokKodu,
                fiyat, miktar, birimPntr, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2, girisDepoNo, cikisDepoNo,
                dovizCinsi, dovizKuru, odemeTipi, odemeVadesi, takipKodu, "", partiKodu, lotNo, disTicaretTuru, seriNo, takipNoAna, takipNo, tip, cins, evrakTip,
                normalIade, ozelKod, "", "");
        }

        public string[] StokHarKaydetIrsaliyeVeDATWithProject(string kullaniciAdi, string sifre, string evrakSeri, int evrakSira, DateTime evrakTarihi, string belgeNo, int satirNo, DateTime belgeTarihi,
            string plasiyerKodu, string cariKodu, string stokKodu, double fiyat, double miktar, int birimPntr, double tutar,
            double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5, double iskonto6, double kdvOrani, double kdvTutari,
            string aciklama, string aciklama2, int girisDepoNo, int cikisDepoNo, string dovizCinsi, int dovizKuru, string sorumlulukMerkezi, int aktarimEvrakNo, string siparisGuid,
            string kdvsizTutar, string partiKodu, int lotNo, int disTicaretTuru, string seriNo, string takipNoAna, string takipNo, int tip, int cins, int evrakTip, int normalIade,
            int ozelKod, string isEmriKodu, string projeKodu)
        {
            string guid = Guid.NewGuid().ToString();
            string siparisSatiri = Metin(Oku("SELECT sip_Guid FROM SIPARISLER WHERE sip_Guid=@p0", siparisGuid));
            try
            {
                string id = HareketYaz(guid, evrakSeri, evrakSira, evrakTarihi, belgeNo, satirNo, belgeTarihi, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, birimPntr, tutar,
                    new[] { iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6 }, kdvOrani, kdvTutari, aciklama, girisDepoNo, cikisDepoNo, dovizCinsi, sorumlulukMerkezi, 1,
                    partiKodu, lotNo, disTicaretTuru, takipNoAna, takipNo, tip, cins, evrakTip, normalIade, projeKodu, siparisSatiri, isEmriKodu);
                if (siparisSatiri != "")
                    Yaz("UPDATE SIPARISLER SET sip_teslim_miktar = sip_teslim_miktar + @p1 WHERE sip_Guid=@p0", siparisSatiri, miktar);
                return new string[] { guid, satirNo.ToString(), id };
            }
            catch (SqliteException)
            {
                return new string[] { "", "-1", "" };
            }
        }

        /// <summary>
        /// The warehouses of a work order: where its materials are taken from, then where it is
        /// produced; both "" when there is no such work order.
        /// </summary>
        public string[] IsEmriDepolari(string isEmriKodu)
        {
            return new string[]
            {
                Metin(Oku("SELECT is_KaynakDepo FROM ISEMIRLERI WHERE is_Kod=@p0", isEmriKodu)),
                Metin(Oku("SELECT is_HedefDepo FROM ISEMIRLERI WHERE is_Kod=@p0", isEmriKodu))
            };
        }

        /// <summary>
        /// What is left to send to production of a material of the work order: what it plans less
        /// what was already sent out of the warehouse for it; "-1" when the work order does not
        /// use the stock.
        /// </summary>
        public string[] UretimSiparisStokKalanMiktar(string isEmriKodu, string depoNo, string stokKodu)
        {
            if (Sayi(Oku("SELECT COUNT(*) FROM ISEMRI_MALZEME_PLANLAMA WHERE upl_isemri=@p0 AND upl_kodu=@p1", isEmriKodu, stokKodu)) == 0)
                return new string[] { "-1" };
            double kalan = Sayi(Oku("SELECT SUM(upl_miktar) FROM ISEMRI_MALZEME_PLANLAMA WHERE upl_isemri=@p0 AND upl_kodu=@p1", isEmriKodu, stokKodu))
                - Sayi(Oku("SELECT SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE sth_isemri_kodu=@p0 AND sth_stok_kod=@p1 AND sth_tip=2 AND sth_cikis_depo_no=@p2", isEmriKodu, stokKodu, depoNo));
            return new string[] { kalan.ToString(System.Globalization.CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// The project of a work order; "" for none.
        /// </summary>
        public string IsEmriProjeKoduGetir(string isEmriKodu)
        {
            return Metin(Oku("SELECT is_ProjeKodu FROM ISEMIRLERI WHERE is_Kod=@p0", isEmriKodu));
        }

        /// <summary>
        /// Saves a dispatch line from cikisDepoNo to girisDepoNo (the same warehouse for goods
        /// sent) against the order siparisGuid. The result is the line's guid, its line number and
        /// an error text; both ids are "-1" when it was not saved.
        /// </summary>
        public string[] StokHarKaydet_DAT_V2(string kullaniciAdi, string sifre, string evrakSeri, int evrakSira, DateTime evrakTarihi, string belgeNo, int satirNo, DateTime belgeTarihi,
            string plasiyerKodu, string cariKodu, string stokKodu, double fiyat, double miktar, int birimPntr, double tutar,
            double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5, double iskonto6, double kdvOrani, double kdvTutari,
            string aciklama, string aciklama2, int girisDepoNo, int cikisDepoNo, string dovizCinsi, string sorumlulukMerkezi, int adresNo, string siparisGuid,
            string partiKodu, int lotNo, int disTicaretTuru, string seriNo, string takipNoAna, string takipNo, int tip, int cins, int evrakTip, int normalIade,
            int ozelKod, string ozelAlan1, string ozelAlan2, double siparisMiktari)
        {
            string guid = Guid.NewGuid().ToString();
            try
            {
                HareketYaz(guid, evrakSeri, evrakSira, evrakTarihi, belgeNo, satirNo, belgeTarihi, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar, birimPntr, tutar,
                    new[] { iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6 }, kdvOrani, kdvTutari, aciklama, girisDepoNo, cikisDepoNo, dovizCinsi, sorumlulukMerkezi, adresNo,
                    partiKodu, lotNo, disTicaretTuru, takipNoAna, takipNo, tip, cins, evrakTip, normalIade, "", siparisGuid);
                return new string[] { guid, satirNo.ToString(), "" };
            }
            catch (SqliteException hata)
            {
                return new string[] { "-1", "-1", hata.Message };
            }
        }

        /// <summary>
        /// Saves an invoice line: its stock movement with amount and VAT, as StokHarKaydet_DAT_V2
        /// does.
        /// </summary>
        public string[] FaturaKaydet_V2(string kullaniciAdi, string sifre, string evrakSeri, int evrakSira, DateTime evrakTarihi, string belgeNo, int satirNo, DateTime belgeTarihi,
            string plasiyerKodu, string cariKodu, string stokKodu, double fiyat, double miktar, int birimPntr, double tutar,
            double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5, double iskonto6, double kdvOrani, double kdvTutari,
            string aciklama, string aciklama2, int girisDepoNo, int cikisDepoNo, string dovizCinsi, string sorumlulukMerkezi, int adresNo, string siparisGuid,
            string partiKodu, int lotNo, int disTicaretTuru, string seriNo, string takipNoAna, string takipNo, int tip, int cins, int evrakTip, int normalIade,
            int ozelKod, string ozelAlan1, string ozelAlan2, double siparisMiktari)
        {
            return StokHarKaydet_DAT_V2(kullaniciAdi, sifre, evrakSeri, evrakSira, evrakTarihi, belgeNo, satirNo, belgeTarihi, plasiyerKodu, cariKodu, stokKodu, fiyat, miktar,
                birimPntr, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, aciklama2, girisDepoNo, cikisDepoNo, dovizCinsi,
                sorumlulukMerkezi, adresNo, siparisGuid, partiKodu, lotNo, disTicaretTuru, seriNo, takipNoAna, takipNo, tip, cins, evrakTip, normalIade, ozelKod, ozelAlan1,
                ozelAlan2, siparisMiktari);
        }

        /// <summary>
        /// The document's lines with their stock names, in line order, in a table named
        /// STOK_HAREKETLERI.
        /// </summary>
        public DataSet EvrakSatirlari(string evrakSeri, string evrakSira, int cins, int evrakTip, int normalIade)
        {
            return Tablo("STOK_HAREKETLERI", "SELECT sth_id, sth_stok_kod, IFNULL(sto_isim, '') AS sto_isim, sth_miktar, sth_parti_kodu, sth_lot_no, sth_satirno, sth_Guid, IFNULL(sth_sip_uid, '') AS sth_sip_uid " +
                "FROM STOK_HAREKETLERI LEFT JOIN STOKLAR ON sto_kod=sth_stok_kod WHERE " + BelgeKosulu + " ORDER BY sth_satirno", evrakSeri, evrakSira, cins, evrakTip, normalIade);
        }

        /// <summary>
        /// Changes a line's quantity, its amount and VAT with it, and the quantity of its
        /// placements; false when there is no such line.
        /// </summary>
        public bool SatirMiktariDegistir(string stokHarGuid, double miktar)
        {
            if (Sayi(Oku("SELECT COUNT(*) FROM STOK_HAREKETLERI WHERE sth_Guid=@p0", stokHarGuid)) == 0)
                return false;
            return Yaz("UPDATE STOK_HAREKETLERI SET sth_miktar=@p1, sth_tutar=sth_fiyat * @p1, sth_vergi=sth_fiyat * @p1 * sth_vergi_oran / 100 WHERE sth_Guid=@p0; " +
                "UPDATE MBTADRESYERLESIM SET MIKTAR=@p1 WHERE STOKHARGUID=@p0", stokHarGuid, miktar);
        }

        /// <summary>
        /// How many lines the terminal has placed on the document.
        /// </summary>
        public int EvraktaOkutulanSatirSayisi(string evrakSeri, string evrakSira, string evrakTipi, string girisCikisTipi)
        {
            return (int)Sayi(Oku("SELECT COUNT(DISTINCT SIRANO) FROM MBTADRESYERLESIM WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND EVRAKTIPI=@p2 AND GIRISCIKISTIPI=@p3",
                evrakSeri, evrakSira, evrakTipi, girisCikisTipi));
        }

        /// <summary>
        /// Records a serial of the line saved as stokHarGuid.
        /// </summary>
        public bool SeriHareketAktarKaydet(string stokKodu, string seriNo, string stokHarGuid, string iade)
        {
            return Yaz("INSERT INTO CIHAZ_HAREKETLERI (ChHar_master_uid, ChHar_stok_kodu, ChHar_SeriNo, ChHar_create_date) VALUES (@p0, @p1, @p2, @p3)",
                stokHarGuid, stokKodu, seriNo, Tarih(DateTime.Now));
        }

        /// <summary>
        /// Places a document line at an address: the line's number and guid tie the placement to
        /// it.
        /// </summary>
        public bool AdresYerlesimKaydet(string terminalNo, string kullaniciAdi, string evrakSeri, int evrakSira, DateTime evrakTarihi, DateTime baslangicTarihi, DateTime bitisTarihi,
            int depoNo, string stokKodu, string partiKodu, int lotNo, string seriNo, double miktar, string satirNo, string stokHarGuid, string adresKodu, string barkod,
            string takipNoAna, string takipNo, string evrakTipi, string girisCikisTipi, string normalIade, int birimPntr, int koliNo, string uniqueEtiketBarkodu)
        {
            return AdresYerlesimKaydetWithProject(terminalNo, kullaniciAdi, evrakSeri, evrakSira, evrakTarihi, baslangicTarihi, bitisTarihi, depoNo, stokKodu, partiKodu, lotNo,
                seriNo, miktar, satirNo, stokHarGuid, adresKodu, barkod, takipNoAna, takipNo, evrakTipi, girisCikisTipi, normalIade, birimPntr, koliNo, uniqueEtiketBarkodu, "");
        }

        public bool AdresYerlesimKaydetWithProject(string terminalNo, string kullaniciAdi, string evrakSeri, int evrakSira, DateTime evrakTarihi, DateTime baslangicTarihi, DateTime bitisTarihi,
            int depoNo, string stokKodu, string partiKodu, int lotNo, string seriNo, double miktar, string satirNo, string stokHarGuid, string adresKodu, string barkod,
            string takipNoAna, string takipNo, string evrakTipi, string girisCikisTipi, string normalIade, int birimPntr, int koliNo, string uniqueEtiketBarkodu, string projeKodu)
        {
            return AdresYerlesimKaydetSiparisToplama(terminalNo, kullaniciAdi, evrakSeri, evrakSira, evrakTarihi, baslangicTarihi, bitisTarihi, depoNo, stokKodu, partiKodu, lotNo,
                seriNo, miktar, satirNo, stokHarGuid, adresKodu, barkod, takipNoAna, takipNo, evrakTipi, girisCikisTipi, normalIade, birimPntr, koliNo, uniqueEtiketBarkodu, "", projeKodu, "");
        }

        /// <summary>
        /// Places a line at an address in the named box it was packed into.
        /// </summary>
        public bool AdresYerlesimKaydetKolili(string terminalNo, string kullaniciAdi, string evrakSeri, int evrakSira, DateTime evrakTarihi, DateTime baslangicTarihi, DateTime bitisTarihi,
            int depoNo, string stokKodu, string partiKodu, int lotNo, string seriNo, double miktar, string satirNo, string stokHarGuid, string adresKodu, string barkod,
            string takipNoAna, string takipNo, string evrakTipi, string girisCikisTipi, string normalIade, int birimPntr, int koliNo, string uniqueEtiketBarkodu, string koliAdi)
        {
            return AdresYerlesimKaydetWithProjectKolili(terminalNo, kullaniciAdi, evrakSeri, evrakSira, evrakTarihi, baslangicTarihi, bitisTarihi, depoNo, stokKodu, partiKodu, lotNo,
                seriNo, miktar, satirNo, stokHarGuid, adresKodu, barkod, takipNoAna, takipNo, evrakTipi, girisCikisTipi, normalIade, birimPntr, koliNo, uniqueEtiketBarkodu, "", koliAdi);
        }

        public bool AdresYerlesimKaydetWithProjectKolili(string terminalNo, string kullaniciAdi, string evrakSeri, int evrakSira, DateTime evrakTarihi, DateTime baslangicTarihi, DateTime bitisTarihi,
            int depoNo, string stokKodu, string partiKodu, int lotNo, string seriNo, double miktar, string satirNo, string stokHarGuid, string adresKodu, string barkod,
            string takipNoAna, string takipNo, string evrakTipi, string girisCikisTipi, string normalIade, int birimPntr, int koliNo, string uniqueEtiketBarkodu, string projeKodu, string koliAdi)
        {
            return AdresYerlesimKaydetSiparisToplama(terminalNo, kullaniciAdi, evrakSeri, evrakSira, evrakTarihi, baslangicTarihi, bitisTarihi, depoNo, stokKodu, partiKodu, lotNo,
                seriNo, miktar, satirNo, stokHarGuid, adresKodu, barkod, takipNoAna, takipNo, evrakTipi, girisCikisTipi, normalIade, birimPntr, koliNo, uniqueEtiketBarkodu, "", projeKodu, koliAdi);
        }

        /// <summary>
        /// Places a line at an address, with the ramp and the named box it was picked to.
        /// </summary>
        public bool AdresYerlesimKaydetSiparisToplama(string terminalNo, string kullaniciAdi, string evrakSeri, int evrakSira, DateTime evrakTarihi, DateTime baslangicTarihi, DateTime bitisTarihi,
            int depoNo, string stokKodu, string partiKodu, int lotNo, string seriNo, double miktar, string satirNo, string stokHarGuid, string adresKodu, string barkod,
            string takipNoAna, string takipNo, string evrakTipi, string girisCikisTipi, string normalIade, int birimPntr, int koliNo, string uniqueEtiketBarkodu, string rampaKodu,
            string projeKodu, string koliAdi)
        {
            return Yaz("INSERT INTO MBTADRESYERLESIM (TERMINALNO, KULLANICIADI, EVRAKSERI, EVRAKSIRA, EVRAKTARIHI, EVRAKTIPI, GIRISCIKISTIPI, NORMALIADE, DEPONO, SIRANO, STOKHARGUID, " +
                "STOKKODU, PARTIKODU, LOTNO, SERINO, ADRESKODU, BARKOD, MIKTAR, KOLINO, TAKIPNOANA, TAKIPNO, UNIQUEETIKETBARKODU, PROJEKODU, RAMPAKODU, KOLIADI) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24)",
                terminalNo, kullaniciAdi, evrakSeri, evrakSira, Tarih(evrakTarihi), evrakTipi, girisCikisTipi, normalIade, depoNo, satirNo, stokHarGuid,
                stokKodu, partiKodu, lotNo, seriNo, adresKodu, barkod, miktar, koliNo, takipNoAna, takipNo, uniqueEtiketBarkodu, projeKodu, rampaKodu, koliAdi);
        }

        /// <summary>
        /// Saves one line of an order delivery in one call: the stock movement, which delivers the
        /// order line siparisGuid (as StokHarKaydetIrsaliyeVeDATWithProject does), its serial and
        /// its placement at the address. The first group of values is the placement's, the second
        /// the movement's; the line is the document's next (the line numbers given are not used)
        /// and carries the project of the order line (projeNo, a number, is not kept). False when
        /// either was not saved.
        /// </summary>
        public bool AdresYerlesimKaydetEticaretOffline(string terminalNo, string kullaniciAdi, string evrakSeri, int evrakSira, DateTime evrakTarihi, DateTime baslangicTarihi,
            DateTime bitisTarihi, int depoNo, string stokKodu, string partiKodu, int lotNo, string seriNo, double miktar, string satirNo, string stokHarGuid, string adresKodu,
            string barkod, string takipNoAna, string takipNo, string evrakTipi, string girisCikisTipi, string normalIade, int birimPntr, int koliNo, string uniqueEtiketBarkodu,
            string rampaKodu, string koliAdi,
            string belgeNo, string sthEvrakSeri, int sthEvrakSira, DateTime sthEvrakTarihi, int sthSatirNo, DateTime belgeTarihi, string plasiyerKodu, string cariKodu,
            string sthStokKodu, double fiyat, double sthMiktar, int sthBirimPntr, double tutar, double iskonto1, double iskonto2, double iskonto3, double iskonto4, double iskonto5,
            double iskonto6, int kdvOrani, double kdvTutari, string aciklama, string teslimSuresi, int girisDepoNo, int cikisDepoNo, string dovizCinsi, int siparisDovizCinsi,
            string sorumlulukMerkezi, int projeNo, string siparisGuid, string sthPartiKodu, int sthLotNo, int disTicaretTuru, string sthSeriNo, string sthTakipNoAna,
            string sthTakipNo, int tip, int cins, int evrakTip, int sthNormalIade, int dosyaNo, string eximKodu)
        {
            int yeniSatirNo = StokHarEvrakSatirNo(kullaniciAdi, "", sthEvrakSeri, sthEvrakSira, tip, cins, evrakTip, sthNormalIade);
            string projeKodu = Metin(Oku("SELECT sip_projekodu FROM SIPARISLER WHERE sip_Guid=@p0", siparisGuid));
            string[] satir = StokHarKaydetIrsaliyeVeDATWithProject(kullaniciAdi, "", sthEvrakSeri, sthEvrakSira, sthEvrakTarihi, belgeNo, yeniSatirNo, belgeTarihi, plasiyerKodu,
                cariKodu, sthStokKodu, fiyat, sthMiktar, sthBirimPntr, tutar, iskonto1, iskonto2, iskonto3, iskonto4, iskonto5, iskonto6, kdvOrani, kdvTutari, aciklama, teslimSuresi,
                girisDepoNo, cikisDepoNo, dovizCinsi, siparisDovizCinsi, sorumlulukMerkezi, 0, siparisGuid, "", sthPartiKodu, sthLotNo, disTicaretTuru, sthSeriNo, sthTakipNoAna,
                sthTakipNo, tip, cins, evrakTip, sthNormalIade, 0, "", projeKodu);
            if (satir[1] == "-1")
                return false;
            Yaz("UPDATE STOK_HAREKETLERI SET sth_exim_kodu=@p1 WHERE sth_Guid=@p0", satir[0], eximKodu);
            if (sthSeriNo != "")
                SeriHareketAktarKaydet(sthStokKodu, sthSeriNo, satir[0], "0");
            return AdresYerlesimKaydetSiparisToplama(terminalNo, kullaniciAdi, evrakSeri, evrakSira, evrakTarihi, baslangicTarihi, bitisTarihi, depoNo, stokKodu, partiKodu, lotNo,
                seriNo, miktar, satir[1], satir[0], adresKodu, barkod, takipNoAna, takipNo, evrakTipi, girisCikisTipi, normalIade, birimPntr, koliNo, uniqueEtiketBarkodu, rampaKodu,
                projeKodu, koliAdi);
        }

        /// <summary>
        /// The number for the document's next placement: one past its last, 0 for its first.
        /// </summary>
        public int AdresYerlesimSatirNo(string evrakSeri, int evrakSira)
        {
            return (int)Sayi(Oku("SELECT IFNULL(MAX(SIRANO) + 1, 0) FROM MBTADRESYERLESIM WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1", evrakSeri, evrakSira));
        }

        /// <summary>
        /// True when the unique label is already placed at the address on this document.
        /// </summary>
        public bool UniqueEtiketEvraktaDahaOnceOkutulmusmu(string etiketBarkodu, string evrakSeri, string evrakSira, string evrakTipi, string girisCikisTipi, string depoNo, string adresKodu)
        {
            return Sayi(Oku("SELECT COUNT(*) FROM MBTADRESYERLESIM WHERE UNIQUEETIKETBARKODU=@p0 AND EVRAKSERI=@p1 AND EVRAKSIRA=@p2 AND EVRAKTIPI=@p3 AND GIRISCIKISTIPI=@p4 " +
                "AND DEPONO=@p5 AND ADRESKODU=@p6", etiketBarkodu, evrakSeri, evrakSira, evrakTipi, girisCikisTipi, depoNo, adresKodu)) > 0;
        }

        /// <summary>
        /// Takes a unique label off the document: its lines, their serials and its placements.
        /// </summary>
        public bool BarkodTekSil(string etiketBarkodu, string evrakTipi, string evrakSeri, string evrakSira, string girisCikisTipi, int depoNo, int tip, int cins, int evrakTip)
        {
            const string yerlesimler = "SELECT STOKHARGUID FROM MBTADRESYERLESIM WHERE UNIQUEETIKETBARKODU=@p0 AND EVRAKTIPI=@p1 AND EVRAKSERI=@p2 AND EVRAKSIRA=@p3 " +
                "AND GIRISCIKISTIPI=@p4 AND DEPONO=@p5";
            return Yaz("DELETE FROM STOK_HAREKETLERI WHERE sth_tip=@p6 AND sth_cins=@p7 AND sth_evraktip=@p8 AND sth_Guid IN (" + yerlesimler + "); " +
                "DELETE FROM CIHAZ_HAREKETLERI WHERE ChHar_master_uid IN (" + yerlesimler + "); " +
                "DELETE FROM MBTADRESYERLESIM WHERE rowid IN (SELECT rowid FROM MBTADRESYERLESIM WHERE UNIQUEETIKETBARKODU=@p0 AND EVRAKTIPI=@p1 AND EVRAKSERI=@p2 " +
                "AND EVRAKSIRA=@p3 AND GIRISCIKISTIPI=@p4 AND DEPONO=@p5)", etiketBarkodu, evrakTipi, evrakSeri, evrakSira, girisCikisTipi, depoNo, tip, cins, evrakTip);
        }
    }
}
