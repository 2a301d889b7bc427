-- Schema of DB.mdb (Jet SQL), the tables and columns DBLayer reads and writes.
-- Run each statement on an empty Access database (for example with the Access query window).

CREATE TABLE [URUNLER] (
    [ID] COUNTER PRIMARY KEY,
    [Plu] INTEGER,
    [Isim] TEXT(255),
    [Kod] TEXT(255),
    [Fiyat] DOUBLE,
    [Dara] DOUBLE,
    [Etiket] INTEGER,
    [Omur] INTEGER,
    [Barkod] BYTE,
    [Metin1] TEXT(255),
    [Metin2] TEXT(255),
    [Metin3] TEXT(255),
    [Metin4] TEXT(255),
    [Metin5] TEXT(255),
    [Metin6] TEXT(255),
    [Metin7] TEXT(255),
    [Metin8] TEXT(255),
    [Metin9] TEXT(255),
    [Metin10] TEXT(255),
    [Metin11] TEXT(255),
    [Metin12] TEXT(255),
    [Metin13] TEXT(255),
    [Metin14] TEXT(255),
    [Metin15] TEXT(255),
    [Metin16] TEXT(255),
    [Metin17] TEXT(255),
    [Metin18] TEXT(255),
    [Metin19] TEXT(255),
    [Metin20] TEXT(255)
);

CREATE TABLE [TERAZILER] (
    [ID] COUNTER PRIMARY KEY,
    [No] INTEGER,
    [Aciklama] TEXT(255),
    [PartiNo] TEXT(255),
    [Sayac] INTEGER,
    [Barkod1] TEXT(255),
    [Barkod2] TEXT(255),
    [Barkod3] TEXT(255),
    [Barkod4] TEXT(255),
    [Barkod5] TEXT(255)
);

CREATE TABLE [ETIKETLER] (
    [ID] COUNTER PRIMARY KEY,
    [TERAZINO] INTEGER,
    [ETIKETNO] INTEGER,
    [VERI] LONGBINARY
);

CREATE TABLE [AYARLAR] (
    [ID] COUNTER PRIMARY KEY,
    [TERAZINO] INTEGER,
    [MENU] TEXT(255),
    [DEGER] TEXT(255)
);

CREATE TABLE [ALIBI] (
    [ID] COUNTER PRIMARY KEY,
    [TERAZINO] SMALLINT,
    [CIHAZNO] BYTE,
    [OPERATOR] BYTE,
    [FISNO] INTEGER,
    [PLUNO] SMALLINT,
    [AGIRLIK] CURRENCY,
    [DARA] CURRENCY,
    [BIRIMFIYAT] CURRENCY,
    [PARTINO] TEXT(255),
    [SAYAC] INTEGER,
    [HATALI] BIT,
    [TARIH] DATETIME
);
