-- Replacement for the ERP database behind the web service: the tables, with only the columns
-- that the screens' SQL and the service's own methods use. Run on every open; each statement
-- may run again. Numbers are FLOAT, which Mono.Data.Sqlite reads back as double (REAL as float).

-- The settings that parametreDegerOku reads: one row per name and warehouse ("-1": no warehouse).
CREATE TABLE IF NOT EXISTS MBTPARAMETRELER (
    PARAMETRE TEXT NOT NULL,
    DEPONO TEXT NOT NULL DEFAULT '-1',
    DEGER TEXT,
    PRIMARY KEY (PARAMETRE, DEPONO)
);

-- The terminal users' permissions: 1 allows, 0 does not.
CREATE TABLE IF NOT EXISTS MBTKULLANICIYETKILERI (
    KULLANICIADI TEXT PRIMARY KEY,
    SUPERVISOR INTEGER DEFAULT 0,
    ETIKET_YAZDIRMA INTEGER DEFAULT 0,
    PARTI_LOT_KARTI INTEGER DEFAULT 0,
    STOK_KARTI INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS DEPOLAR (
    dep_no INTEGER PRIMARY KEY,
    dep_adi TEXT,
    dep_irsaliye_depo_tipi TEXT DEFAULT '',
    dep_dat_depo_tipi TEXT DEFAULT ''
);

-- The addresses (shelves) of each warehouse.
CREATE TABLE IF NOT EXISTS MBTADRESLER (
    DEPONO INTEGER,
    ADRESKODU TEXT,
    PRIMARY KEY (DEPONO, ADRESKODU)
);

CREATE TABLE IF NOT EXISTS CARI_HESAPLAR (
    cari_kod TEXT PRIMARY KEY,
    cari_unvan1 TEXT DEFAULT '',
    cari_unvan2 TEXT DEFAULT '',
    cari_vdaire_adi TEXT DEFAULT '',
    cari_temsilci_kodu TEXT DEFAULT '',
    cari_doviz_calisma_sekli TEXT DEFAULT '1'
);

-- The sales reps; a customer's cari_temsilci_kodu names one.
CREATE TABLE IF NOT EXISTS CARI_PERSONEL_TANIMLARI (
    cari_per_kod TEXT PRIMARY KEY,
    cari_per_adi TEXT DEFAULT ''
);

-- The responsibility centres that a line is booked to.
CREATE TABLE IF NOT EXISTS SORUMLULUK_MERKEZLERI (
    som_kod TEXT PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS CARI_HESAP_ADRESLERI (
    adr_cari_kod TEXT,
    adr_adres_no INTEGER,
    adr_cadde TEXT DEFAULT '',
    adr_mahalle TEXT DEFAULT '',
    adr_sokak TEXT DEFAULT '',
    adr_Semt TEXT DEFAULT '',
    adr_Daire_No TEXT DEFAULT '',
    adr_ilce TEXT DEFAULT '',
    adr_il TEXT DEFAULT ''
);

-- sto_detay_takip: 0 none, 1 lot code, 2 lot code and number, 3 serial.
-- sto_toptan_vergi: the VAT code that MBTKDVORANLARI turns into a rate. sto_set_miktari: how
-- many units a set holds (0: not a set). sto_ihracat_kisiti: 1 keeps it off export waybills.
CREATE TABLE IF NOT EXISTS STOKLAR (
    sto_kod TEXT PRIMARY KEY,
    sto_isim TEXT DEFAULT '',
    sto_birim1_ad TEXT DEFAULT '',
    sto_birim1_katsayi FLOAT DEFAULT 1,
    sto_birim2_ad TEXT DEFAULT '',
    sto_birim2_katsayi FLOAT DEFAULT 0,
    sto_birim3_ad TEXT DEFAULT '',
    sto_birim3_katsayi FLOAT DEFAULT 0,
    sto_birim4_ad TEXT DEFAULT '',
    sto_birim4_katsayi FLOAT DEFAULT 0,
    sto_detay_takip INTEGER DEFAULT 0,
    sto_uretici_kodu TEXT DEFAULT '',
    sto_toptan_vergi TEXT DEFAULT '0',
    sto_malkabul_dursun INTEGER DEFAULT 0,
    sto_satis_dursun INTEGER DEFAULT 0,
    sto_skt_uyari_gun INTEGER DEFAULT 0,
    sto_set_miktari FLOAT DEFAULT 0,
    sto_ihracat_kisiti INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS STOK_SATIS_FIYAT_LISTELERI (
    sfiyat_stokkod TEXT,
    sfiyat_listesirano INTEGER,
    sfiyat_deposirano INTEGER,
    sfiyat_fiyati FLOAT
);

-- The exchange rates: dov_no 1 USD, 2 EUR.
CREATE TABLE IF NOT EXISTS DOVIZ_KURLARI (
    dov_no INTEGER,
    dov_tarih TEXT,
    dov_fiyat1 FLOAT
);

-- Recipes: the components (rec_tuketim_kod) that make a product (rec_anakod).
CREATE TABLE IF NOT EXISTS URUN_RECETELERI (
    rec_anakod TEXT,
    rec_tuketim_kod TEXT,
    rec_miktar FLOAT DEFAULT 1
);

CREATE TABLE IF NOT EXISTS MBTKDVORANLARI (
    KOD TEXT PRIMARY KEY,
    ORAN FLOAT
);

CREATE TABLE IF NOT EXISTS BARKOD_TANIMLARI (
    bar_kodu TEXT PRIMARY KEY,
    bar_stokkodu TEXT,
    bar_partikodu TEXT DEFAULT '',
    bar_lotno INTEGER DEFAULT 0,
    bar_birimpntr INTEGER DEFAULT 1
);

-- The unique labels: one box of one stock, with its quantity, warehouse, address and pallet;
-- URETIMKAYDI is 1 once the label's production has been posted.
CREATE TABLE IF NOT EXISTS ZZZ_MBTETIKETLERIMIZ (
    BARKODTEK TEXT PRIMARY KEY,
    STOKKODU TEXT,
    PARTIKODU TEXT DEFAULT '',
    LOTNO INTEGER DEFAULT 0,
    KUTUMIKTARI FLOAT DEFAULT 0,
    DEPONO INTEGER DEFAULT 0,
    ADRESKODU TEXT DEFAULT '',
    PALETNO INTEGER DEFAULT 1,
    URETIMKAYDI INTEGER DEFAULT 0
);

-- The address placements of the documents' lines; MIKTAR counts in for "G", out for "C".
CREATE TABLE IF NOT EXISTS MBTADRESYERLESIM (
    TERMINALNO TEXT,
    KULLANICIADI TEXT,
    EVRAKSERI TEXT,
    EVRAKSIRA INTEGER,
    EVRAKTARIHI TEXT,
    EVRAKTIPI TEXT,
    GIRISCIKISTIPI TEXT,
    NORMALIADE TEXT,
    DEPONO INTEGER,
    SIRANO INTEGER,
    STOKHARGUID TEXT,
    STOKKODU TEXT,
    PARTIKODU TEXT,
    LOTNO INTEGER,
    SERINO TEXT DEFAULT '',
    ADRESKODU TEXT,
    BARKOD TEXT,
    MIKTAR FLOAT,
    KOLINO INTEGER,
    TAKIPNOANA TEXT,
    TAKIPNO TEXT,
    UNIQUEETIKETBARKODU TEXT DEFAULT '',
    PROJEKODU TEXT DEFAULT '',
    RAMPAKODU TEXT DEFAULT '',
    KOLIADI TEXT DEFAULT ''
);

-- Lots that may not be shipped from an address.
CREATE TABLE IF NOT EXISTS MBTPARTILOTKISITLARI (
    DEPONO TEXT,
    ADRESKODU TEXT,
    STOKKODU TEXT,
    PARTIKODU TEXT,
    LOTNO TEXT
);

-- The supplier's own lot code for a lot received from that supplier.
CREATE TABLE IF NOT EXISTS MBTTEDARIKCIPARTILOT (
    STOKKODU TEXT,
    PARTIKODU TEXT,
    LOTNO TEXT,
    MUSTERIKODU TEXT,
    TEDARIKCIPARTILOT TEXT,
    PRIMARY KEY (STOKKODU, PARTIKODU, LOTNO, MUSTERIKODU)
);

-- Transfer orders: ssip_girdepo ordered and receives, ssip_cikdepo sends.
CREATE TABLE IF NOT EXISTS DEPOLAR_ARASI_SIPARISLER (
    ssip_Guid TEXT PRIMARY KEY,
    ssip_evrakno_seri TEXT,
    ssip_evrakno_sira INTEGER,
    ssip_stok_kod TEXT,
    ssip_miktar FLOAT DEFAULT 0,
    ssip_teslim_miktar FLOAT DEFAULT 0,
    ssip_tutar FLOAT DEFAULT 0,
    ssip_girdepo INTEGER,
    ssip_cikdepo INTEGER
);

-- Customer and supplier orders: one row per order line. sip_doviz_cinsi is 0 TL, 1 USD, 2 EUR.
CREATE TABLE IF NOT EXISTS SIPARISLER (
    sip_Guid TEXT PRIMARY KEY,
    sip_evrakno_seri TEXT,
    sip_evrakno_sira INTEGER,
    sip_satirno INTEGER DEFAULT 0,
    sip_tip INTEGER DEFAULT 0,
    sip_cins INTEGER DEFAULT 0,
    sip_musteri_kod TEXT DEFAULT '',
    sip_satici_kod TEXT DEFAULT '',
    sip_projekodu TEXT DEFAULT '',
    sip_stok_sormerk TEXT DEFAULT '',
    sip_stok_kod TEXT,
    sip_miktar FLOAT DEFAULT 0,
    sip_teslim_miktar FLOAT DEFAULT 0,
    sip_b_fiyat FLOAT DEFAULT 0,
    sip_vergi FLOAT DEFAULT 0,
    sip_doviz_cinsi INTEGER DEFAULT 0,
    sip_birim_pntr INTEGER DEFAULT 1,
    sip_kapat_fl INTEGER DEFAULT 0,
    sip_parcalisevk_kodu TEXT DEFAULT '',
    sip_depono INTEGER DEFAULT 1
);

-- The ramps (loading bays) of each warehouse.
CREATE TABLE IF NOT EXISTS MBTRAMPALAR (
    DEPONO INTEGER,
    RAMPAKODU TEXT,
    PRIMARY KEY (DEPONO, RAMPAKODU)
);

-- The work orders, with their projects, the warehouse their materials come from and the one
-- they are produced in; and the materials each plans to use.
CREATE TABLE IF NOT EXISTS ISEMIRLERI (
    is_Kod TEXT PRIMARY KEY,
    is_ProjeKodu TEXT DEFAULT '',
    is_KaynakDepo INTEGER,
    is_HedefDepo INTEGER
);

CREATE TABLE IF NOT EXISTS ISEMRI_MALZEME_PLANLAMA (
    upl_isemri TEXT,
    upl_kodu TEXT,
    upl_miktar FLOAT DEFAULT 0
);

-- sth_tip: 0 in, 1 out, 2 transfer (out of sth_cikis_depo_no into sth_giris_depo_no).
CREATE TABLE IF NOT EXISTS STOK_HAREKETLERI (
    sth_id INTEGER PRIMARY KEY AUTOINCREMENT,
    sth_Guid TEXT UNIQUE,
    sth_tarih TEXT,
    sth_tip INTEGER,
    sth_cins INTEGER,
    sth_normal_iade INTEGER,
    sth_evraktip INTEGER,
    sth_evrakno_seri TEXT,
    sth_evrakno_sira INTEGER,
    sth_satirno INTEGER,
    sth_belge_no TEXT,
    sth_belge_tarih TEXT,
    sth_plasiyer_kodu TEXT,
    sth_cari_kodu TEXT,
    sth_stok_kod TEXT,
    sth_fiyat FLOAT DEFAULT 0,
    sth_miktar FLOAT DEFAULT 0,
    sth_birim_pntr INTEGER DEFAULT 1,
    sth_tutar FLOAT DEFAULT 0,
    sth_iskonto1 FLOAT DEFAULT 0,
    sth_iskonto2 FLOAT DEFAULT 0,
    sth_iskonto3 FLOAT DEFAULT 0,
    sth_iskonto4 FLOAT DEFAULT 0,
    sth_iskonto5 FLOAT DEFAULT 0,
    sth_iskonto6 FLOAT DEFAULT 0,
    sth_vergi_oran FLOAT DEFAULT 0,
    sth_vergi FLOAT DEFAULT 0,
    sth_aciklama TEXT DEFAULT '',
    sth_giris_depo_no INTEGER,
    sth_cikis_depo_no INTEGER,
    sth_doviz_cinsi TEXT DEFAULT '',
    sth_stok_srm_merkezi TEXT DEFAULT '',
    sth_adres_no INTEGER DEFAULT 1,
    sth_parti_kodu TEXT DEFAULT '',
    sth_lot_no INTEGER DEFAULT 0,
    sth_disticaret_turu INTEGER DEFAULT 0,
    sth_takipno_ana TEXT,
    sth_takipno TEXT,
    sth_proje_kodu TEXT DEFAULT '',
    sth_sip_uid TEXT,
    sth_isemri_kodu TEXT DEFAULT '',
    sth_exim_kodu TEXT DEFAULT ''
);

-- The serials of the movements: ChHar_master_uid is the movement's sth_Guid.
CREATE TABLE IF NOT EXISTS CIHAZ_HAREKETLERI (
    ChHar_master_uid TEXT,
    ChHar_stok_kodu TEXT,
    ChHar_SeriNo TEXT,
    ChHar_create_date TEXT
);

CREATE TABLE IF NOT EXISTS PARTILOT (
    pl_stokkodu TEXT,
    pl_partikodu TEXT,
    pl_lotno INTEGER DEFAULT 0,
    pl_son_kullanim_tar DATETIME,
    pl_create_date TEXT
);
