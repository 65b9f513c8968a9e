using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Xml.Serialization;
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.BusinessLogicLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    [Serializable()]
    public class DichiarazioneReddituale
    {
        #region Costanti

        public const string TIPO_CAMPAGNA_ORDINARIA_NUM = "1";
        public const string TIPO_CAMPAGNA_SOLLECITI_NUM = "2";

        public const string TIPO_CAMPAGNA_ORDINARIA = "Ordinaria";
        public const string TIPO_CAMPAGNA_SOLLECITO = "Sollecito";

        public const string FLAG_STATO_DICHIARAZIONE_BOZZA = "B";
        public const string FLAG_STATO_DICHIARAZIONE_ACQUISITA = "A";
        public const string FLAG_STATO_DICHIARAZIONE_TRASMESSA = "T";
        public const string FLAG_STATO_DICHIARAZIONE_TRASMESSO_ANNULLAMENTO = "C";

        public const string FASE_DICHIARAZIONE_INSERIMENTO = "I";
        public const string FASE_DICHIARAZIONE_MODIFICA = "M";

        public const string TITOLARE_PRESENTE = "S";
        public const string TITOLARE_ASSENTE = "N";

        #endregion


        #region MappaElencoRedditi (Proprietà Statica)

        public static Dictionary<string, System.Data.DataSet> MappaElencoRedditi = new Dictionary<string, System.Data.DataSet>();

        #endregion

        #region Proprietà
        /// <summary>
        /// La proprietà Nucleo è di tipo classe e definisce l'oggetto di 
        /// tipo classe Famliglia che conterrà i componenti del nucleo e il DataSet dei parametri di sistema a loro collegati.
        /// Si è instanziatata come variabile d'istanza per non creare problemi di referenziazione nulla
        /// nel caso si andasse a cercare una malformazione di progetto inesistente.
        /// </summary>
        public Famiglia Nucleo = new Famiglia();

        /// <summary>
        /// La proprietà Matricola è di tipo classe e definisce l'oggetto di 
        /// tipo classe che contiene la matricola del dichiarante.
        /// </summary>
        public Matricola MATRICOLA = new Matricola();

        /// <summary>
        /// La proprietà ENTE è di tipo stringa e definisce il codice 
        /// dell'ente che gestisce la dichiarazione.
        /// </summary>
        public string ENTE;

        /// <summary>
        /// La proprietà RIGHI è di tipo stringa e definisce la lista dei codici dei righi della dichiarazione.
        /// </summary>
        public string RIGHI;

        /// <summary>
        /// La proprietà CON è di tipo stringa e definisce la presenza o meno del coniuge ( se = 1 presente; se = 0 assente )
        /// Se = 1 il coniuge viene caricato come componente del nucleo ma senza sottodichiarazione.
        /// </summary>
        public string CON;

        /// <summary>
        /// La proprietà FIGLI è di tipo stringa e definisce il numero di figli presenti nel nucleo.
        /// </summary>
        public string FIGLI = "0";

        /// <summary>
        /// La proprietà FAC è di tipo stringa e definisce se ci sono figli indipendenti ('S'|'N').
        /// </summary>
        public string FAC = "N";

        /// <summary>
        /// La proprietà DATAPRESENTAZIONE è di tipo stringa e definisce la data nella quale il contribuente ha presentato la dichiarazione.
        /// </summary>
        public string DATAPRESENTAZIONE = "";

        /// <summary>
        /// La proprietà DATATRASMISSIONE è di tipo stringa e definisce la data nella quale la dichiarazione è stata trasmessa ovvero acquisita.
        /// </summary>
        public string DATATRASMISSIONE = "";

        /// <summary>
        /// La proprietà PACCHETTO è di tipo stringa e definisce il flag che indica se appartiene ad un pacchetto.
        /// </summary>
        public string PACCHETTO;

        /// <summary>
        /// La proprietà FLAGSTATOLAVORAZIONE è di tipo stringa e definisce lo stato della dichiarazione (A|B|T|C)
        /// Acquisito, Bozza, Trasmesso, Trasmesso Annullamento.
        /// </summary>
        public string FLAGSTATOLAVORAZIONE = "B";

        /// <summary>
        /// La proprietà FLAGANNULLATA è di tipo stringa e definisce se la dichiarazione è stata annullata o no ('S'|'N')
        /// </summary>
        public string FLAGANNULLATA = "N";

        /// <summary>
        /// La proprietà DATAACQUISIZIONE è di tipo stringa e definisce la data di acquisizione della dichiarazione.
        /// inizializzata con la data di sistema quasi a definire la data di creazione della dichairazione.
        /// </summary>
        public string DATAACQUISIZIONE = DateTime.Now.ToString("dd/MM/yyyy");

        /// <summary>
        /// La proprietà FLAGDELEGA è di tipo stringa e definisce il flag per la delega.
        /// </summary>
        public string FLAGDELEGA = "0";

        /// <summary>
        /// La proprietà EMAIL è di tipo stringa e definisce la email del contribuente.
        /// </summary>
        public string EMAIL;

        /// <summary>
        /// La proprietà PEC è di tipo stringa e definisce la pec del contribuente.
        /// </summary>
        public string PEC;

        /// <summary>
        /// La proprietà TELEFONO è di tipo stringa e definisce il telefono del contribuente.
        /// </summary>
        public string TELEFONO;

        /// <summary>
        /// La proprietà CELLULARE è di tipo stringa e definisce il telefono cellulare del contribuente.
        /// </summary>
        public string CELLULARE;
      
        /// <summary>
        /// La proprietà ID_RIGHI è di tipo stringa e definisce la lista dei codici dei righi selezionati dall'operatore.
        /// </summary>
        public string ID_RIGHI;

        /// <summary>
        /// La proprietà TIPODICHIARANTE è di tipo stringa che definisce il ruolo del dichiarante.
        /// </summary>
        public string TIPODICHIARANTE;

        /// <summary>
        /// La proprietà SOGGETTODICHIARANTE è di tipo stringa che definisce il soggetto 
        /// che ha effettuato la dichiarazione ed è diverso da quello che ha presentato la dichiarazione.
        /// </summary>
        public string SOGGETTODICHIARANTE;

        /// <summary>
        /// La proprietà DSTIPODICHIARANTE è sempre collegata alla dichiarazione e contiene il valore di TIPODICHIARANTE
        /// se TIPODICHIARANTE = 99.
        /// </summary>
        public string DSTIPODICHIARANTE;

        /// <summary>
        /// La proprietà STATOCIVILERIENTRATO è di tipo stringa e contiene lo stato civile rientrato dell'utente.
        /// </summary>
        public string STATOCIVILERIENTRATO;

        /// <summary>
        /// La proprietà DATAVARSTATOCIVILE è di tipo stringa e contiene la
        /// data di variazione stato civile dell'utente.
        /// </summary>
        public string DATAVARSTATOCIVILE;
        #region Nuovi Campi per la gestione solleciti

        /// <summary>
        /// La proprietà TIPOCAMPAGNA è di tipo stringa e contiene il tipo della dichiarazione 
        /// da effettuare ovvero ORDINARIA o SOLLECITO.
        /// </summary>
        public string TIPOCAMPAGNA;

        /// <summary>
        /// La proprietà COMPOSOLLECITO è di tipo stringa e contiene l'esito del sollecito.
        /// (Esito = 1|2).
        /// </summary>
        public string COMPOSOLLECITO;

        /// <summary>
        /// La proprietà ANNOCAMPAGNA è di tipo stringa e contiene l'anno di campagna della dichiarazione.
        /// </summary>
        public string ANNOCAMPAGNA;
        #endregion
        /// <summary>
        /// La proprietà TIPODICHIARAZIONE è di tipo stringa e contiene il tipo di dichiarazione presentata.
        /// </summary>
        public string TIPODICHIARAZIONE;
         

        /// <summary>
        /// La proprietà TIT è di tipo stringa e definisce il titolare.
        /// </summary>
        public string TIT;

        #region Nuovi Campi per l'acquisizione delle dichiarazioni via WEB

        /// <summary>
        /// La proprietà COGNOMEACQ è di tipo string e definisce il cognome 
        /// dell'utente che ha compilato la dichiarazione.
        /// </summary>
        public string COGNOMEACQ;

        /// <summary>
        /// La proprietà NOMEACQ è di tipo string e definisce il nome 
        /// dell'utente che ha compilato la dichiarazione.
        /// </summary>
        public string NOMEACQ;

        /// <summary>
        /// La proprietà CFACQ è di tipo string e definisce il codice fiscale 
        /// dell'utente che ha compilato la dichiarazione.
        /// </summary>
        public string CFACQ;

        /// <summary>
        /// La proprietà DATANASCITAACQ è di tipo string e definisce la data di nascita 
        /// dell'utente che ha compilato la dichiarazione via web.
        /// </summary>
        public string DATANASCITAACQ;

        /// <summary>
        /// La proprietà PRESENTATODA è di tipo string e definisce il flag 
        /// che definisce l'identità del dichiarante.
        /// 0: no = non presentata dal titolare ma da un soggetto delegato.
        /// 1: si = presentata dal titolare o da chi ne ha la rappresentanza
        /// legale alla presentazione.
        /// </summary>
        public string PRESENTATODA;

        /// <summary>
        /// La proprietà TIPOSOGGPRESENTAZIONE è di tipo string e definisce la tipologia 
        /// del soggetto che ha effettuato l'acquisizione (minore - tutore, erede, ecc)
        /// </summary>
        public string TIPOSOGGPRESENTAZIONE;

        /// <summary>
        /// La proprietà DSTIPOSOGGPRESENTAZIONE è di tipo string e contiene la descrizione
        /// della tipologia del soggetto a fini di stampa.
        /// </summary>
        public string DSTIPOSOGGPRESENTAZIONE;

        /// <summary>
        /// La proprietà NOMEPRESENTAZIONE è di tipo string e definisce il
        /// nome del soggetto che ha effettuato l'acquisizione.
        /// </summary>
        public string NOMEPRESENTAZIONE;

        /// <summary>
        /// La proprietà COGNOMEPRESENTAZIONE è di tipo string e definisce il
        /// cognome del soggetto che ha effettuato l'acquisizione.
        /// </summary>
        public string COGNOMEPRESENTAZIONE;

        #endregion



        /// <summary>
        /// La proprietà RE_Indirizzo è di tipo stringa e definisce il nome della 
        /// via di residenza del dichiarante.  
        /// </summary>
        public string RE_Indirizzo;

        /// <summary>
        /// La proprietà RE_NumeroCivico è di tipo stringa e definisce il numero civico 
        /// di residenza del dichiarante.  
        /// </summary>
        public string RE_NumeroCivico;

        /// <summary>
        /// La proprietà RE_Comune è di tipo stringa e definisce il comune di residenza 
        /// del dichiarante.  
        /// </summary>
        public string RE_Comune;

        /// <summary>
        /// La proprietà RE_Stato è di tipo stringa e definisce lo stato di residenza del dichiarante.  
        /// </summary>
        public string RE_Stato;

        /// <summary>
        /// La proprietà RE_CAP è di tipo stringa e definisce il cap di residenza del dichiarante.  
        /// </summary>
        public string RE_CAP;

        /// <summary>
        /// La proprietà ModificaDic è di tipo booleano e se true definisce il caricamento della dichiarazione in
        /// FASE DI VARIAZIONE FAMILIARI.
        /// </summary>
        public bool ModificaDic = false;

        /// <summary>
        /// La proprietà Rettifica è di tipo booleano.
        /// </summary>
        public bool Rettifica;

        /// <summary>
        /// La proprietà COGNOMEDICHIARANTE è di tipo stringa e contiene il cognome del dichiarante.
        /// </summary>
        public string COGNOMEDICHIARANTE = "";

        /// <summary>
        /// La proprietà NOMEDICHIARANTE è di tipo stringa e contiene il nome del dichiarante.
        /// </summary>
        public string NOMEDICHIARANTE = "";

        /// <summary>
        /// La proprietà OBBLIGORED è di tipo stringa e definisce l'obbligo reddituale.
        /// </summary>
        public string OBBLIGORED = "0";

        /// <summary>
        /// La proprietà TIPOANNULLAMENTO è di tipo stringa e definisce il tipo di annullamento.
        /// </summary>
        public string TIPOANNULLAMENTO = "0";

        /// <summary>
        /// La proprietà FASEDICHIARAZIONE è di tipo stringa e definisce la fase della dichiarazione (I|M).
        /// </summary>
        public string FASEDICHIARAZIONE = "I";

        /// <summary>
        /// La proprietà dichiarazioneValida è di tipo booleano e indica se la dichiarazione è valida.
        /// </summary>
        public bool dichiarazioneValida = true;

        /// <summary>
        /// La lista degli avvisi della dichiarazione.
        /// </summary>
        public List<Entry> _listaAvvisi = new List<Entry>();

        /// <summary>
        /// La lista degli errori dei controlli della dichiarazione.
        /// </summary>
        public List<Entry> _listaErroricontrolli = new List<Entry>();
	    #endregion

        #region CaricaDichiarazione
        /// <summary>
        /// Il metodo CaricaDichiarazione
        /// Ha come scopo il caricamento della dichiarazione dalla tabella DICHIARAZIONI.
        /// Il metodo non prende nessun parametro.
        /// forza la dichairazione eseguendo anche il caricamento del nucleo.
        /// </summary>
        /// <returns>il valore di ritorno è TRUE se tutto è andato bene FALSE altrimenti
        /// </returns>
        public bool CaricaDichiarazione()
        {
            //La variaile GestioneQuery utilizzata per l'accesso ai dati.
            GestioneQuery gq = new GestioneQuery();

            //Il comando che verrà utilizzato.
            string Comando = String.Empty;

            //Il DataSet che verrà riempito quando avremo eseguito la select
            DataSet dsDICHIARAZIONE = null;
            string annoRichiedo;
            string annoPreventivo;

            annoRichiedo = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
            annoPreventivo = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore;

            //Costruzione del comando.
            Comando = "SELECT * FROM " + NomiTabelle.Dichiarazioni + " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')";
            Comando += " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "' AND TIPOCAMPAGNA ='" + TIPOCAMPAGNA + "'";

            //Esecuzione della query
            dsDICHIARAZIONE = gq.EseguiRicerca(Comando);

            //Se il dataset non è null abbiamo eseguito correttamente.. 
            if (dsDICHIARAZIONE != null)
            {
                //Se il dataset non è vuoto
                if (dsDICHIARAZIONE.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        //Valorizza viene eseguito solo se non si rilevano errori 
                        //di connessione; nel caso di DataRow = NULL; il dichiarante non viene
                        //ovviamente caricato per nessun valore.
                        Valorizza(dsDICHIARAZIONE.Tables[0].Rows[0]);
                        if (!(TIPOANNULLAMENTO == "" || TIPOANNULLAMENTO == null || TIPOANNULLAMENTO.Trim() == "0"))
                        {
                            FLAGANNULLATA = "S";
                        }

                        Nucleo = new Famiglia();
                        //Instanzia la Famiglia e carica il nucleo.
                        string idRigo = ID_RIGHI;



                        if (ANNOCAMPAGNA == "2015" && idRigo == "09")
                            idRigo = "18";

                        bool esito = Nucleo.cercaNucleo(
                            MATRICOLA.MatricolaCompleta,
                            idRigo,
                            TIPOCAMPAGNA,
                            ANNOCAMPAGNA);
                        if (esito)
                        {
                            if (!(Nucleo.Errore == ""))
                            {
                                return false;
                            }
                            else
                            {
                                settaStatoCivileRientrato();
                            }

                        }

                        if (string.IsNullOrEmpty(TIPODICHIARAZIONE))
                        {
                            TIPODICHIARAZIONE = FunzioniUC.getTipoDichiarazione(this);
                        }

                        if (string.IsNullOrEmpty(TIT))
                        {
                            Soggetto soggettor = Nucleo.getTitolare();
                            if (soggettor != null)
                            {
                                TIT = "S";
                            }
                            else
                            {
                                TIT = "N";
                            }
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                //Se il dataset è vuoto allora non c'è nessuna dichiarazione
                else
                {
                    return false;
                }
            }
            else
            {
                //La query è andata in errore 
                return false;
            }
            return true;
        }
        #endregion

        #region settaStatoCivileRientrato
        private void settaStatoCivileRientrato()
        {
            Soggetto t = Nucleo.getTitolare();
            if (t != null)
            if (t.STATOCIVILE != MATRICOLA.CodiceStatoCivile.Key.ToString().Trim())
            {
                // Aggiorna DataVarStatoCivile
                if (!string.IsNullOrEmpty(t.STATOCIVILE))
                {
                    DATAVARSTATOCIVILE = t.DATAVARSTATOCIVILE;
                    STATOCIVILERIENTRATO = t.STATOCIVILE;
                }
            }
            else
                STATOCIVILERIENTRATO = MATRICOLA.CodiceStatoCivile.Key.ToString();
        }
        #endregion

        #region SalvaDichiarazioneConSoggettoERedditi
        /// <summary>
        /// Il metodo SalvaDichiarazioneConSoggettoERedditi
        /// Ha come scopo l'update della dichiarazione, il salvataggio o l'update del soggetto
        /// ed eventualmente il salvataggio dei suoi redditi.
        /// </summary>
        /// <returns>il valore di ritorno è 0 se tutto è andato bene 1 altrimenti</returns>
        public int SalvaDichiarazioneConSoggettoERedditi(Soggetto sog, bool redditi)
        {
            int errore = 0;
            /*La variaile GestioneQuery utilizzata per l'accesso ai dati. 
              (oggetto di connessione all'origine dati e fornisce i metodi di gestione di operazioni DML in tal senso)*/
            GestioneQuery gq = new GestioneQuery();
            string Comando = String.Empty; //Il comando che verrà utilizzato.

            string annoRichiedo;
            string annoPreventivo;

            annoRichiedo = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
            annoPreventivo = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore;

            List<string> ListaQuery = new List<string>();

            //caricamento dati della dichiarazione
            Comando = "UPDATE " + NomiTabelle.Dichiarazioni + " SET ";
            Comando = Comando + "ENTE = '" + ENTE + "',";
            Comando = Comando + "RIGHI = '" + RIGHI + "',";
            Comando = Comando + "CON = '" + CON + "',";
            Comando = Comando + "FIGLI = '" + FIGLI.PadLeft(2, '0') + "',";
            Comando = Comando + "FAC = '" + FAC + "',";

            //Se la data di presentazione è vuota..
            if ((DATAPRESENTAZIONE.Trim().Length == 0))
            {
                Comando = Comando + "DATAPRESENTAZIONE =null,";
            }
            else
            {
                Comando = Comando + "DATAPRESENTAZIONE = '" + DATAPRESENTAZIONE + "',";
            }

            if ((DATATRASMISSIONE.Trim().Length == 0))
            {
                Comando = Comando + "DATATRASMISSIONE =null,";
            }
            else if (Convert.ToDateTime(DATATRASMISSIONE) < new DateTime(1900, 1, 1))
            {
                Comando = Comando + "DATATRASMISSIONE =null,";
            }
            else
            {
                Comando = Comando + "DATATRASMISSIONE = '" + DATATRASMISSIONE + "',";
            }

            Comando = Comando + "PACCHETTO = '" + PACCHETTO + "',";
            Comando = Comando + "FLAGSTATOLAVORAZIONE = '" + FLAGSTATOLAVORAZIONE + "',";
            Comando = Comando + "FLAGDELEGA = '" + FLAGDELEGA + "', ";
            Comando = Comando + "EMAIL = '" + FunzioniUC.getStringQuoted(EMAIL) + "', ";
            Comando = Comando + "PEC = '" + FunzioniUC.getStringQuoted(PEC) + "', ";
            Comando = Comando + "TELEFONO = '" + FunzioniUC.getStringQuoted(TELEFONO) + "', ";
            Comando = Comando + "CELLULARE = '" + FunzioniUC.getStringQuoted(CELLULARE) + "', ";
            Comando = Comando + "FLAGANNULLATA = '" + FLAGANNULLATA + "', ";
            Comando = Comando + "TIPOANNULLAMENTO = '" + TIPOANNULLAMENTO + "',";
            if (SOGGETTODICHIARANTE == null)
            {
                Comando = Comando + "SOGGETTODICHIARANTE ='',";
            }
            else
            {
                Comando = Comando + "SOGGETTODICHIARANTE ='" + SOGGETTODICHIARANTE + "',";
            }
            if (TIPODICHIARANTE == null)
            {
                Comando = Comando + "TIPODICHIARANTE = '',";
            }
            else
            {
                Comando = Comando + "TIPODICHIARANTE = '" + TIPODICHIARANTE + "',";
            }
            Comando = Comando + "OBBLIGORED = '" + OBBLIGORED + "', ";

            if (string.IsNullOrEmpty(COGNOMEDICHIARANTE))
                Comando = Comando + "COGNOMEDICHIARANTE = null, ";
            else
                Comando = Comando + "COGNOMEDICHIARANTE = '" + FunzioniUC.getStringQuoted(COGNOMEDICHIARANTE) + "', ";

            if (string.IsNullOrEmpty(NOMEDICHIARANTE))
                Comando = Comando + "NOMEDICHIARANTE = null, ";
            else
                Comando = Comando + "NOMEDICHIARANTE = '" + FunzioniUC.getStringQuoted(NOMEDICHIARANTE) + "', ";

            if (string.IsNullOrEmpty(DSTIPODICHIARANTE))
                Comando = Comando + "DSTIPODICHIARANTE = null, ";
            else
                Comando = Comando + "DSTIPODICHIARANTE = '" + FunzioniUC.getStringQuoted(DSTIPODICHIARANTE) + "', ";

            if (string.IsNullOrEmpty(TIPOCAMPAGNA))
                Comando = Comando + "TIPOCAMPAGNA = null, ";
            else
                Comando = Comando + "TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "', ";

            if (string.IsNullOrEmpty(COMPOSOLLECITO))
                Comando = Comando + "COMPOSOLLECITO = null, ";
            else
                Comando = Comando + "COMPOSOLLECITO = '" + COMPOSOLLECITO + "', ";

            if (string.IsNullOrEmpty(TIPODICHIARAZIONE))
                Comando = Comando + "TIPODICHIARAZIONE = null, ";
            else
                Comando = Comando + "TIPODICHIARAZIONE = '" + TIPODICHIARAZIONE + "', ";

            if (string.IsNullOrEmpty(TIT))
                Comando = Comando + "TIT = null, ";
            else
                Comando = Comando + "TIT = '" + TIT + "', ";

            Comando = Comando + "PRESENTATODA = '" + PRESENTATODA + "', ";
            Comando = Comando + "TIPOSOGGPRESENTAZIONE = '" + TIPOSOGGPRESENTAZIONE + "', ";
            Comando = Comando + "DSTIPOSOGGPRESENTAZIONE = '" + DSTIPOSOGGPRESENTAZIONE + "', ";
            Comando = Comando + "NOMEPRESENTAZIONE = '" + FunzioniUC.getStringQuoted(NOMEPRESENTAZIONE) + "', ";
            Comando = Comando + "COGNOMEPRESENTAZIONE = '" + FunzioniUC.getStringQuoted(COGNOMEPRESENTAZIONE) + "', ";
            Comando = Comando + "COGNOMEACQ = '" + FunzioniUC.getStringQuoted(COGNOMEACQ) + "', ";
            Comando = Comando + "NOMEACQ = '" + FunzioniUC.getStringQuoted(NOMEACQ) + "', ";
            Comando = Comando + "CFACQ = '" + CFACQ + "', ";
            Comando = Comando + "DATANASCITAACQ = '" + DATANASCITAACQ + "', ";

            if (string.IsNullOrEmpty(RE_CAP))
                Comando = Comando + " RE_CAP = null,";
            else
                Comando = Comando + " RE_CAP ='" + RE_CAP + "',";

            if (string.IsNullOrEmpty(RE_Comune))
                Comando = Comando + " RE_Comune = null,";
            else
                Comando = Comando + " RE_Comune = '" + RE_Comune + "',";

            if (string.IsNullOrEmpty(RE_Indirizzo))
                Comando = Comando + " RE_Indirizzo = null,";
            else
                Comando = Comando + " RE_Indirizzo = '" + FunzioniUC.getStringQuoted(RE_Indirizzo) + "',";

            if (string.IsNullOrEmpty(RE_NumeroCivico))
                Comando = Comando + " RE_NumeroCivico = null,";
            else
                Comando = Comando + " RE_NumeroCivico = '" + RE_NumeroCivico + "',";

            if (string.IsNullOrEmpty(RE_Stato))
                Comando = Comando + " RE_Stato = null,";
            else
                Comando = Comando + " RE_Stato = '" + RE_Stato + "',";


            if (string.IsNullOrEmpty(ANNOCAMPAGNA))
                Comando = Comando + "ANNOCAMPAGNA = null";
            else
                Comando = Comando + "ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "'";

            Comando = Comando + " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')";
            Comando = Comando + " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "'";
            Comando = Comando + " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "'";
            ListaQuery.Add(Comando);

            string comando = "";
            //In base al tipo di scrittura che dovremo eseguire, decidiamo il comando:
            switch (sog.FASESOGGETTO)
            {
                //Inserimento del nuovo soggetto
                case FASE_DICHIARAZIONE_INSERIMENTO:
                    comando += "INSERT INTO " + NomiTabelle.Soggetti + " (";
                    comando += "MATRICOLA,CODICEFISCALE,CF_RIENTRATO,COGNOME,NOME,DATANASCITA,";
                    comando += "TIPOSOGGETTO,TIPOVARCF,EVENTO,DATAEVENTO, DOCUMENTATO, DICHIARATO,";
                    comando += "TIPODICHIARAZIONE, OBBLIGORED,STATOCIVILE, DATAVARSTATOCIVILE,";
                    comando += "VARIAZIONERED, FLAGRINUNCIA";
                    comando += ",ANNOCAMPAGNA";
                    comando += ",TIPOCAMPAGNA";
                    comando += ", RE_CAP, RE_Comune, RE_Indirizzo, RE_NumeroCivico, RE_Stato";
                    comando += ") VALUES ('" + sog.MATRICOLA + "','" + sog.CODICEFISCALE + "','" + sog.CF_RIENTRATO + "',";
                    comando += "'" + FunzioniUC.getStringQuoted(sog.COGNOME) + "','" + FunzioniUC.getStringQuoted(sog.NOME) + "',";
                    if (sog.DATANASCITA.Trim().Length == 0)
                    {
                        comando += "null,'";
                    }
                    else
                    {
                        //La data deve essere nel formato YYYYMMDD.
                        if (sog.DATANASCITA.Contains('/') || sog.DATANASCITA.Trim().Length > 8)
                        {
                            sog.DATANASCITA = sog.DATANASCITA.Substring(6, 4) + sog.DATANASCITA.Substring(3, 2) + sog.DATANASCITA.Substring(0, 2);
                        }
                        comando += "'" + sog.DATANASCITA + "','";

                    }
                    comando += sog.TIPOSOGGETTO + "','" + sog.TIPOVARCF + "','" + sog.EVENTO + "',";
                    if (sog.DATAEVENTO.Trim().Length == 0)
                    {
                        comando += "null,'";
                    }
                    else
                    {
                        if (sog.DATAEVENTO.Contains('/') || sog.DATAEVENTO.Trim().Length > 8)
                        {
                            sog.DATAEVENTO = sog.DATAEVENTO.Substring(6, 4) + sog.DATAEVENTO.Substring(3, 2) + sog.DATAEVENTO.Substring(0, 2);
                        }
                        comando += "'" + sog.DATAEVENTO + "','";
                    }

                    comando += sog.DOCUMENTATO + "','" + sog.DICHIARATO + "','" + sog.TIPODICHIARAZIONE + "','" + sog.OBBLIGORED + "',";
                    if (sog.STATOCIVILE == null)
                    {
                        comando += "null,";
                    }
                    else
                    {
                        comando += "'" + sog.STATOCIVILE + "',";
                    }
                    if (sog.DATAVARSTATOCIVILE == null || sog.DATAVARSTATOCIVILE.Trim().Length == 0)
                        comando += "null,";
                    else
                    {
                        if (sog.DATAVARSTATOCIVILE.Contains('/') || sog.DATAVARSTATOCIVILE.Trim().Length > 8)
                        {
                            sog.DATAVARSTATOCIVILE = sog.DATAVARSTATOCIVILE.Substring(6, 4) + sog.DATAVARSTATOCIVILE.Substring(3, 2) + sog.DATAVARSTATOCIVILE.Substring(0, 2);
                        }
                        comando += "'" + sog.DATAVARSTATOCIVILE + "',";
                    }

                    if (sog.VARIAZIONERED == "-1")
                        comando += "null,";
                    else
                        comando += "'" + sog.VARIAZIONERED + "',";                    

                    if (string.IsNullOrEmpty(sog.FLAGRINUNCIA))
                        comando += "null,";
                    else
                        comando += "'" + sog.FLAGRINUNCIA + "',";


                    if (string.IsNullOrEmpty(sog.ANNOCAMPAGNA))
                        comando += "null,";
                    else
                        comando += "'" + sog.ANNOCAMPAGNA + "',";


                    if (string.IsNullOrEmpty(sog.TIPOCAMPAGNA))
                        comando += "null,";
                    else
                        comando += "'" + sog.TIPOCAMPAGNA + "', ";


                    if (string.IsNullOrEmpty(sog.RE_CAP))
                    {
                        if (string.IsNullOrEmpty(RE_CAP))
                            comando += "null,";
                        else
                            comando += "'" + RE_CAP + "',";
                    }
                    else
                        comando += "'" + sog.RE_CAP + "',";

                    if (string.IsNullOrEmpty(sog.RE_Comune))
                    {
                        if (string.IsNullOrEmpty(RE_Comune))
                            comando += "null,";
                        else
                            comando += "'" + RE_Comune + "',";
                    }
                    else
                        comando += "'" + sog.RE_Comune + "',";

                    if (string.IsNullOrEmpty(sog.RE_Indirizzo))
                    {
                        if (string.IsNullOrEmpty(RE_Indirizzo))
                            comando += "null,";
                        else
                            comando += "'" + FunzioniUC.getStringQuoted(RE_Indirizzo) + "',";
                    }
                    else
                        comando += "'" + FunzioniUC.getStringQuoted(sog.RE_Indirizzo) + "',";


                    if (string.IsNullOrEmpty(sog.RE_NumeroCivico))
                    {
                        if (string.IsNullOrEmpty(RE_NumeroCivico))
                            comando += "null,";
                        else
                            comando += "'" + RE_NumeroCivico + "',";
                    }
                    else
                        comando += "'" + sog.RE_NumeroCivico + "',";


                    if (string.IsNullOrEmpty(sog.RE_Stato))
                    {
                        if (string.IsNullOrEmpty(RE_Stato))
                            comando += "null)";
                        else
                            comando += "'" + RE_Stato + "')";
                    }
                    else
                        comando += "'" + sog.RE_Stato + "')";

                    break;
                //Modifica del soggetto
                case FASE_DICHIARAZIONE_MODIFICA:
                    comando += "UPDATE " + NomiTabelle.Soggetti + " SET ";
                    //Se il cognome e il nome sono stati modificati a causa dell'associazione del rientrato..
                    comando += " CF_RIENTRATO = '" + sog.CF_RIENTRATO + "', COGNOME = '" + FunzioniUC.getStringQuoted(sog.COGNOME) + "', NOME = '" + FunzioniUC.getStringQuoted(sog.NOME) + "',";
                    if (sog.DATANASCITA.Trim().Length == 0)
                    {
                        comando += " DATANASCITA = null,";
                    }
                    else
                    {
                        if (sog.DATANASCITA.Contains('/') || sog.DATANASCITA.Trim().Length > 8)
                        {
                            sog.DATANASCITA = sog.DATANASCITA.Substring(6, 4) + sog.DATANASCITA.Substring(3, 2) + sog.DATANASCITA.Substring(0, 2);
                        }
                        comando += " DATANASCITA = '" + sog.DATANASCITA + "',";
                    }
                    comando += " TIPOSOGGETTO = '" + sog.TIPOSOGGETTO + "', TIPOVARCF = '" + sog.TIPOVARCF + "',";
                    if (sog.DATAEVENTO.Trim().Length == 0)
                    {
                        comando += " DATAEVENTO = null,";
                    }
                    else
                    {
                        //La data deve essere nel formato YYYYMMDD.
                        if (sog.DATAEVENTO.Contains('/') || sog.DATAEVENTO.Trim().Length > 8)
                        {
                            sog.DATAEVENTO = sog.DATAEVENTO.Substring(6, 4) + sog.DATAEVENTO.Substring(3, 2) + sog.DATAEVENTO.Substring(0, 2);
                        }
                        comando += " DATAEVENTO = '" + sog.DATAEVENTO + "',";
                    }
                    if (string.IsNullOrEmpty(sog.VARIAZIONERED))
                        comando += " VARIAZIONERED = null,";
                    else
                        comando += " VARIAZIONERED = '" + sog.VARIAZIONERED + "', ";

                    if (string.IsNullOrEmpty(sog.FLAGRINUNCIA))
                        comando += " FLAGRINUNCIA = null,";
                    else
                        comando += " FLAGRINUNCIA = '" + sog.FLAGRINUNCIA + "', ";

                    if (string.IsNullOrEmpty(sog.DATAVARSTATOCIVILE))
                        comando += " DATAVARSTATOCIVILE = null,";
                    else
                    {
                        //La data deve essere nel formato YYYYMMDD.
                        if (sog.DATAVARSTATOCIVILE.Contains('/') || sog.DATAVARSTATOCIVILE.Trim().Length > 8)
                        {
                            sog.DATAVARSTATOCIVILE = sog.DATAVARSTATOCIVILE.Substring(6, 4) + sog.DATAVARSTATOCIVILE.Substring(3, 2) + sog.DATAVARSTATOCIVILE.Substring(0, 2);
                        }
                        comando += " DATAVARSTATOCIVILE = '" + sog.DATAVARSTATOCIVILE + "', ";
                    }
                    if (string.IsNullOrEmpty(sog.STATOCIVILE))
                        comando += " STATOCIVILE = null,";
                    else
                        comando += " STATOCIVILE = '" + sog.STATOCIVILE + "', ";

                    if (string.IsNullOrEmpty(sog.RE_CAP))
                    {
                        if (string.IsNullOrEmpty(RE_CAP))
                            comando += " RE_CAP = null,";
                        else
                            comando += " RE_CAP ='" + RE_CAP + "',";
                    }
                    else
                        comando += " RE_CAP ='" + sog.RE_CAP + "',";

                    if (string.IsNullOrEmpty(sog.RE_Comune))
                    {
                        if (string.IsNullOrEmpty(RE_Comune))
                            comando += " RE_Comune = null,";
                        else
                            comando += " RE_Comune = '" + RE_Comune + "',";
                    }
                    else
                        comando += " RE_Comune = '" + sog.RE_Comune + "',";

                    if (string.IsNullOrEmpty(sog.RE_Indirizzo))
                    {
                        if (string.IsNullOrEmpty(RE_Indirizzo))
                            comando += " RE_Indirizzo = null,";
                        else
                            comando += " RE_Indirizzo = '" + FunzioniUC.getStringQuoted(RE_Indirizzo) + "',";
                    }
                    else
                        comando += " RE_Indirizzo = '" + FunzioniUC.getStringQuoted(sog.RE_Indirizzo) + "',";

                    if (string.IsNullOrEmpty(sog.RE_NumeroCivico))
                    {
                        if (string.IsNullOrEmpty(RE_NumeroCivico))
                            comando += " RE_NumeroCivico = null,";
                        else
                            comando += " RE_NumeroCivico = '" + RE_NumeroCivico + "',";
                    }
                    else
                        comando += " RE_NumeroCivico = '" + sog.RE_NumeroCivico + "',";

                    if (string.IsNullOrEmpty(sog.RE_Stato))
                    {
                        if (string.IsNullOrEmpty(RE_Stato))
                            comando += " RE_Stato = null,";
                        else
                            comando += " RE_Stato = '" + RE_Stato + "',";
                    }
                    else
                        comando += " RE_Stato = '" + sog.RE_Stato + "',";

                    comando += " EVENTO = '" + sog.EVENTO + "', DICHIARATO= '" + sog.DICHIARATO + "', DOCUMENTATO = '" + sog.DOCUMENTATO + "', ";
                    comando += " OBBLIGORED ='" + sog.OBBLIGORED + "', TIPODICHIARAZIONE = '" + sog.TIPODICHIARAZIONE + "' ";
                    comando += " WHERE MATRICOLA = UPPER('" + sog.MATRICOLA + "') ";
                    comando += " AND CODICEFISCALE = '" + sog.CODICEFISCALE + "' ";

                    comando += " AND ANNOCAMPAGNA = '" + sog.ANNOCAMPAGNA + "' ";
                    comando += " AND TIPOCAMPAGNA = '" + sog.TIPOCAMPAGNA + "'";

                    break;
            }
            ListaQuery.Add(comando);

            if (redditi)
            {
                {
                    //Il soggetto può essere o nuovo o modificato; in ogni caso per essere compatibilie con la cancellazione
                    //si fa precedere l'inserimento o l'aggiornamento con il comando di cancellazione; cosi' non si deve ricorrere
                    //a nessun controllo..
                    string sqlDel = string.Empty;
                    sqlDel = "DELETE FROM " + NomiTabelle.Importi + " WHERE MATRICOLA = UPPER('" + sog.MATRICOLA
                           + "') AND FISCALE = '" + sog.CODICEFISCALE + "' AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "' "
                           + " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "' ";

                    ListaQuery.Add(sqlDel);
                }

                if (!sog.ESCLUSODICHIARAZIONE)
                {
                    string sqlins = string.Empty;

                    foreach (TIPOREDDITO TR in sog.ElencoRedditi)
                    {
                        for (int i = 0; i < TR.IMPORTIRED.Length; i++)
                        {
                            IMPORTIPERIODO IP = (IMPORTIPERIODO)TR.IMPORTIRED[i];

                            if (IP != null)
                            {
                                sqlins = "INSERT INTO " + NomiTabelle.Importi +
                                        " (MATRICOLA, FISCALE, TIPORIGO," +
                                        "ANNOCAMPAGNA, TIPOCAMPAGNA ," +
                                        "ANNOREDDITO, MESEINIZIO, MESEFINE," +
                                        " FACOLTATIVO,NOREDDITO,IMPORTO) values ('" +
                                    sog.MATRICOLA + "','" +
                                    sog.CODICEFISCALE + "','" +
                                    TR.IDRIGO.Trim() + "','" +
                                    ANNOCAMPAGNA + "','" +
                                    TIPOCAMPAGNA + "','" +
                                    IP.ANNOREDDITO + "'," +
                                    IP.MESEINIZIO + "," + IP.MESEFINE + ",'" +
                                    TR.OBBLIGATORIO + "','" + IP.NOREDDITO + "'," +
                                    IP.IMPORTO + ")";

                                ListaQuery.Add(sqlins);
                            }
                            else
                                break;
                        }
                        for (int i = 0; i < TR.IMPORTIPREVENTIVO.Length; i++)
                        {
                            IMPORTIPERIODO IP = (IMPORTIPERIODO)TR.IMPORTIPREVENTIVO[i];

                            if (IP != null)
                            {
                                sqlins = "INSERT INTO " + NomiTabelle.Importi +
                                        " (MATRICOLA, FISCALE, TIPORIGO," +
                                        "ANNOCAMPAGNA, TIPOCAMPAGNA ," +
                                        "ANNOREDDITO, MESEINIZIO, MESEFINE," +
                                        " FACOLTATIVO,NOREDDITO,IMPORTO) values ('" +
                                    sog.MATRICOLA + "','" +
                                    sog.CODICEFISCALE + "','" +
                                    TR.IDRIGO.Trim() + "','" +
                                    ANNOCAMPAGNA + "','" +
                                    TIPOCAMPAGNA + "','" +
                                    IP.ANNOREDDITO + "'," +
                                    IP.MESEINIZIO + "," + IP.MESEFINE + ",'" +
                                    TR.OBBLIGATORIO + "','" + IP.NOREDDITO + "'," +
                                    IP.IMPORTO + ")";

                                ListaQuery.Add(sqlins);
                            }
                            else
                                break;
                        }

                    }
                }

            }
            if (!gq.AggiornaTabelle(ListaQuery))
            {
                errore = 1;
            }

            return errore;
        }
        #endregion //fine SalvaDichiarazioneConSoggettoERedditi

        #region SalvaDichiarazione
        /// <summary>
        /// Il metodo SalvaDichiarazione
        /// </summary>
        /// <returns>con valore di ritorno 0 e 1</returns>
        public int SalvaDichiarazione(string TipoAggiornamento)
        {
            int ret = 0; 	//La variabile di ritorno del metodo.
            GestioneQuery gq = new GestioneQuery();	//La variable GestioneQuery utilizzata per l'accesso ai dati.
            string Comando = string.Empty;//Il comando che verrà utilizzato.

            string annoRichiedo;
            string annoPreventivo;

            //La data acquisizione formattata per l'inserimento.
            DATAACQUISIZIONE = EseguiControlli.ImpostaData(DATAACQUISIZIONE, 3);

            //se convertendo la data in stringa posso andare in errore!!!
            if (DATAACQUISIZIONE.Substring(0, 8) == DateTime.MinValue.ToString("yyyyMMdd"))
                return 1;


            if (DATAPRESENTAZIONE.Trim().Length > 0)
            {
                DATAPRESENTAZIONE = EseguiControlli.ImpostaData(DATAPRESENTAZIONE, 3);
                if (DATAPRESENTAZIONE.Substring(0, 8) == DateTime.MinValue.ToString("yyyyMMdd"))
                    return 1;

            }

            annoRichiedo = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
            annoPreventivo = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore;

            switch (TipoAggiornamento)
            {
                //Il flag è settato ad I, allora bisogna inserire la dichiarazione.
                case FASE_DICHIARAZIONE_INSERIMENTO:
                    Comando = " INSERT INTO " + NomiTabelle.Dichiarazioni + " (MATRICOLA,ENTE,RIGHI,CON,FIGLI,FAC,DATAPRESENTAZIONE,DATATRASMISSIONE,PACCHETTO,FLAGSTATOLAVORAZIONE,DATAACQUISIZIONE,FLAGDELEGA,EMAIL,PEC,TELEFONO,CELLULARE,FLAGANNULLATA,SOGGETTODICHIARANTE,TIPODICHIARANTE,DSTIPODICHIARANTE,OBBLIGORED,TIPOANNULLAMENTO,TIPOCAMPAGNA,COMPOSOLLECITO,ANNOCAMPAGNA,TIPODICHIARAZIONE,TIT,PRESENTATODA,TIPOSOGGPRESENTAZIONE,DSTIPOSOGGPRESENTAZIONE,NOMEPRESENTAZIONE,COGNOMEPRESENTAZIONE,COGNOMEACQ,NOMEACQ,CFACQ,DATANASCITAACQ,NOMEDICHIARANTE,COGNOMEDICHIARANTE,";
                    Comando = Comando + " RE_CAP, RE_Comune, RE_Indirizzo, RE_NumeroCivico, RE_Stato) ";
                    Comando = Comando + " VALUES ( '" + MATRICOLA.MatricolaCompleta + "',";
                    Comando = Comando + "'I',";
                    Comando = Comando + "'" + MATRICOLA.TipoRigo.Valore + "',";
                    Comando = Comando + "'" + CON + "',";
                    Comando = Comando + "'" + FIGLI.PadLeft(2, '0') + "',";
                    Comando = Comando + "'" + FAC + "',";

                    //Se la data di presentazione è vuota..
                    if ((DATAPRESENTAZIONE.Trim().Length == 0))
                    {
                        Comando = Comando + "null,";
                    }
                    else
                    {
                        Comando = Comando + "'" + DATAPRESENTAZIONE + "',";
                    }
                    if (DATATRASMISSIONE.Trim().Length == 0)
                    {
                        Comando = Comando + "null,";
                    }
                    else if (Convert.ToDateTime(DATATRASMISSIONE) < new DateTime(1900, 1, 1))
                    {
                        Comando = Comando + "null,";
                    }
                    else
                    {
                        Comando = Comando + "'" + DATATRASMISSIONE + "',";
                    }
                    Comando = Comando + "'" + PACCHETTO + "',";
                    Comando = Comando + "'" + FLAGSTATOLAVORAZIONE + "',";
                    Comando = Comando + "'" + DATAACQUISIZIONE + "',";
                    Comando = Comando + "'" + FLAGDELEGA + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(EMAIL) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(PEC) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(TELEFONO) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(CELLULARE) + "',";
                    Comando = Comando + "'" + FLAGANNULLATA + "',";
                    if (SOGGETTODICHIARANTE == null)
                    {
                        Comando = Comando + "'',";
                    }
                    else
                    {
                        Comando = Comando + "'" + SOGGETTODICHIARANTE + "',";
                    }
                    if (TIPODICHIARANTE == null)
                    {
                        Comando = Comando + "'',";
                    }
                    else
                    {
                        Comando = Comando + "'" + TIPODICHIARANTE + "',";
                    }

                    if ((DSTIPODICHIARANTE != null) && (DSTIPODICHIARANTE.Trim().Length > 0))
                    {
                        Comando = Comando + "'" + FunzioniUC.getStringQuoted(DSTIPODICHIARANTE) + "',";
                    }
                    else
                    {
                        Comando = Comando + "'',";
                    }

                    Comando = Comando + "'" + OBBLIGORED + "',";
                    Comando = Comando + "'" + TIPOANNULLAMENTO + "',";
                    if (string.IsNullOrEmpty(TIPOCAMPAGNA))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + TIPOCAMPAGNA + "',";

                    if (string.IsNullOrEmpty(COMPOSOLLECITO))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + COMPOSOLLECITO + "',";

                    if (string.IsNullOrEmpty(ANNOCAMPAGNA))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + ANNOCAMPAGNA + "',";

                    if (string.IsNullOrEmpty(TIPODICHIARAZIONE))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + TIPODICHIARAZIONE + "',";

                    if (string.IsNullOrEmpty(TIT))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + TIT + "',";

                    Comando = Comando + "'" + PRESENTATODA + "',";
                    Comando = Comando + "'" + TIPOSOGGPRESENTAZIONE + "',";
                    Comando = Comando + "'" + DSTIPOSOGGPRESENTAZIONE + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(NOMEPRESENTAZIONE) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(COGNOMEPRESENTAZIONE) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(COGNOMEACQ) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(NOMEACQ) + "',";
                    Comando = Comando + "'" + CFACQ + "',";
                    Comando = Comando + "'" + DATANASCITAACQ + "','" + FunzioniUC.getStringQuoted(NOMEDICHIARANTE) + "','" + FunzioniUC.getStringQuoted(COGNOMEDICHIARANTE) + "',";
                    

                    if (string.IsNullOrEmpty(RE_CAP))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + RE_CAP + "',";

                    if (string.IsNullOrEmpty(RE_Comune))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + RE_Comune + "',";

                    if (string.IsNullOrEmpty(RE_Indirizzo))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + FunzioniUC.getStringQuoted(RE_Indirizzo) + "',";

                    if (string.IsNullOrEmpty(RE_NumeroCivico))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + RE_NumeroCivico + "',";

                    if (string.IsNullOrEmpty(RE_Stato))
                        Comando = Comando + "null)";
                    else
                        Comando = Comando + "'" + RE_Stato + "')";



                    break;
                // Il flag è settato a M, allora bisogna aggiornare la dichiarazione.
                case FASE_DICHIARAZIONE_MODIFICA:
                    Comando = "UPDATE " + NomiTabelle.Dichiarazioni + " SET ENTE = '" + ENTE + "',RIGHI = '" + RIGHI + "',CON = '" + CON + "',FIGLI = '" + FIGLI.PadLeft(2, '0') + "',FAC = '" + FAC + "',";

                    //Se la data di presentazione è vuota..
                    if ((DATAPRESENTAZIONE.Trim().Length == 0))
                    {
                        Comando = Comando + "DATAPRESENTAZIONE =null,";
                    }
                    else
                    {
                        Comando = Comando + "DATAPRESENTAZIONE = '" + DATAPRESENTAZIONE + "',";
                    }

                    if ((DATATRASMISSIONE.Trim().Length == 0))
                    {
                        Comando = Comando + "DATATRASMISSIONE =null,";
                    }
                    else if (Convert.ToDateTime(DATATRASMISSIONE) < new DateTime(1900, 1, 1))
                    {
                        Comando = Comando + "DATATRASMISSIONE =null,";
                    }
                    else
                    {
                        Comando = Comando + "DATATRASMISSIONE = '" + DATATRASMISSIONE + "',";
                    }
                    Comando = Comando + "PACCHETTO = '" + PACCHETTO + "',";
                    Comando = Comando + "FLAGSTATOLAVORAZIONE = '" + FLAGSTATOLAVORAZIONE + "',";
                    Comando = Comando + "FLAGDELEGA = '" + FLAGDELEGA + "', ";
                    Comando = Comando + "EMAIL = '" + FunzioniUC.getStringQuoted(EMAIL) + "', ";
                    Comando = Comando + "PEC = '" + FunzioniUC.getStringQuoted(PEC) + "', ";
                    Comando = Comando + "TELEFONO = '" + FunzioniUC.getStringQuoted(TELEFONO) + "', ";
                    Comando = Comando + "CELLULARE = '" + FunzioniUC.getStringQuoted(CELLULARE) + "', ";
                    Comando = Comando + "FLAGANNULLATA = '" + FLAGANNULLATA + "', ";
                    Comando = Comando + "TIPOANNULLAMENTO = '" + TIPOANNULLAMENTO + "',";
                    if (SOGGETTODICHIARANTE == null)
                    {
                        Comando = Comando + "SOGGETTODICHIARANTE ='',";
                    }
                    else
                    {
                        Comando = Comando + "SOGGETTODICHIARANTE ='" + SOGGETTODICHIARANTE + "',";
                    }
                    if (TIPODICHIARANTE == null)
                    {
                        Comando = Comando + "TIPODICHIARANTE = '',";
                    }
                    else
                    {
                        Comando = Comando + "TIPODICHIARANTE = '" + TIPODICHIARANTE + "',";
                    }
                    Comando = Comando + "OBBLIGORED = '" + OBBLIGORED + "', ";

                    if (string.IsNullOrEmpty(COGNOMEDICHIARANTE))
                        Comando = Comando + "COGNOMEDICHIARANTE = null, ";
                    else
                        Comando = Comando + "COGNOMEDICHIARANTE = '" +  FunzioniUC.getStringQuoted(COGNOMEDICHIARANTE) + "', ";

                    if (string.IsNullOrEmpty(NOMEDICHIARANTE))
                        Comando = Comando + "NOMEDICHIARANTE = null, ";
                    else
                        Comando = Comando + "NOMEDICHIARANTE = '" +  FunzioniUC.getStringQuoted( NOMEDICHIARANTE) + "', ";

                    if (string.IsNullOrEmpty(DSTIPODICHIARANTE))
                        Comando = Comando + "DSTIPODICHIARANTE = null, ";
                    else
                        Comando = Comando + "DSTIPODICHIARANTE = '" +  FunzioniUC.getStringQuoted(DSTIPODICHIARANTE) + "', ";

                    if (string.IsNullOrEmpty(TIPOCAMPAGNA))
                        Comando = Comando + "TIPOCAMPAGNA = null, ";
                    else
                        Comando = Comando + "TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "', ";

                    if (string.IsNullOrEmpty(COMPOSOLLECITO))
                        Comando = Comando + "COMPOSOLLECITO = null, ";
                    else
                        Comando = Comando + "COMPOSOLLECITO = '" + COMPOSOLLECITO + "', ";

                    if (string.IsNullOrEmpty(TIPODICHIARAZIONE))
                        Comando = Comando + "TIPODICHIARAZIONE = null, ";
                    else
                        Comando = Comando + "TIPODICHIARAZIONE = '" + TIPODICHIARAZIONE + "', ";

                    if (string.IsNullOrEmpty(TIT))
                        Comando = Comando + "TIT = null, ";
                    else
                        Comando = Comando + "TIT = '" + TIT + "', ";

                    Comando = Comando + "PRESENTATODA = '" + PRESENTATODA + "', ";
                    Comando = Comando + "TIPOSOGGPRESENTAZIONE = '" + TIPOSOGGPRESENTAZIONE + "', ";
                    Comando = Comando + "DSTIPOSOGGPRESENTAZIONE = '" + DSTIPOSOGGPRESENTAZIONE + "', ";
                    Comando = Comando + "NOMEPRESENTAZIONE = '" +  FunzioniUC.getStringQuoted( NOMEPRESENTAZIONE) + "', ";
                    Comando = Comando + "COGNOMEPRESENTAZIONE = '" +  FunzioniUC.getStringQuoted( COGNOMEPRESENTAZIONE) + "', ";
                    Comando = Comando + "COGNOMEACQ = '" +  FunzioniUC.getStringQuoted( COGNOMEACQ) + "', ";
                    Comando = Comando + "NOMEACQ = '" +  FunzioniUC.getStringQuoted( NOMEACQ) + "', ";
                    Comando = Comando + "CFACQ = '" + CFACQ + "', ";
                    Comando = Comando + "DATANASCITAACQ = '" + DATANASCITAACQ + "', ";

                    if (string.IsNullOrEmpty(RE_CAP))
                        Comando = Comando + " RE_CAP = null,";
                    else
                        Comando = Comando + " RE_CAP ='" + RE_CAP + "',";

                    if (string.IsNullOrEmpty(RE_Comune))
                        Comando = Comando + " RE_Comune = null,";
                    else
                        Comando = Comando + " RE_Comune = '" + RE_Comune + "',";

                    if (string.IsNullOrEmpty(RE_Indirizzo))
                        Comando = Comando + " RE_Indirizzo = null,";
                    else
                        Comando = Comando + " RE_Indirizzo = '" + FunzioniUC.getStringQuoted(RE_Indirizzo) + "',";

                    if (string.IsNullOrEmpty(RE_NumeroCivico))
                        Comando = Comando + " RE_NumeroCivico = null,";
                    else
                        Comando = Comando + " RE_NumeroCivico = '" + RE_NumeroCivico + "',";

                    if (string.IsNullOrEmpty(RE_Stato))
                        Comando = Comando + " RE_Stato = null,";
                    else
                        Comando = Comando + " RE_Stato = '" + RE_Stato + "',";

                    if (string.IsNullOrEmpty(ANNOCAMPAGNA))
                        Comando = Comando + "ANNOCAMPAGNA = null";
                    else
                        Comando = Comando + "ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "'";

                    Comando = Comando + " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')";
                    Comando = Comando + " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "'";
                    Comando = Comando + " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "';";
                    break;

            }

            //Esecuzione del comando..
            if (!gq.AggiornaTabelle(Comando))
                ret = 1;
            return ret;
        }

        public int SalvaDichiarazioneAnnullata(string TipoAggiornamento)
        {
            int ret = 0; //La variabile di ritorno del metodo.
            GestioneQuery gq = new GestioneQuery();//La variaile GestioneQuery utilizzata per l'accesso ai dati.
            string Comando = string.Empty; //Il comando che verrà utilizzato.
            List<string> ListaQuery = new List<string>();

            string annoRichiedo;
            string annoPreventivo;

            annoRichiedo = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
            annoPreventivo = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore;
            switch (TipoAggiornamento)
            {
                //Il flag è settato ad I, allora bisogna inserire la dichiarazione.
                case FASE_DICHIARAZIONE_INSERIMENTO:
                    Comando = " INSERT INTO " + NomiTabelle.Dichiarazioni + " (MATRICOLA,ENTE,RIGHI,CON,FIGLI,FAC,DATAPRESENTAZIONE,DATATRASMISSIONE,PACCHETTO,FLAGSTATOLAVORAZIONE,DATAACQUISIZIONE,FLAGDELEGA,EMAIL,PEC,TELEFONO,CELLULARE,FLAGANNULLATA,SOGGETTODICHIARANTE,TIPODICHIARANTE,DSTIPODICHIARANTE,OBBLIGORED,TIPOANNULLAMENTO,TIPOCAMPAGNA,COMPOSOLLECITO,ANNOCAMPAGNA,TIPODICHIARAZIONE,TIT,PRESENTATODA,TIPOSOGGPRESENTAZIONE,DSTIPOSOGGPRESENTAZIONE,NOMEPRESENTAZIONE,COGNOMEPRESENTAZIONE,COGNOMEACQ,NOMEACQ,CFACQ,DATANASCITAACQ,NOMEDICHIARANTE,COGNOMEDICHIARANTE,";
                    Comando = Comando + " RE_CAP, RE_Comune, RE_Indirizzo, RE_NumeroCivico, RE_Stato) VALUES ( '" + MATRICOLA.MatricolaCompleta + "',";
                    Comando = Comando + "'I',";
                    Comando = Comando + "'" + MATRICOLA.TipoRigo.Valore + "',";
                    Comando = Comando + "'" + CON + "',";
                    Comando = Comando + "'" + FIGLI.PadLeft(2, '0') + "',";
                    Comando = Comando + "'" + FAC + "',";

                    //Se la data di presentazione è vuota..
                    if ((DATAPRESENTAZIONE.Trim().Length == 0))
                    {
                        Comando = Comando + "null,";
                    }
                    else
                    {
                        Comando = Comando + "'" + DATAPRESENTAZIONE + "',";
                    }
                    if (DATATRASMISSIONE.Trim().Length == 0)
                    {
                        Comando = Comando + "null,";
                    }
                    else if (Convert.ToDateTime(DATATRASMISSIONE) < new DateTime(1900, 1, 1))
                    {
                        Comando = Comando + "null,";
                    }
                    else
                    {
                        Comando = Comando + "'" + DATATRASMISSIONE + "',";
                    }
                    Comando = Comando + "'" + PACCHETTO + "',";
                    Comando = Comando + "'" + FLAGSTATOLAVORAZIONE + "',";
                    Comando = Comando + "'" + DATAACQUISIZIONE + "',";
                    Comando = Comando + "'" + FLAGDELEGA + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(EMAIL) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(PEC) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(TELEFONO) + "',";
                    Comando = Comando + "'" + FunzioniUC.getStringQuoted(CELLULARE) + "',";
                    Comando = Comando + "'" + FLAGANNULLATA + "',";
                    if (SOGGETTODICHIARANTE == null)
                    {
                        Comando = Comando + "'',";
                    }
                    else
                    {
                        Comando = Comando + "'" + SOGGETTODICHIARANTE + "',";
                    }
                    if (TIPODICHIARANTE == null)
                    {
                        Comando = Comando + "'',";
                    }
                    else
                    {
                        Comando = Comando + "'" + TIPODICHIARANTE + "',";
                    }

                    if ((DSTIPODICHIARANTE != null) && (DSTIPODICHIARANTE.Trim().Length > 0))
                    {
                        Comando = Comando + "'" + FunzioniUC.getStringQuoted(DSTIPODICHIARANTE) + "',";
                    }
                    else
                    {
                        Comando = Comando + "'',";
                    }

                    Comando = Comando + "'" + OBBLIGORED + "',";
                    Comando = Comando + "'" + TIPOANNULLAMENTO + "',";
                    if (string.IsNullOrEmpty(TIPOCAMPAGNA))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + TIPOCAMPAGNA + "',";

                    if (string.IsNullOrEmpty(COMPOSOLLECITO))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + COMPOSOLLECITO + "',";

                    if (string.IsNullOrEmpty(ANNOCAMPAGNA))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + ANNOCAMPAGNA + "',";

                    if (string.IsNullOrEmpty(TIPODICHIARAZIONE))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + TIPODICHIARAZIONE + "',";

                    if (string.IsNullOrEmpty(TIT))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + TIT + "',";

                    Comando = Comando + "'" + PRESENTATODA + "',";
                    Comando = Comando + "'" + TIPOSOGGPRESENTAZIONE + "',";
                    Comando = Comando + "'" + DSTIPOSOGGPRESENTAZIONE + "',";
                    Comando = Comando + "'" +  FunzioniUC.getStringQuoted(NOMEPRESENTAZIONE) + "',";
                    Comando = Comando + "'" +  FunzioniUC.getStringQuoted(COGNOMEPRESENTAZIONE )+ "',";
                    Comando = Comando + "'" +  FunzioniUC.getStringQuoted(COGNOMEACQ )+ "',";
                    Comando = Comando + "'" +  FunzioniUC.getStringQuoted(NOMEACQ )+ "',";
                    Comando = Comando + "'" + CFACQ + "',";
                    Comando = Comando + "'" + DATANASCITAACQ + "','" +  FunzioniUC.getStringQuoted(NOMEDICHIARANTE )+ "','" +  FunzioniUC.getStringQuoted(COGNOMEDICHIARANTE )+ "',";
                  
                    if (string.IsNullOrEmpty(RE_CAP))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + RE_CAP + "',";

                    if (string.IsNullOrEmpty(RE_Comune))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + RE_Comune + "',";

                    if (string.IsNullOrEmpty(RE_Indirizzo))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + FunzioniUC.getStringQuoted(RE_Indirizzo) + "',";

                    if (string.IsNullOrEmpty(RE_NumeroCivico))
                        Comando = Comando + "null,";
                    else
                        Comando = Comando + "'" + RE_NumeroCivico + "',";

                    if (string.IsNullOrEmpty(RE_Stato))
                        Comando = Comando + "null)";
                    else
                        Comando = Comando + "'" + RE_Stato + "')";


                    break;
                // Il flag è settato a M, allora bisogna aggiornare la dichiarazione.
                case FASE_DICHIARAZIONE_MODIFICA:
                    Comando = "UPDATE " + NomiTabelle.Dichiarazioni + " SET ENTE = '" + ENTE + "',RIGHI = '" + RIGHI + "',CON = '" + CON + "',FIGLI = '" + FIGLI.PadLeft(2, '0') + "',FAC = '" + FAC + "',";

                    //Se la data di presentazione è vuota..
                    if ((DATAPRESENTAZIONE.Trim().Length == 0))
                    {
                        Comando = Comando + "DATAPRESENTAZIONE =null,";
                    }
                    else
                    {
                        Comando = Comando + "DATAPRESENTAZIONE = '" + DATAPRESENTAZIONE + "',";
                    }

                    if ((DATATRASMISSIONE.Trim().Length == 0))
                    {
                        Comando = Comando + "DATATRASMISSIONE =null,";
                    }
                    else if (Convert.ToDateTime(DATATRASMISSIONE) < new DateTime(1900, 1, 1))
                    {
                        Comando = Comando + "DATATRASMISSIONE =null,";
                    }
                    else
                    {
                        Comando = Comando + "DATATRASMISSIONE = '" + DATATRASMISSIONE + "',";
                    }
                    Comando = Comando + "PACCHETTO = '" + PACCHETTO + "',";
                    Comando = Comando + "FLAGSTATOLAVORAZIONE = '" + FLAGSTATOLAVORAZIONE + "',";
                    Comando = Comando + "FLAGDELEGA = '" + FLAGDELEGA + "', ";
                    Comando = Comando + "EMAIL = '" + FunzioniUC.getStringQuoted(EMAIL) + "', ";
                    Comando = Comando + "PEC = '" + FunzioniUC.getStringQuoted(PEC) + "', ";
                    Comando = Comando + "TELEFONO = '" + FunzioniUC.getStringQuoted(TELEFONO) + "', ";
                    Comando = Comando + "CELLULARE = '" + FunzioniUC.getStringQuoted(CELLULARE) + "', ";
                    Comando = Comando + "FLAGANNULLATA = '" + FLAGANNULLATA + "', ";
                    Comando = Comando + "TIPOANNULLAMENTO = '" + TIPOANNULLAMENTO + "',";
                    if (SOGGETTODICHIARANTE == null)
                    {
                        Comando = Comando + "SOGGETTODICHIARANTE ='',";
                    }
                    else
                    {
                        Comando = Comando + "SOGGETTODICHIARANTE ='" + SOGGETTODICHIARANTE + "',";
                    }
                    if (TIPODICHIARANTE == null)
                    {
                        Comando = Comando + "TIPODICHIARANTE = '',";
                    }
                    else
                    {
                        Comando = Comando + "TIPODICHIARANTE = '" + TIPODICHIARANTE + "',";
                    }
                    Comando = Comando + "OBBLIGORED = '" + OBBLIGORED + "', ";

                    if (string.IsNullOrEmpty(RE_CAP))
                        Comando = Comando + " RE_CAP = null,";
                    else
                        Comando = Comando + " RE_CAP ='" + RE_CAP + "',";

                    if (string.IsNullOrEmpty(RE_Comune))
                        Comando = Comando + " RE_Comune = null,";
                    else
                        Comando = Comando + " RE_Comune = '" + RE_Comune + "',";

                    if (string.IsNullOrEmpty(RE_Indirizzo))
                        Comando = Comando + " RE_Indirizzo = null,";
                    else
                        Comando = Comando + " RE_Indirizzo = '" + FunzioniUC.getStringQuoted(RE_Indirizzo) + "',";

                    if (string.IsNullOrEmpty(RE_NumeroCivico))
                        Comando = Comando + " RE_NumeroCivico = null,";
                    else
                        Comando = Comando + " RE_NumeroCivico = '" + RE_NumeroCivico + "',";

                    if (string.IsNullOrEmpty(RE_Stato))
                        Comando = Comando + " RE_Stato = null,";
                    else
                        Comando = Comando + " RE_Stato = '" + RE_Stato + "',";

                    if (string.IsNullOrEmpty(COGNOMEDICHIARANTE))
                        Comando = Comando + "COGNOMEDICHIARANTE = null, ";
                    else
                        Comando = Comando + "COGNOMEDICHIARANTE = '" + FunzioniUC.getStringQuoted(COGNOMEDICHIARANTE )+ "', ";

                    if (string.IsNullOrEmpty(NOMEDICHIARANTE))
                        Comando = Comando + "NOMEDICHIARANTE = null, ";
                    else
                        Comando = Comando + "NOMEDICHIARANTE = '" +  FunzioniUC.getStringQuoted(NOMEDICHIARANTE )+ "', ";

                    if (string.IsNullOrEmpty(DSTIPODICHIARANTE))
                        Comando = Comando + "DSTIPODICHIARANTE = null, ";
                    else
                        Comando = Comando + "DSTIPODICHIARANTE = '" +  FunzioniUC.getStringQuoted(DSTIPODICHIARANTE )+ "', ";

                    if (string.IsNullOrEmpty(TIPOCAMPAGNA))
                        Comando = Comando + "TIPOCAMPAGNA = null, ";
                    else
                        Comando = Comando + "TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "', ";

                    if (string.IsNullOrEmpty(COMPOSOLLECITO))
                        Comando = Comando + "COMPOSOLLECITO = null, ";
                    else
                        Comando = Comando + "COMPOSOLLECITO = '" + COMPOSOLLECITO + "', ";

                    if (string.IsNullOrEmpty(TIPODICHIARAZIONE))
                        Comando = Comando + "TIPODICHIARAZIONE = null, ";
                    else
                        Comando = Comando + "TIPODICHIARAZIONE = '" + TIPODICHIARAZIONE + "', ";

                    if (string.IsNullOrEmpty(TIT))
                        Comando = Comando + "TIT = null, ";
                    else
                        Comando = Comando + "TIT = '" + TIT + "', ";

                    Comando = Comando + "PRESENTATODA = '" + PRESENTATODA + "', ";
                    Comando = Comando + "TIPOSOGGPRESENTAZIONE = '" + TIPOSOGGPRESENTAZIONE + "', ";
                    Comando = Comando + "DSTIPOSOGGPRESENTAZIONE = '" + DSTIPOSOGGPRESENTAZIONE + "', ";
                    Comando = Comando + "NOMEPRESENTAZIONE = '" +  FunzioniUC.getStringQuoted(NOMEPRESENTAZIONE) + "', ";
                    Comando = Comando + "COGNOMEPRESENTAZIONE = '" +  FunzioniUC.getStringQuoted(COGNOMEPRESENTAZIONE )+ "', ";
                    Comando = Comando + "COGNOMEACQ = '" +  FunzioniUC.getStringQuoted(COGNOMEACQ) + "', ";
                    Comando = Comando + "NOMEACQ = '" +  FunzioniUC.getStringQuoted(NOMEACQ) + "', ";
                    Comando = Comando + "CFACQ = '" + CFACQ + "', ";
                    Comando = Comando + "DATANASCITAACQ = '" + DATANASCITAACQ + "', ";


                    if (string.IsNullOrEmpty(ANNOCAMPAGNA))
                        Comando = Comando + "ANNOCAMPAGNA = null";
                    else
                        Comando = Comando + "ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "'";

                    Comando = Comando + " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')";
                    Comando = Comando + " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "'";
                    Comando = Comando + " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "';";
                    break;

            }
            ListaQuery.Add(Comando);
            DichiarazioneAnnullata da = new DichiarazioneAnnullata();
            da.MATRICOLA_DIC = MATRICOLA.MatricolaCompleta;
            da.ANNOCAMPAGNA = ANNOCAMPAGNA;
            da.TIPOCAMPAGNA = TIPOCAMPAGNA;
            da.DATAANNULLAMENTO = DateTime.Now;
            Comando = "INSERT INTO " + NomiTabelle.DichiarazioniAnnullate + " (MATRICOLA,ANNOCAMPAGNA,TIPOCAMPAGNA,DATAANNULLAMENTO) " +
                      " VALUES ('" + da.MATRICOLA_DIC + "','" + da.ANNOCAMPAGNA + "','" + da.TIPOCAMPAGNA + "',GETDATE())";
            ListaQuery.Add(Comando);
            //Esecuzione del comando..
            if (!gq.AggiornaTabelle(ListaQuery))
                ret = 1;
            return ret;
        }
        #endregion //fine SalvaDichiarazione

        #region Valorizza
        /// <summary>
        /// Il metodo Valorizza
        /// Ha come scopo il riempimento delle proprietà partendo dalla riga corrente del DataSetDichiarazione
        /// </summary>
        /// <param name="item">La riga del DataSet della dichiarazione.</param>
        public void Valorizza(DataRow item)
        {
            //Carica i valori del soggetto
            MATRICOLA.MatricolaCompleta = item["MATRICOLA"].ToString().Trim();
            ENTE = item["ENTE"].ToString().Trim();
            RIGHI = item["RIGHI"].ToString().Trim();
            CON = item["CON"].ToString().Trim();
            FIGLI = item["FIGLI"].ToString().Trim();
            FAC = item["FAC"].ToString().Trim();
            DATAPRESENTAZIONE = item["DATAPRESENTAZIONE"].ToString().Trim();
            DATATRASMISSIONE = item["DATATRASMISSIONE"].ToString().Trim();
            PACCHETTO = item["PACCHETTO"].ToString().Trim();
            FLAGSTATOLAVORAZIONE = item["FLAGSTATOLAVORAZIONE"].ToString().Trim();

            string dtaAcq = item["DATAACQUISIZIONE"].ToString().Trim();
            if(dtaAcq.Length > 0)
            { 
                DATAACQUISIZIONE = dtaAcq;
            }
            FLAGDELEGA = item["FLAGDELEGA"].ToString().Trim();
            EMAIL = item["EMAIL"].ToString().Trim();
            PEC = item["PEC"].ToString().Trim();
            TELEFONO = item["TELEFONO"].ToString().Trim();
            CELLULARE = item["CELLULARE"].ToString().Trim();
            ID_RIGHI = item["RIGHI"].ToString().Trim();
            FLAGANNULLATA = item["FLAGANNULLATA"].ToString().Trim();
            OBBLIGORED = item["OBBLIGORED"].ToString().Trim();
            TIPODICHIARANTE = item["TIPODICHIARANTE"].ToString().Trim();
            SOGGETTODICHIARANTE = item["SOGGETTODICHIARANTE"].ToString().Trim();
            DSTIPODICHIARANTE = item["DSTIPODICHIARANTE"].ToString().Trim();
            TIPOANNULLAMENTO = item["TIPOANNULLAMENTO"].ToString().Trim();
            TIPOCAMPAGNA = item["TIPOCAMPAGNA"].ToString().Trim();
            COMPOSOLLECITO = item["COMPOSOLLECITO"].ToString().Trim();
            ANNOCAMPAGNA = item["ANNOCAMPAGNA"].ToString().Trim();
            COGNOMEDICHIARANTE = item["COGNOMEDICHIARANTE"].ToString().Trim();
            NOMEDICHIARANTE = item["NOMEDICHIARANTE"].ToString().Trim();
            TIPODICHIARAZIONE = item["TIPODICHIARAZIONE"].ToString().Trim();
            TIT = item["TIT"].ToString().Trim();

            COGNOMEACQ = item["COGNOMEACQ"].ToString().Trim();
            NOMEACQ = item["NOMEACQ"].ToString().Trim();
            CFACQ = item["CFACQ"].ToString().Trim();
            DATANASCITAACQ = item["DATANASCITAACQ"].ToString().Trim();
            PRESENTATODA = item["PRESENTATODA"].ToString().Trim();
            TIPOSOGGPRESENTAZIONE = item["TIPOSOGGPRESENTAZIONE"].ToString().Trim();
            DSTIPOSOGGPRESENTAZIONE = item["DSTIPOSOGGPRESENTAZIONE"].ToString().Trim();
            NOMEPRESENTAZIONE = item["NOMEPRESENTAZIONE"].ToString().Trim();
            COGNOMEPRESENTAZIONE = item["COGNOMEPRESENTAZIONE"].ToString().Trim();
        }
        #endregion //fine Valorizza      

        #region CancellaDichiarazione
        /// <summary>
        /// Il metodo CancellaDichiarazione
        /// Ha come scopo la cancellazione della dichiarazione dalla tabella DICHIARAZIONI.
        /// Il metodo non prende nessun parametro.
        /// </summary>
        /// <returns>il valore di ritorno è 0 se tutto è andato bene, altrimenti il codice dell'errore (1, 2, 3)</returns>
        public int CancellaDichiarazione()
        {
            //La variabile di ritorno del metodo.
            int ret = 0;

            //La variaile GestioneQuery utilizzata per l'accesso ai dati.
            GestioneQuery gq = new GestioneQuery();

            //Il comando che verrà utilizzato.
            string CmdDelRedditi = "DELETE FROM IMPORTIPERIODI" +
                                 " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')" +
                                 " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "' " +
                                 " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "'" ;

            string CmdDelSoggetti = "DELETE FROM " + NomiTabelle.Soggetti +
                                  " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')" +
                                  " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "' " +
                                  " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "'" ;

            string CmdDelDich = "DELETE FROM " + NomiTabelle.Dichiarazioni +
                                  " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')" +
                                  " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "' " +
                                  " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "'" ;

            //Esecuzione della query
            if (gq.AggiornaTabelle(CmdDelRedditi)) // Cancella i redditi relativi al soggetto
            {
                if (gq.AggiornaTabelle(CmdDelSoggetti)) //Cancella i soggetti
                {
                    if (!gq.AggiornaTabelle(CmdDelDich))//Cancella la Dichiarazione
                    {
                        ret =  3; // Errore durante la cancellazione del Dich
                    }
                }
                else
                {
                    ret= 2; // Errore durante la cancellazione dei soggetti
                }
            }
            else
            {
                ret = 1; // Errore durante la cancellazione dei redditi
            }

            return ret;
        }
        #endregion // fine CancellaDichiarazione


        #region CancellaDichiarazione_NEW
        /// <summary>
        /// per anno campagna/tipo campagna
        /// </summary>
        /// <returns>il valore di ritorno è TRUE se tutto è andato bene FALSE altrimenti</returns>
        public bool CancellaDichiarazione_NEW()
        {
            //La variabile booleana di ritorno del metodo.
            bool ret = true;

            //La variaile GestioneQuery utilizzata per l'accesso ai dati.
            GestioneQuery gq = new GestioneQuery();

            //Il comando che verrà utilizzato.
            string CmdDelRedditi = "DELETE FROM " + NomiTabelle.Importi +
                                 " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')" +
                                 " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "' " +
                                 " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "'";

            string CmdDelSoggetti = "DELETE FROM " + NomiTabelle.Soggetti +
                                  " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')" +
                                  " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "' " +
                                  " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "'";

            string CmdDelDich = "DELETE FROM " + NomiTabelle.Dichiarazioni +
                                  " WHERE MATRICOLA = UPPER('" + MATRICOLA.MatricolaCompleta + "')" +
                                  " AND ANNOCAMPAGNA = '" + ANNOCAMPAGNA + "' " +
                                  " AND TIPOCAMPAGNA = '" + TIPOCAMPAGNA + "'";
            List<string> ListaQuery = new List<string>();
            ListaQuery.Add(CmdDelRedditi);
            ListaQuery.Add(CmdDelSoggetti);
            ListaQuery.Add(CmdDelDich);

            //Esecuzione della query
            if (!gq.AggiornaTabelle(ListaQuery))
            {
                ret = false; // Errore durante la cancellazione delle tabelle
            }

            return ret;
        }
        #endregion // fine CancellaDichiarazione_NEW

        #region EsisteConuige
        /// <summary>
        /// Il metodo EsisteConuige
        /// Ha come scopo la verifica di presenza o meno di un coniuge nel nucleo familiare.
        /// Il metodo non prende alcun parametro.
        /// </summary>
        /// <returns>Il valore di ritorno è TRUE se il nucleo ha un coniuge FALSE altrimenti</returns>
        public bool EsisteConuige()
        {
            return Nucleo.isConiugePresente();
        }
        #endregion // fine EsisteConuige


        #region EsisteTitolare
        /// <summary>
        /// Il metodo EsisteTitolare
        /// Ha come scopo la verifica di presenza o meno di un titola nel nucleo familiare.
        /// Il metodo non prende alcun parametro.
        /// </summary>
        /// <returns>Il valore di ritorno è TRUE se il nucleo ha un titolare FALSE altrimenti</returns>
        public bool EsisteTitolare()
        {
            return Nucleo.isTitolarePresente();
        }
        #endregion // fine EsisteTitolare
        
        #region EliminaConiugeDaDichiarazione
        /// <summary>
        /// Il metodo EliminaConiugeDaDichiarazione
        /// Ha come scopo l'eliminazione del coniuge dal nucleo.
        /// Il metodo non prende alcun parametro.
        /// </summary>
        public void EliminaConiugeDaDichiarazione()
        {
            Nucleo.eliminaComponenteByTipo("C");
        }
        #endregion



        #region EliminaTitolareDaDichiarazione
        /// <summary>
        /// Il metodo EliminaTitolareDaDichiarazione
        /// Ha come scopo l'eliminazione del Titolare dal nucleo.
        /// Il metodo non prende alcun parametro.
        /// </summary>
        public void EliminaTitolareDaDichiarazione()
        {
            Nucleo.eliminaComponenteByTipo("T");
        }
        #endregion


        #region EliminaComponenteDaDichiarazione
        /// <summary>
        ///Il metodo EliminaComponenteDaDichiarazione
        ///Ha come scopo l'eliminazione di un componente dal nucleo.
        /// </summary>
        /// <param name="index">index è un intero che definisce la posizione del componente all'interno del nucleo
        /// riferita al numero di componenti totali.</param>
        public void EliminaComponenteDaDichiarazione(int index)
        {
            Nucleo.eliminaComponenteByIndex(index);
        }
        #endregion


        #region EliminaComponenteDaDichiarazione
        /// <summary>
        ///Il metodo EliminaComponenteDaDichiarazione
        ///Ha come scopo l'eliminazione di un componente dal nucleo.
        ///il metodo riceve come parametro il tipo di soggetto che dobbiamo ricercare
        /// </summary>
        /// <param name="tipoSoggetto">tipoSoggetto è un tipo stringa che definisce il tipo del soggetto
        /// da cercare e togliere dal nucleo.</param>
        public void EliminaComponenteDaDichiarazione(string tipoSoggetto)
        {
            Nucleo.eliminaComponenteByTipo(tipoSoggetto);
        }
        #endregion

        #region AggiungiComponenteANucleo
        /// <summary>
        ///Il metodo AggiungiComponenteANucleo
        ///Ha come scopo l'aggiunta di un coponente al nucleo.
        /// </summary>
        /// <param name="componente">componente è un oggetto della classe Soggetto che definisce il soggetto del nucleo
        /// da inserire nel nucleo.</param>
        public bool AggiungiComponenteANucleo(Soggetto componente, bool ordina)
        {
            return Nucleo.aggiungiComponente(componente, ordina);
        }
        #endregion

        #region TotaleComponentiDichiarazione
        /// <summary>
        ///Il metodo TotaleComponentiDichiarazione
        ///Ha come scopo l'acquisizione del numero dei componenti del nucleo
        ///calcolato come totale di tutti i componenti.
        /// </summary>
        /// <returns>il numero dei componenti del nucleo</returns>
        public int TotaleComponentiDichiarazione()
        {
            return Nucleo.totaleComponentiNucleo();
        }
        #endregion

        #region TotaleFigliDichiarazione
        /// <summary>
        ///Il metodo TotaleFigliDichiarazione
        ///Ha come scopo l'acquisizione del numero dei figli del nucleo.
        /// </summary>
        /// <returns>il numero dei figli del nucleo</returns>
        public int TotaleFigliDichiarazione()
        {
            return Nucleo.totaleFigliNucleo();
        }
        #endregion

        #region AddErrore
        /// <summary>
        /// Il metodo AddErrore
        /// Ha come scopo l'aggiunta di un errore ad una lista di messaggi.
        /// </summary>
        /// <param name="codice">codice è il codice dell'errore.</param>
        /// <param name="msgErrore">msgErrore contiene il messaggio da visualizzare all'operatore.</param> 
        /// <param name="Lista">Lista definisce la lista di messaggi a cui andare ad aggiungere il messaggio di errore.</param>
        public void AddErrore(string codice, string msgErrore, List<Entry> Lista)
        {
            Entry c = new Entry();
            c.Valore = codice;
            c.err = msgErrore;
            Lista.Add(c);
        }
        #endregion

        #region ControllaAvvisiNucleo
        /// <summary>
        /// Il metodo ControllaAvvisiNucleo
        /// Ha come scopo il controllo dei messaggi di attenzione del titolare e del coniuge
        /// all'interno del nucleo familiare.
        /// </summary>
        public void ControllaAvvisiNucleo()
        {
            _listaAvvisi.Clear();
            if (TIPODICHIARAZIONE == "1")
            {
                //Controlliamo il titolare..
                Soggetto sogg = Nucleo.getTitolare();
                if (sogg != null)
                {
                    sogg.CaricaAvvisi(_listaAvvisi);
                }
                //Controlliamo il coniuge
                Soggetto Soggetto1 = Nucleo.getConiuge();
                if (Soggetto1 != null)
                {
                    if (!Soggetto1.ESCLUSODICHIARAZIONE)
                    {
                        Soggetto1.CaricaAvvisi(_listaAvvisi);
                    }
                }
            }
            //Se la dichiarazione è un annullamento..
            else if(TIPODICHIARAZIONE == "9")
            {
                Entry e = new Entry();
                e.Valore = "";
                e.err = "DICHIARAZIONE ANNULLATA";
                _listaAvvisi.Add(e);
            }
        }
        #endregion

        #region decodificaTipoCampagna
        /// <summary>
        /// Il metodo decodificaTipoCampagna
        /// Ha come scopo la decodifica del codice della campagna nella sua descrizione.
        /// </summary>
        /// <param name="codCampagna">Codice della campagna '1' o '2'</param>
        /// <param name="maiuscolo">TRUE se deve tornare ORDINARIA o SOLLECITO; FALSE se Ordinaria o Sollecito</param>
        /// <returns>la descrizione corretta della tipologia della campagna</returns>
        public string decodificaTipoCampagna(string codCampagna, bool maiuscolo)
        {
            string ret = "";

            if(codCampagna == TIPO_CAMPAGNA_ORDINARIA_NUM)
            {
                if (maiuscolo)
                {
                    ret = TIPO_CAMPAGNA_ORDINARIA.ToUpper();
                }
                else
                {
                    ret = TIPO_CAMPAGNA_ORDINARIA;
                }
            }
            else if (codCampagna == TIPO_CAMPAGNA_SOLLECITI_NUM)
            {
                if (maiuscolo)
                {
                    ret = TIPO_CAMPAGNA_SOLLECITO.ToUpper();
                }
                else
                {
                    ret = TIPO_CAMPAGNA_SOLLECITO;
                }
            }

            return ret;
        }
        #endregion
    }
}
