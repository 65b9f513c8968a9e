/*
 * Holds the catalogue of outcome codes used to report validation results, and the rules that turn
 * an income code plus a kind of failure into one of those codes. A new instance starts with an
 * empty Hashtable, and CaricaErroriEsiti fills it with code-to-message pairs, so it has to run
 * before any lookup by key can find text. The two static methods read no instance state. Each
 * normalises an income code, picks the block of R or P codes reserved for it and returns one key
 * inside that block, falling back to R114. Every key they can return is one that CaricaErroriEsiti
 * adds, so a loaded instance can turn their result into Italian message text.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// Marked serializable so an instance, together with its Hashtable of string pairs, can pass
    /// through .NET serialization. The class has no access modifier, so it is internal to its
    /// assembly. Its only state is the message table. The two lookup helpers are static and can be
    /// called without creating or loading an instance.
    /// </summary>
    [Serializable]
    class TabellaCodificaEsiti
    {
        #region Attributi
        /// <summary>
        /// Maps each outcome code, a string key such as "M001", to its message text, a string
        /// value. It is created empty with each instance and filled only by CaricaErroriEsiti.
        /// String keys compare with ordinal, case-sensitive equality, so "m001" does not find
        /// "M001". Reading a key that was never added gives null from the indexer rather than an
        /// exception. Because this is a public field, other code can add, replace or remove entries
        /// directly. Enumerating it does not follow the order in which the entries were added.
        /// </summary>
        public Hashtable ListaEsiti = new Hashtable();
        #endregion Attributi

        #region Enumerati

        /// <summary>
        /// Kind of failure found on a single income entry. getCodiceErroreReddito combines it with
        /// the income code to choose one of the five R codes reserved for that code. Values are
        /// numbered from 0 in declaration order, and each of the four named values has its own
        /// branch in that method. The R114 fallback in the inner switches is therefore reached only
        /// by a value cast from an integer outside 0 to 3.
        /// </summary>
        public enum TipoErroreReddito
        {
            /// <summary>
            /// The CODICEREDDITO attribute of the entry is absent or invalid. Maps to the first
            /// code of the income code's block, for example A1 gives R001 and H5 gives R106.
            /// </summary>
            CODICEREDDITO,
            /// <summary>
            /// The amount of the income entry is absent or invalid. Maps to the second code of the
            /// block, for example B1 gives R022. It is distinct from TipoErrorePeriodo.IMPORTO,
            /// which targets a single period of the income.
            /// </summary>
            IMPORTO,
            /// <summary>
            /// Maps to the fifth code of the block, whose message says an optional income was
            /// declared although the subject does not declare optional incomes, for example C1
            /// gives R035. The third code of each block, about the FACOLTATIVO attribute itself, is
            /// not returned for any value of this enum.
            /// </summary>
            FACOLTATIVO,
            /// <summary>
            /// A mandatory income was not declared. Maps to the fourth code of the block, for
            /// example D1 gives R039.
            /// </summary>
            OBBLIGATORIO
        }

        /// <summary>
        /// Kind of failure found on one period of an income. getCodiceErrorePeriodo combines it
        /// with the income code, and only A2, A3 and A4 have period codes. Values are numbered 0 to
        /// 5 in declaration order, and that order differs from the order of the P codes inside each
        /// block.
        /// </summary>
        public enum TipoErrorePeriodo
        {
            /// <summary>
            /// The year of the period is absent or invalid. Maps to the first code of the block:
            /// P001 for A2, P006 for A3, P011 for A4.
            /// </summary>
            ANNOREDDITO,
            /// <summary>
            /// FLAGREDDITO of the period is absent or invalid. Maps to the second code of the
            /// block: P002, P007 or P012.
            /// </summary>
            FLAGREDDITO,
            /// <summary>
            /// The start month is absent or invalid. Maps to the third code of the block, P003,
            /// P008 or P013, even though this is the third enum value, numbered 2.
            /// </summary>
            MESEINIZIO,
            /// <summary>
            /// The end month is absent or invalid. Maps to the fourth code of the block: P004, P009
            /// or P014.
            /// </summary>
            MESEFINE,
            /// <summary>
            /// The amount of the period is absent or invalid. Maps to the fifth code of the block,
            /// P005, P010 or P015, although its enum value is 4, placed after the two month values.
            /// </summary>
            IMPORTO,
            /// <summary>
            /// The year is not valid for an estimated amount. Only A3 (P017) and A4 (P018) map it.
            /// For A2 it reaches the default branch and gives R114.
            /// </summary>
            ANNOPREVENTIVO
        }

        #endregion Enumerati

        #region Metodi

        #region Carica Errori Esiti
        /// <summary>
        /// Fills ListaEsiti with the code and message pairs, grouped by prefix: M for matricola
        /// field values, XML, T and K for reading the package file, its supplier and its header, Z
        /// for package handling, D for declarations, S for subjects, R for incomes, P for income
        /// periods, X for TXT packages, F for form prompts and W for warnings. Hashtable.Add throws
        /// ArgumentException when the key is already present. A second call on the same instance
        /// therefore stops at the first entry and leaves the table as the first call built it, so
        /// call it once per instance.
        /// </summary>
        public void CaricaErroriEsiti()
        {
            //Valori errati anagrafici + verifiche Soggetto
            ListaEsiti.Add("M001", "Valore per il campo \"Emissione\" non valido");
            // The M codes cover the values of the matricola record and its check against the
            // running campaign. Every key added in this method is four characters long, and most
            // are a letter followed by a three-digit number.
            ListaEsiti.Add("M002", "Valore per il campo \"Anno richiesto\" non valido");
            ListaEsiti.Add("M003", "Valore per il campo \"Codice stato civile\" non valido");
            ListaEsiti.Add("M004", "Valore per il campo \"Codice rilevanza coniuge\" non valido");
            // M003 to M009 each name one field in quotes. The \" escapes store real quote
            // characters in the message text.
            ListaEsiti.Add("M005", "Valore per il campo \"Numero figli\" non valido");
            ListaEsiti.Add("M006", "Valore per il campo \"Codice righi\" non valido");
            ListaEsiti.Add("M007", "Valore per il campo \"Flag lavoro dipendente\" non valido");
            ListaEsiti.Add("M008", "Valore per il campo \"Flag lavoro autonomo\" non valido");
            ListaEsiti.Add("M009", "Valore per il campo \"Flag pensione estere\" non valido");
            ListaEsiti.Add("M010", "La matricola risulta errata.");
            // M011 names the same field as M006 and adds guidance on where to turn. The two are
            // separate keys, so the key the caller passes decides which text is shown.
            ListaEsiti.Add("M011", "Valore per il campo \"Codice righi\" non valido. Si prega di rivolgersi al Patronato o alla sede INPS di competenza.");
            ListaEsiti.Add("M012", "Matricola incongruente per la campagna in corso.");
            ListaEsiti.Add("M013", "Valore del campo Flag Rilevanza altri familiari non valido");
            ListaEsiti.Add("M014", "Valore del campo Flag Rilevanza 12 non valido");
            // The message stores a tab escape before the final period. The tab is kept in the
            // stored text, so any display includes that tab character.
            ListaEsiti.Add("M015", "Codice fiscale matricola non valido\t.");
            // M016 is the last matricola code, and the XML codes start the next group.
            ListaEsiti.Add("M016", "Matricola non interessata dalla campagna Red");
          

            //XML
            ListaEsiti.Add("XML1", "File assente o non conforme al formato richiesto dall'Istituto");
            // The XML codes report failures in reading the file and each level of its nodes, from
            // Pacchetto down to Periodi. Unlike the other groups they use the three-letter prefix
            // XML with one digit, which keeps them four characters long.
            ListaEsiti.Add("XML2", "Nessun pacchetto trovato all'interno del file XML");
            ListaEsiti.Add("XML3", "Errore lettura nodo Pacchetto");
            ListaEsiti.Add("XML4", "Errore lettura nodo Fornitore");
            ListaEsiti.Add("XML5", "Errore lettura nodo Dichiarazione");
            ListaEsiti.Add("XML6", "Errore Lettura nodo Soggetto");
            ListaEsiti.Add("XML7", "Errore Lettura nodo Redditi");
            ListaEsiti.Add("XML8", "Errore Lettura nodo Anni");
            ListaEsiti.Add("XML9", "Errore Lettura nodo Periodi");
            // The T codes concern attributes of the supplier (fornitore) node, and the K codes
            // further down concern the package header. The messages that say "assente o non
            // valido" cover both a missing value and a malformed value under one key.
            ListaEsiti.Add("T001", "Attributo CODICE FORNITORE assente o non valido");
            ListaEsiti.Add("T002", "Attributo TIPO FORNITORE assente o non valido");
            ListaEsiti.Add("T003", "Attributo CODICE UFFICIO FORNITORE assente o non valido");
            ListaEsiti.Add("T004", "Attributo COGNOME del fornitore assente o non valido");
            ListaEsiti.Add("T005", "Attributo NOME del fornitore assente o non valido");
            ListaEsiti.Add("T006", "Attributo INDIRIZZO EMAIL assente o non valido");
            ListaEsiti.Add("T007", "Attributo CAP assente o non valido");
            ListaEsiti.Add("T008", "Attributo DOMICILIAZIONE assente o non valida");
            ListaEsiti.Add("T009", "Attributo DENOMINAZIONE fornitore assente o non valida");
            ListaEsiti.Add("T010", "Valore campo indirizzo della sede del fornitore assente o non valido.");
            ListaEsiti.Add("T011", "Valore campo luogo della sede del fornitore assente o non valido.");
            ListaEsiti.Add("T012", "Valore campo provincia della sede del fornitore assente o non valido");
            ListaEsiti.Add("T013", "Attributo INDIRIZZO PEC assente o non valido");
            ListaEsiti.Add("T014", "Attributo TELEFONO assente o non valido");
            ListaEsiti.Add("T015", "Attributo CELLULARE assente o non valido");
            ListaEsiti.Add("T016", "Attributo FAX assente o non valido");
            // T017 carries the same text as Z003. The two keys stay distinct, so the key, not the
            // message, tells which group of checks produced it.
            ListaEsiti.Add("T017", "Fornitore diverso da quello presente nel sistema");
            // The K codes check the package header: transmission date, its fit with the campaign
            // opening period, version, acquisition procedure, campaign and income years, campaign
            // type and viewing flag.
            ListaEsiti.Add("K001", "Data trasmissione del Pacchetto assente o non valida");
            ListaEsiti.Add("K002", "Data trasmissione del Pacchetto non valida per il periodo di apertura della campagna");
            ListaEsiti.Add("K003", "Attributo \"Versione\" XML assente o non valida");
            ListaEsiti.Add("K004", "Attributo \"Procedura Acquisizione\" assente o non valida");
            ListaEsiti.Add("K005", "Attributo \"Anno Campagna\" assente o non valido");
            ListaEsiti.Add("K006", "Attributo \"Anno Reddito\" assente o non valido");
            ListaEsiti.Add("K007", "Attributo \"Tipo Campagna\" assente o non valido");
            ListaEsiti.Add("K008", "Attributo \"Flag Presa Visione\" assente o non valido");
            // K009 and K010 concern the whole package rather than one attribute: no declarations
            // inside it, or a package that was already processed. K011 covers any other package
            // failure.
            ListaEsiti.Add("K009", "Nessuna dichiarazione trovata all'interno del pacchetto.");
            ListaEsiti.Add("K010", "Pacchetto già elaborato");
            ListaEsiti.Add("K011", "Errore generico pacchetto");

            //PACCHETTI
            ListaEsiti.Add("Z001", "Cartella pacchetti non trovata. Si prega di verificare il percorso.");
            // The Z codes come from creating, importing and unlocking packages. Their messages
            // begin with a category such as Warning, Attenzione or Errore, and that category is
            // part of the stored text, not a separate field.
            ListaEsiti.Add("Z002", "Warning pacchetto - Troppe Dichiarazioni nel Pacchetto.");
            ListaEsiti.Add("Z003", "Fornitore diverso da quello presente nel sistema");
            ListaEsiti.Add("Z004", "Attenzione - Non ci sono dichiarazioni per la creazione dei pacchetti");
            ListaEsiti.Add("Z005", "Attenzione - Non sono state trovate dichiarazioni valide da inserire nel pacchetto");
            ListaEsiti.Add("Z006", "Errore creazione - Si è verificato un errore durante la creazione del pacchetto");
            ListaEsiti.Add("Z007", "Errore aggiornamento - Si è verificato un errore durante l'aggiornamento delle dichiarazioni inserite nel pacchetto");
            // Z008 describes a package created successfully whose operation could not be saved to
            // the database. It is distinct from Z006 (creation failed) and Z007 (updating the
            // included declarations failed).
            ListaEsiti.Add("Z008", "Errore aggiornamento - La creazione del pacchetto si è conclusa con successo, ma non è stato possibile effettuare il salvataggio dell'operazione nel database");
            ListaEsiti.Add("Z009", "Errore ricerca - Errore nel recupero delle Matricole");
            ListaEsiti.Add("Z010", "Errore strutturale - Non sono state trovate dichiarazioni nel pacchetto");
            // Z011 and Z012 both concern unlocking a package. Z011 is for a package not yet loaded
            // into the database, and Z012 is for one that is already unlocked.
            ListaEsiti.Add("Z011", "Errore ricerca - Il pacchetto che si vuole sbloccare non risulta caricato all'interno del database. Prima di sbloccarro è necessario importarlo tramite la funzione 'IMPORTA PACCHETTO'");
            ListaEsiti.Add("Z012", "Errore aggiornamento - Il pacchetto che si vuole sbloccare risulta già sbloccato. Impossibile effettuare l'operazione");
            ListaEsiti.Add("Z013", "Errore generico - La Dichiarazione non è in stato TRASMESSA");
            ListaEsiti.Add("Z014", "Errore generico - Errore non previsto.");

            //Dichiarazioni
            ListaEsiti.Add("D001", "Attributo STRINGA assente o non valido");
            // The D codes validate the declaration node. They cover attributes of the declarant,
            // the acquirer and the presenter, whether names agree with a tax code, and checks
            // against the emission data.
            ListaEsiti.Add("D002", "Attributo NUMEROFIGLIDICHIARATI assente o non valido");
            ListaEsiti.Add("D003", "Attributo DICHIARAZIONECONIUGE assente o non valido");
            ListaEsiti.Add("D004", "Attributo DATAPRESENTAZIONE assente o non valido");
            ListaEsiti.Add("D005", "Attributo DATAACQUISIZIONE assente o non valido");
            ListaEsiti.Add("D006", "Attributo FLAGDELEGA assente o non valido");
            ListaEsiti.Add("D007", "Attributo STATOCIVILERIENTRATO assente o non valido");
            ListaEsiti.Add("D008", "Attributo OBBLIGORED assente o non valido");
            ListaEsiti.Add("D009", "Attributo TIPODICHIARAZIONE assente o non valido");
            ListaEsiti.Add("D010", "Attributo TIPODICHIARANTE assente o non valido");
            ListaEsiti.Add("D011", "Attributo NOMEDICHIARANTE assente o non valido");
            ListaEsiti.Add("D012", "Attributo COGNOMEDICHIARANTE assente o non valido");
            ListaEsiti.Add("D013", "Attributo CFSOGGETTODICHIARANTE assente o non valido");
            // D014, D020 and D028 report disagreement between a name pair and another identifying
            // field. The surrounding codes each check a single attribute.
            ListaEsiti.Add("D014", "Incongruenza tra i campi NOME e COGNOME del soggetto dichiarante con il CODICE FISCALE DICHIARANTE");
            ListaEsiti.Add("D015", "Partita iva SOGGETTO DICHIARANTE non valida");
            ListaEsiti.Add("D016", "Codice fiscale acquisitore non valido");
            ListaEsiti.Add("D017", "Nome Acquisitore non valido");
            ListaEsiti.Add("D018", "Cognome Acquisitore non valido");
            ListaEsiti.Add("D019", "Campi acquisitore non valorizzati completamente");
            ListaEsiti.Add("D020", "Incongruenza tra i campi NOME e COGNOME del soggetto acquisitore con il CODICE FISCALE ACQUISITORE");
            ListaEsiti.Add("D021", "Data nascita acquisitore non valida");
            ListaEsiti.Add("D022", "attributo TIPOANNULLAMENTO assente o non valido");
            ListaEsiti.Add("D023", "Attributo PRESENTATODA assente o non valido");
            ListaEsiti.Add("D024", "Attributo TIPOSOGGPRESENTAZIONE assente o non valido");
            ListaEsiti.Add("D025", "Attributo DSTIPOSOGGPRESENTAZIONE assente o non valido");
            ListaEsiti.Add("D026", "Attributo NOMEPRESENTAZIONE  assente o non valido");
            ListaEsiti.Add("D027", "Attributo COGNOMEPRESENTAZIONE assente o non valido");
            ListaEsiti.Add("D028", "Incongruenza tra NOME e COGNOME del soggetto presentazione con PRESENTATO DA");
            // D029 to D033 compare the declaration with stored data: a matricola returned by
            // another supplier, a declaration already cancelled, and subjects absent from or fewer
            // than those in the emission.
            ListaEsiti.Add("D029", "La matricola risulta rientrata da altro fornitore");
            ListaEsiti.Add("D030", "La dichiarazione risulta già annullata");
            ListaEsiti.Add("D031", "Matricola o titolare non presente in emissione");
            ListaEsiti.Add("D032", "Per la dichiarazione non è stato trovato nessun soggetto in emissione");
            ListaEsiti.Add("D033", "Soggetti presenti nella matricola minori dei soggetti sollecitati in emissione");
            ListaEsiti.Add("D034", "Numero soggetti dichiarati incongruente con il tipo di dichiarazione selezionato");
            ListaEsiti.Add("D035", "Redditi incongruenti per il tipo di dichiarazione selezionato");
            ListaEsiti.Add("D036", "Codice Rigo Assente o non valido");
            ListaEsiti.Add("D037", "Errore durante il controllo formale della dichiarazione");
            ListaEsiti.Add("D038", "Attributo DATAVARIAZIONESTATOCIVILE assente o non valido");
            ListaEsiti.Add("D039", "Attributo DSTIPODICHIARANTE assente o non valido");
            ListaEsiti.Add("D040", "Campi CONTATTO assenti o non validi");
            // D041 to D043 compare each identity field of the presenting subject with the
            // declarant, one key per field, so each mismatch can be reported separately.
            ListaEsiti.Add("D041", "Il Codice Fiscale del soggetto che presenta la Dichiarazione non coincide con quello del Dichiarante.");
            ListaEsiti.Add("D042", "Il Nome del soggetto che presenta la Dichiarazione non coincide con quello del Dichiarante.");
            ListaEsiti.Add("D043", "Il Cognome del soggetto che presenta la Dichiarazione non coincide con quello del Dichiarante.");
            ListaEsiti.Add("D044", "Variazione di stato civile non consentita");
            ListaEsiti.Add("D045", "Lo stato civile NON NOTO non può essere assegnato");
            // Looking up a key not added in this method, such as D046, returns null from the
            // Hashtable indexer, not a message.
            ListaEsiti.Add("D047", "Codice Fiscale Emesso duplicato per i soggetti nella Dichiarazione");
            ListaEsiti.Add("D048", "Il valore dell'attributo FLAGDELAGA non autorizza all'acquisizione e/o alla trasmissione della dichiarazione");
            // D054 to D058 each cover one field of a foreign address that is wrong or missing.
            // D059 reports a foreign country that does not exist.
            ListaEsiti.Add("D054", "Attributo Indirizzo estero errato o mancante");
            ListaEsiti.Add("D055", "Attributo Numero civico estero errato o mancante");
            ListaEsiti.Add("D056", "Attributo Comune estero errato o mancante");
            ListaEsiti.Add("D057", "Attributo Stato estero errato o mancante");
            ListaEsiti.Add("D058", "Attributo CAP estero errato o mancante");
            ListaEsiti.Add("D059", "Stato estero inesistente");

            //Soggetti
            ListaEsiti.Add("S001", "Nessun soggetto trovato per la dichiarazione");
            // The S codes validate each subject of a declaration: its attributes, tax code changes
            // (CF_EMESSO against CF_RIENTRATO, with TIPOVARCF), the presence of the titolare and
            // spouse, and consistency with the titolare's self-employment flag.
            ListaEsiti.Add("S002", "Attributo CF_EMESSO assente o non valido");
            ListaEsiti.Add("S003", "Attributo CF_RIENTRATO assente o non valido");
            ListaEsiti.Add("S004", "Attributo TIPOVARCF assente o non valido");
            // S005 and S006 are the two sides of one rule. A declared tax code change needs
            // differing codes, and differing codes need a declared change.
            ListaEsiti.Add("S005", "Segnalata variazione codice fiscale nell'attributo TIPOVARCF, ma CF_EMESSO e CF_RIENTRATO sono uguali");
            ListaEsiti.Add("S006", "CF_EMESSO e CF_RIENTRATO sono diversi senza sengalazione di variazione di codice fiscale (TIPOVARCF).");
            ListaEsiti.Add("S007", "Attributo TIPOSOGGETTO assente o non valido");
            ListaEsiti.Add("S008", "Attributo COGNOME assente o non valido");
            ListaEsiti.Add("S009", "Attributo NOME assente o non valido");
            ListaEsiti.Add("S010", "Incongruenza tra NOME e COGNOME del soggetto con il CF_EMESSO");
            ListaEsiti.Add("S011", "Incongruenza tra NOME e COGNOME del soggetto con variazione di codice fiscale e il CF_RIENTRATO");
            ListaEsiti.Add("S012", "Attributo DATANASCITA soggetto assente o non valido");
            // S013 rejects an EVENTO value in itself, while S014 rejects a value that is valid but
            // does not fit the declaration type.
            ListaEsiti.Add("S013", "Attributo EVENTO non valido");
            ListaEsiti.Add("S014", "Attributo EVENTO non valido per il tipo di dichiarazione");
            ListaEsiti.Add("S015", "Attributo DATAEVENTO assente o non valido");
            ListaEsiti.Add("S016", "Attributo ASSEVERATO assente o non valido");
            ListaEsiti.Add("S017", "Attributo FACOLTATIVI assente o non valido");
            ListaEsiti.Add("S018", "Attributo VAREIAZIONERED assente o non valido");
            ListaEsiti.Add("S019", "Attributo FLAGRINUNCIA assente o non valido");
            ListaEsiti.Add("S020", "Titolare non presente in emissione");
            // S021 to S023 and S035 to S036 cover when the spouse must or must not appear, based
            // on relevance in the matricola or on a change of the titolare's marital status.
            ListaEsiti.Add("S021", "Soggetto coniuge dichiarato anche se non rilevante o non richiesto");
            ListaEsiti.Add("S022", "Soggetto coniuge non presente anche se rilevante");
            ListaEsiti.Add("S023", "Soggetto coniuge non richiesto per rilevanza in matricola o variazione di stato civile del titolare");
            ListaEsiti.Add("S024", "Soggetti dichiarati incongruenti con il valore del campo FLAG LAVORO AUTONOMO del titolare");
            ListaEsiti.Add("S025", "Soggetto titolare non presente nella dichiarazione");
            ListaEsiti.Add("S026", "Redditi dichiarati incongruenti con il valore del campo FLAG LAVORO AUTONOMO del titolare");
            ListaEsiti.Add("S027", "Soggetto già presente");
            ListaEsiti.Add("S028", "Numero di Soggetti figlio non corretto");
            ListaEsiti.Add("S029", "Sesso titolare e coniuge incompatibili");
            ListaEsiti.Add("S030", "Il coniuge non puo' presentare dichiarazione di rinuncia.");
            ListaEsiti.Add("S031", "Nessun reddito dichiarato per il soggetto");
            ListaEsiti.Add("S032", "Soggetti dichiarazione non trovati in emissione");
            ListaEsiti.Add("S033", "Tipo variazione codice fiscale 3 (Nuovo Soggetto) non applicabile ai soggetti diversi da CONIUGE");
            ListaEsiti.Add("S034", "Tipo dichiarazione incongruente con il campo FLAG LAVORO AUTONOMO del titolare");
            ListaEsiti.Add("S035", "A fronte della modifica dello stato civile del titolare il coniuge non deve essere dichiarato");
            ListaEsiti.Add("S036", "A fronte della modifica dello stato civile del titolare il coniuge deve essere dichiarato");

            //Redditi
            ListaEsiti.Add("R001", "Reddito A1: attributo CODICEREDDITO assente o non valido");
            // R001 to R110 form 22 blocks of five codes, one block per income code in the order A1
            // to A4, B1, B2, C1, D1, E1 to E3, F1 to F4, G1, G2, H1 to H5. Block n, counted from
            // 0, starts at 5n+1. Within a block the codes are: code attribute, amount, FACOLTATIVO
            // attribute, mandatory income missing, optional income not requested. For E2, n is 9,
            // so its codes run from R046 to R050. getCodiceErroreReddito returns keys from these
            // blocks.
            ListaEsiti.Add("R002", "Reddito A1: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R003", "Reddito A1: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R004", "Reddito A1 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R005", "Reddito A1 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R006", "Reddito A2: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R007", "Reddito A2: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R008", "Reddito A2: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R009", "Reddito A2 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R010", "Reddito A2 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R011", "Reddito A3: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R012", "Reddito A3: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R013", "Reddito A3: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R014", "Reddito A3 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R015", "Reddito A3 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R016", "Reddito A4: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R017", "Reddito A4: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R018", "Reddito A4: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R019", "Reddito A4 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R020", "Reddito A4 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R021", "Reddito B1: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R022", "Reddito B1: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R023", "Reddito B1: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R024", "Reddito B1 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R025", "Reddito B1 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R026", "Reddito B2: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R027", "Reddito B2: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R028", "Reddito B2: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R029", "Reddito B2 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R030", "Reddito B2 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R031", "Reddito C1: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R032", "Reddito C1: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R033", "Reddito C1: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R034", "Reddito C1 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R035", "Reddito C1 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R036", "Reddito D1: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R037", "Reddito D1: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R038", "Reddito D1: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R039", "Reddito D1 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R040", "Reddito D1 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R041", "Reddito E1: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R042", "Reddito E1: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R043", "Reddito E1: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R044", "Reddito E1 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R045", "Reddito E1 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R046", "Reddito E2: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R047", "Reddito E2: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R048", "Reddito E2: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R049", "Reddito E2 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R050", "Reddito E2 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R051", "Reddito E3: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R052", "Reddito E3: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R053", "Reddito E3: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R054", "Reddito E3 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R055", "Reddito E3 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R056", "Reddito F1: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R057", "Reddito F1: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R058", "Reddito F1: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R059", "Reddito F1 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R060", "Reddito F1 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R061", "Reddito F2: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R062", "Reddito F2: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R063", "Reddito F2: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R064", "Reddito F2 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R065", "Reddito F2 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R066", "Reddito F3: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R067", "Reddito F3: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R068", "Reddito F3: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R069", "Reddito F3 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R070", "Reddito F3 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R071", "Reddito F4: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R072", "Reddito F4: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R073", "Reddito F4: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R074", "Reddito F4 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R075", "Reddito F4 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R076", "Reddito G1: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R077", "Reddito G1: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R078", "Reddito G1: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R079", "Reddito G1 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R080", "Reddito G1 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R081", "Reddito G2: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R082", "Reddito G2: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R083", "Reddito G2: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R084", "Reddito G2 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R085", "Reddito G2 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R086", "Reddito H1: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R087", "Reddito H1: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R088", "Reddito H1: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R089", "Reddito H1 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R090", "Reddito H1 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R091", "Reddito H2: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R092", "Reddito H2: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R093", "Reddito H2: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R094", "Reddito H2 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R095", "Reddito H2 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R096", "Reddito H3: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R097", "Reddito H3: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R098", "Reddito H3: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R099", "Reddito H3 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R100", "Reddito H3 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R101", "Reddito H4: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R102", "Reddito H4: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R103", "Reddito H4: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R104", "Reddito H4 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R105", "Reddito H4 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");
            ListaEsiti.Add("R106", "Reddito H5: attributo CODICEREDDITO assente o non valido");
            ListaEsiti.Add("R107", "Reddito H5: attributo IMPORTO reddito assente o non valido");
            ListaEsiti.Add("R108", "Reddito H5: attributo FACOLTATIVO assente o non valido");
            ListaEsiti.Add("R109", "Reddito H5 (obbligatorio) non dichiarato");
            ListaEsiti.Add("R110", "Reddito H5 (facoltativo) dichiaratato anche se il soggetto non dichiara i redditi facoltativi");

            //PERIODI DI REDDITO
            ListaEsiti.Add("R111", "Reddito A2 : periodi non dichiarati anche se attesi");
            // R111 to R113 report missing periods for A2, A3 and A4. These are the same three
            // income codes that have period blocks among the P codes.
            ListaEsiti.Add("R112", "Reddito A3 : periodi non dichiarati anche se attesi");
            ListaEsiti.Add("R113", "Reddito A4 : periodi non dichiarati anche se attesi");
            // R114 is the fallback that both static lookup methods return for a null or
            // unrecognised income code, or for an error kind with no branch. Its text speaks of
            // CODICEREDDITO whatever the actual failure was.
            ListaEsiti.Add("R114", "Attributo CODICEREDDITO assente o non valido");
            // R115 flags the same income declared twice. Neither static method in this class
            // returns it.
            ListaEsiti.Add("R115", "Reddito duplicato");
            // P001 to P015 are three blocks of five codes, for A2, A3 and A4 in that order. Within
            // each block the codes are year, flag, start month, end month and amount.
            // getCodiceErrorePeriodo maps each TipoErrorePeriodo value onto these offsets.
            ListaEsiti.Add("P001", "Reddito A2: Attributo ANNOREDDITO assente o non valido");
            ListaEsiti.Add("P002", "Reddito A2: Attributo FLAGREDDITO assente o non valido");
            ListaEsiti.Add("P003", "Reddito A2: Attributo MESEINIZIO assente o non valido");
            ListaEsiti.Add("P004", "Reddito A2: Attributo MESEFINE assente o non valido");
            ListaEsiti.Add("P005", "Reddito A2: Attributo IMPORTO periodo assente o non valido");
            ListaEsiti.Add("P006", "Reddito A3: Attributo ANNOREDDITO assente o non valido");
            ListaEsiti.Add("P007", "Reddito A3: Attributo FLAGREDDITO assente o non valido");
            ListaEsiti.Add("P008", "Reddito A3: Attributo MESEINIZIO assente o non valido");
            ListaEsiti.Add("P009", "Reddito A3: Attributo MESEFINE assente o non valido");
            ListaEsiti.Add("P010", "Reddito A3: Attributo IMPORTO periodo assente o non valido");
            ListaEsiti.Add("P011", "Reddito A4: Attributo ANNOREDDITO assente o non valido");
            ListaEsiti.Add("P012", "Reddito A4: Attributo FLAGREDDITO assente o non valido");
            ListaEsiti.Add("P013", "Reddito A4: Attributo MESEINIZIO assente o non valido");
            ListaEsiti.Add("P014", "Reddito A4: Attributo MESEFINE assente o non valido");
            ListaEsiti.Add("P015", "Reddito A4: Attributo IMPORTO periodo assente o non valido");
            // P016, about too many periods, is not returned by getCodiceErrorePeriodo.
            ListaEsiti.Add("P016", "Inseriti troppi periodi");
            // P017 and P018 sit outside the five-code blocks. They are reached through
            // TipoErrorePeriodo.ANNOPREVENTIVO, which has no branch for A2.
            ListaEsiti.Add("P017", "Reddito A3: ANNOREDDITO non valido per l'importo a preventivo");
            ListaEsiti.Add("P018", "Reddito A4: ANNOREDDITO non valido per l'importo a preventivo");

            //PACCHETTI TXT
            ListaEsiti.Add("X001", "Problema durante la lettura del pacchetto TXT");
            // The X codes report the steps of turning a TXT package into XML: reading it, fetching
            // the base data for the conversion, finding declarations, and the transformation
            // itself.
            ListaEsiti.Add("X002", "Problema nel recupero delle informazioni di base per la conversione");
            ListaEsiti.Add("X003", "Non sono state trovate dichiarazioni nel pacchetto TXT");
            ListaEsiti.Add("X004", "Si è verificato un errore durante la trasformazione da TXT a XML");

            //FORM
            ListaEsiti.Add("F001", "Matricola formalmente errata!");
            // The F codes are texts for form dialogs and alerts. Several of them are questions
            // that wait for confirmation rather than error reports.
            ListaEsiti.Add("F002", "Attenzione valore non valido nei campi della matricola!");
            ListaEsiti.Add("F003", "Attenzione creazione nucleo non riuscita.");
            ListaEsiti.Add("F004", "Errore durante la ricerca del nucleo famigliare.");
            // The \n escape stores a real line break, so the dialog shows this text on two lines.
            // F006, F010 and F019 also contain line breaks.
            ListaEsiti.Add("F005", "Sei sicuro di voler inserire una nuova matricola?\n I dati non salvati andranno persi");
            ListaEsiti.Add("F006", "Attenzione avendo selezionato questo tipo di dichiarazione verranno cancellati tutti i componenti del nucleo familiare, eccetto il Titolare, e verranno cancellati tutti gli importi.\nProcedere?");
            ListaEsiti.Add("F007", "Prima di confermare l'annullamento della dichiarazione, selezionare la descrizione del tipo di annullamento nella lista.");
            ListaEsiti.Add("F008", "Si è sicuri di voler annullare la dichiarazione?");
            ListaEsiti.Add("F009", "Selezionare almeno un componente per il Sollecito");
            // F010 starts with a dash and ends with a line break, the shape of one item in a
            // longer list. No code in this class joins it to other text.
            ListaEsiti.Add("F010", "-Figli (il numero dei figli selezionato è minore del numero di figli presenti).\n");
            ListaEsiti.Add("F011", "Lo stato civile NON NOTO non può essere assegnato come nuovo stato civile.");
            ListaEsiti.Add("F012", "Problema nella verifica della presenza del soggetto.");
            ListaEsiti.Add("F013", "La dichiarazione è nello stato Trasmessa, non può essere convalidata.");
            ListaEsiti.Add("F014", "La dichiarazione non può essere convalidata.");
            // The angle-bracket placeholder is stored as literal text. Nothing in this class
            // replaces it, so any substitution has to happen where the message is read.
            ListaEsiti.Add("F015", "La scheda <nomeScheda> NON è stata validata!");
            ListaEsiti.Add("F016", "Il coniuge ha presentato dichiarazione di Rinuncia. Continuare con l'acquisizione della dichiarazione?");
            ListaEsiti.Add("F017", "Salvataggio NON Riuscito!");
            ListaEsiti.Add("F018", "Sei sicuro di voler cancellare la Dichiarazione?");
            ListaEsiti.Add("F019", "Sei sicuro di voler chiudere?\n I dati non salvati andranno persi");
            ListaEsiti.Add("F020", "Attenzione la Dichiarazione sta entrando nello stato di Bozza, procedere? ");
            ListaEsiti.Add("F021", "Attenzione stai per eliminare il soggetto con tutti i suoi redditi. Continuare?");
            ListaEsiti.Add("F022", "Impossibile cancellare il soggetto.");
            ListaEsiti.Add("F023", "Non è stato possibile salvare la dichiarazione dopo l'eliminazione del soggetto.");
            ListaEsiti.Add("F024", "Troppi Componenti nel nucleo familiare");
            ListaEsiti.Add("F025", "Sblocco non riuscito");
            // F026 and F028 ask the same question about overwriting the previous declaration for a
            // matricola. F026 adds that the previous declaration is cancelled.
            ListaEsiti.Add("F026", "La Dichiarazione è annullata, si vuole acquisire una nuova Dichiarazione per la stessa matricola? Se si la nuova Dichiarazione sovrascriverà la precedente.");
            ListaEsiti.Add("F027", "0044 Lo stato civile NON NOTO non può essere assegnato.");
            ListaEsiti.Add("F028", "Si vuole acquisire una nuova Dichiarazione per la stessa matricola? Se si la nuova Dichiarazione sovrascriverà la precedente.");

            //WARNING
            ListaEsiti.Add("W099", "Presenza redditi facoltativi non richiesti.");
        }
        #endregion Carica Errori Esiti

        #region Trova codice errore
        /// <summary>
        /// Returns the R code for an income code and a kind of failure. The code is upper-cased and
        /// trimmed, then matched against the 22 known income codes, and each match holds an inner
        /// switch that picks the member of that code's block. The method returns R114 for a null or
        /// unknown code and for any value outside the four named kinds. Example: (" b1 ", IMPORTO)
        /// becomes "B1", whose block starts at R021, so the result is R022. It needs no loaded
        /// table, and the result is a key of ListaEsiti.
        /// </summary>
        public static string getCodiceErroreReddito(string codiceReddito, TipoErroreReddito tipoErrore)
        {
            // The starting value is the fallback, so any path that assigns nothing returns R114.
            string esito = "R114"; //CodiceReddito non valido o non presente

            // This guard has to come before ToUpper, which would throw NullReferenceException on a
            // null code.
            if (codiceReddito == null)
                return esito;

            // ToUpper uses the current culture and runs before Trim, so "a1", "A1 " and " a1" all
            // reach the A1 case. An empty or blank string becomes "" and matches no case.
            switch (codiceReddito.ToUpper().Trim())
            {
                // A1 is block 0. CODICEREDDITO gives R001, IMPORTO gives R002, OBBLIGATORIO gives
                // R004 and FACOLTATIVO gives R005. Every later case keeps the same offsets from
                // its own base.
                case "A1":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R001";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R005";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R002";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R004";
                            break;
                        // This branch is reached only by a TipoErroreReddito value cast from an
                        // integer other than 0 to 3. It repeats the fallback that esito already
                        // holds.
                        default:
                            esito = "R114";
                            break;
                    }

                    // Breaking out of the outer switch here leads straight to the single return at
                    // the end.
                    break;

                // A2 is block 1, starting at R006. A2 also has period codes in
                // getCodiceErrorePeriodo.
                case "A2":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R006";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R010";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R007";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R009";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }
                    break;

                // A3 is block 2, starting at R011.
                case "A3":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R011";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R015";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R012";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R014";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // A4 is block 3, starting at R016, the last of the A codes.
                case "A4":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R016";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R020";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R017";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R019";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // B1 is block 4: 5*4+1 = 21, so R021 to R025.
                case "B1":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R021";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R025";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R022";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R024";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // B2 is block 5, starting at R026.
                case "B2":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R026";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R030";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R027";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R029";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // C1 is block 6: 5*6+1 = 31, so R031 to R035.
                case "C1":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R031";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R035";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R032";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R034";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // D1 is block 7, starting at R036.
                case "D1":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R036";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R040";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R037";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R039";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // E1 is block 8, starting at R041.
                case "E1":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R041";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R045";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R042";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R044";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // E2 is block 9, starting at R046.
                case "E2":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R046";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R050";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R047";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R049";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // E3 is block 10, starting at R051.
                case "E3":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R051";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R055";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R052";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R054";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // F1 is block 11, starting at R056.
                case "F1":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R056";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R060";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R057";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R059";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // F2 is block 12, starting at R061.
                case "F2":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R061";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R065";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R062";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R064";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // F3 is block 13, starting at R066.
                case "F3":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R066";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R070";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R067";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R069";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // F4 is block 14, starting at R071.
                case "F4":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R071";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R075";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R072";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R074";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // G1 is block 15, starting at R076.
                case "G1":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R076";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R080";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R077";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R079";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // G2 is block 16, starting at R081.
                case "G2":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R081";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R085";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R082";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R084";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // H1 is block 17, starting at R086.
                case "H1":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R086";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R090";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R087";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R089";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // H2 is block 18, starting at R091.
                case "H2":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R091";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R095";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R092";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R094";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // H3 is block 19, starting at R096.
                case "H3":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R096";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R100";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R097";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R099";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // H4 is block 20, starting at R101.
                case "H4":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R101";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R105";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R102";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R104";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // H5 is the last block, 21: 5*21+1 = 106, so R106 to R110. That is the end of the
                // per-income range, and R111 onward are not produced here.
                case "H5":
                    switch (tipoErrore)
                    {
                        case TipoErroreReddito.CODICEREDDITO:
                            esito = "R106";
                            break;
                        case TipoErroreReddito.FACOLTATIVO:
                            esito = "R110";
                            break;
                        case TipoErroreReddito.IMPORTO:
                            esito = "R107";
                            break;
                        case TipoErroreReddito.OBBLIGATORIO:
                            esito = "R109";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }

                    break;
            }

            // A code with no case, such as "Z9" or "", enters no branch, so esito still holds R114
            // here.
            return esito;
        }

        /// <summary>
        /// Returns the P code for a failure on one income period. After the same upper-casing and
        /// trimming as getCodiceErroreReddito, only A2, A3 and A4 are matched, and any other code,
        /// null included, gives R114. The offsets inside a block are ANNOREDDITO 0, FLAGREDDITO 1,
        /// MESEINIZIO 2, MESEFINE 3 and IMPORTO 4, counted from P001, P006 or P011. ANNOPREVENTIVO
        /// gives P017 for A3 and P018 for A4. Example: ("a4", MESEFINE) gives P011 plus 3, which is
        /// P014.
        /// </summary>
        public static string getCodiceErrorePeriodo(string codiceReddito, TipoErrorePeriodo tipoErrore)
        {
            // This fallback is shared with the income lookup. Its message refers to CODICEREDDITO
            // even when the real failure is in a period field.
            string esito = "R114";

            // This guard keeps ToUpper from being called on null. A null code returns the fallback
            // directly.
            if (codiceReddito == null)
                return esito;

            // A valid income code that has no periods, such as A1 or H5, matches no case here and
            // keeps R114.
            switch (codiceReddito.ToUpper().Trim())
            {
                // A2 has the five period codes P001 to P005 and no ANNOPREVENTIVO branch.
                case "A2":
                    switch (tipoErrore)
                    {
                        case TipoErrorePeriodo.ANNOREDDITO:
                            esito = "P001";
                            break;
                        case TipoErrorePeriodo.FLAGREDDITO:
                            esito = "P002";
                            break;
                        case TipoErrorePeriodo.IMPORTO:
                            esito = "P005";
                            break;
                        case TipoErrorePeriodo.MESEFINE:
                            esito = "P004";
                            break;
                        case TipoErrorePeriodo.MESEINIZIO:
                            esito = "P003";
                            break;
                        // For A2 this branch also catches ANNOPREVENTIVO, value 5. A2 with that
                        // kind therefore returns R114 rather than a P code.
                        default:
                            esito = "R114";
                            break;
                    }

                    break;

                // A3 uses P006 to P010, plus P017 for an invalid year on an estimated amount.
                case "A3":
                    switch (tipoErrore)
                    {
                        case TipoErrorePeriodo.ANNOREDDITO:
                            esito = "P006";
                            break;
                        case TipoErrorePeriodo.FLAGREDDITO:
                            esito = "P007";
                            break;
                        case TipoErrorePeriodo.IMPORTO:
                            esito = "P010";
                            break;
                        case TipoErrorePeriodo.MESEFINE:
                            esito = "P009";
                            break;
                        case TipoErrorePeriodo.MESEINIZIO:
                            esito = "P008";
                            break;
                        // P017 lies outside the A3 block of five. In CaricaErroriEsiti it is added
                        // after P016.
                        case TipoErrorePeriodo.ANNOPREVENTIVO:
                            esito = "P017";
                            break;
                        default:
                            esito = "R114";
                            break;
                    }
                    break;

                // A4 uses P011 to P015, plus P018 for an invalid year on an estimated amount.
                case "A4":
                    switch (tipoErrore)
                    {
                        case TipoErrorePeriodo.ANNOREDDITO:
                            esito = "P011";
                            break;
                        case TipoErrorePeriodo.FLAGREDDITO:
                            esito = "P012";
                            break;
                        case TipoErrorePeriodo.IMPORTO:
                            esito = "P015";
                            break;
                        case TipoErrorePeriodo.MESEFINE:
                            esito = "P014";
                            break;
                        case TipoErrorePeriodo.MESEINIZIO:
                            esito = "P013";
                            break;
                        // P018 is the A4 counterpart of P017 and the last code this method can
                        // return.
                        case TipoErrorePeriodo.ANNOPREVENTIVO:
                            esito = "P018";
                            break;
                        // This branch is reached only by a value cast from an integer outside 0 to
                        // 5, because all six named kinds have a branch for A4.
                        default:
                            esito = "R114";
                            break;
                    }

                    break;
            }

            // An income code other than A2, A3 or A4 skips every case and reaches this return with
            // R114.
            return esito;
        }
        #endregion Trova codice errore
        #endregion Metodi
    }
}
