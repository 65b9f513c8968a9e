/*
 * Starts the desktop application and fills shared static state used by the rest of the program.
 * Main resolves the working folder, prepares the PDF temp folder and logo path, seeds the database
 * and package paths into the user settings on first run, builds the connection string and records
 * the folder under the current user's registry key. It then runs a chain of database update steps
 * through one ControlloDATABASE instance; the first two always run, and each later step is skipped
 * once any earlier step has set bErroriDB. Finally it loads the campaign settings into DATISISTEMA
 * and the outcome codes into ErroriEsiti, and either shows the main button form (no arguments) or
 * stores the arguments and hands control to the package-check routine.
 */
using System;
using static DichiarazioniReddituali.Properties.Settings;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using System.Timers;
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti;

namespace DichiarazioniReddituali
{
	/// <summary>
	/// Holds application-wide state as public static fields; Main sets most of them before any form
	/// runs, and other code reads them directly.
	/// </summary>
	static class Program
    {
        #region Variabili Globali
        public static frmMain Global_MainMdiForm;
        /// <summary>
        /// Assigned only in the no-argument branch of Main, just before Application.Run; in the
        /// argument-driven path it stays null.
        /// </summary>
        public static frmMainButton Global_MainButtonForm;

        //Variabili che contengone i percorsi
        public static string Global_AppPath = "";

        //nomi di base dei percorsi dei DB
        public static string Global_DefaultDBPATH = @"DB\DichiarazioniReddituali.SDF";
        /// <summary>
        /// Joined to Global_AppPath into Default.PATHFILE on first run; the trailing backslash
        /// carries into the result, so C:\APP gives C:\APP\Pacchetti\.
        /// </summary>
        public static string Global_DefaultPACCHETTI = @"Pacchetti\";

        /// <summary>
        /// Empty until Main builds it from Default.PATHDB, so any query run before that point would
        /// have no data source.
        /// </summary>
        public static string Global_ConnectionString = string.Empty;
        public static ArrayList Global_ListaErrori = new ArrayList();

        #region Dataset
        /// <summary>
        /// These lookup datasets all start as null and nothing in this class fills them, so readers
        /// must allow for null until they are loaded.
        /// </summary>
        public static DataSet Global_dsTipoFornitore = null;
        public static DataSet Global_dsStatoCivile = null;
        public static DataSet Global_dsTipoRigo = null;
        public static DataSet Global_dsTipiRighi = null;
        public static DataSet Global_dsTipoEmissione = null;        
        public static DataSet Global_dsTipoLavoro = null;
        public static DataSet Global_dsTipoPensioneEstera = null;
        public static DataSet Global_dsTipoRilevanzaConiuge = null;

        ///aggiunto in v2.0.0 
        public static bool Global_RilevanzaConiuge = false;
        #endregion

        public static Matricola Global_Matricola = null;

        public static bool ChiudiTutto = false;

        public static bool FornitoreFalso = true;

        public static bool PacchettoTXTAlterato = false;

        /// <summary>
        /// Never assigned here, so it holds DateTime.MinValue until other code sets it.
        /// </summary>
        public static DateTime Global_DataValiditaRed;

        /// <summary>
        /// Created eagerly, so these two objects are never null, even before the database has been
        /// read.
        /// </summary>
        public static ANAGRAFICAFORNITORE FORNITORE = new ANAGRAFICAFORNITORE();
        public static IMPOSTAZIONISISTEMA IMPOSTAZIONI = new IMPOSTAZIONISISTEMA();

        /// <summary>
        /// caricaCampagne_New fills the Ordinaria and Solleciti members of this object in place; it
        /// never replaces the object itself.
        /// </summary>
        public static ArrayTipoCampagna DATISISTEMA = new ArrayTipoCampagna();
        /// <summary>
        /// Fixed at two slots: caricaCampagne stores the ordinary campaign at index 0 and the
        /// reminder campaign at index 1.
        /// </summary>
        public static TipoCampagna[] CAMPAGNE = new TipoCampagna[2];

        //aggiunto con nav 2013
        public static GestoreAcquisizione GestoreNav_ACQ = null;
        public static Acquisitore ACQUISITORE = new Acquisitore();

        #region  Versioni Tracciato XML
        public static int VERSIONEXML = 1;
        /// <summary>
        /// Index i holds the text of i + 1, so VERSIONI_XML[0] is "1" and VERSIONI_XML[8] is "9".
        /// </summary>
        public static string[] VERSIONI_XML = { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        #endregion

        /// <summary>
        /// Filled by CaricaErroriEsiti in Main before either the form or the package routine
        /// starts.
        /// </summary>
        public static TabellaCodificaEsiti ErroriEsiti = new TabellaCodificaEsiti();

        /// <summary>
        /// Set only when Main receives at least one argument; with no arguments it stays null, and
        /// the read-only Arguments property then returns null.
        /// </summary>
        private static string[] mArguments;
        public static string[] Arguments { get { return mArguments; } }

        #region Parte da inserire su ogni stampa
        /// <summary>
        /// Set by Main to Global_AppPath followed by \TempPdf\, and the folder is created if
        /// missing, so later code can write into it without checking.
        /// </summary>
        public static string PercorsoTempPdf = string.Empty;
        public static string PercorsoLogoPdf = string.Empty;
        #endregion

        public static string Errori = string.Empty;

        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
		[STAThread]
		static void Main(string[] args)
        {
            // Set on every start; it reaches the saved settings only if the first-run branch below
            // calls Save in the same run.
            Default.LOCALE = "NO";

            #region Disabilita Manifest file (solo per le versioni piccole)
            //elimino file di configurazione manifest a causa di PROBLEMA CON CRYSTAL REPORT
            if (System.IO.File.Exists("DichiarazioniReddituali.exe.manifest"))
            {
                // The relative name is resolved against the current working directory, which need
                // not be the executable's folder.
                System.IO.File.Delete("DichiarazioniReddituali.exe.manifest");
            }
            #endregion

            #region Salvataggio path di lavoro
            // Must run before the steps that follow, because the temp PDF folder, the default
            // database paths and the registry value are all built from Global_AppPath. If
            // GetAppPath fails it returns an empty string, and those paths then become relative.
            Global_AppPath = GetAppPath();
            #endregion

            #region 27/03/2014 MODIFICA PER STAMPA ATTESTAZIIONE E DICHIARAZIONE IN PDF
            #region Creazione della cartella temporanea dove andare a salvare i pdf
            // Plain concatenation rather than Path.Combine: C:\APP gives C:\APP\TempPdf\, and a
            // path that already ends in a backslash gives a doubled separator.
            PercorsoTempPdf = Global_AppPath + @"\TempPdf\";
            if (!Directory.Exists(PercorsoTempPdf))
                Directory.CreateDirectory(PercorsoTempPdf);
            #endregion

            #region Storzaggio del percorso del logo dell'INPS
            // Built from the executable's own folder, not from Global_AppPath, so the BIN cut in
            // GetAppPath does not apply to the logo.
            PercorsoLogoPdf = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\img\Logo_Inps2.bmp";
            #endregion
            #endregion

            #region Inizializzazione Path di default
            // Runs when the first-instance flag is "0" or no database path is stored. It
            // overwrites both PATHDB and PATHFILE, so a package folder chosen earlier is replaced
            // as well.
            if (Default.PRIMAISTANZA == "0" || Default.PATHDB == "")
            {
                // The relative names are joined to Global_AppPath with a single separator whether
                // or not it ends with a backslash. For example, C:\APP gives C:\APP\DB\DichiarazioniReddituali.SDF.
                Default.PATHDB = Path.Combine(Global_AppPath, Global_DefaultDBPATH);
                Default.PATHFILE = Path.Combine(Global_AppPath, Global_DefaultPACCHETTI);

                // PRIMAISTANZA is not changed here, so while it stays "0" this branch resets the
                // paths on every start.
                Default.Save();
            }
            #endregion

            #region Connessione string        
            // With PATHDB set to C:\APP\DB\DichiarazioniReddituali.SDF this yields "Data Source =
            // C:\APP\DB\DichiarazioniReddituali.SDF".
            Global_ConnectionString = "Data Source = " + Default.PATHDB;
            #endregion

            #region Memorizzazione chiave di riferimento per l'esecuzione dell'applicazione in ambiente di debug
            // Must run after GetAppPath, since it compares the stored registry value with
            // Global_AppPath.
            ControllaWinReg();
            #endregion

            // Once true, every later update step is skipped; only the two steps that follow run
            // whatever happens.
            bool bErroriDB = false;
            // One instance serves every update step, so the steps share whatever state it keeps
            // between calls.
            ControlloDATABASE cd = new ControlloDATABASE();

            #region Controllo esistenza tipo Emissione 4 e Aggiunta campo CODECONVENZCAF e DATAINIZIO
            // Runs unconditionally; a failure here still lets the next step run, but blocks every
            // step after that.
            if (!cd.ControllaCreaTipoEmissione4())
            {
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database. La versione del database non è aggiornata o il file è stato spostato.",
                    "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bErroriDB = true;
            }
            #endregion

            #region Inserisco le impostazioni delle campagne dei solleciti nel db
            if (!cd.ImpostaCampagnaSolleciti2014())
            {
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database per la gestione della campagna solleciti 2014.",
                    "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bErroriDB = true;
            }
            #endregion

            #region Aggiornamento alla versione XML corrente in base alla campagna presa in esame
            // The && short-circuits, so AggiornaVersioneXML is not called at all once an earlier
            // step has failed.
            if (!bErroriDB && !cd.AggiornaVersioneXML())
            {
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database. La versione del database non è aggiornata o il file è stato spostato.",
                    "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bErroriDB = true;
            }
            #endregion

            #region 06/05/2014 Aggiornamento Fornitore Vuoto
            if (!bErroriDB && !cd.AggiornaFornitore_Cod8())
            {
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database. La versione del database non è aggiornata o il file è stato spostato. ",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bErroriDB = true;
            }
            #endregion

            #region 28/08/2015 Aggiornamento DB per gestione 730_3 (v2.0.0)
            // Only the outcomes tested below are handled; any other value of the result, such as
            // success, leaves bErroriDB unchanged and lets the chain continue.
            ControlloDATABASE.ErroreAggDBSoll aggiornamento2_0_0;
            if (!bErroriDB)
            {
                aggiornamento2_0_0 = cd.oldDB2NewDBSolleciti();
                if (aggiornamento2_0_0 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.0.0). La versione del database non è aggiornata o il file è stato spostato. ",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_0_0 == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.0.0). Non è stato Possibile ripristinare il DB originale.",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_0_0 == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable)
                {
                    // An update that completed but left the old tables in place still counts as a
                    // failure and stops every later step.
                    MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle.(v2.0.0)",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_0_0 == ControlloDATABASE.ErroreAggDBSoll.NoAggTipoDic)
                {
                    MessageBox.Show("Aggiornamento eseguito ma TIPODICHIARAZIONE non Aggiornato(v2.0.0)",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            #region 28/08/2015 Aggiornamento DB per gestione calculate e per gestione ini (v2.1.5)
            ControlloDATABASE.ErroreAggDBSoll aggiornamento2_1_5;
            if (!bErroriDB)
            {
                // This step checks three outcomes; unlike the previous step it has no NoAggTipoDic
                // case.
                aggiornamento2_1_5 = cd.oldDB2NewDBSollecitiV2_1_5();
                if (aggiornamento2_1_5 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.1.5). La versione del database non è aggiornata o il file è stato spostato. ",
                         "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_1_5 == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.1.5). Non è stato Possibile ripristinare il DB originale.",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_1_5 == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable)
                {
                    MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.1.5).",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            #region 28/08/2015 Aggiornamento per Gestione variazioni versione 2.2.5
            ControlloDATABASE.ErroreAggDBSoll aggiornamento2_2_5;
            if (!bErroriDB)
            {
                // Only AggNonRiuscito is treated as failure here; ErroreRollback or NoDropOldTable
                // would pass as success.
                aggiornamento2_2_5 = cd.oldDB2NewDBSollecitiV2_2_5();
                if (aggiornamento2_2_5 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.2.5). La versione del database non è aggiornata o il file è stato spostato. ",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            #region 28/08/2015 Aggiornamento per Gestione variazioni versione 2.3.0
            ControlloDATABASE.ErroreAggDBSoll aggiornamento2_3_0;
            if (!bErroriDB)
            {
                // Handles the same three failure outcomes as the step before the previous one; any
                // of them stops the later steps.
                aggiornamento2_3_0 = cd.oldDB2NewDBSollecitiV2_3_0();
                if (aggiornamento2_3_0 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.3.0). La versione del database non è aggiornata o il file è stato spostato. ",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_3_0 == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.3.0). Non è stato Possibile ripristinare il DB originale.",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_3_0 == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable)
                {
                    MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.3.0).",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            #region 28/08/2015 Aggiornamento per Gestione variazioni versione 2.3.5
            ControlloDATABASE.ErroreAggDBSoll aggiornamento2_3_5;
            if (!bErroriDB)
            {
                aggiornamento2_3_5 = cd.oldDB2NewDBSollecitiV2_3_5();
                if (aggiornamento2_3_5 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.3.5). La versione del database non è aggiornata o il file è stato spostato. ",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_3_5 == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.3.5). Non è stato Possibile ripristinare il DB originale.",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_3_5 == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable)
                {
                    MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.3.5).",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            #region 28/08/2015 Aggiornamento per Gestione variazioni versione 2.4.2
            ControlloDATABASE.ErroreAggDBSoll aggiornamento2_4_2;
            if (!bErroriDB)
            {
                // Same three-way failure check as the steps before it; each failure stops the
                // remaining steps.
                aggiornamento2_4_2 = cd.oldDB2NewDBSollecitiV2_4_2();
                if (aggiornamento2_4_2 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.4.2). La versione del database non è aggiornata o il file è stato spostato. ",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_4_2 == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.4.2). Non è stato Possibile ripristinare il DB originale.",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
                else if (aggiornamento2_4_2 == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable)
                {
                    MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.4.2).",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            #region 04/01/2016 Aggiornamento per Gestione variazioni versione 2.4.6
            ControlloDATABASE.ErroreAggDBSoll aggiornamento2_4_6;
            if (!bErroriDB)
            {
                // Only AggNonRiuscito is checked for this step.
                aggiornamento2_4_6 = cd.oldDB2NewDBSollecitiV2_4_6();
                if (aggiornamento2_4_6 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.4.6). La versione del database non è aggiornata o il file è stato spostato. ",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            #region 28/08/2015 Aggiornamento per Gestione variazioni a nuovo campo
            ControlloDATABASE.ErroreAggDBSoll aggiornamentoBeta;
            if (!bErroriDB)
            {
                // The order of these steps is fixed by their position in Main, not by the numbers
                // in the method names, so this one runs after the V2_4_6 step.
                aggiornamentoBeta = cd.oldDB2NewDBSollecitiV2_0_3_beta();
                if (aggiornamentoBeta == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito)
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.0.3_beta). La versione del database non è aggiornata o il file è stato spostato. ",
                         "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            #region 09/11/2015 Aggiornamento per Gestione variazioni v 2.1.6
            if (!bErroriDB)
            {
                // Called on the class, not on cd, so it shares no state with the instance used by
                // the earlier steps.
                if (!ControlloDATABASE.CorreggiDatiTest())
                {
                    MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.1.6). La versione del database non è aggiornata o il file è stato spostato. ",
                         "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bErroriDB = true;
                }
            }
            #endregion

            
            #region Caricamento delle campagne da visualizzare nella propria combo l'anno LEGATO al tipo
            // Runs whether or not the updates failed; bErroriDB is not consulted after this point,
            // so startup reaches the forms or the package routine in every case.
            bool bCampagne = caricaCampagne_New();
            if (!bCampagne)
            {
                MessageBox.Show("Errore nel caricamento delle impostazioni per le campagne. ",
                    "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bErroriDB = true;
            }
            #endregion

            Tipologiche t = new Tipologiche();

            #region Caricamento dei codici di errore per la validazione errori
            // Loaded before either branch below, so the outcome table is ready for the form and
            // for the package routine alike.
            ErroriEsiti.CaricaErroriEsiti();
            #endregion

            // Both calls must come before the first form is created, which is why they sit ahead
            // of the branch that builds one.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            #region Chiamata delle form a seconda del parametro di argomenti passato
            // No arguments opens the interactive form; any argument selects the package-check
            // routine instead.
            if (args.Length <= 0)
            {
                Global_MainButtonForm = new frmMainButton();
                // Run blocks until the form closes, after which Main returns and the process ends.
                Application.Run(Global_MainButtonForm);                    
            }
            else
            {
                // Stored before LeggiParametri is called, so the Arguments property is already
                // filled while that routine runs.
                mArguments = args;

                // This branch starts no message loop from Main; control stays with LeggiParametri
                // until it returns.
                ControlloPacchetti.EntityLayer.Controlla ControlloP = new ControlloPacchetti.EntityLayer.Controlla();
                ControlloP.LeggiParametri();
            }
            #endregion
        }

        #region Salvataggio chiave di riferimento nel registro
        /// <summary>
        /// Metodo per l'impostazione della chiave di ricerca dei percorsi
        /// </summary>
        private static void ControllaWinReg()
        {
            // Opened writable. A missing key gives null and leads to creation; an existing key is
            // rewritten only if its Path value differs from Global_AppPath.
            RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("DichiarazioniReddituali", true);
            if (MyKey == null)
                SalvaChiaveNelRegistro();
            else
            {
                string sPath = (string)MyKey.GetValue("Path");
                // String.Equals with no options compares ordinally and case-sensitively, so C:\App
                // and C:\APP count as different and the value is rewritten.
                if(!sPath.Equals(Global_AppPath))
                    SalvaChiaveNelRegistro();
            }
        }

        /// <summary>
        /// Metodo per il salvataggio di una chiave di riferimento in DichiarazioniReddituali
        /// </summary>
        private static void SalvaChiaveNelRegistro()
        {
            // CreateSubKey opens the key if it already exists, so this both creates a missing key
            // and updates an existing one.
            RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("DichiarazioniReddituali");

            // Overwrites any previous Path value with the current working folder.
            MyKey.SetValue("Path", Global_AppPath);
            MyKey.Close();
        }
        #endregion

        ///aggiunto in v2.0
        #region Individuazione del percorso di lavoro
        private static string GetAppPath()
        {
            try
            {
                // The folder that holds the running executable, before any BIN trimming.
                string s = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // Finds the first "BIN", in any letter case, anywhere in the path and cuts the path there.
                // When run from a build folder this gives the project folder, and the result keeps
                // its trailing backslash. A folder name that merely contains "BIN" earlier in the
                // path is cut there too.
                int IndicePath = s.ToUpper().IndexOf("BIN", 0);
                // With C:\Proj\bin\Debug the index is 8 and the result is C:\Proj\; a path with no
                // BIN is returned unchanged.
                if (IndicePath >= 0)
                    s = s.Substring(0, IndicePath);

                return s;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and turned into an empty string, so Main goes
                // on with an empty working folder.
                MessageBox.Show(ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Runs the CERCA_CAMPAGNE query and sorts each row's campaign year into the ordinary or
        /// reminder TipoCampagna by its type code, storing both in CAMPAGNE.
        /// </summary>
        private static bool caricaCampagne()
        {
            bool bRisultato = true;

            DataSet ds = null;
            GestioneQuery gq = new GestioneQuery();
            string sQuery = Query.CERCA_CAMPAGNE;


            ds = gq.EseguiRicerca(sQuery);

            // Returns false on a null result or when the first table has no rows; a non-null
            // dataset is assumed to contain at least one table.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                bRisultato = false;
            }
            else
            {
                TipoCampagna campOrdinarie = new TipoCampagna();
                campOrdinarie.Codice = 1;
                campOrdinarie.Descrizione = "Ordinaria";
                campOrdinarie.Note = "";

                TipoCampagna campSolleciti = new TipoCampagna();
                campSolleciti.Codice = 2;
                campSolleciti.Descrizione = "Sollecito";
                campSolleciti.Note = "";

                try
                {
                    foreach (DataRow drCampagna in ds.Tables[0].Rows)
                    {
                        // Both columns are cast to string and trimmed, so " 1 " still matches "1";
                        // codes other than "1" and "2" are ignored, and a DBNull value makes the
                        // cast throw.
                        switch (((string)drCampagna["TIPOCAMPAGNA"]).Trim())
                        {
                            case "1":
                                campOrdinarie.Anni.Add(((string)drCampagna["ANNOCAMPAGNA"]).Trim());
                                break;
                            case "2":
                                campSolleciti.Anni.Add(((string)drCampagna["ANNOCAMPAGNA"]).Trim());
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch
                {
                    // A throw partway through leaves the years read up to that row in place and
                    // marks the load as failed.
                    bRisultato = false;
                }
                finally
                {
                    // In finally, so CAMPAGNE receives both objects even after a throw, holding
                    // only the years read before it.
                    CAMPAGNE[0] = campOrdinarie;
                    CAMPAGNE[1] = campSolleciti;
                }
            }
            return bRisultato;
        }

        /// <summary>
        /// Reads every settings row and builds a two-level tree in DATISISTEMA: one parent per
        /// campaign type, one child per campaign year, and one name/value entry per row. It detects
        /// group changes by comparing each row with the previous one, so it depends on rows
        /// arriving grouped by campaign and then by year. Rows (1,2014,A), (1,2014,B), (1,2015,C),
        /// (2,2014,D) give Ordinaria the children 2014 {A,B} and 2015 {C}, and Solleciti the child
        /// 2014 {D}.
        /// </summary>
        public static bool caricaCampagne_New()
        {
            bool bRisultato = true;

            DataSet ds = null;
            GestioneQuery gq = new GestioneQuery();
            string sQuery = Query.CARICA_TUTTE_LE_IMPOSTAZIONI;

            ds = gq.EseguiRicerca(sQuery);

            // Same empty-result rule as caricaCampagne: null or no rows returns false without
            // touching DATISISTEMA.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                bRisultato = false;
            }
            else
            {
                // Keys of the group currently open; an empty string means none is open yet.
                string ParPadre = "";
                string ParFiglio = "";

                ImpostazioniGlobali oParPadre = null;
                EntitaImpostazioni oParFiglio = null;
                Entry oEntry = null;
                try
                {
                    foreach (DataRow drCampagna in ds.Tables[0].Rows)
                    {
                        // Change of campaign: the pending year is flushed to the previous parent,
                        // and the year key is reset so the new campaign always opens a fresh
                        // child, even when its first year matches the previous one.
                        if (ParPadre != drCampagna["TIPOCAMPAGNA"].ToString())
                        {
                            //cambio di campagna
                            ParFiglio = "";

                            // On the first row both are null, so nothing is added.
                            if (oParFiglio != null && oParPadre != null)
                            {
                                oParPadre.Figlio.Add(oParFiglio);
                            }
                                                            
                            oParFiglio = null;
                            oEntry = null;
                            // Every value other than "1" is treated as the reminder campaign.
                            if (drCampagna["TIPOCAMPAGNA"].ToString() == "1")
                            {
                                // The existing DATISISTEMA objects are reused and nothing here
                                // clears their Figlio lists, so a second call appends to the
                                // children already there.
                                oParPadre = DATISISTEMA.Ordinaria;
                                oParPadre.ParametroPadre.Key = "1";
                                oParPadre.ParametroPadre.Valore = "Ordinaria";
                                oParPadre.bPresente = true;
                                ParPadre = "1";
                            }
                            else
                            {
                                oParPadre = DATISISTEMA.Solleciti;
                                oParPadre.ParametroPadre.Key = "2";
                                oParPadre.ParametroPadre.Valore = "Sollecito";
                                oParPadre.bPresente = true;
                                ParPadre = "2";
                            }
                        }

                        // Change of year within the same campaign: the finished child goes to the
                        // current parent before a new one is started.
                        if (ParFiglio != drCampagna["ANNOCAMPAGNA"].ToString())
                        {
                            if (oParFiglio != null)
                            {
                                oParPadre.Figlio.Add(oParFiglio);
                            }

                            oParFiglio = new DichiarazioniReddituali.BusinessEntityLayer.EntitaImpostazioni();
                            ParFiglio = drCampagna["ANNOCAMPAGNA"].ToString();
                            oParFiglio = new EntitaImpostazioni();
                            
                            // The child's own parameter records the year under the fixed key
                            // ANNOCAMPAGNA.
                            oParFiglio.Parametro.Valore = drCampagna["ANNOCAMPAGNA"].ToString();
                            oParFiglio.Parametro.Key = "ANNOCAMPAGNA";

                            oEntry = null;
                        }

                        // One entry per row; DBNull converts to an empty string through ToString,
                        // and repeated names within a year are each added.
                        oEntry = new Entry();
                        oEntry.Key = drCampagna["NOME"].ToString();
                        oEntry.Valore = drCampagna["VALORE"].ToString();
                        oParFiglio.ParametriFigli.Add(oEntry);

                    }

                    // The last open year has no later change to flush it, so it is added here
                    // after the loop.
                    if (oParFiglio != null)
                    {
                        oParPadre.Figlio.Add(oParFiglio);
                    }
                }
                catch
                {
                    // On a throw, children already attached stay in place while the open one is
                    // dropped, and both parents may already be marked present.
                    bRisultato = false;
                }
               
            }
            return bRisultato;
        }
    }
}
