-- CRM Systems: tables of the database diplomka and their first data (T-SQL for SQL Server).
-- First login: admin / admin (the password is stored as ZamestnanecControl.HashMD5 stores it).

CREATE TABLE Role (
    ID_role INT PRIMARY KEY,
    Nazev NVARCHAR(50) NOT NULL
);
CREATE TABLE Zamestnanci (
    ID_zamestnanec INT IDENTITY(1,1) PRIMARY KEY,
    Login NVARCHAR(25) NOT NULL UNIQUE,
    Pass NVARCHAR(32) NOT NULL,
    Jmeno NVARCHAR(50) NOT NULL,
    Prijmeni NVARCHAR(50) NOT NULL,
    Email NVARCHAR(100),
    Telefon INT NOT NULL DEFAULT 0,
    Foto NVARCHAR(255),
    ID_role INT NOT NULL REFERENCES Role (ID_role)
);
CREATE TABLE Produkty (
    ID_produkt INT IDENTITY(1,1) PRIMARY KEY,
    Nazev NVARCHAR(30) NOT NULL,
    Cena FLOAT NOT NULL,
    Dodani_dny INT NOT NULL,
    Popis NVARCHAR(300)
);
CREATE TABLE Kraje (
    KodKraje INT PRIMARY KEY,
    NazKraje NVARCHAR(50) NOT NULL
);
CREATE TABLE Okresy (
    KodOkresu INT PRIMARY KEY,
    NazOkresu NVARCHAR(50) NOT NULL,
    KodKraje INT NOT NULL REFERENCES Kraje (KodKraje)
);
CREATE TABLE Obce (
    KodObce INT PRIMARY KEY,
    NazObce NVARCHAR(50) NOT NULL,
    KodOkresu INT NOT NULL REFERENCES Okresy (KodOkresu)
);
CREATE TABLE CObce (
    KodCObce INT PRIMARY KEY,
    NazCObce NVARCHAR(50) NOT NULL,
    KodObce INT NOT NULL REFERENCES Obce (KodObce)
);
CREATE TABLE PSC (
    PSC INT NOT NULL,
    KodCObce INT NOT NULL REFERENCES CObce (KodCObce),
    PRIMARY KEY (PSC, KodCObce)
);
CREATE TABLE Adresy (
    ID_adresa INT IDENTITY(1,1) PRIMARY KEY,
    Ulice NVARCHAR(100) NOT NULL,
    CP INT NOT NULL,
    PSC INT NOT NULL,
    KodCObce INT NOT NULL,
    FOREIGN KEY (PSC, KodCObce) REFERENCES PSC (PSC, KodCObce)
);
CREATE TABLE Zakaznici (
    ID_zakaznik INT IDENTITY(1,1) PRIMARY KEY,
    Nazev NVARCHAR(100) NOT NULL,
    ICO INT NOT NULL DEFAULT 0,
    Poznamka NVARCHAR(300),
    Email NVARCHAR(100),
    Telefon INT NOT NULL DEFAULT 0,
    ID_adresa INT NOT NULL REFERENCES Adresy (ID_adresa)
);
CREATE TABLE Kontaktni_osoby (
    ID_kontaktni_osoba INT IDENTITY(1,1) PRIMARY KEY,
    Jmeno NVARCHAR(50) NOT NULL,
    Prijmeni NVARCHAR(50) NOT NULL,
    Pozice NVARCHAR(50),
    Poznamka NVARCHAR(300),
    Email NVARCHAR(100),
    Telefon INT NOT NULL DEFAULT 0,
    ID_adresa INT NOT NULL REFERENCES Adresy (ID_adresa),
    ID_zakaznik INT NOT NULL REFERENCES Zakaznici (ID_zakaznik)
);
CREATE TABLE Stavy (
    ID_stav INT PRIMARY KEY,
    Nazev NVARCHAR(50) NOT NULL
);
CREATE TABLE Prilezitosti (
    ID_prilezitost INT IDENTITY(1,1) PRIMARY KEY,
    Datum_vlozeni DATETIME NOT NULL,
    Datum_podpisu DATETIME,
    Poznamka NVARCHAR(300),
    ID_zamestnanec INT NOT NULL REFERENCES Zamestnanci (ID_zamestnanec),
    ID_stav INT NOT NULL REFERENCES Stavy (ID_stav),
    ID_zakaznik INT NOT NULL REFERENCES Zakaznici (ID_zakaznik)
);
CREATE TABLE Produkty_prilezitosti (
    ID_produkt INT NOT NULL REFERENCES Produkty (ID_produkt),
    ID_prilezitost INT NOT NULL REFERENCES Prilezitosti (ID_prilezitost),
    Mnozstvi INT NOT NULL,
    PRIMARY KEY (ID_produkt, ID_prilezitost)
);
CREATE TABLE Aktivity_typy (
    ID_typ INT PRIMARY KEY,
    Nazev NVARCHAR(50) NOT NULL
);
CREATE TABLE Aktivity (
    ID_aktivita INT IDENTITY(1,1) PRIMARY KEY,
    Datum DATETIME NOT NULL,
    Poznamka NVARCHAR(300),
    ID_prilezitost INT NOT NULL REFERENCES Prilezitosti (ID_prilezitost),
    ID_typ INT NOT NULL REFERENCES Aktivity_typy (ID_typ)
);
CREATE TABLE Upominky (
    ID_upominka INT IDENTITY(1,1) PRIMARY KEY,
    Datum DATETIME NOT NULL,
    Predmet NVARCHAR(300) NOT NULL,
    ID_zamestnanec INT NOT NULL REFERENCES Zamestnanci (ID_zamestnanec)
);
GO

INSERT INTO Role (ID_role, Nazev) VALUES (1, N'Administrator'), (2, N'Manager'), (3, N'Obchodník');
INSERT INTO Stavy (ID_stav, Nazev) VALUES (1, N'stornován'), (2, N'čeká na podpis'), (3, N'uzavřen - nevyhrán'), (4, N'uzavřen - vyhrán');
INSERT INTO Aktivity_typy (ID_typ, Nazev) VALUES (1, N'Telefonát'), (2, N'Schůzka'), (3, N'Email'), (4, N'Nabídka');

INSERT INTO Kraje (KodKraje, NazKraje) VALUES (19, N'Hlavní město Praha'), (116, N'Jihomoravský kraj'), (132, N'Moravskoslezský kraj');
INSERT INTO Okresy (KodOkresu, NazOkresu, KodKraje) VALUES (3100, N'Hlavní město Praha', 19), (3702, N'Brno-město', 116), (3807, N'Ostrava-město', 132);
INSERT INTO Obce (KodObce, NazObce, KodOkresu) VALUES (554782, N'Praha', 3100), (582786, N'Brno', 3702), (554821, N'Ostrava', 3807);
INSERT INTO CObce (KodCObce, NazCObce, KodObce) VALUES (490237, N'Vinohrady', 554782), (411752, N'Veveří', 582786), (413721, N'Moravská Ostrava', 554821);
INSERT INTO PSC (PSC, KodCObce) VALUES (12000, 490237), (60200, 411752), (70200, 413721);

INSERT INTO Zamestnanci (Login, Pass, Jmeno, Prijmeni, Email, Telefon, ID_role)
    VALUES (N'admin', N'21232f297a57a5a743894a0e4a801fc3', N'Správce', N'Systému', N'admin@crm-systems.example', 0, 1);
GO
