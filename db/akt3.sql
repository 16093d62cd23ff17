-- Schemat bazy AKT3 (MariaDB/MySQL, utf8mb4): tabele, z których korzysta edytor.
SET NAMES utf8mb4;
DROP DATABASE IF EXISTS akt3;
CREATE DATABASE akt3 CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci;
CREATE USER IF NOT EXISTS 'akt3'@'%' IDENTIFIED BY 'akt3';
GRANT ALL PRIVILEGES ON akt3.* TO 'akt3'@'%';
USE akt3;

-- Grupy opłat (BazaOplatForm)
CREATE TABLE lista (
  id_listy INT AUTO_INCREMENT PRIMARY KEY,
  nazwa_listy VARCHAR(255) NOT NULL
);
CREATE TABLE oplata_dok (
  id_oplaty INT AUTO_INCREMENT PRIMARY KEY,
  id_dok INT,
  rodzaj VARCHAR(100),
  kwota DECIMAL(15,2),
  wartosc_przedmiotu DECIMAL(15,2),
  stawka DECIMAL(10,2),
  grupa INT,
  tekst_rtf MEDIUMTEXT,
  tekst TEXT,
  naglowek TINYINT,
  uwagi TEXT
);
CREATE TABLE oplata_dok_lista (
  id_listy INT NOT NULL,
  id_oplaty INT NOT NULL
);

-- Notariusze (ZapiszDoRepertoriumForm)
CREATE TABLE uslugodawca (
  id_uslugodawcy INT PRIMARY KEY,
  imie VARCHAR(100),
  nazwisko VARCHAR(100)
);

-- Pliki ustawień repertorium (UstawieniaForm)
CREATE TABLE ustawienia_ini (
  id_ust_ini INT AUTO_INCREMENT PRIMARY KEY,
  tresc MEDIUMTEXT
);

-- Rodzaje czynności do statystyki (OkreslanieStatystykiForm); naglowek = 1: nagłówek, nie rodzaj
CREATE TABLE rodzaj_czynnosci (
  numer INT PRIMARY KEY,
  nazwa VARCHAR(255) NOT NULL,
  naglowek TINYINT NOT NULL DEFAULT 0
);
INSERT INTO rodzaj_czynnosci (numer, nazwa) VALUES
  (1, 'Czynności notarialne ogółem'),
  (2, 'Umowy sprzedaży nieruchomości'),
  (3, 'Umowy sprzedaży spółdzielczego własnościowego prawa do lokalu'),
  (4, 'Umowy darowizny'),
  (5, 'Umowy zamiany'),
  (6, 'Umowy dożywocia'),
  (7, 'Ustanowienie odrębnej własności lokalu'),
  (8, 'Ustanowienie hipoteki'),
  (9, 'Ustanowienie służebności'),
  (10, 'Umowy o dział spadku'),
  (11, 'Umowy o zniesienie współwłasności'),
  (12, 'Umowy majątkowe małżeńskie'),
  (13, 'Umowy spółek'),
  (14, 'Testamenty'),
  (15, 'Pełnomocnictwa'),
  (16, 'Oświadczenia o poddaniu się egzekucji'),
  (17, 'Akty poświadczenia dziedziczenia'),
  (18, 'Poświadczenia'),
  (19, 'Protokoły'),
  (20, 'Wypisy, odpisy i wyciągi'),
  (21, 'Inne czynności');

-- Kartoteka klientów (KlientForm26)
CREATE TABLE klient (
  id_klienta INT AUTO_INCREMENT PRIMARY KEY,
  imie VARCHAR(100),
  nazwisko VARCHAR(255),
  pesel VARCHAR(20),
  nip VARCHAR(20),
  regon VARCHAR(20),
  rodzaj_dokumentu VARCHAR(10),
  opis TEXT
);

-- Repertorium: wpis aktu, jego strony i grupy opłat
CREATE TABLE repertorium (
  id_repertorium INT AUTO_INCREMENT PRIMARY KEY,
  nazwa VARCHAR(255),
  data VARCHAR(20),
  autor VARCHAR(100),
  id_uslugodawcy INT,
  statystyka VARCHAR(255),
  uwagi TEXT,
  tresc MEDIUMTEXT
);
CREATE TABLE repertorium_strona (
  id_repertorium INT NOT NULL,
  lp INT NOT NULL,
  nazwisko VARCHAR(255),
  imie VARCHAR(100),
  opis TEXT
);
CREATE TABLE repertorium_oplata (
  id_repertorium INT NOT NULL,
  wartosc_przedmiotu DECIMAL(15,2),
  grupa_sd INT,
  kwota_sd DECIMAL(15,2),
  stawka_pcc DOUBLE,
  kwota_pcc DECIMAL(15,2),
  skarbowa DECIMAL(15,2),
  sadowa DECIMAL(15,2),
  za_kw DECIMAL(15,2),
  notarialna DECIMAL(15,2),
  vat DECIMAL(15,2)
);
