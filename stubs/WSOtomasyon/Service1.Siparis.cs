// Replacement for the web service (see Service1.cs): the orders that the checked screens work
// against.
using System;
using System.Data;
using System.Globalization;

namespace WS.WSOtomasyon
{
    public partial class Service1
    {
        /// <summary>
        /// The warehouses of a transfer order: the one that ordered and receives the goods, then
        /// the one that sends them; both "" when there is no such order.
        /// </summary>
        public string[] DepolarArasiSiparisDepolari(string evrakSeri, string evrakSira)
        {
            return new string[]
            {
                Metin(Oku("SELECT ssip_girdepo FROM DEPOLAR_ARASI_SIPARISLER WHERE ssip_evrakno_seri=@p0 AND ssip_evrakno_sira=@p1", evrakSeri, evrakSira)),
                Metin(Oku("SELECT ssip_cikdepo FROM DEPOLAR_ARASI_SIPARISLER WHERE ssip_evrakno_seri=@p0 AND ssip_evrakno_sira=@p1", evrakSeri, evrakSira))
            };
        }

        /// <summary>
        /// What is left to send of the stock on the transfer order, and the order lines' amount;
        /// "-1" when the stock is not on the order.
        /// </summary>
        public string[] DepolarArasiSiparisStokKalanMiktar(string evrakSeri, string evrakSira, string stokKodu)
        {
            const string kosul = " FROM DEPOLAR_ARASI_SIPARISLER WHERE ssip_evrakno_seri=@p0 AND ssip_evrakno_sira=@p1 AND ssip_stok_kod=@p2";
            if (Sayi(Oku("SELECT COUNT(*)" + kosul, evrakSeri, evrakSira, stokKodu)) == 0)
                return new string[] { "-1", "0" };
            double kalan = Sayi(Oku("SELECT SUM(ssip_miktar - ssip_teslim_miktar)" + kosul, evrakSeri, evrakSira, stokKodu));
            double tutar = Sayi(Oku("SELECT SUM(ssip_tutar)" + kosul, evrakSeri, evrakSira, stokKodu));
            return new string[] { kalan.ToString(CultureInfo.InvariantCulture), tutar.ToString(CultureInfo.InvariantCulture) };
        }

        // The lines of an order for a stock; @p5 (when not "") limits them to a partial shipment.
        const string SiparisSatirlari = " FROM SIPARISLER WHERE sip_evrakno_seri=@p0 AND sip_evrakno_sira=@p1 AND sip_stok_kod=@p2 AND sip_tip=@p3 AND sip_cins=@p4 " +
            "AND (@p5 = '' OR sip_parcalisevk_kodu=@p5)";

        // What has been picked for an order line: its placements into the ramps.
        const string Toplanan = "(SELECT IFNULL(SUM(MIKTAR), 0) FROM MBTADRESYERLESIM WHERE STOKHARGUID=sip_Guid AND EVRAKTIPI='SIPARISTOPLAMA' AND GIRISCIKISTIPI='G')";

        /// <summary>
        /// The order's header: customer, sales rep, project, currency, responsibility centre, its
        /// type and kind and its warehouse, in a table named SIPARISLER (no row for an unknown order).
        /// </summary>
        public DataSet SiparisBilgileri(string evrakSeri, string evrakSira)
        {
            return Tablo("SIPARISLER", "SELECT sip_musteri_kod, sip_satici_kod, sip_projekodu, sip_doviz_cinsi, sip_stok_sormerk, sip_tip, sip_cins, sip_depono FROM SIPARISLER " +
                "WHERE sip_evrakno_seri=@p0 AND sip_evrakno_sira=@p1 ORDER BY sip_satirno LIMIT 1", evrakSeri, evrakSira);
        }

        public double SiparistekiToplamMiktar(string evrakSeri, string evrakSira, string stokKodu, string sipTip, string sipCins)
        {
            return Sayi(Oku("SELECT SUM(sip_miktar)" + SiparisSatirlari, evrakSeri, evrakSira, stokKodu, sipTip, sipCins, ""));
        }

        /// <summary>
        /// How much of the stock has been picked for the order.
        /// </summary>
        public double SiparistekiToplamTeslimMiktarSiparisToplama(string evrakSeri, string evrakSira, string stokKodu, string sipTip, string sipCins)
        {
            return Sayi(Oku("SELECT SUM(" + Toplanan + ")" + SiparisSatirlari, evrakSeri, evrakSira, stokKodu, sipTip, sipCins, ""));
        }

        public string[] SiparisStokKalanMiktarSiparisToplama(string evrakSeri, string evrakSira, string stokKodu, string sipTip, string sipCins)
        {
            return SiparisStokKalanMiktarParcaliSiparisToplama(evrakSeri, evrakSira, stokKodu, sipTip, sipCins, "");
        }

        /// <summary>
        /// What is left to pick of the stock on the order (element 0; "-1" when the order does not
        /// hold it), the first line with something left (1), and the order's series, number and
        /// customer (3 to 5).
        /// </summary>
        public string[] SiparisStokKalanMiktarParcaliSiparisToplama(string evrakSeri, string evrakSira, string stokKodu, string sipTip, string sipCins, string parcaliSevkiyatKodu)
        {
            DataTable satirlar = Tablo("SIPARISLER", "SELECT sip_Guid, sip_miktar - " + Toplanan + " AS kalan, sip_musteri_kod" + SiparisSatirlari + " ORDER BY sip_satirno",
                evrakSeri, evrakSira, stokKodu, sipTip, sipCins, parcaliSevkiyatKodu).Tables[0];
            if (satirlar.Rows.Count == 0)
                return new string[] { "-1", "", "", evrakSeri, evrakSira, "" };
            double kalan = 0;
            string satir = satirlar.Rows[0]["sip_Guid"].ToString();
            for (int i = satirlar.Rows.Count - 1; i >= 0; i--)
            {
                kalan += Sayi(satirlar.Rows[i]["kalan"]);
                if (Sayi(satirlar.Rows[i]["kalan"]) > 0)
                    satir = satirlar.Rows[i]["sip_Guid"].ToString();
            }
            return new string[] { kalan.ToString(CultureInfo.InvariantCulture), satir, "", evrakSeri, evrakSira, Metin(satirlar.Rows[0]["sip_musteri_kod"]) };
        }

        /// <summary>
        /// An order line's figures by position: 1 quantity, 3 unit price, 4 and 12 VAT, 13 and 14
        /// the currency (0 TL, 1 USD, 2 EUR), 21 its line number; the discounts (5 to 11, 15 to
        /// 18) are 0.
        /// </summary>
        public double[] siparisSatirBilgileri(string siparisGuid)
        {
            DataTable satir = Tablo("SIPARISLER", "SELECT sip_miktar, sip_b_fiyat, sip_vergi, sip_doviz_cinsi, sip_satirno FROM SIPARISLER WHERE sip_Guid=@p0", siparisGuid).Tables[0];
            double[] bilgiler = new double[22];
            if (satir.Rows.Count > 0)
            {
                bilgiler[1] = Sayi(satir.Rows[0]["sip_miktar"]);
                bilgiler[3] = Sayi(satir.Rows[0]["sip_b_fiyat"]);
                bilgiler[4] = bilgiler[12] = Sayi(satir.Rows[0]["sip_vergi"]);
                bilgiler[21] = Sayi(satir.Rows[0]["sip_satirno"]);
                bilgiler[13] = bilgiler[14] = Sayi(satir.Rows[0]["sip_doviz_cinsi"]);
            }
            return bilgiler;
        }

        public double fn_KurBul(DateTime tarih, string dovizNo, string kurTipi)
        {
            return dovizKurBulDouble(tarih, dovizNo, kurTipi);
        }

        public bool RampaKoduVarmi(string rampaKodu, string depoNo)
        {
            return Sayi(Oku("SELECT COUNT(*) FROM MBTRAMPALAR WHERE RAMPAKODU=@p0 AND DEPONO=@p1", rampaKodu, depoNo)) > 0;
        }

        /// <summary>
        /// The order's lines with what was ordered, picked and is left, in a table named
        /// SIPARISLER.
        /// </summary>
        public DataSet SiparisKontrolSatirlari(string evrakSeri, string evrakSira)
        {
            return Tablo("SIPARISLER", "SELECT sip_satirno, sip_stok_kod, sip_miktar, " + Toplanan + " AS toplanan, sip_miktar - " + Toplanan + " AS kalan FROM SIPARISLER " +
                "WHERE sip_evrakno_seri=@p0 AND sip_evrakno_sira=@p1 ORDER BY sip_satirno", evrakSeri, evrakSira);
        }

        /// <summary>
        /// What was picked for the order: the placements into the ramps, in a table named
        /// MBTADRESYERLESIM.
        /// </summary>
        public DataSet SiparisToplamaSatirlari(string evrakSeri, string evrakSira)
        {
            return Tablo("MBTADRESYERLESIM", "SELECT STOKKODU, IFNULL(sto_isim, '') AS sto_isim, MIKTAR, PARTIKODU, LOTNO, ADRESKODU, SIRANO, RAMPAKODU, KOLINO, KOLIADI, " +
                "UNIQUEETIKETBARKODU, TAKIPNO FROM MBTADRESYERLESIM LEFT JOIN STOKLAR ON sto_kod=STOKKODU WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND EVRAKTIPI='SIPARISTOPLAMA' " +
                "AND GIRISCIKISTIPI='G' ORDER BY SIRANO", evrakSeri, evrakSira);
        }

        /// <summary>
        /// The lots of the order's stocks (of stokKodu alone where it is not "") at the
        /// warehouse's addresses, with their expiry (SKT) and quantity, the nearest expiry first,
        /// in a table named PARTILOT.
        /// </summary>
        public DataSet SktSiraliLotlar(string evrakSeri, string evrakSira, int depoNo, string stokKodu)
        {
            return Tablo("PARTILOT", "SELECT y.STOKKODU, y.PARTIKODU, y.LOTNO, pl_son_kullanim_tar AS SKT, y.ADRESKODU, " +
                "SUM(CASE y.GIRISCIKISTIPI WHEN 'G' THEN y.MIKTAR ELSE -y.MIKTAR END) AS MIKTAR FROM MBTADRESYERLESIM y " +
                "LEFT JOIN PARTILOT ON pl_stokkodu=y.STOKKODU AND pl_partikodu=y.PARTIKODU AND pl_lotno=y.LOTNO WHERE y.DEPONO=@p2 AND y.PARTIKODU <> '' " +
                "AND (y.STOKKODU=@p3 OR (@p3 = '' AND y.STOKKODU IN (SELECT sip_stok_kod FROM SIPARISLER WHERE sip_evrakno_seri=@p0 AND sip_evrakno_sira=@p1))) " +
                "GROUP BY y.STOKKODU, y.PARTIKODU, y.LOTNO, y.ADRESKODU HAVING SUM(CASE y.GIRISCIKISTIPI WHEN 'G' THEN y.MIKTAR ELSE -y.MIKTAR END) > 0 ORDER BY SKT IS NULL, SKT", evrakSeri, evrakSira, depoNo, stokKodu);
        }

        public string[] SiparisStokKalanMiktar(string evrakSeri, string evrakSira, string stokKodu, string sipTip, string sipCins)
        {
            return SiparisStokKalanMiktarParcali(evrakSeri, evrakSira, stokKodu, sipTip, sipCins, "");
        }

        /// <summary>
        /// What is left to deliver of the stock on the order (element 0) and the first of its
        /// lines with something left (1), else the first that the tolerance parameter of the
        /// order's kind (malKabulTolerans for purchase orders, malSevkTolerans for sales orders,
        /// in percent) still leaves open: "-1" when every line is delivered, "" when the order
        /// does not hold the stock.
        /// </summary>
        public string[] SiparisStokKalanMiktarParcali(string evrakSeri, string evrakSira, string stokKodu, string sipTip, string sipCins, string parcaliSevkiyatKodu)
        {
            double tolerans;
            double.TryParse(parametreDegerOku(sipTip == "1" ? "malKabulTolerans" : "malSevkTolerans", "-1"), NumberStyles.Any, CultureInfo.InvariantCulture, out tolerans);
            DataTable satirlar = Tablo("SIPARISLER", "SELECT sip_Guid, sip_miktar - sip_teslim_miktar AS kalan, sip_miktar * @p6 - sip_teslim_miktar AS toleransli" + SiparisSatirlari +
                " ORDER BY sip_satirno", evrakSeri, evrakSira, stokKodu, sipTip, sipCins, parcaliSevkiyatKodu, 1 + tolerans / 100).Tables[0];
            double kalan = 0;
            string acik = "", toleransla = "";
            for (int i = satirlar.Rows.Count - 1; i >= 0; i--)
            {
                kalan += Sayi(satirlar.Rows[i]["kalan"]);
                if (Sayi(satirlar.Rows[i]["kalan"]) > 0)
                    acik = satirlar.Rows[i]["sip_Guid"].ToString();
                if (Sayi(satirlar.Rows[i]["toleransli"]) > 0)
                    toleransla = satirlar.Rows[i]["sip_Guid"].ToString();
            }
            string satir = acik != "" ? acik : toleransla != "" ? toleransla : satirlar.Rows.Count == 0 ? "" : "-1";
            return new string[] { kalan.ToString(CultureInfo.InvariantCulture), satir };
        }

        /// <summary>
        /// How much of the stock has been delivered against the order.
        /// </summary>
        public double SiparistekiToplamTeslimMiktar(string evrakSeri, string evrakSira, string stokKodu, string sipTip, string sipCins)
        {
            return Sayi(Oku("SELECT SUM(sip_teslim_miktar)" + SiparisSatirlari, evrakSeri, evrakSira, stokKodu, sipTip, sipCins, ""));
        }

        /// <summary>
        /// How the customer's foreign currency amounts are converted: the rate type that fn_KurBul
        /// takes.
        /// </summary>
        public string cariDovizCalismaSekli(string cariKodu)
        {
            return Metin(Oku("SELECT cari_doviz_calisma_sekli FROM CARI_HESAPLAR WHERE cari_kod=@p0", cariKodu));
        }
    }
}
