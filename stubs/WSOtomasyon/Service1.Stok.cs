// Replacement for the web service (see Service1.cs): stock cards, barcodes and unique labels,
// lots, warehouses and their addresses, customers, and the quantities on hand.
using System;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace WS.WSOtomasyon
{
    public partial class Service1
    {
        // The columns that the stock lookups give besides the card's own: a unique label's box,
        // warehouse, address, quantity there and pallet, or the defaults of a plain barcode.
        const string EtiketsizKolonlar = "0 AS UNIQUEETIKET, '' AS ETIKETBARKODU, 1 AS KUTUMIKTARI, 0 AS DEPONO, '' AS ADRESKODU, 0 AS ADRESTEKIMIKTAR, 1 AS PALETNO";

        // What a movement adds to the stock of warehouse @p1: in for goods in (0), out for goods
        // out (1), and a transfer (2) out of its source into its target.
        const string DepoyaEtkisi = "CASE WHEN sth_tip IN (0, 2) AND sth_giris_depo_no=@p1 THEN sth_miktar WHEN sth_tip IN (1, 2) AND sth_cikis_depo_no=@p1 THEN -sth_miktar ELSE 0 END";

        // What a placement row adds to its address: its quantity in for "G", out for "C".
        const string YerlesimMiktari = "IFNULL(SUM(CASE GIRISCIKISTIPI WHEN 'G' THEN MIKTAR ELSE -MIKTAR END), 0)";

        /// <summary>
        /// The stock card, with its first barcode (bar_kodu) and its first unit, in a table named
        /// STOKLAR.
        /// </summary>
        public DataSet StokGetir(string stokKodu)
        {
            return Tablo("STOKLAR", "SELECT STOKLAR.*, (SELECT bar_kodu FROM BARKOD_TANIMLARI WHERE bar_stokkodu=sto_kod ORDER BY rowid LIMIT 1) AS bar_kodu, " +
                "1 AS bar_birimpntr, " + EtiketsizKolonlar + " FROM STOKLAR WHERE sto_kod=@p0", stokKodu);
        }

        /// <summary>
        /// The stock of a scanned barcode in a table named BARKOD_TANIMLARI: a unique label's
        /// stock with the label's box (its quantity at its address in depoNo), else the stock of a
        /// barcode, with the barcode's lot and unit.
        /// </summary>
        public DataSet BarkodtanStokGetir(string barkod, int depoNo)
        {
            DataSet etiket = Tablo("BARKOD_TANIMLARI", "SELECT STOKLAR.*, PARTIKODU AS bar_partikodu, LOTNO AS bar_lotno, 1 AS bar_birimpntr, 1 AS UNIQUEETIKET, " +
                "BARKODTEK AS ETIKETBARKODU, KUTUMIKTARI, DEPONO, ADRESKODU, (SELECT " + YerlesimMiktari + " FROM MBTADRESYERLESIM y WHERE y.UNIQUEETIKETBARKODU=BARKODTEK " +
                "AND y.ADRESKODU=e.ADRESKODU AND y.DEPONO=@p1) AS ADRESTEKIMIKTAR, PALETNO FROM ZZZ_MBTETIKETLERIMIZ e JOIN STOKLAR ON sto_kod=STOKKODU WHERE BARKODTEK=@p0", barkod, depoNo);
            if (etiket.Tables[0].Rows.Count > 0)
                return etiket;
            return Tablo("BARKOD_TANIMLARI", "SELECT STOKLAR.*, bar_partikodu, bar_lotno, bar_birimpntr, " + EtiketsizKolonlar +
                " FROM BARKOD_TANIMLARI JOIN STOKLAR ON sto_kod=bar_stokkodu WHERE bar_kodu=@p0", barkod);
        }

        /// <summary>
        /// The stock of a serial that came into the warehouse, in a table named
        /// CIHAZ_HAREKETLERI.
        /// </summary>
        public DataSet BarkodSeridenStokGetir(string seriNo, int depoNo)
        {
            return Tablo("CIHAZ_HAREKETLERI", "SELECT STOKLAR.*, 1 AS bar_birimpntr FROM CIHAZ_HAREKETLERI JOIN STOK_HAREKETLERI ON sth_Guid=ChHar_master_uid " +
                "JOIN STOKLAR ON sto_kod=sth_stok_kod WHERE ChHar_SeriNo=@p0 AND sth_giris_depo_no=@p1 ORDER BY sth_id DESC LIMIT 1", seriNo, depoNo);
        }

        /// <summary>
        /// A barcode that stands for one unit of a serial-tracked stock: the barcode and the
        /// stock's code, or "" for the code when it stands for none.
        /// </summary>
        public string[] BarkodGetirOtomatikSeri(string barkod)
        {
            return new string[] { barkod, Metin(Oku("SELECT bar_stokkodu FROM BARKOD_TANIMLARI JOIN STOKLAR ON sto_kod=bar_stokkodu WHERE bar_kodu=@p0 AND sto_detay_takip=3", barkod)) };
        }

        public string stokAdiNe(string stokKodu)
        {
            return Metin(Oku("SELECT sto_isim FROM STOKLAR WHERE sto_kod=@p0", stokKodu));
        }

        public int StokDetayTakip(string kullaniciAdi, string sifre, string stokKodu)
        {
            return (int)Sayi(Oku("SELECT sto_detay_takip FROM STOKLAR WHERE sto_kod=@p0", stokKodu));
        }

        /// <summary>
        /// False for a stock kept off export-registered waybills.
        /// </summary>
        public bool StokCikabilirmiIhracatKayitli(string stokKodu)
        {
            return Sayi(Oku("SELECT sto_ihracat_kisiti FROM STOKLAR WHERE sto_kod=@p0", stokKodu)) == 0;
        }

        public bool UrunSetmi(string kullaniciAdi, string sifre, string stokKodu)
        {
            return UrunSetMiktari(kullaniciAdi, sifre, stokKodu) > 0;
        }

        public double UrunSetMiktari(string kullaniciAdi, string sifre, string stokKodu)
        {
            return Sayi(Oku("SELECT sto_set_miktari FROM STOKLAR WHERE sto_kod=@p0", stokKodu));
        }

        public bool UrunRecetesiVarmi(string kullaniciAdi, string sifre, string stokKodu)
        {
            return Sayi(Oku("SELECT COUNT(*) FROM URUN_RECETELERI WHERE rec_anakod=@p0", stokKodu)) > 0;
        }

        /// <summary>
        /// The unique label's quantity at the address of the warehouse (element 1); element 0 is
        /// "-1" when the label is not there.
        /// </summary>
        public string[] UniqueEtiketAdrestekiMiktar(string etiketBarkodu, string depoNo, string adresKodu)
        {
            double miktar = adrestekiMiktarTekBarkod(adresKodu, etiketBarkodu, depoNo);
            return new string[] { miktar > 0 ? "1" : "-1", miktar.ToString(CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// Stocks whose code starts with stokKodu and whose name holds stokAdi (either may be
        /// empty), in a table named STOKARAMA.
        /// </summary>
        public DataSet StokAramasiYap(string stokKodu, string stokAdi)
        {
            return Tablo("STOKARAMA", "SELECT sto_kod, sto_isim, sto_detay_takip FROM STOKLAR WHERE sto_kod LIKE @p0 || '%' AND sto_isim LIKE '%' || @p1 || '%' ORDER BY sto_kod", stokKodu, stokAdi);
        }

        /// <summary>
        /// One column of the stock card, as text; "" for a column that the card does not have.
        /// </summary>
        public string stokKolonOku(string stokKodu, string kolonAdi)
        {
            DataTable kolonlar = Tablo("KOLONLAR", "PRAGMA table_info(STOKLAR)").Tables[0];
            if (kolonlar.Select("name = '" + kolonAdi.Replace("'", "''") + "'").Length == 0)
                return "";
            return Metin(Oku("SELECT \"" + kolonAdi + "\" FROM STOKLAR WHERE sto_kod=@p0", stokKodu));
        }

        /// <summary>
        /// The VAT rate in percent of a stock card's VAT code; 0 for an unknown code.
        /// </summary>
        public double kdvOraniOku(string kdvKodu)
        {
            return Sayi(Oku("SELECT ORAN FROM MBTKDVORANLARI WHERE KOD=@p0", kdvKodu));
        }

        public int SKTGunSayisiStokKodunaGore(string stokKodu)
        {
            return (int)Sayi(Oku("SELECT sto_skt_uyari_gun FROM STOKLAR WHERE sto_kod=@p0", stokKodu));
        }

        /// <summary>
        /// True when the lot's expiry date is less than gunSayisi days away.
        /// </summary>
        public bool SKTGunSayisi(string stokKodu, string partiKodu, int lotNo, int gunSayisi)
        {
            return Sayi(Oku("SELECT COUNT(*) FROM PARTILOT WHERE pl_stokkodu=@p0 AND pl_partikodu=@p1 AND pl_lotno=@p2 " +
                "AND julianday(pl_son_kullanim_tar) - julianday(date('now', 'localtime')) < @p3", stokKodu, partiKodu, lotNo, gunSayisi)) > 0;
        }

        public bool partiLotKartiVarmi(string partiKodu, int lotNo)
        {
            return Sayi(Oku("SELECT COUNT(*) FROM PARTILOT WHERE pl_partikodu=@p0 AND pl_lotno=@p1", partiKodu, lotNo)) > 0;
        }

        public bool StokPartiLotKartiVarmi(string stokKodu, string partiKodu, int lotNo)
        {
            return partiLotKartiVarmiStokKoduKontrol(stokKodu, partiKodu, lotNo);
        }

        public bool partiLotKartiVarmiStokKoduKontrol(string stokKodu, string partiKodu, int lotNo)
        {
            return Sayi(Oku("SELECT COUNT(*) FROM PARTILOT WHERE pl_stokkodu=@p0 AND pl_partikodu=@p1 AND pl_lotno=@p2", stokKodu, partiKodu, lotNo)) > 0;
        }

        public bool partiLotKaydet(string stokKodu, string partiKodu, int lotNo)
        {
            return Yaz("INSERT INTO PARTILOT (pl_stokkodu, pl_partikodu, pl_lotno, pl_create_date) VALUES (@p0, @p1, @p2, @p3)", stokKodu, partiKodu, lotNo, Tarih(DateTime.Now));
        }

        public bool partiLotKaydetSKTli(string stokKodu, string partiKodu, int lotNo, DateTime sonKullanimTarihi)
        {
            return Yaz("INSERT INTO PARTILOT (pl_stokkodu, pl_partikodu, pl_lotno, pl_son_kullanim_tar, pl_create_date) VALUES (@p0, @p1, @p2, @p3, @p4)",
                stokKodu, partiKodu, lotNo, Tarih(sonKullanimTarihi.Date), Tarih(DateTime.Now));
        }

        /// <summary>
        /// The lot cards of the stock, in a table named PARTILOT.
        /// </summary>
        public DataSet PartiLotListesi(string stokKodu, string depoNo)
        {
            return Tablo("PARTILOT", "SELECT pl_partikodu, pl_lotno, pl_son_kullanim_tar FROM PARTILOT WHERE pl_stokkodu=@p0 ORDER BY pl_partikodu, pl_lotno", stokKodu);
        }

        /// <summary>
        /// True when the lot may not be shipped from the address.
        /// </summary>
        public bool partiLotKisitVarmiPartiPartiLotKartiAdresBazli(string depoNo, string adresKodu, string stokKodu, string partiKodu, string lotNo)
        {
            return Sayi(Oku("SELECT COUNT(*) FROM MBTPARTILOTKISITLARI WHERE DEPONO=@p0 AND ADRESKODU=@p1 AND STOKKODU=@p2 AND PARTIKODU=@p3 AND LOTNO=@p4",
                depoNo, adresKodu, stokKodu, partiKodu, lotNo)) > 0;
        }

        /// <summary>
        /// 1 once the unique label's production has been posted, else 0.
        /// </summary>
        public int UretimKaydiVarmi(string etiketBarkodu)
        {
            return (int)Sayi(Oku("SELECT URETIMKAYDI FROM ZZZ_MBTETIKETLERIMIZ WHERE BARKODTEK=@p0", etiketBarkodu));
        }

        /// <summary>
        /// The quantity in the unique label's box when the box is in the warehouse, else 0.
        /// </summary>
        public double BarkodTekKoliMiktariDepoda(string etiketBarkodu, int depoNo)
        {
            return Sayi(Oku("SELECT KUTUMIKTARI FROM ZZZ_MBTETIKETLERIMIZ WHERE BARKODTEK=@p0 AND DEPONO=@p1", etiketBarkodu, depoNo));
        }

        /// <summary>
        /// The stock's average unit cost in the warehouse: what came in, amount over quantity; 0
        /// when nothing came in.
        /// </summary>
        public double OrtalamaFiyat(string stokKodu, int depoNo)
        {
            return Sayi(Oku("SELECT SUM(sth_tutar) / SUM(sth_miktar) FROM STOK_HAREKETLERI WHERE sth_stok_kod=@p0 AND sth_tip=0 AND sth_giris_depo_no=@p1 AND sth_miktar > 0", stokKodu, depoNo));
        }

        public double StokSatisFiyati(string stokKodu, string depoNo, int fiyatListesiNo)
        {
            return fn_StokSatisFiyati(stokKodu, fiyatListesiNo, int.Parse(depoNo));
        }

        /// <summary>
        /// The stock's price on a sales price list for a warehouse; 0 for none.
        /// </summary>
        public double fn_StokSatisFiyati(string stokKodu, int fiyatListesiNo, int depoNo)
        {
            return Sayi(Oku("SELECT sfiyat_fiyati FROM STOK_SATIS_FIYAT_LISTELERI WHERE sfiyat_stokkod=@p0 AND sfiyat_listesirano=@p1 AND sfiyat_deposirano=@p2", stokKodu, fiyatListesiNo, depoNo));
        }

        /// <summary>
        /// The last purchase of the stock into the warehouse under an export/import code: its
        /// currency (0 TL, 1 USD, 2 EUR) and unit price in that currency; 0 and 0 for none.
        /// </summary>
        public double[] fn_SonAlisFiyatiMillilestirme(string stokKodu, string depoNo, string eximKodu)
        {
            DataTable alis = Tablo("ALIS", "SELECT sth_doviz_cinsi, sth_fiyat FROM STOK_HAREKETLERI WHERE sth_stok_kod=@p0 AND sth_tip=0 AND sth_giris_depo_no=@p1 AND sth_exim_kodu=@p2 " +
                "ORDER BY sth_tarih DESC, sth_id DESC LIMIT 1", stokKodu, depoNo, eximKodu).Tables[0];
            if (alis.Rows.Count == 0)
                return new double[] { 0, 0 };
            double doviz = Array.IndexOf(new[] { "TL", "USD", "EUR" }, alis.Rows[0]["sth_doviz_cinsi"].ToString());
            return new double[] { Math.Max(doviz, 0), Sayi(alis.Rows[0]["sth_fiyat"]) };
        }

        /// <summary>
        /// The rate of a currency (1 USD, 2 EUR) on the date: the last one known by then; 1 for
        /// none.
        /// </summary>
        public double dovizKurBulDouble(DateTime tarih, string dovizNo, string kurTipi)
        {
            object kur = Oku("SELECT dov_fiyat1 FROM DOVIZ_KURLARI WHERE dov_no=@p0 AND dov_tarih < @p1 ORDER BY dov_tarih DESC LIMIT 1", dovizNo, Tarih(tarih.Date.AddDays(1)));
            return kur == null ? 1 : Sayi(kur);
        }

        /// <summary>
        /// The products that have a recipe, with their names, in a table named URUN_RECETELERI.
        /// </summary>
        public DataSet ReceteListesi()
        {
            return Tablo("URUN_RECETELERI", "SELECT DISTINCT rec_anakod, IFNULL(sto_isim, '') AS sto_isim FROM URUN_RECETELERI LEFT JOIN STOKLAR ON sto_kod=rec_anakod ORDER BY rec_anakod");
        }

        public DataSet DepoListesi()
        {
            return Tablo("DEPOLAR", "SELECT dep_no, dep_adi FROM DEPOLAR ORDER BY dep_no");
        }

        /// <summary>
        /// The placement type (FIFO and the like) that the warehouse applies to waybills; "" for
        /// none.
        /// </summary>
        public string depodaUgulanacakDepoTipiIrsaliye(string depoNo)
        {
            return Metin(Oku("SELECT dep_irsaliye_depo_tipi FROM DEPOLAR WHERE dep_no=@p0", depoNo));
        }

        /// <summary>
        /// The placement type that the warehouse applies to transfers; "" for none.
        /// </summary>
        public string depodaUgulanacakDepoTipiDAT(string depoNo)
        {
            return Metin(Oku("SELECT dep_dat_depo_tipi FROM DEPOLAR WHERE dep_no=@p0", depoNo));
        }

        public bool AdresKoduVarmi(string adresKodu, string depoNo)
        {
            return Sayi(Oku("SELECT COUNT(*) FROM MBTADRESLER WHERE ADRESKODU=@p0 AND DEPONO=@p1", adresKodu, depoNo)) > 0;
        }

        /// <summary>
        /// The stock's quantity in the warehouse on the date: what came in less what went out.
        /// </summary>
        public double fn_DepodakiMiktar(string stokKodu, int depoNo, DateTime tarih)
        {
            return fn_DepodakiPartiliMiktar(stokKodu, depoNo, tarih, null, 0);
        }

        /// <summary>
        /// The quantity of one lot of the stock in the warehouse on the date (every lot when
        /// partiKodu is null).
        /// </summary>
        public double fn_DepodakiPartiliMiktar(string stokKodu, int depoNo, DateTime tarih, string partiKodu, int lotNo)
        {
            return Sayi(Oku("SELECT SUM(" + DepoyaEtkisi + ") FROM STOK_HAREKETLERI WHERE sth_stok_kod=@p0 AND sth_tarih < @p2 AND (@p3 IS NULL OR (sth_parti_kodu=@p3 AND sth_lot_no=@p4))",
                stokKodu, depoNo, Tarih(tarih.Date.AddDays(1)), partiKodu, lotNo));
        }

        /// <summary>
        /// Whether the serial is in the warehouse on the date: 1 when it came in and did not go
        /// out, else 0.
        /// </summary>
        public double fn_DepodakiSeriliMiktar(string stokKodu, int depoNo, DateTime tarih, string seriNo)
        {
            return Sayi(Oku("SELECT SUM(CASE WHEN sth_tip IN (0, 2) AND sth_giris_depo_no=@p1 THEN 1 WHEN sth_tip IN (1, 2) AND sth_cikis_depo_no=@p1 THEN -1 ELSE 0 END) " +
                "FROM CIHAZ_HAREKETLERI JOIN STOK_HAREKETLERI ON sth_Guid=ChHar_master_uid WHERE sth_stok_kod=@p0 AND sth_tarih < @p2 AND ChHar_SeriNo=@p3",
                stokKodu, depoNo, Tarih(tarih.Date.AddDays(1)), seriNo));
        }

        /// <summary>
        /// The lot cards of the stock with each lot's quantity in the warehouse (PartiLotMiktar),
        /// in a table named PARTILOTMIKTARLI.
        /// </summary>
        public DataSet PartiLotListesiMiktarli(string stokKodu, int depoNo)
        {
            return Tablo("PARTILOTMIKTARLI", "SELECT pl_partikodu, pl_lotno, pl_son_kullanim_tar, (SELECT IFNULL(SUM(" + DepoyaEtkisi + "), 0) FROM STOK_HAREKETLERI " +
                "WHERE sth_stok_kod=pl_stokkodu AND sth_parti_kodu=pl_partikodu AND sth_lot_no=pl_lotno) AS PartiLotMiktar FROM PARTILOT WHERE pl_stokkodu=@p0 ORDER BY pl_partikodu, pl_lotno",
                stokKodu, depoNo);
        }

        /// <summary>
        /// The stock's quantity at an address of the warehouse, from the placements; an empty lot
        /// code, lot number 0 and an empty serial take every lot and serial.
        /// </summary>
        public float AdrestekiMiktar(string stokKodu, string partiKodu, int lotNo, string seriNo, string depoNo, string adresKodu)
        {
            return (float)Sayi(Oku("SELECT " + YerlesimMiktari + " FROM MBTADRESYERLESIM WHERE STOKKODU=@p0 AND (@p1 = '' OR PARTIKODU=@p1) AND (@p2 = 0 OR LOTNO=@p2) " +
                "AND (@p3 = '' OR SERINO=@p3) AND DEPONO=@p4 AND ADRESKODU=@p5", stokKodu, partiKodu, lotNo, seriNo, depoNo, adresKodu));
        }

        /// <summary>
        /// The addresses that hold the stock, in the warehouse (in every one for depoNo 0), with
        /// their quantities, the largest first, in a table named ADRESLER.
        /// </summary>
        public DataSet StokAdresMiktarlari(string stokKodu, int depoNo)
        {
            return Tablo("ADRESLER", "SELECT DEPONO, ADRESKODU, " + YerlesimMiktari + " AS MIKTAR FROM MBTADRESYERLESIM WHERE STOKKODU=@p0 AND (@p1 = 0 OR DEPONO=@p1) " +
                "GROUP BY DEPONO, ADRESKODU HAVING " + YerlesimMiktari + " > 0 ORDER BY MIKTAR DESC", stokKodu, depoNo);
        }

        /// <summary>
        /// The stock's placements at the warehouse that still hold stock, the earliest placed
        /// first (first in, first out); by unique label as well when etiketBazinda, where a label
        /// shipped by its barcode (in BARKOD) counts against that label.
        /// </summary>
        public DataSet FifoYerlesimleri(string stokKodu, string depoNo, bool etiketBazinda)
        {
            const string etiket = "CASE WHEN UNIQUEETIKETBARKODU <> '' THEN UNIQUEETIKETBARKODU WHEN BARKOD IN (SELECT UNIQUEETIKETBARKODU FROM MBTADRESYERLESIM " +
                "WHERE UNIQUEETIKETBARKODU <> '') THEN BARKOD ELSE '' END";
            string grup = "ADRESKODU, PARTIKODU, LOTNO" + (etiketBazinda ? ", " + etiket : "");
            return Tablo("FIFO", "SELECT ADRESKODU, PARTIKODU, LOTNO, " + (etiketBazinda ? etiket : "''") + " AS UNIQUEETIKETBARKODU, " + YerlesimMiktari + " AS MIKTAR, " +
                "MIN(EVRAKTARIHI) AS ILKTARIH FROM MBTADRESYERLESIM WHERE STOKKODU=@p0 AND DEPONO=@p1 GROUP BY " + grup +
                " HAVING " + YerlesimMiktari + " > 0 ORDER BY ILKTARIH, ADRESKODU", stokKodu, depoNo);
        }

        /// <summary>
        /// The quantity of a unique label at an address of the warehouse.
        /// </summary>
        public float adrestekiMiktarTekBarkod(string adresKodu, string etiketBarkodu, string depoNo)
        {
            return (float)Sayi(Oku("SELECT " + YerlesimMiktari + " FROM MBTADRESYERLESIM WHERE ADRESKODU=@p0 AND UNIQUEETIKETBARKODU=@p1 AND DEPONO=@p2", adresKodu, etiketBarkodu, depoNo));
        }

        /// <summary>
        /// Customers whose code starts with cariKodu and whose title holds unvan, in a table named
        /// CARI_HESAPLAR_ARAMA.
        /// </summary>
        public DataSet CariAramasiYap(string cariKodu, string unvan)
        {
            return Tablo("CARI_HESAPLAR_ARAMA", "SELECT cari_kod, cari_unvan1, cari_unvan2, cari_vdaire_adi, cari_temsilci_kodu FROM CARI_HESAPLAR " +
                "WHERE cari_kod LIKE @p0 || '%' AND (cari_unvan1 || ' ' || cari_unvan2) LIKE '%' || @p1 || '%' ORDER BY cari_kod", cariKodu, unvan);
        }

        /// <summary>
        /// The sales reps, code and name, in a table named CARI_PERSONEL_TANIMLARI.
        /// </summary>
        public DataSet PlasiyerListesi()
        {
            return Tablo("CARI_PERSONEL_TANIMLARI", "SELECT cari_per_kod, cari_per_adi FROM CARI_PERSONEL_TANIMLARI ORDER BY cari_per_kod");
        }

        /// <summary>
        /// The codes of the responsibility centres, in a table named SORUMLULUK_MERKEZLERI.
        /// </summary>
        public DataSet SorumlulukMerkeziListesi()
        {
            return Tablo("SORUMLULUK_MERKEZLERI", "SELECT som_kod FROM SORUMLULUK_MERKEZLERI ORDER BY som_kod");
        }

        public DataSet CariHesapAdresleri(string cariKodu)
        {
            return Tablo("CARI_HESAP_ADRESLERI_ARAMA", "SELECT * FROM CARI_HESAP_ADRESLERI WHERE adr_cari_kod=@p0 ORDER BY adr_adres_no", cariKodu);
        }
    }
}
