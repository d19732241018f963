-- The schema of a business year's catalog, run by evveVio.Base.CCreateORUpdateDatabase.
-- Batches are separated by GO lines; a batch that creates a table carries that table's seed rows,
-- so that an update of an existing catalog runs only the batches of the objects it lacks.

CREATE TABLE tblMeni (
    Colona int NOT NULL,
    Red int NOT NULL,
    NASLOV nvarchar(100) NOT NULL
)
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (1, 0, N'Шифрарници')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (1, 6, N'Комитенти')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (1, 8, N'Тарифи')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (1, 9, N'Производи')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (1, 10, N'Царински тарифи')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (1, 11, N'Царинарници')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 2, N'Нормативи')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 0, N'Лон производство')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 1, N'Влезна фактура')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 3, N'Приемница')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 4, N'Работен налог')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 7, N'Приемница од производство')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 8, N'Лон излезна фактура')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 11, N'Лист за пресметка')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 12, N'Документ за уништување')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 13, N'Извештај за уништување')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 9, N'Царински лист')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 5, N'Требување')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (11, 6, N'Повратница')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (15, 0, N'Систем')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (15, 1, N'Отворање деловна година')
INSERT INTO tblMeni (Colona, Red, NASLOV) VALUES (15, 2, N'Лица за работа со програмата')
GO

CREATE TABLE tblArhiva (
    ArhivskiBroj int NOT NULL
)
INSERT INTO tblArhiva (ArhivskiBroj) VALUES (0)
GO

CREATE TABLE tblTipNaDokument (
    Numeracija nvarchar(10) NOT NULL PRIMARY KEY,
    Opis nvarchar(100) NULL,
    RedenBroj int NOT NULL,
    VidNaCarinskaDeklracija nvarchar(10) NULL
)
INSERT INTO tblTipNaDokument (Numeracija, Opis, RedenBroj) VALUES ('016', N'Приемница', 0)
GO

CREATE TABLE tblDefaultKonfiguracija (
    ImeID nvarchar(50) NOT NULL PRIMARY KEY,
    Vrednost nvarchar(255) NULL,
    Tip nvarchar(10) NOT NULL,
    Dolzina int NOT NULL,
    Opis nvarchar(255) NULL,
    Ogranicuvanje int NOT NULL
)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('LON_PRINT_PREVIEW', 'D', 'String', 1, N'Печатење со преглед пред печатење (D/N)', 2)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('LON_ODOBRENIE_BROJ', '', 'String', 50, N'Број на одобрението за лон производство', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('LON_ODOBRENIE_DATUM', '', 'String', 20, N'Датум на одобрението за лон производство', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('PREDVIDEN_IZVOZ', '90', 'Int', 4, N'Предвиден рок за извоз во денови', 3)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('STR_UNISTUVANJE', N'Уништување', 'String', 100, N'Текст за уништување на отпадот', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('NORMATIV_POTPISNIK', '', 'String', 100, N'Потписник на нормативот', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('STR_LON_FAKTURA', N'Лон фактура', 'String', 100, N'Наслов на лон фактурата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('STR_LON_BRUTO', N'Бруто', 'String', 100, N'Текст за бруто тежината на лон фактурата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('STR_LON_ODOBRENIE', N'Одобрение', 'String', 100, N'Текст за одобрението на лон фактурата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('LIST_ZA_PRESMETKA_POTPISNIK', '', 'String', 100, N'Потписник на листот за пресметка', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('KORISNIK_IME', '', 'String', 100, N'Назив на фирмата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('KORISNIK_ADRESA', '', 'String', 100, N'Адреса на фирмата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('KORISNIK_MESTO', '', 'String', 50, N'Место на фирмата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('KORISNIK_POSTENSKI_BROJ', '', 'String', 10, N'Поштенски број на фирмата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('KORISNIK_TELEFON', '', 'String', 30, N'Телефон на фирмата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('KORISNIK_TELEFAX', '', 'String', 30, N'Факс на фирмата', 0)
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES ('KORISNIK_DANOCEN_BROJ', '', 'String', 20, N'Даночен број на фирмата', 0)
GO

CREATE TABLE tblKonfiguracija (
    ImeID nvarchar(50) NOT NULL PRIMARY KEY,
    Vrednost nvarchar(255) NULL
)
GO

CREATE VIEW ViewConfiguracija AS
SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Opis,
    tblDefaultKonfiguracija.Vrednost AS DefaultVrednost,
    ISNULL(tblKonfiguracija.Vrednost, tblDefaultKonfiguracija.Vrednost) AS Vrednost,
    tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Tip, tblDefaultKonfiguracija.Ogranicuvanje
FROM tblDefaultKonfiguracija LEFT OUTER JOIN tblKonfiguracija ON tblDefaultKonfiguracija.ImeID = tblKonfiguracija.ImeID
GO

CREATE TABLE tblCarinskiTarifi (
    CarinskaTarifa nchar(10) NOT NULL PRIMARY KEY,
    CarinskaTarifaIme nvarchar(50) NOT NULL,
    Procent float NULL
)
GO

CREATE TABLE tblCarinarnica (
    CarinarnicaID int NOT NULL PRIMARY KEY,
    CarinarnicaOpis nvarchar(50) NOT NULL
)
GO

CREATE TABLE tblKomintent (
    Firma nvarchar(5) NOT NULL PRIMARY KEY,
    Oznaka nvarchar(10) NULL,
    Ime nvarchar(50) NULL,
    Adresa nvarchar(50) NULL,
    Mesto nvarchar(25) NULL,
    PostenskiBroj nvarchar(25) NULL,
    ZiroSmetka nvarchar(50) NULL,
    DeponentnaBanka nvarchar(50) NULL,
    Telefon nvarchar(50) NULL,
    Telefax nvarchar(50) NULL,
    Kontakt nvarchar(50) NULL,
    OdZemjata nchar(1) NULL,
    Distributer nvarchar(5) NULL
)
GO

CREATE TABLE tblVleznaFaktura (
    DokumentID int NOT NULL PRIMARY KEY,
    Broj nvarchar(20) NOT NULL,
    CarinskaDeklaracijaBroj nvarchar(30) NOT NULL,
    CarinskaDeklaracijaDatum datetime NOT NULL,
    Datum datetime NOT NULL,
    DatumNaDDO datetime NOT NULL,
    Carina decimal(18, 2) NOT NULL,
    DDV decimal(18, 2) NOT NULL,
    DrugiTrosoci float NOT NULL,
    Placanje nvarchar(50) NOT NULL,
    Magacioner nvarchar(50) NOT NULL,
    StokataJaPrimil nvarchar(50) NOT NULL,
    StokataJaPredal nvarchar(50) NOT NULL,
    Komentar nvarchar(255) NOT NULL,
    Valuta nvarchar(10) NOT NULL,
    SredenKurs float NOT NULL,
    Transport float NOT NULL,
    Lon bit NOT NULL,
    Carinarnica int NOT NULL,
    Firma nvarchar(5) NOT NULL,
    CarinskaIspostava int NULL,
    PriemnicaID int NULL,
    PriemnicaBroj nvarchar(20) NULL,
    PriemnicaDatum datetime NULL
)
INSERT INTO tblTipNaDokument (Numeracija, Opis, RedenBroj, VidNaCarinskaDeklracija) VALUES ('014', N'Влезна фактура', 0, 'IM 5')
GO

CREATE TABLE tblVleznaFakturaStavka (
    DokumentID int NOT NULL,
    RedenBroj int NOT NULL,
    ProizvodSifra nvarchar(30) NOT NULL,
    ProizvodIme nvarchar(64) NOT NULL,
    Edmerka nvarchar(10) NOT NULL,
    Kolicina float NOT NULL,
    NabavnaCena float NOT NULL,
    Tarifa nvarchar(10) NOT NULL,
    TarifaProcent float NOT NULL,
    Grupa nvarchar(10) NOT NULL,
    GrupaCarina float NOT NULL,
    GrupaDanok float NOT NULL,
    Carina float NOT NULL,
    Danok float NOT NULL,
    DrugiTrosoci float NOT NULL,
    CarinskaTarifa nchar(10) NOT NULL,
    CarinskaTarifaIme nvarchar(50) NOT NULL,
    UCDEdMerka nvarchar(10) NOT NULL,
    UCDKolicina float NOT NULL,
    UCDMasa float NOT NULL,
    PRIMARY KEY (DokumentID, RedenBroj)
)
GO

CREATE VIEW ViewVleznaFakturaStavki AS
SELECT DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Edmerka AS EdinicaMerka, Kolicina, NabavnaCena AS Cena,
    Tarifa AS TarifaIme, TarifaProcent, Grupa AS GrupaID, GrupaCarina, GrupaDanok, Carina, Danok,
    CarinskaTarifa, CarinskaTarifaIme, UCDEdMerka, UCDKolicina, UCDMasa
FROM tblVleznaFakturaStavka
GO

CREATE VIEW ViewVleznaFaktura AS
SELECT tblVleznaFaktura.Broj, tblKomintent.Ime, tblVleznaFaktura.Datum, tblVleznaFaktura.CarinskaDeklaracijaBroj,
    tblVleznaFaktura.PriemnicaBroj
FROM tblVleznaFaktura LEFT OUTER JOIN tblKomintent ON tblVleznaFaktura.Firma = tblKomintent.Firma
GO

CREATE TABLE tblDokumentZaUnistuvanje (
    DokumentID int NOT NULL PRIMARY KEY,
    Broj nvarchar(20) NOT NULL,
    Datum datetime NOT NULL,
    FakturaBroj nvarchar(50) NOT NULL,
    CarinskaDeklaracijaBroj nvarchar(50) NOT NULL,
    CarinskaDeklaracijaDatum datetime NOT NULL,
    StokataJaPredal nvarchar(50) NOT NULL,
    StokataJaPrimil nvarchar(50) NOT NULL
)
INSERT INTO tblTipNaDokument (Numeracija, Opis, RedenBroj) VALUES ('025', N'Документ за уништување', 0)
GO

CREATE TABLE tblDokumentZaUnistuvanjeStavka (
    DokumentID int NOT NULL,
    RedenBroj int NOT NULL,
    ProizvodSifra nvarchar(20) NOT NULL,
    CarinskaTarifa nvarchar(10) NOT NULL,
    CarinskaTarifaIme nvarchar(50) NOT NULL,
    EdMerka nvarchar(10) NOT NULL,
    Kolicina float NOT NULL,
    UCDEdMerka nvarchar(10) NOT NULL,
    UCDKolicina float NOT NULL,
    UCDMasa float NOT NULL
)
GO

CREATE TABLE tblLice (
    Lice nvarchar(5) NOT NULL PRIMARY KEY,
    LiceIme nvarchar(50) NULL,
    Operator nvarchar(10) NULL,
    SifFisk nvarchar(10) NULL,
    OperMesto nvarchar(10) NULL,
    Aktivna nchar(1) NULL
)
GO

CREATE TABLE tblEdmerka (
    Edmerka nvarchar(2) NOT NULL PRIMARY KEY,
    EdmerkaIme nvarchar(50) NULL,
    Aktivna nchar(1) NULL
)
INSERT INTO tblEdmerka (Edmerka, EdmerkaIme, Aktivna) VALUES ('KO', N'Парче', 'D')
INSERT INTO tblEdmerka (Edmerka, EdmerkaIme, Aktivna) VALUES ('PA', N'Пар', 'N')
INSERT INTO tblEdmerka (Edmerka, EdmerkaIme, Aktivna) VALUES ('KG', N'Килограм', 'N')
INSERT INTO tblEdmerka (Edmerka, EdmerkaIme, Aktivna) VALUES ('M', N'Метар', 'N')
INSERT INTO tblEdmerka (Edmerka, EdmerkaIme, Aktivna) VALUES ('M2', N'Квадратен метар', 'N')
GO

CREATE TABLE tblTarifa (
    Tarifa nvarchar(5) NOT NULL PRIMARY KEY,
    TarifaIme nvarchar(50) NULL,
    Procent float NULL,
    Aktivna nchar(1) NULL
)
INSERT INTO tblTarifa (Tarifa, TarifaIme, Procent, Aktivna) VALUES ('A', N'Општа стапка на ДДВ', 18, 'D')
INSERT INTO tblTarifa (Tarifa, TarifaIme, Procent, Aktivna) VALUES ('B', N'Повластена стапка на ДДВ', 5, 'N')
INSERT INTO tblTarifa (Tarifa, TarifaIme, Procent, Aktivna) VALUES ('C', N'Ослободено од ДДВ', 0, 'N')
GO

CREATE TABLE tblProizvod (
    ProizvodSifra nvarchar(30) NOT NULL PRIMARY KEY,
    ProizvodBarkod nvarchar(13) NULL,
    ProizvodIme nvarchar(64) NULL,
    Edmerka nvarchar(2) NULL,
    Tarifa nvarchar(5) NULL,
    ProdaznaCena float NULL,
    PlatenDanok nchar(1) NULL,
    InkrementSoBarkod nchar(1) NULL
)
GO

CREATE VIEW ViewProizvodTarifa AS
SELECT tblProizvod.ProizvodSifra, tblProizvod.ProizvodBarkod, tblProizvod.ProizvodIme, tblProizvod.Edmerka,
    tblProizvod.Tarifa, ISNULL(tblTarifa.Procent, 0) AS Procent, tblProizvod.ProdaznaCena,
    tblProizvod.PlatenDanok, tblProizvod.InkrementSoBarkod
FROM tblProizvod LEFT OUTER JOIN tblTarifa ON tblProizvod.Tarifa = tblTarifa.Tarifa
GO

CREATE TABLE tblRabotenNalog (
    DokumentID int NOT NULL PRIMARY KEY,
    Broj nvarchar(15) NOT NULL,
    Datum datetime NOT NULL,
    FakturaBroj nvarchar(20) NOT NULL,
    CarinskaDeklaracija nvarchar(30) NOT NULL,
    ModelSifra nvarchar(30) NOT NULL,
    ModelOpis nvarchar(64) NOT NULL,
    Kolicina decimal(18,4) NOT NULL,
    Zatvoren nchar(1) NOT NULL
)
INSERT INTO tblTipNaDokument (Numeracija, Opis, RedenBroj) VALUES ('017', N'Работен налог', 0)
GO

CREATE TABLE tblPriemnicaOdProizvodstvo (
    DokumentID int NOT NULL PRIMARY KEY,
    Broj nvarchar(15) NOT NULL,
    Datum datetime NOT NULL,
    RabotenNalogID int NOT NULL,
    RabotenNalogBroj nvarchar(15) NOT NULL,
    CarinskaDeklaracijaID nvarchar(30) NOT NULL,
    ModelSifra nvarchar(30) NOT NULL,
    Kolicina decimal(18,4) NOT NULL
)
INSERT INTO tblTipNaDokument (Numeracija, Opis, RedenBroj) VALUES ('020', N'Приемница од производство', 0)
GO

CREATE TABLE tblProizvodNormativ (
    FakturaBroj nvarchar(50) NOT NULL,
    CarinskaDeklaracijaBroj nvarchar(50) NOT NULL,
    ProizvodSifra nvarchar(50) NOT NULL,
    ProizvodIme nvarchar(100) NOT NULL,
    Kolicina decimal(18, 4) NOT NULL,
    CarinskaTarifa nvarchar(10) NOT NULL,
    CarinskaTarifaIme nvarchar(50) NOT NULL,
    PRIMARY KEY (FakturaBroj, ProizvodSifra)
)
GO

CREATE TABLE tblReproMaterijaProizvod (
    FakturaBroj nvarchar(50) NOT NULL,
    CarinskaDeklaracijaBroj nvarchar(50) NOT NULL,
    ModelSifra nvarchar(50) NOT NULL,
    ProizvodSifra nvarchar(50) NOT NULL,
    ProizvodIme nvarchar(100) NOT NULL,
    Kolicina decimal(18, 4) NOT NULL,
    PredlozenNormativ decimal(18, 6) NOT NULL,
    Normativ decimal(18, 6) NOT NULL,
    MaterijalCarinskaTarifa nvarchar(10) NOT NULL,
    CarinskaTarifaIme nvarchar(50) NOT NULL,
    PRIMARY KEY (FakturaBroj, ModelSifra, ProizvodSifra)
)
GO

CREATE VIEW ViewMaterijaliFaktura AS
SELECT DISTINCT ISNULL(tblVleznaFakturaStavka.ProizvodSifra, '') AS ProizvodSifra,
    ISNULL(tblVleznaFakturaStavka.ProizvodIme, '') AS ProizvodIme,
    ISNULL(tblVleznaFakturaStavka.Edmerka, '') AS Edmerka,
    ISNULL(tblVleznaFakturaStavka.CarinskaTarifa, '') AS CarinskaTarifa,
    ISNULL(tblVleznaFakturaStavka.CarinskaTarifaIme, '') AS CarinskaTarifaIme,
    tblVleznaFaktura.CarinskaDeklaracijaBroj
FROM tblVleznaFaktura INNER JOIN tblVleznaFakturaStavka ON tblVleznaFaktura.DokumentID = tblVleznaFakturaStavka.DokumentID
GO

CREATE VIEW ViewProizvodNormativ AS
SELECT tblProizvodNormativ.ProizvodSifra, tblProizvodNormativ.ProizvodIme,
    ISNULL(tblProizvod.Edmerka, '') AS Edmerka,
    tblProizvodNormativ.CarinskaTarifa, tblProizvodNormativ.CarinskaTarifaIme,
    tblProizvodNormativ.CarinskaDeklaracijaBroj, tblProizvodNormativ.FakturaBroj, tblProizvodNormativ.Kolicina
FROM tblProizvodNormativ LEFT OUTER JOIN tblProizvod ON tblProizvodNormativ.ProizvodSifra = tblProizvod.ProizvodSifra
GO

CREATE VIEW ViewZProizvedeniModeli AS
SELECT ViewProizvodNormativ.ProizvodSifra, ViewProizvodNormativ.ProizvodIme, ViewProizvodNormativ.Edmerka,
    tblRabotenNalog.CarinskaDeklaracija AS CarinskaDeklaracijaID,
    ViewProizvodNormativ.CarinskaTarifa, ViewProizvodNormativ.CarinskaTarifaIme,
    SUM(tblPriemnicaOdProizvodstvo.Kolicina) AS Kolicina
FROM tblPriemnicaOdProizvodstvo
    INNER JOIN tblRabotenNalog ON tblPriemnicaOdProizvodstvo.RabotenNalogID = tblRabotenNalog.DokumentID
    INNER JOIN ViewProizvodNormativ ON ViewProizvodNormativ.FakturaBroj = tblRabotenNalog.FakturaBroj
        AND ViewProizvodNormativ.ProizvodSifra = tblRabotenNalog.ModelSifra
GROUP BY ViewProizvodNormativ.ProizvodSifra, ViewProizvodNormativ.ProizvodIme, ViewProizvodNormativ.Edmerka,
    tblRabotenNalog.CarinskaDeklaracija, ViewProizvodNormativ.CarinskaTarifa, ViewProizvodNormativ.CarinskaTarifaIme
GO

CREATE TABLE tblLonFaktura (
    DokumentID int NOT NULL PRIMARY KEY,
    Broj nvarchar(20) NOT NULL,
    Datum datetime NOT NULL,
    Firma nvarchar(5) NOT NULL,
    Deklaracija nvarchar(30) NOT NULL,
    CarinskaDeklaracijaDatum datetime NOT NULL,
    Odobrenie nvarchar(50) NOT NULL,
    Bruto nvarchar(50) NOT NULL,
    Komentar nvarchar(255) NOT NULL,
    VrednostNaUslugata decimal(18,2) NOT NULL
)
INSERT INTO tblTipNaDokument (Numeracija, Opis, RedenBroj, VidNaCarinskaDeklracija) VALUES ('021', N'Лон излезна фактура', 0, 'EX 3')
GO

CREATE TABLE tblLonFakturaStavka (
    DokumentID int NOT NULL,
    RedenBroj int NOT NULL,
    ProizvodSifra nvarchar(30) NOT NULL,
    ProizvodIme nvarchar(64) NOT NULL,
    Edmerka nvarchar(10) NOT NULL,
    CarinskaDeklaracijaBroj nvarchar(30) NOT NULL,
    Kolicina decimal(18,4) NOT NULL,
    ProdaznaCena decimal(18,4) NOT NULL,
    Iznos decimal(18,2) NOT NULL,
    PRIMARY KEY (DokumentID, RedenBroj)
)
GO

CREATE VIEW ViewIzleznaFaktura AS
SELECT tblLonFaktura.Broj, ISNULL(tblKomintent.Ime, '') AS Ime, tblLonFaktura.Datum,
    tblLonFaktura.Deklaracija AS CarinskaDeklaracijaBroj
FROM tblLonFaktura LEFT OUTER JOIN tblKomintent ON tblLonFaktura.Firma = tblKomintent.Firma
GO

CREATE VIEW ViewReproMaterijalNormativCena AS
SELECT tblReproMaterijaProizvod.ModelSifra AS Proizvod, tblReproMaterijaProizvod.CarinskaDeklaracijaBroj,
    tblReproMaterijaProizvod.ProizvodSifra, tblReproMaterijaProizvod.Normativ, tblVleznaFakturaStavka.NabavnaCena
FROM tblReproMaterijaProizvod INNER JOIN tblVleznaFaktura ON tblReproMaterijaProizvod.FakturaBroj = tblVleznaFaktura.Broj
    INNER JOIN tblVleznaFakturaStavka ON tblVleznaFaktura.DokumentID = tblVleznaFakturaStavka.DokumentID
    AND tblReproMaterijaProizvod.ProizvodSifra = tblVleznaFakturaStavka.ProizvodSifra
GO

CREATE TABLE tblTrebovanje (
    DokumentID int NOT NULL PRIMARY KEY,
    Broj nvarchar(20) NOT NULL,
    RabotenNalogID int NOT NULL,
    RabotenNalogBroj nvarchar(20) NOT NULL,
    CarinskaDeklaracijaID nvarchar(50) NOT NULL,
    Datum datetime NOT NULL,
    Kooperant nvarchar(50) NULL,
    Izdal nvarchar(30) NOT NULL,
    Primil nvarchar(30) NOT NULL
)
INSERT INTO tblTipNaDokument (Numeracija, Opis, RedenBroj) VALUES ('039', N'Требување', 0)
GO

CREATE TABLE tblReproMaterijalLonVlezIzlez (
    Proizvod nvarchar(30) NOT NULL,
    DokumentID int NOT NULL,
    Numeracija nvarchar(10) NOT NULL,
    Broj nvarchar(20) NOT NULL,
    CarinskaDeklaracijaID nvarchar(50) NOT NULL,
    VlezIzlez nvarchar(1) NOT NULL,
    Kolicina float NOT NULL
)
GO

CREATE TABLE tblPovratnica (
    DokumentID int NOT NULL PRIMARY KEY,
    Broj nvarchar(20) NOT NULL,
    RabotenNalogID int NOT NULL,
    RabotenNalogBroj nvarchar(20) NOT NULL,
    CarinskaDeklaracijaID nvarchar(50) NOT NULL,
    Datum datetime NOT NULL,
    Kooperant nvarchar(50) NULL,
    Izdal nvarchar(30) NOT NULL,
    Primil nvarchar(30) NOT NULL
)
INSERT INTO tblTipNaDokument (Numeracija, Opis, RedenBroj) VALUES ('040', N'Повратница', 0)
GO

CREATE VIEW ViewReproMaterijalNormativ AS
SELECT FakturaBroj, ModelSifra, ProizvodSifra, Normativ, PredlozenNormativ FROM tblReproMaterijaProizvod
GO
