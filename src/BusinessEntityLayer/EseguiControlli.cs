using System;
using System.Collections.Generic;
using System.Globalization;
using DichiarazioniReddituali.BusinessLogicLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// Controlli formali di pacchetti, fornitori e dichiarazioni. Ogni anomalia è riportata con
    /// il codice e il testo della TabellaCodificaEsiti.
    /// </summary>
    public static class EseguiControlli
    {
        private const string DATA_NON_VALIDA = "00010101"; // DateTime.MinValue in yyyyMMdd

        /// <summary>
        /// Aggiunge alla lista l'esito con il codice dato e il testo della tabella degli esiti.
        /// </summary>
        public static void AGGIUNGIERRORE(string codice, List<Entry> lista)
        {
            Entry errore = new Entry();
            errore.Key = codice;
            errore.Valore = codice;
            errore.err = Program.ErroriEsiti.ListaEsiti[codice].ToString();
            lista.Add(errore);
        }

        /// <summary>
        /// Riporta una data nel formato yyyyMMdd con cui viene salvata e scritta nei pacchetti.
        /// tipo: 1 data di nascita, 2 data evento o variazione stato civile, 3 data di
        /// presentazione o acquisizione; tutte si leggono allo stesso modo. Sono accettati
        /// yyyyMMdd (anche seguito da 'T' o da uno spazio e dall'ora), dd/MM/yyyy con o senza
        /// ora (hh:mm:ss o hh.mm.ss) e yyyy-MM-dd. Una data assente o non leggibile dà
        /// "00010101" (DateTime.MinValue), il segnale di data errata per i chiamanti.
        /// </summary>
        public static string ImpostaData(string data, int tipo)
        {
            if (data == null || data.Trim().Length == 0)
                return DATA_NON_VALIDA;

            string valore = data.Trim();
            DateTime risultato;
            if (valore.Length >= 8 && SoloCifre(valore.Substring(0, 8)) &&
                (valore.Length == 8 || valore[8] == 'T' || valore[8] == ' '))
            {
                if (DateTime.TryParseExact(valore.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out risultato))
                    return risultato.ToString("yyyyMMdd");
                return DATA_NON_VALIDA;
            }

            string[] formati = { "d/M/yyyy", "d/M/yyyy H:m:s", "d/M/yyyy H.m.s", "d/M/yyyy H:m", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy-M-ddTH:m:s" };
            if (DateTime.TryParseExact(valore, formati, CultureInfo.InvariantCulture, DateTimeStyles.None, out risultato))
                return risultato.ToString("yyyyMMdd");
            return DATA_NON_VALIDA;
        }

        /// <summary>
        /// Codice fiscale di persona fisica: 16 caratteri con carattere di controllo corretto.
        /// </summary>
        public static bool ControllaCodiceFiscale(string codiceFiscale)
        {
            return Funzioni.CheckCodiceFiscale(codiceFiscale);
        }

        /// <summary>
        /// Indirizzo email (o PEC) valorizzato e nel formato di ControlloreTestata.ControllaEmailFornitore.
        /// </summary>
        public static bool ControllaEmail(string email)
        {
            return !String.IsNullOrEmpty(email) && ControlloreTestata.ControllaEmailFornitore(email.Trim()) == string.Empty;
        }

        /// <summary>
        /// Campi della residenza estera: campo 1 indirizzo (D054), 2 numero civico (D055),
        /// 3 comune (D056), 4 CAP (D058), 5 stato (D057). Il valore deve essere presente e non
        /// più lungo dei campi della maschera del titolare (52, 18, 36 e 9 caratteri).
        /// </summary>
        public static bool ControllaIndirizzoEstero(string valore, int campo)
        {
            if (valore == null || valore.Trim().Length == 0)
                return false;

            int lunghezza = valore.Trim().Length;
            switch (campo)
            {
                case 1: return lunghezza <= 52;
                case 2: return lunghezza <= 18;
                case 3: return lunghezza <= 36;
                case 4: return lunghezza <= 9;
                case 5: return true;
                default: return false;
            }
        }

        private static bool SoloCifre(string valore)
        {
            if (String.IsNullOrEmpty(valore))
                return false;
            foreach (char c in valore)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        private static string Testo(string valore)
        {
            return valore == null ? string.Empty : valore.Trim();
        }

        /// <summary>
        /// Controlli dell'intestazione del pacchetto. Ogni metodo rende 0 se il valore è
        /// corretto, 1 se è assente, 2 (o 3) se non è valido; il chiamante ne ricava il codice K.
        /// </summary>
        public static class ControllaPacchetto_NEW
        {
            /// <summary>
            /// 1 assente, 2 non è un anno di 4 cifre, 3 non è la campagna indicata (tipo e anno)
            /// oppure la campagna non è tra quelle caricate.
            /// </summary>
            public static int ControllaAnnoCampagna(string annoCampagna, string tipoCampagna, string annoCampagnaAttesa)
            {
                string anno = Testo(annoCampagna);
                if (anno.Length == 0)
                    return 1;
                if (anno.Length != 4 || !SoloCifre(anno))
                    return 2;
                if (anno != Testo(annoCampagnaAttesa) || Program.DATISISTEMA.GetParametro(tipoCampagna, anno, "ANNORICHIESTA") == null)
                    return 3;
                return 0;
            }

            /// <summary>
            /// 1 assente, 2 non è una delle versioni del tracciato (Program.VERSIONI_XML).
            /// </summary>
            public static int ControllaVersione(string versione, string tipoCampagna, string annoCampagna)
            {
                return ControllaFlagVersione(versione);
            }

            /// <summary>
            /// 1 assente o diversa dalla cifratura della prima e dell'ultima matricola del
            /// pacchetto (FunzioniHash.Cifra, come la scrive GestioneXML). I pacchetti TXT non
            /// hanno procedura e portano "N" (PacketRead, ImportaPacchetto), che è accettato.
            /// </summary>
            public static int ControllaProceduraAcquisizione(string procedura, string matricolaRif)
            {
                string valore = Testo(procedura);
                if (valore.Length == 0)
                    return 1;
                if (valore == "N")
                    return 0;
                if (valore != new FunzioniHash().Cifra(matricolaRif ?? string.Empty))
                    return 1;
                return 0;
            }

            /// <summary>
            /// 1 assente, 2 diverso dall'ANNORICHIESTA della campagna (o campagna non caricata).
            /// </summary>
            public static int ControllaAnnoRed(string annoReddito, string tipoCampagna, string annoCampagna)
            {
                string anno = Testo(annoReddito);
                if (anno.Length == 0)
                    return 1;
                Entry annoRichiesta = Program.DATISISTEMA.GetParametro(tipoCampagna, annoCampagna, "ANNORICHIESTA");
                if (annoRichiesta == null || anno != Testo(annoRichiesta.Valore))
                    return 2;
                return 0;
            }

            /// <summary>
            /// 1 assente, 2 diverso da "1" (ordinaria) e "2" (solleciti).
            /// </summary>
            public static int ControllaTipoCampagna(string tipoCampagna)
            {
                string tipo = Testo(tipoCampagna);
                if (tipo.Length == 0)
                    return 1;
                if (tipo != DichiarazioneReddituale.TIPO_CAMPAGNA_ORDINARIA_NUM && tipo != DichiarazioneReddituale.TIPO_CAMPAGNA_SOLLECITI_NUM)
                    return 2;
                return 0;
            }

            /// <summary>
            /// Il flag di presa visione c'è dal tracciato versione 4 (quello che GestioneXML
            /// legge e scrive, sempre con "1"): per le versioni precedenti non è richiesto.
            /// 1 assente, 2 diverso da "1".
            /// </summary>
            public static int ControllaFlagPresaVisione(string versione, string presaVisione)
            {
                int numeroVersione;
                if (!Int32.TryParse(Testo(versione), out numeroVersione) || numeroVersione < 4)
                    return 0;
                string flag = Testo(presaVisione);
                if (flag.Length == 0)
                    return 1;
                if (flag != "1")
                    return 2;
                return 0;
            }

            /// <summary>
            /// 1 assente, 2 non è una delle versioni del tracciato (Program.VERSIONI_XML).
            /// </summary>
            public static int ControllaFlagVersione(string versione)
            {
                string valore = Testo(versione);
                if (valore.Length == 0)
                    return 1;
                if (Array.IndexOf(Program.VERSIONI_XML, valore) < 0)
                    return 2;
                return 0;
            }
        }

        /// <summary>
        /// Forme a un argomento usate da FrmControlloPacchetti, dove la campagna è quella scritta
        /// nel pacchetto stesso.
        /// </summary>
        public static class ControllaPacchetto
        {
            /// <summary>
            /// 1 assente, 2 non è un anno di 4 cifre, 3 nessuna campagna caricata per quell'anno.
            /// </summary>
            public static int ControllaAnnoCampagna(string annoCampagna)
            {
                string anno = Testo(annoCampagna);
                if (anno.Length == 0)
                    return 1;
                if (anno.Length != 4 || !SoloCifre(anno))
                    return 2;
                if (Program.DATISISTEMA.GetParametro(DichiarazioneReddituale.TIPO_CAMPAGNA_ORDINARIA_NUM, anno, "ANNORICHIESTA") == null &&
                    Program.DATISISTEMA.GetParametro(DichiarazioneReddituale.TIPO_CAMPAGNA_SOLLECITI_NUM, anno, "ANNORICHIESTA") == null)
                    return 3;
                return 0;
            }

            public static int ControllaVersione(string versione)
            {
                return ControllaPacchetto_NEW.ControllaFlagVersione(versione);
            }

            public static int ControllaProceduraAcquisizione(string procedura, string matricolaRif)
            {
                return ControllaPacchetto_NEW.ControllaProceduraAcquisizione(procedura, matricolaRif);
            }

            /// <summary>
            /// 1 assente, 2 non è un anno di 4 cifre.
            /// </summary>
            public static int ControllaAnnoRed(string annoReddito)
            {
                string anno = Testo(annoReddito);
                if (anno.Length == 0)
                    return 1;
                if (anno.Length != 4 || !SoloCifre(anno))
                    return 2;
                return 0;
            }

            public static int ControllaTipoCampagna(string tipoCampagna)
            {
                return ControllaPacchetto_NEW.ControllaTipoCampagna(tipoCampagna);
            }
        }

        public static class ControllaFornitore
        {
            /// <summary>
            /// Controlla il fornitore del pacchetto con le regole della configurazione utente:
            /// aggiunge un esito T per ogni campo errato e in tal caso pone corretto a false.
            /// </summary>
            public static void Controlla(ANAGRAFICAFORNITORE fornitore, List<Entry> errori, ref bool corretto)
            {
                int erroriIniziali = errori.Count;
                string codice = Testo(fornitore.CODICEFORNITORE);
                string tipo = Testo(fornitore.TIPOFORNITORE);
                string ufficio = Testo(fornitore.CODICEUFFICIOFORNITORE);

                // Codice fiscale o partita IVA formalmente corretti.
                if (!Funzioni.ControllaUtente(codice, false, null))
                    AGGIUNGIERRORE("T001", errori);
                if (tipo != "CAF" && tipo != "LPR")
                    AGGIUNGIERRORE("T002", errori);
                // CAF: codice periferico di 3 cifre; professionista: il tipo 1-9 (Tipologiche.DecodificaUtente).
                else if ((tipo == "CAF" && !(ufficio.Length == 3 && SoloCifre(ufficio))) ||
                         (tipo == "LPR" && !(ufficio.Length == 1 && SoloCifre(ufficio) && ufficio != "0")))
                    AGGIUNGIERRORE("T003", errori);
                if (ControlloreTestata.ControllaCognome(Testo(fornitore.COGNOME)) != string.Empty)
                    AGGIUNGIERRORE("T004", errori);
                if (ControlloreTestata.ControllaNome(Testo(fornitore.NOME)) != string.Empty)
                    AGGIUNGIERRORE("T005", errori);
                if (Testo(fornitore.MAIL).Length > 0 && !ControllaEmail(fornitore.MAIL))
                    AGGIUNGIERRORE("T006", errori);
                if (ControlloreTestata.ControllaCap(Testo(fornitore.CAP)) != string.Empty)
                    AGGIUNGIERRORE("T007", errori);
                if (fornitore.DOMICILIAZIONE != 1 && fornitore.DOMICILIAZIONE != 2)
                    AGGIUNGIERRORE("T008", errori);
                if (Testo(fornitore.INDIRIZZO).Length == 0)
                    AGGIUNGIERRORE("T010", errori);
                if (Testo(fornitore.COMUNE).Length == 0)
                    AGGIUNGIERRORE("T011", errori);
                if (Testo(fornitore.PROVINCIA).Length == 0)
                    AGGIUNGIERRORE("T012", errori);
                if (Testo(fornitore.PEC).Length > 0 && !ControllaEmail(fornitore.PEC))
                    AGGIUNGIERRORE("T013", errori);
                if (Testo(fornitore.TELEFONO).Length > 0 && !Funzioni.ControllaNumerico(Testo(fornitore.TELEFONO)))
                    AGGIUNGIERRORE("T014", errori);
                if (Testo(fornitore.CELLULARE).Length > 0 && !Funzioni.ControllaNumerico(Testo(fornitore.CELLULARE)))
                    AGGIUNGIERRORE("T015", errori);
                if (Testo(fornitore.FAX).Length > 0 && !Funzioni.ControllaNumerico(Testo(fornitore.FAX)))
                    AGGIUNGIERRORE("T016", errori);

                // controllaDatiFornitore vuole almeno un telefono (o cellulare) e una email (o PEC).
                if (codice.Length > 0 && fornitore.MAIL != null && fornitore.PEC != null && fornitore.TELEFONO != null &&
                    fornitore.CELLULARE != null && !fornitore.controllaDatiFornitore())
                {
                    if (Testo(fornitore.MAIL).Length == 0 && Testo(fornitore.PEC).Length == 0)
                        AGGIUNGIERRORE("T006", errori);
                    if (Testo(fornitore.TELEFONO).Length == 0 && Testo(fornitore.CELLULARE).Length == 0)
                        AGGIUNGIERRORE("T014", errori);
                }

                if (errori.Count > erroriIniziali)
                    corretto = false;
            }
        }

        public static class ControllaDichiarazione_NEW
        {
            /// <summary>
            /// Controllo formale di una dichiarazione (acquisita a video, letta da un pacchetto XML
            /// o da un pacchetto TXT): matricola, date, tipo dichiarazione, soggetti e, per la
            /// dichiarazione normale, i redditi. Ogni anomalia è aggiunta a errori; gli avvisi
            /// (DichiarazioneReddituale.ControllaAvvisiNucleo) vanno in dich._listaAvvisi. Gli
            /// attributi assenti (null) sono anomalie, mai eccezioni. formato "TXT" è la
            /// dichiarazione costruita da LeggiPacchettoTxt, che ha codici dichiarazione propri,
            /// date facoltative a DateTime.MinValue e importi senza periodi; versione ed
            /// erroreFatale non cambiano le regole.
            /// </summary>
            public static void controlloFormanleDichiarazione(List<Entry> errori, DichiarazioneReddituale dich, string versione, bool erroreFatale, string formato)
            {
                // Come il lettore del pacchetto, una dichiarazione con un errore non è più valida.
                int erroriPrima = errori.Count;
                ControllaDichiarazione(errori, dich, formato);
                if (errori.Count > erroriPrima)
                    dich.dichiarazioneValida = false;
            }

            private static void ControllaDichiarazione(List<Entry> errori, DichiarazioneReddituale dich, string formato)
            {
                // Matricola: il suo codice d'errore, oppure D001 quando non si è potuta leggere.
                if (dich.MATRICOLA == null || !dich.MATRICOLA.fMatricolaValida)
                {
                    string chiave = dich.MATRICOLA == null ? "" : dich.MATRICOLA.ChiaveErroreMatricola();
                    AGGIUNGIERRORE(chiave == "" ? "D001" : chiave, errori);
                    return;
                }

                if (ImpostaData(dich.DATAPRESENTAZIONE, 3) == DATA_NON_VALIDA)
                    AGGIUNGIERRORE("D004", errori);
                if (Testo(dich.DATAACQUISIZIONE).Length > 0 && ImpostaData(dich.DATAACQUISIZIONE, 3) == DATA_NON_VALIDA)
                    AGGIUNGIERRORE("D005", errori);
                // Nelle dichiarazioni lette da un TXT (LeggiPacchettoTxt) una data facoltativa non
                // indicata vale DateTime.MinValue, cioè proprio "00010101": lì non è un errore.
                if (Testo(dich.DATAVARSTATOCIVILE).Length > 0 && ImpostaData(dich.DATAVARSTATOCIVILE, 2) == DATA_NON_VALIDA && formato != "TXT")
                    AGGIUNGIERRORE("D038", errori);

                // Acquisitore: se indicato, completo, con codice fiscale valido e congruente.
                if (Testo(dich.CFACQ).Length > 0 || Testo(dich.NOMEACQ).Length > 0 || Testo(dich.COGNOMEACQ).Length > 0)
                {
                    if (Testo(dich.CFACQ).Length == 0 || Testo(dich.NOMEACQ).Length == 0 || Testo(dich.COGNOMEACQ).Length == 0)
                        AGGIUNGIERRORE("D019", errori);
                    else if (!Funzioni.CheckCodiceFiscale(dich.CFACQ))
                        AGGIUNGIERRORE("D016", errori);
                    else
                    {
                        string esito = string.Empty;
                        if (!Funzioni.CheckCongruitaCodiceFiscale(dich.CFACQ, dich.COGNOMEACQ, dich.NOMEACQ, ref esito))
                            AGGIUNGIERRORE("D020", errori);
                    }
                }
                if (Testo(dich.DATANASCITAACQ).Length > 0 && ImpostaData(dich.DATANASCITAACQ, 1) == DATA_NON_VALIDA)
                    AGGIUNGIERRORE("D021", errori);

                // Tipo dichiarazione: nei TXT il codice dichiarazione va da 1 a 9 (ScompattaRighe);
                // altrimenti sono i tipi che Soggetto.IdentificaTipoDichiarazione riconosce.
                string tipoDichiarazione = FunzioniUC.getTipoDichiarazione(dich);
                Soggetto tipoDaVerificare = new Soggetto();
                tipoDaVerificare.TIPODICHIARAZIONE = tipoDichiarazione;
                bool tipoValido = formato == "TXT"
                    ? tipoDichiarazione.Length == 1 && tipoDichiarazione[0] >= '1' && tipoDichiarazione[0] <= '9'
                    : tipoDaVerificare.IdentificaTipoDichiarazione() != "Tipo dichiarazione errato";
                if (!tipoValido)
                    AGGIUNGIERRORE("D009", errori);

                // La dichiarazione annullata porta solo la matricola e le date.
                if (dich.FLAGANNULLATA == "S" || tipoDichiarazione == "9")
                    return;

                if (dich.Nucleo.COMPONENTIFAMIGLIA.Count == 0)
                {
                    AGGIUNGIERRORE("S001", errori);
                    return;
                }
                // Nella campagna ordinaria il titolare è sempre scritto nel pacchetto (GestioneXML).
                Soggetto titolare = dich.Nucleo.getTitolare();
                if (titolare == null && dich.TIPOCAMPAGNA == DichiarazioneReddituale.TIPO_CAMPAGNA_ORDINARIA_NUM)
                    AGGIUNGIERRORE("S025", errori);

                foreach (Soggetto soggetto in dich.Nucleo.COMPONENTIFAMIGLIA)
                {
                    ControllaSoggetto(errori, soggetto);
                    if (tipoDichiarazione == "1" && soggetto.TIPODICHIARAZIONE == "1" && !soggetto.ESCLUSODICHIARAZIONE)
                        ControllaImporti(errori, soggetto, dich, formato);
                }

                Soggetto coniuge = dich.Nucleo.getConiuge();
                if (titolare != null && coniuge != null && Funzioni.CheckCodiceFiscale(titolare.CF_RIENTRATO) && Funzioni.CheckCodiceFiscale(coniuge.CF_RIENTRATO))
                {
                    bool sessoCompatibile = true;
                    ControllaSessoTitolareConiugeIncompatibili(titolare.CF_RIENTRATO, coniuge.CF_RIENTRATO, errori, ref sessoCompatibile);
                }

                // Gli avvisi non sono errori: li aggiunge la dichiarazione stessa e un loro
                // problema non deve scartarla.
                try
                {
                    dich.ControllaAvvisiNucleo();
                }
                catch (Exception)
                {
                    dich._listaAvvisi.Clear();
                }
            }

            /// <summary>
            /// Anagrafica di un soggetto: tipo, codici fiscali e loro variazione, cognome e nome
            /// (caratteri di ControlloreTestata e congruenza con il codice fiscale), date.
            /// </summary>
            private static void ControllaSoggetto(List<Entry> errori, Soggetto soggetto)
            {
                string tipo = Testo(soggetto.TIPOSOGGETTO);
                if (tipo != "T" && tipo != "C" && tipo != "F")
                    AGGIUNGIERRORE("S007", errori);

                bool cfEmessoValido = Funzioni.CheckCodiceFiscale(soggetto.CODICEFISCALE);
                bool cfRientratoValido = Funzioni.CheckCodiceFiscale(soggetto.CF_RIENTRATO);
                if (!cfEmessoValido)
                    AGGIUNGIERRORE("S002", errori);
                if (!cfRientratoValido)
                    AGGIUNGIERRORE("S003", errori);

                // TIPOVARCF: 0 nessuna variazione, 1 e 2 codice variato, 3 nuovo soggetto (coniuge).
                string tipoVariazione = Testo(soggetto.TIPOVARCF);
                bool cfUguali = Testo(soggetto.CODICEFISCALE).ToUpper() == Testo(soggetto.CF_RIENTRATO).ToUpper();
                if (tipoVariazione != "0" && tipoVariazione != "1" && tipoVariazione != "2" && tipoVariazione != "3")
                    AGGIUNGIERRORE("S004", errori);
                else if ((tipoVariazione == "1" || tipoVariazione == "2") && cfUguali)
                    AGGIUNGIERRORE("S005", errori);
                else if (tipoVariazione == "0" && !cfUguali)
                    AGGIUNGIERRORE("S006", errori);
                else if (tipoVariazione == "3" && tipo != "C")
                    AGGIUNGIERRORE("S033", errori);

                bool cognomeValido = ControlloreTestata.ControllaCognome(Testo(soggetto.COGNOME)) == string.Empty;
                bool nomeValido = ControlloreTestata.ControllaNome(Testo(soggetto.NOME)) == string.Empty;
                if (!cognomeValido)
                    AGGIUNGIERRORE("S008", errori);
                if (!nomeValido)
                    AGGIUNGIERRORE("S009", errori);
                if (cognomeValido && nomeValido && cfRientratoValido)
                {
                    string esito = string.Empty;
                    if (!Funzioni.CheckCongruitaCodiceFiscale(soggetto.CF_RIENTRATO, soggetto.COGNOME, soggetto.NOME, ref esito))
                        AGGIUNGIERRORE(cfUguali ? "S010" : "S011", errori);
                }

                if (ImpostaData(soggetto.DATANASCITA, 1) == DATA_NON_VALIDA)
                    AGGIUNGIERRORE("S012", errori);
                if (Testo(soggetto.DATAEVENTO).Length > 0 && ImpostaData(soggetto.DATAEVENTO, 2) == DATA_NON_VALIDA)
                    AGGIUNGIERRORE("S015", errori);
            }

            /// <summary>
            /// Redditi di un soggetto rispetto all'elenco del suo tipo rigo: un reddito
            /// obbligatorio senza importi dà il codice OBBLIGATORIO del rigo (per A2, A3 e A4
            /// del titolare con lavoro autonomo i periodi attesi, R111-R113); un reddito
            /// facoltativo con importo, quando il soggetto non dichiara i facoltativi, dà il
            /// codice FACOLTATIVO; i periodi di A2, A3 e A4 devono avere anno e mesi (P).
            /// </summary>
            public static void controllaImportiSoggetto(List<Entry> errori, Soggetto soggetto, DichiarazioneReddituale dich)
            {
                ControllaImporti(errori, soggetto, dich, "XML");
            }

            /// <summary>
            /// Un TXT porta un solo importo per reddito, senza periodi: per il titolare con lavoro
            /// autonomo LeggiPacchettoTxt riempie solo A2, e A3 e A4 non vi hanno periodi attesi.
            /// </summary>
            private static void ControllaImporti(List<Entry> errori, Soggetto soggetto, DichiarazioneReddituale dich, string formato)
            {
                if (soggetto == null || soggetto.ElencoRedditi == null)
                    return;

                string flagAutonomo = dich.MATRICOLA.FlagLavoroAutonomo.Key == null ? "" : dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString().Trim();
                foreach (TIPOREDDITO reddito in soggetto.ElencoRedditi)
                {
                    if (reddito == null || reddito.IDRIGO == null)
                        continue;
                    string rigo = reddito.IDRIGO.Trim();
                    List<IMPORTIPERIODO> periodi = PeriodiDichiarati(reddito);
                    int totale = 0;
                    foreach (IMPORTIPERIODO periodo in periodi)
                        totale += periodo.IMPORTO;

                    // Importo è il totale di A2-A4 del titolare che il pacchetto porta senza periodi.
                    if (reddito.OBBLIGATORIO == "1" && periodi.Count == 0 && reddito.Importo == 0)
                    {
                        if (Testo(soggetto.TIPOSOGGETTO) == "T" && flagAutonomo != "0" && (rigo == "A2" || rigo == "A3" || rigo == "A4"))
                        {
                            if (formato != "TXT")
                                AGGIUNGIERRORE(rigo == "A2" ? "R111" : rigo == "A3" ? "R112" : "R113", errori);
                        }
                        else
                            AGGIUNGIERRORE(TabellaCodificaEsiti.getCodiceErroreReddito(rigo, TabellaCodificaEsiti.TipoErroreReddito.OBBLIGATORIO), errori);
                    }
                    else if (reddito.OBBLIGATORIO != "1" && totale != 0 && Testo(soggetto.DICHIARATO) != "1")
                    {
                        AGGIUNGIERRORE(TabellaCodificaEsiti.getCodiceErroreReddito(rigo, TabellaCodificaEsiti.TipoErroreReddito.FACOLTATIVO), errori);
                    }

                    if (rigo == "A2" || rigo == "A3" || rigo == "A4")
                    {
                        foreach (IMPORTIPERIODO periodo in periodi)
                        {
                            if (Testo(periodo.ANNOREDDITO).Length == 0)
                                AGGIUNGIERRORE(TabellaCodificaEsiti.getCodiceErrorePeriodo(rigo, TabellaCodificaEsiti.TipoErrorePeriodo.ANNOREDDITO), errori);
                            if (!MeseValido(periodo.MESEINIZIO))
                                AGGIUNGIERRORE(TabellaCodificaEsiti.getCodiceErrorePeriodo(rigo, TabellaCodificaEsiti.TipoErrorePeriodo.MESEINIZIO), errori);
                            if (!MeseValido(periodo.MESEFINE))
                                AGGIUNGIERRORE(TabellaCodificaEsiti.getCodiceErrorePeriodo(rigo, TabellaCodificaEsiti.TipoErrorePeriodo.MESEFINE), errori);
                        }
                    }
                }
            }

            /// <summary>
            /// Titolare e coniuge dello stesso sesso (dal giorno di nascita del codice fiscale,
            /// più 40 per le donne): S029 e valido a false.
            /// </summary>
            public static void ControllaSessoTitolareConiugeIncompatibili(string cfTitolare, string cfConiuge, List<Entry> errori, ref bool valido)
            {
                string sessoTitolare = Sesso(cfTitolare);
                string sessoConiuge = Sesso(cfConiuge);
                if (sessoTitolare != "" && sessoTitolare == sessoConiuge)
                {
                    AGGIUNGIERRORE("S029", errori);
                    valido = false;
                }
            }

            /// <summary>
            /// Gli importi di un reddito (IMPORTIRED, IMPORTIPREVENTIVO, fino al primo vuoto),
            /// caricati dal database, dalla maschera o dal pacchetto.
            /// </summary>
            private static List<IMPORTIPERIODO> PeriodiDichiarati(TIPOREDDITO reddito)
            {
                List<IMPORTIPERIODO> periodi = new List<IMPORTIPERIODO>();
                foreach (IMPORTIPERIODO[] elenco in new IMPORTIPERIODO[][] { reddito.IMPORTIRED, reddito.IMPORTIPREVENTIVO })
                {
                    if (elenco == null)
                        continue;
                    foreach (IMPORTIPERIODO periodo in elenco)
                    {
                        if (periodo == null)
                            break;
                        periodi.Add(periodo);
                    }
                }
                return periodi;
            }

            /// <summary>
            /// "F" se il giorno di nascita (posizioni 10-11, con le lettere dell'omocodia) supera
            /// 40, "M" altrimenti, "" se non si legge (come LeggiPacchettoTxt.getSessoSoggetto).
            /// </summary>
            private static string Sesso(string codiceFiscale)
            {
                string cf = Testo(codiceFiscale).ToUpper();
                if (cf.Length != 16)
                    return "";
                string giorno = "";
                foreach (char c in cf.Substring(9, 2))
                    giorno += "LMNPQRSTUV".IndexOf(c) >= 0 ? "LMNPQRSTUV".IndexOf(c).ToString() : c.ToString();
                int valore;
                if (!Int32.TryParse(giorno, out valore))
                    return "";
                return valore > 40 ? "F" : "M";
            }

            private static bool MeseValido(string mese)
            {
                int valore;
                return Int32.TryParse(Testo(mese), out valore) && valore >= 1 && valore <= 12;
            }
        }

        /// <summary>
        /// Controllo formale della dichiarazione della vecchia maschera frmDichiarazioni.
        /// </summary>
        public static class ControllaDichiarazione
        {
            public static void controlloFormanleDichiarazione(List<Entry> errori, Dichiarazione dich)
            {
                if (dich.MATRICOLA == null || !dich.MATRICOLA.fMatricolaValida)
                {
                    string chiave = dich.MATRICOLA == null ? "" : dich.MATRICOLA.ChiaveErroreMatricola();
                    AGGIUNGIERRORE(chiave == "" ? "D001" : chiave, errori);
                    return;
                }
                if (ImpostaData(dich.DATAPRESENTAZIONE, 3) == DATA_NON_VALIDA)
                    AGGIUNGIERRORE("D004", errori);
                if (Testo(dich.DATAVARSTATOCIVILE).Length > 0 && ImpostaData(dich.DATAVARSTATOCIVILE, 2) == DATA_NON_VALIDA)
                    AGGIUNGIERRORE("D038", errori);
            }
        }
    }
}
