-- Schema and seed data of the program's database, for SQLite (sqlite3 DB/DichiarazioniReddituali.SDF < DB/DichiarazioniReddituali.sql).
-- The program opens it through the SQL Server Compact stand-in in stubs/System.Data.SqlServerCe.
-- Layout: the latest the code reads and writes (the last CREATE statements of
-- BusinessEntityLayer/ControlloDATABASE.cs plus the RE_* columns and the 32-character matricola),
-- so every upgrade check at start finds its work done.
-- Text columns compare without regard to case (COLLATE NOCASE), as SQL Server Compact does.
-- The four datetime columns hold ISO text (yyyy-MM-dd HH:mm:ss from GETDATE(), yyyyMMdd...);
-- they are read back as DateTime.
-- IDENTITY columns are INTEGER PRIMARY KEY AUTOINCREMENT.

PRAGMA encoding = 'UTF-8';

BEGIN TRANSACTION;

-- ---------------------------------------------------------------------------------------------
-- Data tables
-- ---------------------------------------------------------------------------------------------

CREATE TABLE DICHIARAZIONI (
    MATRICOLA               nvarchar(32)  COLLATE NOCASE NOT NULL,
    ANNOCAMPAGNA            nchar(4)      COLLATE NOCASE NOT NULL,
    TIPOCAMPAGNA            nchar(1)      COLLATE NOCASE NOT NULL,
    ENTE                    nchar(1)      COLLATE NOCASE,
    RIGHI                   nchar(2)      COLLATE NOCASE,
    CIV                     nvarchar(1)   COLLATE NOCASE,
    DATACIV                 nchar(10)     COLLATE NOCASE,
    CON                     nchar(1)      COLLATE NOCASE,
    FIGLI                   nchar(2)      COLLATE NOCASE,
    FAC                     nchar(1)      COLLATE NOCASE,
    DATAPRESENTAZIONE       nchar(10)     COLLATE NOCASE,
    DATATRASMISSIONE        nchar(10)     COLLATE NOCASE,
    PACCHETTO               nvarchar(300) COLLATE NOCASE,
    FLAGSTATOLAVORAZIONE    nchar(1)      COLLATE NOCASE,
    DATAACQUISIZIONE        datetime,
    FLAGDELEGA              nchar(1)      COLLATE NOCASE,
    EMAIL                   nvarchar(100) COLLATE NOCASE,
    PEC                     nvarchar(100) COLLATE NOCASE,
    TELEFONO                nvarchar(20)  COLLATE NOCASE,
    CELLULARE               nvarchar(20)  COLLATE NOCASE,
    FLAGANNULLATA           nchar(1)      COLLATE NOCASE,
    SOGGETTODICHIARANTE     nvarchar(16)  COLLATE NOCASE,
    TIPODICHIARANTE         nchar(1)      COLLATE NOCASE,
    OBBLIGORED              nchar(1)      COLLATE NOCASE,
    DSTIPODICHIARANTE       nvarchar(100) COLLATE NOCASE,
    TIPOANNULLAMENTO        nchar(1)      COLLATE NOCASE,
    COMPOSOLLECITO          nchar(1)      COLLATE NOCASE,
    COGNOMEDICHIARANTE      nvarchar(50)  COLLATE NOCASE,
    NOMEDICHIARANTE         nvarchar(50)  COLLATE NOCASE,
    TIPODICHIARAZIONE       nchar(1)      COLLATE NOCASE,
    TIT                     nchar(1)      COLLATE NOCASE,
    COGNOMEACQ              nvarchar(50)  COLLATE NOCASE,
    NOMEACQ                 nvarchar(50)  COLLATE NOCASE,
    CFACQ                   nvarchar(16)  COLLATE NOCASE,
    DATANASCITAACQ          nchar(10)     COLLATE NOCASE,
    PRESENTATODA            nvarchar(16)  COLLATE NOCASE,
    TIPOSOGGPRESENTAZIONE   nchar(1)      COLLATE NOCASE,
    DSTIPOSOGGPRESENTAZIONE nvarchar(32)  COLLATE NOCASE,
    NOMEPRESENTAZIONE       nvarchar(50)  COLLATE NOCASE,
    COGNOMEPRESENTAZIONE    nvarchar(50)  COLLATE NOCASE,
    RE_CAP                  nvarchar(9)   COLLATE NOCASE,
    RE_Comune               nvarchar(36)  COLLATE NOCASE,
    RE_Indirizzo            nvarchar(52)  COLLATE NOCASE,
    RE_NumeroCivico         nvarchar(18)  COLLATE NOCASE,
    RE_Stato                nvarchar(10)  COLLATE NOCASE,
    PRIMARY KEY (MATRICOLA, ANNOCAMPAGNA, TIPOCAMPAGNA)
);

CREATE TABLE ANAGRAFICASOGGETTI (
    MATRICOLA          nvarchar(32) COLLATE NOCASE NOT NULL,
    CODICEFISCALE      nvarchar(16) COLLATE NOCASE NOT NULL,
    ANNOCAMPAGNA       nchar(4)     COLLATE NOCASE NOT NULL,
    TIPOCAMPAGNA       nchar(1)     COLLATE NOCASE NOT NULL,
    COGNOME            nvarchar(50) COLLATE NOCASE NOT NULL,
    NOME               nvarchar(50) COLLATE NOCASE NOT NULL,
    TIPOSOGGETTO       nvarchar(1)  COLLATE NOCASE NOT NULL,
    TIPOVARCF          nchar(1)     COLLATE NOCASE,
    DATAEVENTO         nchar(10)    COLLATE NOCASE,
    DOCUMENTATO        nchar(1)     COLLATE NOCASE NOT NULL,
    DICHIARATO         nchar(1)     COLLATE NOCASE NOT NULL,
    DATANASCITA        ntext        COLLATE NOCASE,
    TIPODICHIARAZIONE  nchar(1)     COLLATE NOCASE NOT NULL,
    STATOCIVILE        nchar(1)     COLLATE NOCASE,
    DATAVARSTATOCIVILE nchar(10)    COLLATE NOCASE,
    CF_RIENTRATO       nvarchar(16) COLLATE NOCASE NOT NULL,
    OBBLIGORED         nchar(1)     COLLATE NOCASE,
    evento             nvarchar(20) COLLATE NOCASE,
    VARIAZIONERED      nchar(1)     COLLATE NOCASE,
    FLAGRINUNCIA       nchar(1)     COLLATE NOCASE,
    RE_CAP             nvarchar(9)  COLLATE NOCASE,
    RE_Comune          nvarchar(36) COLLATE NOCASE,
    RE_Indirizzo       nvarchar(52) COLLATE NOCASE,
    RE_NumeroCivico    nvarchar(18) COLLATE NOCASE,
    RE_Stato           nvarchar(10) COLLATE NOCASE,
    PRIMARY KEY (MATRICOLA, CODICEFISCALE, ANNOCAMPAGNA, TIPOCAMPAGNA)
);

CREATE TABLE IMPORTIPERIODI (
    MATRICOLA    nvarchar(32) COLLATE NOCASE NOT NULL,
    FISCALE      nchar(16)    COLLATE NOCASE NOT NULL,
    TIPORIGO     nchar(3)     COLLATE NOCASE NOT NULL,
    ANNOCAMPAGNA nchar(4)     COLLATE NOCASE NOT NULL,
    TIPOCAMPAGNA nchar(1)     COLLATE NOCASE NOT NULL,
    ANNOREDDITO  nchar(4)     COLLATE NOCASE NOT NULL,
    MESEINIZIO   smallint     NOT NULL,
    MESEFINE     smallint     NOT NULL,
    IMPORTO      bigint       NOT NULL,
    NOREDDITO    nchar(1)     COLLATE NOCASE,
    FACOLTATIVO  nchar(1)     COLLATE NOCASE,
    PRIMARY KEY (MATRICOLA, FISCALE, TIPORIGO, ANNOCAMPAGNA, TIPOCAMPAGNA, ANNOREDDITO, MESEINIZIO, MESEFINE)
);

CREATE TABLE PACCHETTI (
    ID                  INTEGER PRIMARY KEY AUTOINCREMENT,
    NOMEFILEXML         nvarchar(100)  COLLATE NOCASE NOT NULL,
    NOMEFILECOMPRESSO   nvarchar(100)  COLLATE NOCASE,
    FASE                nchar(1)       COLLATE NOCASE NOT NULL,
    DATACREAZIONE       datetime,
    TOTALEDICHIARAZIONI int,
    SBLOCCATO           nchar(1)       COLLATE NOCASE,
    DATASBLOCCO         datetime,
    VERSIONE            nchar(100)     COLLATE NOCASE,
    NOTE                nvarchar(2000) COLLATE NOCASE,
    ANNOREDDITO         nchar(4)       COLLATE NOCASE,
    TIPOCAMPAGNA        nchar(1)       COLLATE NOCASE,
    FLAGPRESAVISIONE    nchar(1)       COLLATE NOCASE
);

-- ID is the IDENTITY column; it also stood in the key (MATRICOLA, ANNOCAMPAGNA, TIPOCAMPAGNA, ID).
CREATE TABLE DICHIARAZIONIANNULLATE (
    MATRICOLA        nvarchar(32) COLLATE NOCASE NOT NULL,
    ANNOCAMPAGNA     nchar(4)     COLLATE NOCASE NOT NULL,
    TIPOCAMPAGNA     nchar(1)     COLLATE NOCASE NOT NULL,
    ID               INTEGER PRIMARY KEY AUTOINCREMENT,
    DATAANNULLAMENTO datetime     NOT NULL
);

-- Exactly these 5 columns in this order: ControlloDATABASE inserts without a column list.
CREATE TABLE IMPOSTAZIONI_NUOVE (
    ANNOCAMPAGNA nchar(4)      COLLATE NOCASE NOT NULL,
    TIPOCAMPAGNA nchar(1)      COLLATE NOCASE NOT NULL,
    NOME         nvarchar(20)  COLLATE NOCASE NOT NULL,
    VALORE       nvarchar(100) COLLATE NOCASE NOT NULL,
    ATTIVO       nchar(1)      COLLATE NOCASE NOT NULL,
    PRIMARY KEY (ANNOCAMPAGNA, TIPOCAMPAGNA, NOME)
);

-- The supplier: one row, written by the first save of the user configuration (none here).
CREATE TABLE ANAGRAFICAFORNITORE (
    TIPOFORNITORE          nvarchar(3)   COLLATE NOCASE,
    CODICEFORNITORE        nvarchar(16)  COLLATE NOCASE,
    CODICEUFFICIOFORNITORE nvarchar(10)  COLLATE NOCASE,
    COGNOME                nvarchar(50)  COLLATE NOCASE,
    NOME                   nvarchar(50)  COLLATE NOCASE,
    DENOMINAZIONE          nvarchar(100) COLLATE NOCASE,
    MAIL                   nvarchar(100) COLLATE NOCASE,
    COMUNE                 nvarchar(50)  COLLATE NOCASE,
    PROVINCIA              nvarchar(2)   COLLATE NOCASE,
    INDIRIZZO              nvarchar(100) COLLATE NOCASE,
    CAP                    nvarchar(5)   COLLATE NOCASE,
    DOMICILIAZIONE         int,
    TELEFONO               nvarchar(20)  COLLATE NOCASE,
    CELLULARE              nvarchar(20)  COLLATE NOCASE,
    PEC                    nvarchar(100) COLLATE NOCASE,
    FAX                    nvarchar(20)  COLLATE NOCASE
);

-- Legacy settings: "update IMPOSTAZIONI set VERSIONE = '3'" runs at every start; no rows needed.
CREATE TABLE IMPOSTAZIONI (
    ANNO                 nchar(4)      COLLATE NOCASE,
    ANNORICREDDITI       nchar(4)      COLLATE NOCASE,
    ANNOPREVENTIVO       nchar(4)      COLLATE NOCASE,
    ESTENSIONEPACCHETTO  nvarchar(10)  COLLATE NOCASE,
    VERSIONE             nvarchar(10)  COLLATE NOCASE,
    DATAVERSIONE         nvarchar(10)  COLLATE NOCASE,
    DATAVALIDITARED      nvarchar(10)  COLLATE NOCASE,
    DATAINIZIOVALDECESSO nvarchar(10)  COLLATE NOCASE
);

-- ---------------------------------------------------------------------------------------------
-- Lookup tables
-- ---------------------------------------------------------------------------------------------

CREATE TABLE TipoFornitore (
    id          nchar(1)      COLLATE NOCASE NOT NULL PRIMARY KEY,
    Descrizione nvarchar(100) COLLATE NOCASE
);

-- Read without ORDER BY and indexed by position: rows in id order.
CREATE TABLE StatoCivile (
    id          nchar(1)      COLLATE NOCASE NOT NULL PRIMARY KEY,
    Descrizione nvarchar(100) COLLATE NOCASE
);

CREATE TABLE TipoRigo (
    ID          nchar(2)      COLLATE NOCASE NOT NULL PRIMARY KEY,
    DESCRIZIONE nvarchar(100) COLLATE NOCASE,
    ANNUALE     nchar(1)      COLLATE NOCASE
);

-- One row per "tipo righi" of the matricola; each column A1..H5 says whether that income is
-- compulsory ('1') or optional ('0').
CREATE TABLE TipoRighi (
    ID nchar(2) COLLATE NOCASE NOT NULL PRIMARY KEY,
    A1 nchar(1) COLLATE NOCASE, A2 nchar(1) COLLATE NOCASE, A3 nchar(1) COLLATE NOCASE, A4 nchar(1) COLLATE NOCASE,
    B1 nchar(1) COLLATE NOCASE, B2 nchar(1) COLLATE NOCASE,
    C1 nchar(1) COLLATE NOCASE,
    D1 nchar(1) COLLATE NOCASE,
    E1 nchar(1) COLLATE NOCASE, E2 nchar(1) COLLATE NOCASE, E3 nchar(1) COLLATE NOCASE,
    F1 nchar(1) COLLATE NOCASE, F2 nchar(1) COLLATE NOCASE, F3 nchar(1) COLLATE NOCASE, F4 nchar(1) COLLATE NOCASE,
    G1 nchar(1) COLLATE NOCASE, G2 nchar(1) COLLATE NOCASE,
    H1 nchar(1) COLLATE NOCASE, H2 nchar(1) COLLATE NOCASE, H3 nchar(1) COLLATE NOCASE, H4 nchar(1) COLLATE NOCASE, H5 nchar(1) COLLATE NOCASE
);

-- Exactly 2 columns: ControlloDATABASE inserts ('4','Enpals') without a column list.
CREATE TABLE TipoEmissione (
    id          nchar(1)      COLLATE NOCASE NOT NULL PRIMARY KEY,
    Descrizione nvarchar(100) COLLATE NOCASE
);

CREATE TABLE TipoLavoro (
    id          nchar(1)      COLLATE NOCASE NOT NULL PRIMARY KEY,
    Descrizione nvarchar(100) COLLATE NOCASE
);

CREATE TABLE TipoPensioneEstera (
    id          nchar(1)      COLLATE NOCASE NOT NULL PRIMARY KEY,
    Descrizione nvarchar(100) COLLATE NOCASE
);

CREATE TABLE TipoRilevanzaConiuge (
    id          nchar(1)      COLLATE NOCASE NOT NULL PRIMARY KEY,
    Descrizione nvarchar(100) COLLATE NOCASE
);

CREATE TABLE RedNazioni (
    IdNazione   int           NOT NULL PRIMARY KEY,
    descrizione nvarchar(100) COLLATE NOCASE,
    Sigla       nvarchar(10)  COLLATE NOCASE
);

-- ---------------------------------------------------------------------------------------------
-- Seed rows
-- ---------------------------------------------------------------------------------------------

-- Campaign settings, with the values ControlloDATABASE.cs writes:
-- 2014/1 as its v2.4.6 step, 2014/2 as ImpostaCampagnaSolleciti2014 (rewritten at every start),
-- 2012/2 for text packages (always read as campaign 2012 type 2) and 2013/2 for unlocking text
-- packages (always campaign 2013 type 2), as its first IMPOSTAZIONI_NUOVE step; 2013/2 VERSIONE is
-- '4' as every start sets it. No 2013/1 row: an active one would make the start deactivate 2013.
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2012','2','ANNORICHIESTA','2011','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2012','2','ANNOPREVENTIVO','2012','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2012','2','ESTENSIONEPACCHETTO','XML','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2012','2','VERSIONE','9','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2012','2','DATAVERSIONE','13/11/2013','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2012','2','DATAVALIDITARED','31/12/2011','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2012','2','DATAINIZIOVALDECESSO','01/01/2008','S');

INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2013','2','ANNORICHIESTA','2012','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2013','2','ANNOPREVENTIVO','2013','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2013','2','ESTENSIONEPACCHETTO','XML','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2013','2','VERSIONE','4','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2013','2','DATAVERSIONE','13/11/2013','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2013','2','DATAVALIDITARED','31/12/2012','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2013','2','DATAINIZIOVALDECESSO','01/01/2008','S');

INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','1','ANNORICHIESTA','2013','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','1','ANNOPREVENTIVO','2014','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','1','ESTENSIONEPACCHETTO','XML','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','1','VERSIONE','9','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','1','DATAVERSIONE','09/01/2014','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','1','DATAVALIDITARED','31/12/2013','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','1','DATAINIZIOVALDECESSO','01/01/2008','S');

INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','2','ANNOPREVENTIVO','2014','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','2','ANNORICHIESTA','2013','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','2','DATAINIZIOVALDECESSO','01/01/2008','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','2','DATAVALIDITARED','31/12/2013','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','2','DATAVERSIONE','09/01/2014','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','2','ESTENSIONEPACCHETTO','XML','S');
INSERT INTO IMPOSTAZIONI_NUOVE VALUES ('2014','2','VERSIONE','4','S');

-- Supplier types: '0' is the CAF (the first entry offered), '1'..'9' as Tipologiche.DecodificaUtente
-- names them ('8' is renamed at every start), 'A' the INPS office, never offered.
INSERT INTO TipoFornitore VALUES ('0','Centro di assistenza Fiscale');
INSERT INTO TipoFornitore VALUES ('1','Consulente Tributarista');
INSERT INTO TipoFornitore VALUES ('2','Ragioniere Commercialista');
INSERT INTO TipoFornitore VALUES ('3','Consulente del Lavoro');
INSERT INTO TipoFornitore VALUES ('4','Dottore Commercialista');
INSERT INTO TipoFornitore VALUES ('5','Revisore dei Conti');
INSERT INTO TipoFornitore VALUES ('6','Studio Associato');
INSERT INTO TipoFornitore VALUES ('7','Società fatturate in sede');
INSERT INTO TipoFornitore VALUES ('8','Società fatturate in DC competente');
INSERT INTO TipoFornitore VALUES ('9','Società Intermediaria');
INSERT INTO TipoFornitore VALUES ('A','Sede INPS');

-- Marital status codes 0..5 in id order; the code names 0 (NON NOTO) and 2 (coniugato) only.
INSERT INTO StatoCivile VALUES ('0','Non noto');
INSERT INTO StatoCivile VALUES ('1','Stato civile 1');
INSERT INTO StatoCivile VALUES ('2','Coniugato');
INSERT INTO StatoCivile VALUES ('3','Stato civile 3');
INSERT INTO StatoCivile VALUES ('4','Stato civile 4');
INSERT INTO StatoCivile VALUES ('5','Stato civile 5');

-- The 22 income codes; the code states no description and never reads ANNUALE.
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('A1','Reddito A1');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('A2','Reddito A2');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('A3','Reddito A3');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('A4','Reddito A4');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('B1','Reddito B1');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('B2','Reddito B2');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('C1','Reddito C1');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('D1','Reddito D1');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('E1','Reddito E1');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('E2','Reddito E2');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('E3','Reddito E3');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('F1','Reddito F1');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('F2','Reddito F2');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('F3','Reddito F3');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('F4','Reddito F4');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('G1','Reddito G1');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('G2','Reddito G2');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('H1','Reddito H1');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('H2','Reddito H2');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('H3','Reddito H3');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('H4','Reddito H4');
INSERT INTO TipoRigo (ID, DESCRIZIONE) VALUES ('H5','Reddito H5');

-- Tipo righi '01'..'49' (the 2-digit code of the matricola). The code states no flag values:
-- for every tipo righi only A1 is compulsory ('1'), the plainest setting that works; the other
-- incomes are optional ('0') and are declared when the subject declares optional incomes.
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 49)
INSERT INTO TipoRighi
SELECT printf('%02d', i), '1','0','0','0', '0','0', '0', '0', '0','0','0', '0','0','0','0', '0','0', '0','0','0','0','0'
FROM n;

-- Emission codes the code names: 1 INPS and 2 INPDAP (ControlloPacchetti/EntityLayer/RecordRed.cs),
-- 4 Enpals (ControlloDATABASE.cs, which inserts it when missing).
INSERT INTO TipoEmissione VALUES ('1','INPS');
INSERT INTO TipoEmissione VALUES ('2','INPDAP');
INSERT INTO TipoEmissione VALUES ('4','Enpals');

-- Spouse relevance codes, as frmDichiarazioni.2.cs states them.
INSERT INTO TipoRilevanzaConiuge VALUES ('0','Coniuge non vivente con il titolare');
INSERT INTO TipoRilevanzaConiuge VALUES ('1','Coniuge vivente con il titolare');
INSERT INTO TipoRilevanzaConiuge VALUES ('2','Coniuge vivente fiscalmente a carico');

-- Countries for the foreign address: the combo needs at least one row.
INSERT INTO RedNazioni VALUES (1,'FRANCIA','FR');

COMMIT;
