-- Replacement for the ERP database behind the web service: the tables, with only the columns
-- that the screens' SQL and the service's own methods use. Run on every open; each statement
-- may run again.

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

CREATE TABLE IF NOT EXISTS STOKLAR (
    sto_kod TEXT PRIMARY KEY,
    sto_isim TEXT,
    sto_birim1_ad TEXT,
    sto_detay_takip INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS BARKOD_TANIMLARI (
    bar_kodu TEXT PRIMARY KEY,
    bar_stokkodu TEXT
);

-- The address placements of the documents' lines.
CREATE TABLE IF NOT EXISTS MBTADRESYERLESIM (
    EVRAKSERI TEXT,
    EVRAKSIRA INTEGER,
    EVRAKTIPI TEXT,
    GIRISCIKISTIPI TEXT,
    NORMALIADE TEXT,
    DEPONO INTEGER,
    SIRANO INTEGER,
    STOKKODU TEXT,
    PARTIKODU TEXT,
    LOTNO INTEGER,
    ADRESKODU TEXT,
    MIKTAR REAL,
    TAKIPNO TEXT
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

CREATE TABLE IF NOT EXISTS SIPARISLER (
    sip_Guid TEXT PRIMARY KEY,
    sip_teslim_miktar REAL DEFAULT 0,
    sip_kapat_fl INTEGER DEFAULT 0,
    sip_birim_pntr INTEGER DEFAULT 1
);

CREATE TABLE IF NOT EXISTS STOK_HAREKETLERI (
    sth_Guid TEXT PRIMARY KEY,
    sth_sip_uid TEXT,
    sth_miktar REAL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS CIHAZ_HAREKETLERI (
    ChHar_master_uid TEXT,
    ChHar_SeriNo TEXT,
    ChHar_create_date TEXT
);

CREATE TABLE IF NOT EXISTS PARTILOT (
    pl_partikodu TEXT,
    pl_create_date TEXT
);
