/*
 * Reads an income-declaration package chosen by the user, sorts its declarations against the local
 * SQL Server Compact database and, on request, resets the database status of the declarations that
 * qualify. btnApri_Click picks the file; btnApriPacchetto_Click calls leggiPacchetto, which calls
 * decomprimiPacchetto. That method unwraps compressed packages, parses them through the shared
 * GestioneXML instance and rejects packages with structural or supplier errors. It then puts each
 * declaration into one of three lists (to unlock, not in the database, erroneous), which every
 * other handler reads. btnSbloccaPacchetto_Click updates the rows in one transaction and marks the
 * package as unlocked, while btnSalvaLista_Click writes a text report of the list behind the
 * selected tab. inizializza must run before a package is opened, because it fills the folder
 * paths, and status changes go out to the registered listeners as keyed notifications.
 */
using System;
using static DichiarazioniReddituali.Properties.Settings;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    public partial class SbloccaPacchetto : UserControl
    {
        /// <summary>
        /// Discende dalla HEADER del pacchetto
        /// </summary>
        GestioneXML gestFile = new GestioneXML();

        /// <summary>
        /// Report folder set by setSavePath, ending in a backslash; btnSalvaLista_Click appends the
        /// file name directly, so the trailing separator is required.
        /// </summary>
        public string pathListati = "";
        /// <summary>
        /// Package folder built from the PATHFILE setting with exactly one trailing backslash. It
        /// stays empty until inizializza runs, and the temp folder, the dialog's start folder and
        /// the unlocked-packages folder are all made by plain concatenation onto it.
        /// </summary>
        public string pathPacchetti = "";

        /// <summary>
        /// Subfolder of pathPacchetti created by decomprimiPacchetto; the File.Move in
        /// btnSbloccaPacchetto_Click writes the same folder name as a literal, so both must change
        /// together.
        /// </summary>
        private const string NOME_DIRECTORY_PACCHETTI_SBLOCCATI = "Pacchetti sbloccati";

        /// <summary>
        /// Name of the scratch subfolder created under pathPacchetti; the temporary file paths in
        /// decomprimiPacchetto spell "temp\\" literally rather than using this constant.
        /// </summary>
        private const string TEMP = "temp";

        private const string PRIME_TRASMESSE = "A1";

        private const string RITRASMISSIONI = "R1";

        /// <summary>
        /// Tells decomprimiPacchetto how it obtained the XML: XML_COMPRESSO for .r3c/.r4c/.r5c
        /// packages that must be unwrapped and decompressed, XML for any other file, which is read
        /// in place.
        /// </summary>
        public enum TipoFilePacchetto
        {
            XML_COMPRESSO,
            XML,
            TXT_2013_SOLLECITI
        }

        /// <summary>
        /// Fixed caption for this control; it reads no state.
        /// </summary>
        public string Descrizione
        {
            get
            {
                return "Sblocco del Pacchetto";
            }
        }

        #region "LISTE DEL FORM"
        /// <summary>
        /// Listeners notified in registration order by notifyAll; addUC_SbloccaPacchettoListener
        /// keeps each instance at most once.
        /// </summary>
        List<UC_SbloccaPacchettoListener> listeners;

        /// <summary>
        /// Declarations that passed the formal checks and whose matricola exists in the database
        /// with status "T". Only these are updated by btnSbloccaPacchetto_Click, and this list is
        /// cleared on every new open.
        /// </summary>
        private List<DichiarazioneReddituale> LISTA_DA_SBLOCCARE = new List<DichiarazioneReddituale>();
        /// <summary>
        /// Declarations that passed the formal checks but whose matricola has no row for the
        /// package's campaign in the database.
        /// </summary>
        private List<DichiarazioneReddituale> LISTA_NON_TROVATE = new List<DichiarazioneReddituale>();
        /// <summary>
        /// Declarations that were invalid on parsing, failed the formal checks, threw during
        /// checking, or exist in the database with a status other than "T" (error Z013).
        /// </summary>
        private List<DichiarazioneReddituale> LISTA_ERRORI = new List<DichiarazioneReddituale>();


        /// <summary>
        /// Notification keys passed as the first argument to the listeners; LBL_CURRENT_FASE
        /// carries a status text, the campaign keys carry a label value, and CLOSE carries an empty
        /// string.
        /// </summary>
        public const string LBL_CURRENT_STATE = "LBL_CURRENT_STATE";
        public const string LBL_CURRENT_FASE = "LBL_CURRENT_FASE";
        public const string CLOSE = "CLOSE";
        public const string LBL_TIPO_CAMPAGNA = "LBL_TIPO_CAMPAGNA";
        public const string LBL_ANNO_CAMPAGNA = "LBL_ANNO_CAMPAGNA";
        /// <summary>
        /// Status text sent with LBL_CURRENT_FASE after a file is chosen in btnApri_Click.
        /// </summary>
        public const string AVVIA_CONTROLLO_PRELIMINARE = "Avvia controllo preliminare";


        #endregion

        #region "EVENTI"
        ///<summary>
        ///Constructor del <c>SbloccaPacchetto</c>
        /// <example>
        /// SbloccaPacchetto u = new SbloccaPacchetto()
        /// </example>
        ///</summary>
        public SbloccaPacchetto()
        {
            //inizializza la form
            InitializeComponent();
            //inizializza la lista dei listeners
            listeners = new List<UC_SbloccaPacchettoListener>();
        }

        /// <summary>
        /// Quando viene caricato il Form
        /// </summary>
        private void SbloccaPacchetto_Load(object sender, EventArgs e)
        {
            // Disables the main form's buttons while this control is loaded;
            // btnVediDicSblocca_Click disables them again before opening another form.
            Program.Global_MainButtonForm.enableButton(false);
            // Pre-fills the path box with the package folder setting. "Apri" stays disabled from
            // the designer until a file is chosen through the dialog.
            this.txtPathPacchetto.Text = Default.PATHFILE;
            this.setToolTipMessage();
        }
        #endregion

        #region "METODI PUBBLICI"
        /// <summary>
        /// Imposta il listener che dovrà ascoltare le notifiche dello userControl
        /// </summary>
        /// <param name="lis">Oggetto con cui sarà notificato il Tree</param>
        public void addUC_SbloccaPacchettoListener(UC_SbloccaPacchettoListener lis)
        {
            // The Contains check stops a listener added twice from receiving every notification
            // twice.
            if (!(listeners.Contains(lis)))
            {
                listeners.Add(lis);
            }
        }
        #endregion

        #region "METODI PRIVATI"

        /// <summary>
        /// notifica tutti i listeners
        /// </summary>
        /// <param name="tipo">tipo della nitofica</param>
        private void notifyAll(string tipo, object par)
        {
            // Calls each listener synchronously on the UI thread, so a slow listener delays the
            // handler that raised the notification.
            foreach (UC_SbloccaPacchettoListener iFace in listeners)
            {
                iFace.notifyUC_SbloccaPacchetto(tipo, par);
            }
        }

        /// <summary>
        /// clicca su apri pacchetto
        /// </summary>
        private void btnApriPacchetto_Click(object sender, EventArgs e)
        {
            // The search panel is disabled while the package is read so that a second file cannot
            // be chosen mid-read; it is re-enabled at the end whatever the outcome.
            this.panRicercaPacchetto.Enabled = false;
            this.btnSalvaLista.Enabled = false;

            // Counters, lists and list views are cleared before reading, so nothing from the
            // previous package survives even if the read aborts early.
            this.resetTotalLabel();
            this.resetListeDic();

            // A fresh GestioneXML instance keeps no parsed state or error list from an earlier
            // package.
            gestFile = new GestioneXML();

            // Only existence is checked here; the extension decides later whether the file is
            // unwrapped or read as plain XML.
            if (File.Exists(this.txtPathPacchetto.Text))
            {
                this.leggiPacchetto(this.txtPathPacchetto.Text);
                // If the read aborted or nothing qualified, the unlock button keeps the state
                // decomprimiPacchetto left it in and "Apri" stays enabled for a retry.
                if (LISTA_DA_SBLOCCARE.Count > 0)
                {
                    this.btnSbloccaPacchetto.Enabled = true;
                    this.btnApriPacchetto.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show("Selezionare un file valido", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Reached on every path, including after the missing-file warning.
            this.panRicercaPacchetto.Enabled = true;
        }

        /// <summary>
        /// Tenta la lettura dei dati contenuti nel pacchetto
        /// </summary>
        private void leggiPacchetto(string nomePacchetto)
        {
            // Thin wrapper; all parsing, validation and classification happen in
            // decomprimiPacchetto.
            this.decomprimiPacchetto(nomePacchetto);
        }

        /// <summary>
        /// A partire dalla sottocartella nell'applicazione
        /// e dal path del pacchetto, verifico che esistano i file necessari
        /// e ne estraggo il contenuto
        /// </summary>
        /// <param name="nomePacchetto"></param>
        private void decomprimiPacchetto(string nomePacchetto)
        {
            // Resets the global Program.Errori text before parsing; it is reset again for each
            // declaration below.
            Program.Errori = "";
            // Forces a collection and waits for finalizers, so unreachable objects from earlier
            // runs are finalized before the temporary files are written again.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            List<DichiarazioneReddituale> lista = new List<DichiarazioneReddituale>();
            ANAGRAFICAFORNITORE forn = new ANAGRAFICAFORNITORE();

            // CreateDirectory also creates missing parent folders. With pathPacchetti still empty
            // this resolves against the current working directory.
            if (!(Directory.Exists(this.pathPacchetti + TEMP)))
            {
                Directory.CreateDirectory(this.pathPacchetti + TEMP);
            }
            // Both temporary names contain only the current day (ddMMyyyy, no separators), so
            // every package opened on the same day reuses the same two files.
            string pathTemp = this.pathPacchetti + "temp\\File_" + DateTime.Now.ToString("ddMMyyyy") + ".cmp";
            string pathTempXML = this.pathPacchetti + "temp\\File_" + DateTime.Now.ToString("ddMMyyyy") + ".xml";
            // The FileInfo is kept so its extension can be tested again later, when the temporary
            // XML is deleted.
            FileInfo f = new FileInfo(nomePacchetto);



            TipoFilePacchetto tipoFile;

            // Extension test is case-insensitive through ToUpper, so "pkg.r4c" and "PKG.R4C" take
            // the same branch.
            if (f.Extension.ToUpper() == ".R3C" || f.Extension.ToUpper() == ".R4C" || f.Extension.ToUpper() == ".R5C")
            {
                tipoFile = TipoFilePacchetto.XML_COMPRESSO;
                try
                {
                    // The first call writes the package, without the content delimited by the two
                    // marker strings, to pathTemp; the second decompresses that into pathTempXML.
                    // An exception from either aborts the whole read with message X002 and leaves
                    // the lists empty.
                    HeadAndTailMaker.RemoveHeaderTailFileStream(nomePacchetto, pathTemp, "<###>", "<#+#>");
                    GZipCompressor.Decompress(pathTemp, pathTempXML);
                }
                catch
                {
                    // A damaged package cannot be unwrapped or decompressed.
                    MessageBox.Show("X002: " + Program.ErroriEsiti.ListaEsiti["X002"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                //se il file è un xml copio file in temp
                tipoFile = TipoFilePacchetto.XML;
                // Plain XML is parsed straight from the user's file, so this path must never be
                // deleted later; the cleanup below checks the extension for that reason.
                pathTempXML = nomePacchetto;
            }

            ParametriMatricola par = new ParametriMatricola();
            if (tipoFile == TipoFilePacchetto.TXT_2013_SOLLECITI)
            {
                par.ANNOCAMPAGNA = "2013";
                par.TIPOCAMPAGNA = "2"; // Frontalieri
            }
            else
            {
                //A seconda del tipo dichiarazione => Settare TIPO SPECIFICO e TIPO CAMPAGNA
                par = gestFile.getAnnoCampagnaTipoCampagnaFromPacket(pathTempXML);
                // ESITO false means campaign year and type could not be read from the package, so
                // nothing further can be looked up.
                if (!par.ESITO)
                {
                    MessageBox.Show("X002: " + Program.ErroriEsiti.ListaEsiti["X002"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            // Listeners receive the decoded campaign type and the raw campaign year for display
            // before any further check runs.
            notifyAll(LBL_TIPO_CAMPAGNA, FunzioniUC.undecodeTipoCampagna(par.TIPOCAMPAGNA));
            notifyAll(LBL_ANNO_CAMPAGNA, par.ANNOCAMPAGNA);

            // Lista di tutte le matricole relative alla ANNO/TIPODICHIARAZIONE del pacchetto
            List<DichiarazioneBreve> listaMatricoleReturn = eseguiRicercaDichiarazioni(par.TIPOCAMPAGNA, par.ANNOCAMPAGNA);
            // Null is returned only when the query raised a SqlCeException; an empty list means
            // the campaign simply has no rows and processing continues, with every valid
            // declaration then landing in LISTA_NON_TROVATE.
            if (listaMatricoleReturn == null)
            {
                MessageBox.Show("Z009: " + Program.ErroriEsiti.ListaEsiti["Z009"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // pac1 becomes gestFile.Pack below; its file-name fields are set again at the end of
            // this method once the read has succeeded.
            PACCHETTO pac1 = new PACCHETTO();
            pac1.pathFile = pathTempXML;
            pac1.ANNOCAMPAGNA = par.ANNOCAMPAGNA;
            pac1.TIPOCAMPAGNA = par.TIPOCAMPAGNA;
            // ANNOREDDITO and VERSIONE come from system parameters keyed by campaign type and
            // year, not from the package itself.
            pac1.ANNOREDDITO = Program.DATISISTEMA.GetParametro(par.TIPOCAMPAGNA, par.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
            pac1.NOMEFILECOMPRESSO = Path.GetFileName(nomePacchetto);
            pac1.NOMEFILEXML = pac1.pathFile;
            pac1.VERSIONE = Program.DATISISTEMA.GetParametro(par.TIPOCAMPAGNA, par.ANNOCAMPAGNA, "VERSIONE").Valore;

            // These assignments precede ValorizzaClasseDaXML, which takes no arguments and so
            // works from the state set here.
            gestFile.ANNOCAMPAGNA = par.ANNOCAMPAGNA;
            gestFile.TIPOCAMPAGNA = par.TIPOCAMPAGNA;
            gestFile.Pack = pac1;
            gestFile.NomeFileXML = pac1.pathFile;

            if (tipoFile == TipoFilePacchetto.TXT_2013_SOLLECITI)
            {
                gestFile.Pack.Fornitore = forn;
                gestFile.Pack.DichiarazioniPacchetto = lista;
                //Nel caso di pacchetto TXT gli forzo la versione a "1", in modo tale da rendere uniforme 
                //l'esecuzione dei controlli effettuati , in mezzo al controllo si fa la differenza tra Prima/Ritrasmissione
                gestFile.Pack.VERSIONE = "1";

                //Nel 2012 controllavo per le Ritrasmissioni la quadratura della dichiarazione con
                //quella precedentemente inviata, se fosse stata presente nel pacchetto txt avrei dovuto controllare se
                //l'anno rich di tale pacchetto fosse nel 2013, in tal caso avrei caricato la dichiarazione da ripetere
                //altrimenti:2012 non avrei potuto controllarla niente
                //Nel 2012 questo controllo è stato forzato e quindi nel caso di un pacchetto txt forzo anno rich a 2012 per tutti
                gestFile.Pack.ANNOREDDITO = "2012";


            }
            else
            {
                // Populates the package object from the XML file named above, including
                // DichiarazioniPacchetto and ListaErrori, which the checks below read.
                gestFile.ValorizzaClasseDaXML();
            }

            #region "CONTROLLO DI INTEGRITA' PACCHETTO"
            //Controllo di integrità pacchetto
            if (gestFile.Pack.ListaErrori.Count > 0)
            {
                //Controllo della presenza delle dichiarazioni
                string title = "ERRORI STRUTTURALI DURANTE LA LETTURA DEL PACCHETTO";
                // fatalErrFound switches on at the first listed code and stays on; errDescr
                // collects one "code: message" line for each fatal entry.
                bool fatalErrFound = false;
                string fatalErrStruct = "";
                string errDescr = "";

                foreach (Entry item in gestFile.Pack.ListaErrori)
                {
                    string valore = item.Valore;
                    fatalErrStruct = "";
                    // Only these six codes stop the read; any other code in ListaErrori is ignored
                    // here and does not block classification.
                    switch (valore)
                    {
                        case "XML1":
                        case "K010":
                        case "XML3":
                        case "T008":
                        case "XML4":
                        case "K009":
                            fatalErrFound = true;
                            fatalErrStruct = item.err;
                            errDescr += valore + ": " + fatalErrStruct + "\n";
                            break;
                        default:
                            break;
                    }
                }
                // With, say, two fatal entries, the message shows the title followed by two lines,
                // and the method returns before any list is filled.
                if (fatalErrFound)
                {
                    MessageBox.Show(title + "\n" + errDescr, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            #endregion

            #region "CONTROLLO FORNITORE PACCHETTO"
            // When the supplier check fails, only error codes starting with "T" are reported. If
            // none of the entries starts with "T", no message appears and processing continues.
            if (!(FunzioniUC.controllaFornitore(gestFile.Pack)))
            {
                string title = "ERRORI NEL FORNITORE";
                bool errFornitore = false;
                string errStruct = "";
                string errDescr = "";
                foreach (Entry item in gestFile.Pack.ListaErrori)
                {
                    string valoreErr = item.Valore;
                    errStruct = "";
                    // Each matching entry adds one "code: message" line to the dialog text.
                    if (valoreErr.StartsWith("T"))
                    {
                        errFornitore = true;
                        errStruct = item.err;
                        errDescr += valoreErr + ": " + errStruct + "\n";
                    }
                }
                // Returning here leaves all three lists empty, so the unlock button stays
                // disabled.
                if (errFornitore)
                {
                    MessageBox.Show(title + "\n" + errDescr, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            #endregion

            #region "CONTROLLO LO STESSO UTENTE SBLOCCA E ANALIZZA IL PACCHETTO"
            //Se il Programma è in modalità DEBUG allora salto questo controllo
            if (!Program.FornitoreFalso && !(FunzioniUC.controllaFornitoreUguale(gestFile.Pack)))
            {
                // The supplier recorded in the package must match the current user unless
                // Program.FornitoreFalso is set, in which case this comparison is skipped.
                MessageBox.Show("Z003: " + Program.ErroriEsiti.ListaEsiti["Z003"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            #endregion

            // A package that parsed cleanly but holds no declarations stops here with Z010.
            if (gestFile.Pack.DichiarazioniPacchetto.Count == 0)
            {
                MessageBox.Show("Z010: " + Program.ErroriEsiti.ListaEsiti["Z010"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (DichiarazioneReddituale dic in gestFile.Pack.DichiarazioniPacchetto)
            {
                // Program.Errori is cleared before each declaration so the checks for one do not
                // inherit the text of the previous one.
                Program.Errori = "";
                if (dic.dichiarazioneValida)
                {
                    try
                    {
                        // The error list is cleared before the formal check, so only errors from
                        // this run decide the list; declarations marked invalid by the parser skip
                        // this and keep their parser errors.
                        dic._listaErroricontrolli.Clear();

                        if (tipoFile == TipoFilePacchetto.TXT_2013_SOLLECITI)
                        {
                            EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione(dic._listaErroricontrolli, dic, gestFile.Pack.VERSIONE.Trim(), false, "TXT");
                        }
                        else
                        {
                            EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione(dic._listaErroricontrolli, dic, gestFile.Pack.VERSIONE.Trim(), false, "XML");
                        }

                        // Any error from the formal check sends the declaration to LISTA_ERRORI;
                        // an empty error list makes it a candidate for unlocking, subject to the
                        // database checks below.
                        if (dic._listaErroricontrolli.Count > 0)
                        {
                            LISTA_ERRORI.Add(dic);
                        }
                        else
                        {
                            LISTA_DA_SBLOCCARE.Add(dic);
                        }
                    }
                    catch
                    {
                        // An exception during checking records error XML1 and lists the
                        // declaration once; the Contains test prevents a duplicate entry.
                        if (!(LISTA_ERRORI.Contains(dic)))
                        {
                            EseguiControlli.AGGIUNGIERRORE("XML1", dic._listaErroricontrolli);
                            LISTA_ERRORI.Add(dic);
                        }
                    }
                }
                else
                {
                    // Declarations flagged invalid during parsing go to the error list with
                    // whatever errors the parser attached.
                    LISTA_ERRORI.Add(dic);
                }
            }

            #region "DICHIARAZIONI DA ESCLUDERE DALLA LISTA DI QUELLE DA SBLOCCARE"

            // Raccolgo le dichiarazioni del pacchetto che sono gia in invio e ne effettuo l'anullameto
            List<DichiarazioneReddituale> listaDichiarazioniDaAnnullaInPacchetto = new List<DichiarazioneReddituale>();
            // Candidates are collected first and removed afterwards, because removing from
            // LISTA_DA_SBLOCCARE inside its own foreach would throw InvalidOperationException.
            foreach (DichiarazioneReddituale dic1 in LISTA_DA_SBLOCCARE)
            {
                string soggetto = dic1.MATRICOLA.MatricolaCompleta;
                foreach (DichiarazioneBreve mat1 in listaMatricoleReturn)
                {
                    // Matching is exact string equality: database matricolas were trimmed when
                    // loaded, while the package value is compared as is.
                    if (soggetto == mat1.Matricola)
                    {
                        if (mat1.FlagStatoLavorazione != "T") // Diversa da "TRASMESSA"
                        {
                            listaDichiarazioniDaAnnullaInPacchetto.Add(dic1);
                        }
                        // Only the first database row with this matricola is examined; a
                        // declaration stays in the list only if that row's status is "T".
                        break;
                    }
                }
            }

            //- Dichiarazioni da eliminare dalla lista da rimandare: dic già presenti nel DB e non trasmesse
            foreach (DichiarazioneReddituale sogg in listaDichiarazioniDaAnnullaInPacchetto)
            {
                // Each excluded declaration moves from the unlock list to the error list with
                // error Z013 added to its own error entries.
                Program.Errori = "";
                LISTA_DA_SBLOCCARE.Remove(sogg);
                LISTA_ERRORI.Add(sogg);
                // Example: five declarations, one failing checks, one found with status "A", one
                // absent from the database, two found with "T". The result is 2 errors, 1 not
                // found and 2 to unlock, which adds up to the 5 shown in
                // lblInfoNumeroDichiarazioni.
                EseguiControlli.AGGIUNGIERRORE("Z013", sogg._listaErroricontrolli);
            }

            //- Dichiarazioni non trovate nel database
            foreach (DichiarazioneReddituale c in LISTA_DA_SBLOCCARE)
            {
                string matricola = c.MATRICOLA.MatricolaCompleta;
                bool trovata = false;
                // A declaration counts as found if any row of the campaign has its matricola,
                // whatever that row's status; the status was already dealt with in the loop above.
                foreach (DichiarazioneBreve c2 in listaMatricoleReturn)
                {
                    if (matricola == c2.Matricola)
                    {
                        trovata = true;
                        break;
                    }
                }
                if (!trovata)
                {
                    LISTA_NON_TROVATE.Add(c);
                }
            }
            // Removal is again done in a second pass for the same foreach restriction; afterwards
            // each declaration sits in exactly one of the three lists.
            foreach (DichiarazioneReddituale dic1 in LISTA_NON_TROVATE)
            {
                LISTA_DA_SBLOCCARE.Remove(dic1);
            }
            #endregion

            if (LISTA_DA_SBLOCCARE.Count == 0 && LISTA_NON_TROVATE.Count == 0 && LISTA_ERRORI.Count == 0)
            {
                MessageBox.Show("Z010: " + Program.ErroriEsiti.ListaEsiti["Z010"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // lstDiDaSbloccareNonValide is cleared here again because popolaListeDichiarazioni
            // only appends rows and never clears.
            this.lstDiDaSbloccareNonValide.Items.Clear();
            this.lstViewDichiarazioniPresenti.Items.Clear();
            this.lstViewDichiarazioniValide.Items.Clear();

            // btnVediDichiarazione is the LightBlue panel holding the package info and the two
            // buttons, not a button.
            this.btnVediDichiarazione.Visible = true;

            if (this.LISTA_DA_SBLOCCARE.Count == 0)
            {
                this.lblInfoTipoInvio.Text = "";
            }
            else
            {
                if (this.LISTA_DA_SBLOCCARE.Count > 0)
                {
                    // The send type is judged from the first declaration only, using its
                    // package-side status: "A" or "N" shows "Prima trasmissione", any other value
                    // shows "Ritrasmissione".
                    if (this.LISTA_DA_SBLOCCARE[0].FLAGSTATOLAVORAZIONE == "A" || this.LISTA_DA_SBLOCCARE[0].FLAGSTATOLAVORAZIONE == "N")
                    {
                        this.lblInfoTipoInvio.Text = "Prima trasmissione";
                    }
                    else
                    {
                        this.lblInfoTipoInvio.Text = "Ritrasmissione";
                    }
                }
            }

            // The total is the sum of the three lists; lblTotDicValideNonSbloccate stays "0" until
            // an unlock has run.
            this.lblInfoNumeroDichiarazioni.Text = (LISTA_ERRORI.Count + LISTA_DA_SBLOCCARE.Count + LISTA_NON_TROVATE.Count).ToString();
            this.lblInfoDataInvio.Text = gestFile.Pack.DATACREAZIONE;
            this.lblTotDicDaSbloccareErrate.Text = (LISTA_ERRORI.Count).ToString();
            this.lblTotDicNonInDB.Text = (LISTA_NON_TROVATE.Count).ToString();
            this.lblTotDicValideSbloccate.Text = (LISTA_DA_SBLOCCARE.Count).ToString();




            //- Riempio le ListView dei contribuenti da sbloccare/invalidi/non presenti nel DB
            this.popolaListeDichiarazioni();

            // The unlock button depends only on LISTA_DA_SBLOCCARE, so a package with nothing to
            // unlock can still be inspected and reported.
            this.btnSbloccaPacchetto.Enabled = (this.LISTA_DA_SBLOCCARE.Count > 0);

            // Tab priority: errors first, then declarations to unlock, then those not found, so
            // the user first sees what needs attention.
            if (LISTA_ERRORI.Count > 0)
            {
                this.tabTipiDic.SelectedTab = this.tabDicDaSbloccareNonValide;
            }
            else if (LISTA_DA_SBLOCCARE.Count > 0)
            {
                this.tabTipiDic.SelectedTab = this.tabDicDaSbloccare;
            }
            else if (LISTA_NON_TROVATE.Count > 0)
            {
                this.tabTipiDic.SelectedTab = this.tabDicNonTrovate;
            }

            #region "DICHIARAZIONI MOVIMENTATE DENTRO LA CARTELLA PACCHETTI SBLOCCATI"
            try
            {
                // Only the temporary XML made from a compressed package is deleted; for plain XML
                // pathTempXML is the user's own file. Any failure to delete is ignored.
                if (f.Extension.ToUpper() == ".R3C" || f.Extension.ToUpper() == ".R4C" || f.Extension.ToUpper() == ".R5C")
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // Cancello il file xml temporaneo
                    File.Delete(pathTempXML);

                }
            }
            catch { }

            // Created here so that the move into it after a successful unlock does not fail on a
            // missing folder.
            if (!(Directory.Exists(this.pathPacchetti + NOME_DIRECTORY_PACCHETTI_SBLOCCATI)))
            {
                Directory.CreateDirectory(this.pathPacchetti + NOME_DIRECTORY_PACCHETTI_SBLOCCATI);
            }
            #endregion

            // Saving is enabled only once the lists are filled, because the report reads
            // gestFile.Pack and the selected tab's list.
            this.btnSalvaLista.Enabled = true;
            #region "DATI RELATIVI AL PACCHETTO"
            try
            {
                string fileNB = Path.GetFileNameWithoutExtension(nomePacchetto);
                string ext = Path.GetExtension(nomePacchetto).ToUpper();

                // Rewrites the names on pac1 to bare file names with a lowercase extension; for
                // example "ABC.R4C" becomes "ABC.r4c" with XML name "ABC.xml", replacing the
                // temporary path stored earlier.
                switch (ext)
                {
                    case ".R5C":
                        pac1.NOMEFILECOMPRESSO = fileNB + ".r5c";
                        pac1.NOMEFILEXML = fileNB + ".xml";
                        break;
                    case ".R4C":
                        pac1.NOMEFILECOMPRESSO = fileNB + ".r4c";
                        pac1.NOMEFILEXML = fileNB + ".xml";
                        break;
                    case ".R2C":
                        pac1.NOMEFILECOMPRESSO = fileNB + ".r2c";
                        pac1.NOMEFILEXML = fileNB + ".xml";
                        break;
                    case ".R3C":
                        pac1.NOMEFILECOMPRESSO = fileNB + ".r3c";
                        pac1.NOMEFILEXML = fileNB + ".xml";
                        break;
                    case ".TXT":
                        pac1.NOMEFILECOMPRESSO = fileNB + ".txt";
                        pac1.NOMEFILEXML = fileNB + ".xml";
                        break;
                    case ".INPS":
                        pac1.NOMEFILECOMPRESSO = fileNB + ".inps";
                        pac1.NOMEFILEXML = fileNB + ".inps";
                        break;
                    case ".XML":
                        pac1.NOMEFILECOMPRESSO = fileNB + ".xml";
                        pac1.NOMEFILEXML = fileNB + ".xml";
                        break;
                    default:
                        // Unlisted extensions keep the file name exactly as given, including its
                        // original case.
                        pac1.NOMEFILECOMPRESSO = Path.GetFileName(nomePacchetto);
                        pac1.NOMEFILEXML = fileNB + ".xml";
                        break;
                }
            }
            catch
            {
                // If name handling throws, both names are left empty rather than aborting a
                // package that has already been classified.
                pac1.NOMEFILECOMPRESSO = string.Empty;
                pac1.NOMEFILEXML = string.Empty;
            }
            #endregion

            // The phase text changes only when there is something to unlock; otherwise the
            // listeners keep the previous phase.
            if (LISTA_DA_SBLOCCARE.Count > 0)
            {
                this.notifyAll(LBL_CURRENT_FASE, "Sblocca dichiarazioni");
            }

            // Fix temporaneo // TEST per problema del file xml nn eliminato
            System.GC.Collect();
            // Second collection at the end of the read, paired with the one at the start, so
            // finalizers of objects created during parsing have run before control returns to the
            // UI.
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Tenta l'apertura di un pacchetto
        /// </summary>
        private void btnApri_Click(object sender, EventArgs e)
        {
            // The dialog is created on each click and is not disposed here.
            OpenFileDialog dlg = new OpenFileDialog();
            // Filter pairs follow the "description|patterns" format: the first entry shows only
            // .r3c/.r4c/.r5c files, the second shows all files.
            dlg.Filter = "r*c file (*.r3c;*.r4c;*.r5c)|*.r3c;*.r4c;*.r5c|All files (*.*)|*.*";
            dlg.InitialDirectory = pathPacchetti;
            dlg.Title = "Seleziona il pacchetto";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtPathPacchetto.Text = dlg.FileName;
                // Picking a file resets progress, counters, lists and campaign labels so the
                // previous package's results are not shown next to the new path.
                this.btnApriPacchetto.Enabled = true;

                //ripristino la situazione iniziale
                this.resetDati();
            }

            // Runs even when the dialog is cancelled; then the lists keep the earlier package, so
            // saving its report stays possible.
            if ((LISTA_DA_SBLOCCARE.Count > 0 || LISTA_ERRORI.Count > 0 || LISTA_NON_TROVATE.Count > 0))
            {
                this.btnSalvaLista.Enabled = true;
            }
            else
            {
                this.btnSalvaLista.Enabled = false;
            }

            // Also runs on cancel, so any path still in the box re-enables "Apri", including one
            // left there after an unlock.
            if ((this.txtPathPacchetto.Text.Trim().Length > 0))
            {
                this.btnApriPacchetto.Enabled = true;
            }
            else
            {
                this.btnApriPacchetto.Enabled = false;
            }

            // Listeners receive the "start preliminary check" phase text whether or not a file was
            // picked.
            this.notifyAll(LBL_CURRENT_FASE, AVVIA_CONTROLLO_PRELIMINARE);
        }

        /// <summary>
        /// Ripristino la situazione iniziale
        /// </summary>
        private void resetDati()
        {
            this.btnVediDichiarazione.Visible = true;
            this.resetListeDic();
            // Step 1 with value 0 matches the per-declaration PerformStep used during unlocking.
            this.pgbSbloccaPacchetti.Value = 0;
            this.pgbSbloccaPacchetti.Step = 1;
            this.pgbSbloccaPacchetti.Update();
            // Empty strings tell the listeners to blank the campaign type and year shown
            // elsewhere.
            this.notifyAll(LBL_TIPO_CAMPAGNA, "");
            this.notifyAll(LBL_ANNO_CAMPAGNA, "");
            this.resetTotalLabel();
        }

        /// <summary>
        /// Tenta lo sblocco delle dichiarazioni associate lla matricola
        /// </summary>
        private void btnSbloccaPacchetto_Click(object sender, EventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            //Prima che inizi la fase di sblocco controllo se il pacchetto è stato gia sbloccato o meno (Siccome non effettuo la CommitTrasaction
            //domando prima se il pacchetto è gia stato sbloccato )
            PACCHETTO pack1 = new PACCHETTO();
            // The package is looked up by file name only, so it must already be registered in the
            // database under exactly this name.
            pack1.NOMEFILECOMPRESSO = Path.GetFileName(this.txtPathPacchetto.Text.Trim());
            pack1.RicercaNomeFileCompresso();

            // ID 0 means no registered package matched the name (Z011); a package already marked
            // "S" is refused (Z012), so the same package is not unlocked twice.
            if (pack1.ID == 0) //non esiste
            {
                MessageBox.Show("Z011: " + Program.ErroriEsiti.ListaEsiti["Z011"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                if (pack1.SBLOCCATO == "S")
                {
                    MessageBox.Show("Z012: " + Program.ErroriEsiti.ListaEsiti["Z012"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            pgbSbloccaPacchetti.Minimum = 0;
            // One progress step per declaration: with 4 declarations the bar runs from 0 to 4.
            pgbSbloccaPacchetti.Maximum = LISTA_DA_SBLOCCARE.Count;
            pgbSbloccaPacchetti.Value = 0;
            pgbSbloccaPacchetti.Step = 1;
            pgbSbloccaPacchetti.Visible = true;

            // The using block disposes the connection even if an exception escapes the inner try.
            using (SqlCeConnection conn1 = new SqlCeConnection(Program.Global_ConnectionString))
            {
                SqlCeTransaction trans = null;
                // Sum of rows changed by every UPDATE; it drives the outcome in the block after
                // the catch.
                int RecordAggiornati = 0;
                try
                {
                    conn1.Open();
                    // All updates share one transaction, so either every row change is committed
                    // or, on any exception, none is.
                    trans = conn1.BeginTransaction();

                    //Effettuo l'update delle singole dichiarazioni
                    using (SqlCeCommand comm = new SqlCeCommand())
                    {
                        comm.Connection = conn1;
                        comm.Transaction = trans;
                        foreach (DichiarazioneReddituale c in LISTA_DA_SBLOCCARE)
                        {
                            comm.CommandType = CommandType.Text;
                            // Resets each matched row to status "A", not annulled, with annulment
                            // type and package cleared. The row must match the matricola in upper
                            // case plus the campaign year and type taken from the opened package.
                            comm.CommandText = "UPDATE " + NomiTabelle.Dichiarazioni + " SET FLAGSTATOLAVORAZIONE = 'A', FLAGANNULLATA = 'N', TIPOANNULLAMENTO = '', PACCHETTO = '' WHERE MATRICOLA = UPPER(@matricola) AND ANNOCAMPAGNA = @annoCampagna AND TIPOCAMPAGNA = @tipoCampagna";
                            comm.Parameters.Clear();
                            // Parameters are cleared and re-added on each pass because the same
                            // command object is reused for every declaration.
                            comm.Parameters.AddWithValue("@matricola", c.MATRICOLA.MatricolaCompleta ?? string.Empty);
                            comm.Parameters.AddWithValue("@annoCampagna", gestFile.ANNOCAMPAGNA ?? string.Empty);
                            comm.Parameters.AddWithValue("@tipoCampagna", gestFile.TIPOCAMPAGNA ?? string.Empty);
                            // ExecuteNonQuery returns the rows changed; a matricola with no
                            // matching row adds 0 without raising an error.
                            RecordAggiornati += comm.ExecuteNonQuery();
                            this.pgbSbloccaPacchetti.PerformStep();
                        }
                    }
                    // Commit happens only after every declaration has been updated; both buttons
                    // are then disabled so the same package cannot be unlocked again from this
                    // screen.
                    trans.Commit();
                    btnSbloccaPacchetto.Enabled = false;
                    btnApriPacchetto.Enabled = false;

                    pgbSbloccaPacchetti.Visible = true;

                }
                catch
                {
                    // trans is null if Open or BeginTransaction threw, in which case there is
                    // nothing to roll back.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    // Forcing 0 after a rollback makes the block below report failure even if some
                    // updates had run before the exception.
                    RecordAggiornati = 0;
                }
                {
                    // This block follows the try/catch and runs in both cases; the value of
                    // RecordAggiornati alone chooses between the failure and success messages.
                    try
                    {
                        if (RecordAggiornati == 0)
                        {
                            notifyAll(LBL_CURRENT_FASE, "Sblocco non riuscito");
                            MessageBox.Show("Nessuna dichiarazione sbloccata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            notifyAll(LBL_CURRENT_FASE, "Sblocco riuscito");
                            FileInfo f = new FileInfo(this.txtPathPacchetto.Text);
                            // Example: 3 declarations with 2 rows updated shows 1 as valid but not
                            // unlocked.
                            this.lblTotDicValideNonSbloccate.Text = (LISTA_DA_SBLOCCARE.Count - RecordAggiornati).ToString();

                            //regristro il pacchetto come sbloccato
                            if (!pack1.AggiornaSbloccoPacchetto())
                            {
                                // The declaration rows are already committed at this point; a
                                // failure to mark the package is reported but does not undo the
                                // unlock.
                                MessageBox.Show("Le dichiarazioni all'interno del pacchetto sono state sbloccate, ma si è verificato un errore nell'aggiornamento dello stato del pacchetto.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Paccheto sbloccato con successo.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            if (f.Extension.ToUpper() == ".R3C" || f.Extension.ToUpper() == ".R4C" || f.Extension.ToUpper() == ".R5C")
                            {
                                // Only compressed packages are moved into the unlocked-packages
                                // folder; a plain XML file stays where it is.
                                File.Move(this.txtPathPacchetto.Text, this.pathPacchetti + "Pacchetti sbloccati\\" + f.Name);
                            }

                        }
                    }
                    catch (SqlCeException exc)
                    {
                        // A SqlCeException raised after the commit is caught and its message is
                        // not shown to the user.
                        string est = exc.Message;
                    }
                    finally
                    {
                        // Closing here is repeated by the using block's dispose, which is harmless
                        // for an already closed connection.
                        conn1.Close();
                        pgbSbloccaPacchetti.Visible = true;
                    }
                }
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion

        #region "METODI FUNZIONI"

        /// <summary>
        /// Inizializza la form
        /// </summary>
        public void inizializza()
        {
            // setSavePath must run first so that pathListati and pathPacchetti are set before any
            // file is chosen or report written.
            this.setSavePath();
            this.ridimensionaListaDic();
            this.resetTotalLabel();
            this.resetListeDic();

            // All action buttons start disabled; btnApri_Click and decomprimiPacchetto enable them
            // step by step.
            this.btnSalvaLista.Enabled = false;
            this.btnApriPacchetto.Enabled = false;
            this.btnSbloccaPacchetto.Enabled = false;
            this.btnVediDichiarazione.Visible = true;
            this.notifyAll(LBL_TIPO_CAMPAGNA, "");
            this.notifyAll(LBL_ANNO_CAMPAGNA, "");

            this.lblInfoDataInvio.Text = "";
            this.txtPathPacchetto.Text = "";

            // Listeners get the initial prompt as the current phase.
            this.notifyAll(LBL_CURRENT_FASE, "Seleziona un pacchetto da sbloccare");
        }

        /// <summary>
        /// setto il path relativo alla "Applicazione" 
        /// dove salvare i pacchetti sbloccati e i log dell'operazione
        /// </summary>
        private void setSavePath()
        {
            char separatore = '\\';

            Directory.CreateDirectory(Program.Global_AppPath + "\\Pacchetti\\Elenchi\\Sblocco");
            // CreateDirectory above creates missing parents and does nothing if the folder exists;
            // Path.Combine keeps the trailing separator of its second argument, so pathListati
            // ends with a backslash.
            string cartelleListatiGlobal = Path.Combine(Program.Global_AppPath, "Pacchetti\\Elenchi\\Sblocco\\");
            pathListati = cartelleListatiGlobal;
            // TrimEnd then a single '\\' gives exactly one trailing backslash, whether the setting
            // ends with none or several.
            string percorsoPacchi = Default.PATHFILE.TrimEnd(separatore) + '\\';
            pathPacchetti = percorsoPacchi;
        }

        /// <summary>
        /// Ridimensiona le colonne delle ListView
        /// </summary>
        private void ridimensionaListaDic()
        {
            // Overrides the designer widths for the three visible lists; each list must have at
            // least five columns or the indexer throws.
            this.lstViewDichiarazioniDaSbloccare.Columns[0].Width = 255;
            this.lstViewDichiarazioniDaSbloccare.Columns[1].Width = 175;
            this.lstViewDichiarazioniDaSbloccare.Columns[2].Width = 155;
            this.lstViewDichiarazioniDaSbloccare.Columns[3].Width = 155;
            this.lstViewDichiarazioniDaSbloccare.Columns[4].Width = 145;

            this.lstViewDichiarazioniNonTrovate.Columns[0].Width = 255;
            this.lstViewDichiarazioniNonTrovate.Columns[1].Width = 175;
            this.lstViewDichiarazioniNonTrovate.Columns[2].Width = 155;
            this.lstViewDichiarazioniNonTrovate.Columns[3].Width = 155;
            this.lstViewDichiarazioniNonTrovate.Columns[4].Width = 145;

            this.lstDiDaSbloccareNonValide.Columns[0].Width = 255;
            this.lstDiDaSbloccareNonValide.Columns[1].Width = 175;
            this.lstDiDaSbloccareNonValide.Columns[2].Width = 155;
            this.lstDiDaSbloccareNonValide.Columns[3].Width = 155;
            this.lstDiDaSbloccareNonValide.Columns[4].Width = 145;
        }

        /// <summary>
        /// Azzera le Label
        /// </summary>
        private void resetTotalLabel()
        {
            // lblInfoNumeroDichiarazioni goes back to "0" while the send type and date become
            // empty.
            this.lblTotDicValideSbloccate.Text = "0";
            this.lblTotDicValideNonSbloccate.Text = "0";
            this.lblTotDicNonInDB.Text = "0";
            this.lblTotDicDaSbloccareErrate.Text = "0";
            this.lblInfoTipoInvio.Text = "";
            this.lblInfoDataInvio.Text = "";
            this.lblInfoNumeroDichiarazioni.Text = "0";
        }

        /// <summary>
        /// Azzera le liste che conservo le dichiarazioni
        /// </summary>
        private void resetListeDic()
        {
            // Clears the three shared lists and their list views; lsvErroriSblocca, the
            // per-declaration error list, is not cleared here.
            this.LISTA_DA_SBLOCCARE.Clear();
            this.LISTA_NON_TROVATE.Clear();
            this.LISTA_ERRORI.Clear();
            this.lstViewDichiarazioniDaSbloccare.Items.Clear();
            this.lstViewDichiarazioniNonTrovate.Items.Clear();
            this.lstDiDaSbloccareNonValide.Items.Clear();
        }

        /// <summary>
        /// Per ottenre le dichiarazioni con Flag se Trasmessa o meno
        /// </summary>
        /// <param name="tipoCam">String, TipoCampagna</param>
        /// <param name="annoCam">String, annoCampagna</param>
        /// <returns>DichiarazioneBreve</returns>
        public List<DichiarazioneBreve> eseguiRicercaDichiarazioni(string tipoCam, string annoCam)
        {
            // Returns one entry per database row of the given campaign, carrying only the trimmed
            // matricola and status.
            List<DichiarazioneBreve> lista = new List<DichiarazioneBreve>();
            DataSet ds = new DataSet();

            // Values are passed as parameters; a null type or year becomes an empty string and so
            // matches no rows.
            string str = "select * from " + NomiTabelle.Dichiarazioni + " where TIPOCAMPAGNA=@tipoCampagna AND ANNOCAMPAGNA=@annoCampagna";

            using (SqlCeConnection conn = new SqlCeConnection(Program.Global_ConnectionString))
            {
                // Fill opens and closes the connection itself, which is why Open is never called
                // here.
                SqlCeDataAdapter sqlCadapter = new SqlCeDataAdapter();
                sqlCadapter.SelectCommand = new SqlCeCommand(str, conn);
                sqlCadapter.SelectCommand.Parameters.AddWithValue("@tipoCampagna", tipoCam ?? string.Empty);
                sqlCadapter.SelectCommand.Parameters.AddWithValue("@annoCampagna", annoCam ?? string.Empty);
                try
                {
                    sqlCadapter.Fill(ds);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        DichiarazioneBreve mat = new DichiarazioneBreve();
                        // Values are trimmed so that comparisons against package matricolas and
                        // against "T" are not spoiled by padding.
                        string matricola = dr["MATRICOLA"].ToString().Trim();
                        string FlagStato = dr["FLAGSTATOLAVORAZIONE"].ToString().Trim();
                        mat.Matricola = matricola;
                        mat.FlagStatoLavorazione = FlagStato;
                        lista.Add(mat);
                    }
                }
                catch (SqlCeException)
                {
                    // Null signals a database failure, as distinct from an empty list meaning no
                    // rows; decomprimiPacchetto relies on that difference.
                    lista = null;
                }
                // Only SqlCeException is turned into null; any other exception propagates to the
                // caller.
                return lista;
            }
        }

        /// <summary>
        /// Controlla che il soggetto che gestisce il pacchetto sia "abilitato" a farlo
        /// </summary>
        /// <param name="pac">PACCHETTO</param>
        /// <returns>boolean</returns>
        private bool controllaFornitore(PACCHETTO pac)
        {
            bool esito = true;
            if (pac.FornitoreErrato)
            {
                esito = false;
            }
            else
            {
                if (!(Funzioni.ControllaUtente(pac.Fornitore.CODICEFORNITORE, pac.Fornitore.TIPOFORNITORE == "0", pac.Fornitore.CODICEUFFICIOFORNITORE)))
                {
                    esito = false;
                }
                else
                {
                    if (Program.FORNITORE.CODICEFORNITORE == pac.Fornitore.CODICEFORNITORE &&
                        Program.FORNITORE.NOME == pac.Fornitore.NOME &&
                        Program.FORNITORE.COGNOME == pac.Fornitore.COGNOME && Program.FORNITORE.TIPOFORNITORE == pac.Fornitore.TIPOFORNITORE)
                    {
                        esito = true;
                    }
                    else
                    {
                        esito = false;
                    }
                }

            }
            return esito;
        }

        /// <summary>
        /// Riempio le ListView dei contribuenti da sbloccare/invalidi/non presenti nel DB
        /// </summary>
        public void popolaListeDichiarazioni()
        {
            #region "DATI DELLE LISTE ERRATE, INVALIDE E NON TROVATE IN DB"
            //Riempio lista contribuenti errati
            string matricola;
            string cf;
            string nome;
            string cognome;
            string data;

            foreach (DichiarazioneReddituale c in LISTA_ERRORI)
            {
                // Only erroneous declarations may lack a matricola, so only this list shows a
                // placeholder text instead.
                matricola = (c.MATRICOLA != null ? c.MATRICOLA.MatricolaCompleta : "Matricola non disponibile.");
                // Fallback order: the declaration's own field if not empty, else the household
                // holder's value, else "". CF, name and surname all follow this order.
                cf = (!string.IsNullOrEmpty(c.SOGGETTODICHIARANTE) ? c.SOGGETTODICHIARANTE : c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().CF_RIENTRATO : "");
                nome = (!string.IsNullOrEmpty(c.NOMEDICHIARANTE) ? c.NOMEDICHIARANTE : c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().NOME : "");
                cognome = (!string.IsNullOrEmpty(c.COGNOMEDICHIARANTE) ? c.COGNOMEDICHIARANTE : c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().COGNOME : "");
                // A value of length 8 is read as yyyyMMdd and rearranged to dd/MM/yyyy; otherwise
                // the day, month and year are taken from positions 0, 3 and 6, as in dd/MM/yyyy.
                if (c.DATAPRESENTAZIONE.ToString().Length == 8 || c.DATAPRESENTAZIONE.ToString().Contains('T'))
                {
                    data = c.DATAPRESENTAZIONE.ToString().Substring(6, 2) + '/' +// giorno
                           c.DATAPRESENTAZIONE.ToString().Substring(4, 2) + '/' +// mese
                           c.DATAPRESENTAZIONE.ToString().Substring(0, 4);// anno
                }
                else
                {
                    // This branch needs at least 10 characters; a shorter value throws
                    // ArgumentOutOfRangeException from Substring.
                    data = c.DATAPRESENTAZIONE.ToString().Substring(0, 2) + '/' +// giorno
                           c.DATAPRESENTAZIONE.ToString().Substring(3, 2) + '/' +// mese
                           c.DATAPRESENTAZIONE.ToString().Substring(6, 4);// anno
                }
                // Rows are appended, never replaced, so callers must clear the list view first or
                // rows repeat.
                this.lstDiDaSbloccareNonValide.Items.Add(new ListViewItem(new string[] { matricola, cf, nome, cognome, data }));
            }

            //Riempio lista contribuenti non presenti
            string matricola1;
            string cf1;
            string nome1;
            string cognome1;
            string data1;
            foreach (DichiarazioneReddituale c in LISTA_NON_TROVATE)
            {
                // Declarations in this list and the next had MATRICOLA read while being
                // classified, so it is not null here.
                matricola1 = c.MATRICOLA.MatricolaCompleta;
                cf1 = (!string.IsNullOrEmpty(c.SOGGETTODICHIARANTE) ? c.SOGGETTODICHIARANTE : c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().CF_RIENTRATO : "");
                nome1 = (!string.IsNullOrEmpty(c.NOMEDICHIARANTE) ? c.NOMEDICHIARANTE : c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().NOME : "");
                cognome1 = (!string.IsNullOrEmpty(c.COGNOMEDICHIARANTE) ? c.COGNOMEDICHIARANTE : c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().COGNOME :"");
                if (c.DATAPRESENTAZIONE.ToString().Length == 8 || c.DATAPRESENTAZIONE.ToString().Contains('T'))
                {
                    data1 = c.DATAPRESENTAZIONE.ToString().Substring(6, 2) + '/' +// giorno
                            c.DATAPRESENTAZIONE.ToString().Substring(4, 2) + '/' +// mese
                            c.DATAPRESENTAZIONE.ToString().Substring(0, 4);// anno
                }
                else
                {
                    data1 = c.DATAPRESENTAZIONE.ToString().Substring(0, 2) + '/' +// giorno
                            c.DATAPRESENTAZIONE.ToString().Substring(3, 2) + '/' +// mese
                            c.DATAPRESENTAZIONE.ToString().Substring(6, 4);// anno
                }
                this.lstViewDichiarazioniNonTrovate.Items.Add(new ListViewItem(new string[] { matricola1, cf1, nome1, cognome1, data1 }));
            }

            //Riempio lista contribuenti da sbloccare
            string matricola2;
            string cf2;
            string nome2;
            string cognome2;
            string data2;
            foreach (DichiarazioneReddituale c in LISTA_DA_SBLOCCARE)
            {
                // The first column holds the matricola; selection handlers match it against
                // LISTA_DA_SBLOCCARE by exact text.
                matricola2 = c.MATRICOLA.MatricolaCompleta;
                cf2 = (!string.IsNullOrEmpty(c.SOGGETTODICHIARANTE) ? c.SOGGETTODICHIARANTE : c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().CF_RIENTRATO : "");
                nome2 = (!string.IsNullOrEmpty(c.NOMEDICHIARANTE)?c.NOMEDICHIARANTE:c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().NOME:"");
                cognome2 = (!string.IsNullOrEmpty(c.COGNOMEDICHIARANTE) ? c.COGNOMEDICHIARANTE : c.Nucleo.getTitolare() != null ? c.Nucleo.getTitolare().COGNOME : "");
                if (c.DATAPRESENTAZIONE.ToString().Length == 8 || c.DATAPRESENTAZIONE.ToString().Contains('T'))
                {
                    data2 = c.DATAPRESENTAZIONE.ToString().Substring(6, 2) + '/' +// giorno
                            c.DATAPRESENTAZIONE.ToString().Substring(4, 2) + '/' +// mese
                            c.DATAPRESENTAZIONE.ToString().Substring(0, 4);// anno
                }
                else
                {
                    data2 = c.DATAPRESENTAZIONE.ToString().Substring(0, 2) + '/' +// giorno
                            c.DATAPRESENTAZIONE.ToString().Substring(3, 2) + '/' +// mese
                            c.DATAPRESENTAZIONE.ToString().Substring(6, 4);// anno
                }
                this.lstViewDichiarazioniDaSbloccare.Items.Add(new ListViewItem(new string[] { matricola2, cf2, nome2, cognome2, data2 }));
            }
            #endregion

        }

        /// <summary>
        /// Writes a fixed-width text report of the list behind the selected tab into pathListati,
        /// with the button disabled while it runs.
        /// </summary>
        private void btnSalvaLista_Click(object sender, EventArgs e)
        {
            btnSalvaLista.Enabled = false;
            notifyAll(LBL_CURRENT_FASE, "Salvataggio dell'Elenco delle Dichiarazioni.");
            bool elencoSalvato = true;
            try{
                StringBuilder sb = new StringBuilder();
                List<DichiarazioneReddituale> listAux= new List<DichiarazioneReddituale>();
                string nomeFileSaved = "";

                // The tab decides both the list and the file prefix; with another tab the list
                // stays empty and the prefix blank.
                if (tabTipiDic.SelectedTab == tabDicDaSbloccareNonValide)
                {
                    listAux = LISTA_ERRORI;
                    nomeFileSaved = "Errate_";
                }
                else if (tabTipiDic.SelectedTab == tabDicNonTrovate)
                {
                    listAux = LISTA_NON_TROVATE;
                    nomeFileSaved = "NONPresenti_";
                }
                else if (tabTipiDic.SelectedTab == tabDicDaSbloccare)
                {
                    listAux = LISTA_DA_SBLOCCARE;
                    nomeFileSaved = "DaSbloccare_";
                }

                // Supplier data comes from the logged-in user, not from the package.
                string nomeFornitore = Program.FORNITORE.NOME;
                string cognomeFornitore = Program.FORNITORE.COGNOME;
                string denFornitore = Program.FORNITORE.DENOMINAZIONE;
                string codFornitore = Program.FORNITORE.CODICEFORNITORE;

                sb.AppendLine("Riferimento Fornitore");
                // AppendLine("\n") writes the newline plus another line break, giving a blank line
                // between sections.
                sb.AppendLine("\n");
                // PadRight only pads and never truncates, so longer values push the following text
                // to the right.
                sb.AppendLine("Nome: " + nomeFornitore.PadRight(50, ' '));
                sb.AppendLine("Cognome: " + cognomeFornitore.PadRight(50, ' '));
                sb.AppendLine("Denominazione: " + denFornitore.PadRight(40, ' '));
                sb.AppendLine("Codice Fornitore: " + codFornitore.PadRight(16, ' '));

                sb.AppendLine("\n");
                sb.AppendLine("Riferimento Pacchetto");
                sb.AppendLine("\n");
                sb.AppendLine("Pacchetto: " + gestFile.Pack.NOMEFILECOMPRESSO.PadRight(30, ' '));
                sb.AppendLine("Tipo Campagna: " + FunzioniUC.undecodeTipoCampagna(gestFile.Pack.TIPOCAMPAGNA).PadRight(20, ' '));
                sb.AppendLine("Anno Campagna: " + gestFile.Pack.ANNOCAMPAGNA.PadRight(10, ' '));

                sb.AppendLine("\n");
                sb.AppendLine("Elenco Dichiarazioni Inserite Nel Pacchetto");
                sb.AppendLine("\n");

                // Header widths are 30, 18, 50, 50 and 20 characters; rows below use the same
                // first four widths.
                sb.AppendLine("MATRICOLA".PadRight(30, ' ') +
                    "CF_DICHIARANTE".PadRight(18, ' ') +
                    "NOME_DICHIARANTE".PadRight(50, ' ') +
                    "COGNOME_DICHIARANTE".PadRight(50, ' ') +
                    "DATA_PRESENTAZIONE".PadRight(20, ' '));

                foreach (DichiarazioneReddituale sogg in listAux)
                {
                    StringBuilder rigaErr = new StringBuilder();
                    // The same fallbacks as the list views, so the report matches what is shown on
                    // screen.
                    string matricola = (sogg.MATRICOLA != null ? sogg.MATRICOLA.MatricolaCompleta : "Matricola non disponibile.");
                    string cfDic =(!string.IsNullOrEmpty(sogg.SOGGETTODICHIARANTE)?sogg.SOGGETTODICHIARANTE:sogg.Nucleo.getTitolare() != null ? sogg.Nucleo.getTitolare().CF_RIENTRATO : "");
                    string nomeDic = (!string.IsNullOrEmpty(sogg.NOMEDICHIARANTE) ? sogg.NOMEDICHIARANTE : sogg.Nucleo.getTitolare() != null ? sogg.Nucleo.getTitolare().NOME : "");
                    string cognomeDic = (!string.IsNullOrEmpty(sogg.COGNOMEDICHIARANTE) ? sogg.COGNOMEDICHIARANTE : sogg.Nucleo.getTitolare() != null ? sogg.Nucleo.getTitolare().COGNOME : "");
                    // Unlike the list views, the date is written exactly as stored, without
                    // reformatting.
                    string dataPresDic = sogg.DATAPRESENTAZIONE.ToString();

                    rigaErr.Append(matricola.PadRight(30, ' '));
                    rigaErr.Append(cfDic.PadRight(18, ' '));
                    rigaErr.Append(nomeDic.PadRight(50, ' '));
                    rigaErr.Append(cognomeDic.PadRight(50, ' '));                    
                    rigaErr.Append(dataPresDic.PadRight(16, ' '));

                    sb.AppendLine(rigaErr.ToString());
                    

                    //inserisco anche i soggetti di tipo errore
                    if (sogg._listaErroricontrolli.Count > 0)
                    {
                        // Only declarations carrying errors get an "Errori" block, one
                        // "code---description" line per entry.
                        sb.AppendLine("\n");
                        sb.AppendLine("Errori: ");
                        foreach (Entry item in sogg._listaErroricontrolli)
                        {
                            string lineaErrore = "";
                            lineaErrore = item.Valore + "---" + item.err;
                            sb.AppendLine(lineaErrore);
                        }
                        sb.AppendLine("\n");
                    }
                }
                string ElencoFormattato = sb.ToString();
                // File name is the prefix plus day, month, year, hour, minutes and seconds; a
                // report saved in the same second overwrites the previous one, since append is
                // false.
                string dataFile = DateTime.Now.ToString("ddMMyyyy_hhmmss");
                string nomeFile = nomeFileSaved + dataFile + ".txt";
                string pathOutput = pathListati + nomeFile;
                // Encoding.UTF8 writes a byte-order mark at the start of the file.
                using (StreamWriter writer = new StreamWriter(pathOutput, false, Encoding.UTF8))
                {
                    writer.Write(ElencoFormattato);
                }
            }
            catch{
                // Any exception while building or writing, including a null supplier field hitting
                // PadRight, ends here with a message chosen by the selected tab.
                if (tabTipiDic.SelectedTab == tabDicDaSbloccareNonValide)
                {
                    MessageBox.Show("Non è stato possibile salvare l'Elenco delle Dichiarazioni Valide.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (tabTipiDic.SelectedTab == tabDicNonTrovate)
                {
                    MessageBox.Show("Non è stato possibile salvare l'Elenco delle Dichiarazioni Non Trovate.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (tabTipiDic.SelectedTab == tabDicDaSbloccare)
                {
                    MessageBox.Show("Non è stato possibile salvare l'Elenco delle Dichiarazioni Da Sbloccare.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                elencoSalvato = false;
            }
            // Success messages and the phase notification are sent only when no exception
            // occurred.
            if (elencoSalvato)
            {
                if (tabTipiDic.SelectedTab == tabDicDaSbloccareNonValide)
                {
                    MessageBox.Show("Elenco delle Dichiarazioni Valide salvato con successo in: \n" + pathListati, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    notifyAll(LBL_CURRENT_FASE, "Elenco delle Dichiarazioni salvato con successo!");
                }
                else if (tabTipiDic.SelectedTab == tabDicNonTrovate)
                {
                    MessageBox.Show("Elenco delle Dichiarazioni Non Trovate salvato con successo in: \n" + pathListati, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    notifyAll(LBL_CURRENT_FASE, "Elenco delle Dichiarazioni salvato con successo!");
                }
                else if (tabTipiDic.SelectedTab == tabDicDaSbloccare)
                {
                    MessageBox.Show("Elenco delle Dichiarazioni Da Sbloccare salvato con successo in: \n" + pathListati, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    notifyAll(LBL_CURRENT_FASE, "Elenco delle Dichiarazioni salvato con successo!");
                }
            }
            // The button is re-enabled after both success and failure.
            btnSalvaLista.Enabled = true;
        }

        /// <summary>
        /// Opens the error window for the declaration selected in the erroneous list; the context
        /// menu offering it appears only when exactly one row is selected.
        /// </summary>
        private void vediErroriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DichiarazioneReddituale DicDaVisualizzare = new DichiarazioneReddituale();
                // With no selection this indexer throws, and the catch shows a generic message.
                ListViewItem selectedDic = lstDiDaSbloccareNonValide.SelectedItems[0];
                string matricola = selectedDic.Text;
                
                DichiarazioneReddituale DichErrataSelezionata = null;
                if (!string.IsNullOrEmpty(matricola))
                {
                    foreach (DichiarazioneReddituale item in LISTA_ERRORI)
                    {
                        // A declaration without MATRICOLA throws here and ends in the catch, so a
                        // placeholder row cannot open its errors.
                        string matSub = item.MATRICOLA.MatricolaCompleta;
                        if (matSub == matricola)
                        {
                            DichErrataSelezionata = item;
                            break;
                        }
                    }

                    if (DichErrataSelezionata == null)
                    {
                        MessageBox.Show("Dichiarazione non trovata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    // The window receives the declaration object itself, then caricaErrori is
                    // called after Show.
                    frmErroriDicImport frm = new frmErroriDicImport();
                    frm.DICH = DichErrataSelezionata;
                    frm.Show();
                    frm.caricaErrori();   
                }
            }
            catch
            {
                MessageBox.Show("Problema nella visualizzazione degli errori.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Right click opens the context menu; left click fills the lower error list with the
        /// selected declaration's errors.
        /// </summary>
        private void lstDiDaSbloccareNonValide_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (this.lstDiDaSbloccareNonValide.SelectedItems.Count == 1)
                    {
                        // The menu opens at the screen position of the cursor, not at the clicked
                        // row.
                        menuListaErrate.Show(Cursor.Position);
                    }
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    try
                    {
                        if (this.lstDiDaSbloccareNonValide.SelectedItems.Count == 1)
                        {

                            ListViewItem selectedDic = this.lstDiDaSbloccareNonValide.SelectedItems[0];
                            string matricola = selectedDic.Text;
                            bool trovato = false;
                            foreach (DichiarazioneReddituale item in LISTA_ERRORI)
                            {
                                if (item.MATRICOLA != null && item.MATRICOLA.MatricolaCompleta == matricola)
                                {
                                    // The error list is cleared only once a match is found, so an
                                    // unmatched click leaves the previous errors on screen.
                                    this.lsvErroriSblocca.Items.Clear();
                                    foreach (Entry item1 in item._listaErroricontrolli)
                                    {
                                        string riferimento = item1.Valore;
                                        string errore = item1.err;
                                        this.lsvErroriSblocca.Items.Add(new ListViewItem(new string[] { riferimento, errore }));
                                    }
                                    trovato = true;
                                    break;
                                }
                            }
                            // Rows showing "Matricola non disponibile." never match, because
                            // declarations without MATRICOLA are skipped, so they always produce
                            // this warning.
                            if (!trovato)
                            {
                                MessageBox.Show("Errori per la dichiarazione non trovati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Selezione riga non riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Selezione riga non riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void lstViewDichiarazioniDaSbloccare_MouseClick(object sender, MouseEventArgs e)
        {
            // The button is enabled on any selection but never disabled here; tabTipiDic_Selected
            // turns it off when the tab changes.
            if (this.lstViewDichiarazioniDaSbloccare.SelectedItems.Count > 0)
            {
                this.btnVediDicSblocca.Enabled = true;
            }
        }

        private void vediDichiarazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmSollecitoTree frm = new frmSollecitoTree();
                ListViewItem selectedDic = this.lstViewDichiarazioniDaSbloccare.SelectedItems[0];
                string matricola = selectedDic.Text;

                DichiarazioneReddituale DichDaSbloccareSelezionata = null;
                if (!string.IsNullOrEmpty(matricola))
                {
                    foreach (DichiarazioneReddituale item in this.LISTA_DA_SBLOCCARE)
                    {
                        string matSub = item.MATRICOLA.MatricolaCompleta;
                        if (matSub == matricola)
                        {
                            DichDaSbloccareSelezionata = item;
                            break;
                        }
                    }

                    if (DichDaSbloccareSelezionata == null)
                    {
                        MessageBox.Show("Dichiarazione non trovata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    frm.DICHDARICERCA = matricola;
                    frm.TIPOCAMPAGNADARICERCA = DichDaSbloccareSelezionata.TIPOCAMPAGNA;
                    frm.ANNOCAMPAGNADARICERCA = DichDaSbloccareSelezionata.ANNOCAMPAGNA;
                    this.notifyAll(SbloccaPacchetto.CLOSE, "");
                    //spengo la MainForm
                    Program.Global_MainButtonForm.enableButton(false);
                    //Open the Control
                    frm.Show();
                    
                }
            }
            catch
            {
                MessageBox.Show("Problema nella visualizzazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void tabTipiDic_Selected(object sender, TabControlEventArgs e)
        {
            // The button is active only on the to-unlock tab when it has rows, matched by the
            // tab's Name string.
            if (this.lstViewDichiarazioniDaSbloccare.Items.Count > 0 && this.tabTipiDic.SelectedTab.Name == "tabDicDaSbloccare")
            {
                this.btnVediDicSblocca.Enabled = true;
                return;
            }
            this.btnVediDicSblocca.Enabled = false;
        }

        private void btnVediDicSblocca_Click(object sender, EventArgs e)
        {
            // Exactly one selected row is required; otherwise the click does nothing.
            if (this.lstViewDichiarazioniDaSbloccare.SelectedItems.Count == 1)
            {
                try
                {
                    // The declaration form is created before the lookup; if no match is found it
                    // is never shown.
                    frmSollecitoTree frm = new frmSollecitoTree();
                    ListViewItem selectedDic = this.lstViewDichiarazioniDaSbloccare.SelectedItems[0];
                    string matricola = selectedDic.Text;

                    DichiarazioneReddituale DichDaSbloccareSelezionata = null;
                    if (!string.IsNullOrEmpty(matricola))
                    {
                        foreach (DichiarazioneReddituale item in this.LISTA_DA_SBLOCCARE)
                        {
                            string matSub = item.MATRICOLA.MatricolaCompleta;
                            if (matSub == matricola)
                            {
                                DichDaSbloccareSelezionata = item;
                                break;
                            }
                        }

                        if (DichDaSbloccareSelezionata == null)
                        {
                            MessageBox.Show("Dichiarazione non trovata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        frm.DICHDARICERCA = matricola;
                        frm.TIPOCAMPAGNADARICERCA = DichDaSbloccareSelezionata.TIPOCAMPAGNA;
                        frm.ANNOCAMPAGNADARICERCA = DichDaSbloccareSelezionata.ANNOCAMPAGNA;
                        // Listeners are told to close this control before the declaration form
                        // opens with the matricola and campaign of the selected declaration.
                        this.notifyAll(SbloccaPacchetto.CLOSE, "");
                        //spengo la MainForm
                        Program.Global_MainButtonForm.enableButton(false);
                        //Open the Control
                        frm.Show();

                    }
                }
                catch
                {
                    MessageBox.Show("Problema nella visualizzazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Aggiungi i tooltip alle label
        /// </summary>
        private void setToolTipMessage()
        {
            // A new ToolTip is created at each Load, and its texts are attached to the five
            // buttons of this control.
            ToolTip toolTip = new ToolTip();
            //Add a tooltip for Start and Stop buttons.
            toolTip.SetToolTip(this.btnApri, "Seleziona il Pacchetto da Sbloccare");

            //Add a tooltip for Minutes controls
            toolTip.SetToolTip(this.btnApriPacchetto, "Apri il Pacchetto");
            toolTip.SetToolTip(this.btnSbloccaPacchetto, "Avvia lo sblocco del Pacchetto");
            toolTip.SetToolTip(this.btnSalvaLista, "Salva l'elenco di Dichiarazioni");
            toolTip.SetToolTip(this.btnVediDicSblocca, "Visualizza la Dichiarazione");

        }

        #endregion
    }
}
