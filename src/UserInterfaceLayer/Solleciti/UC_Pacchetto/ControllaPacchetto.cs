/*
 * Checks one income-declaration package chosen by the user and splits its declarations into
 * erroneous and valid ones. It can then save either list as a text report or turn the checked XML
 * into a compressed output package. btnSfoglia_Click picks the file, and btnAcquisisci_Click
 * checks the path and calls leggiPacchetto. For a .txt input, leggiPacchetto first writes an XML
 * copy through gestFile. It then reloads the package from XML, runs the header and supplier checks
 * and checks each declaration, filling LISTA_DIC_ERRATE and LISTA_DIC_VALIDE for the list views.
 * btnSalva_Click and btnGenera_Click read the shared state that check leaves behind: gestFile,
 * both lists, nomePacchetto, tipoFilePacchetto, annoCampagnaPerPacchetto and the two paths.
 * inizializza should run first so the save paths are set, and progress text reaches the host
 * through the registered listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.ReadTxtPacket;


namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    public partial class ControllaPacchetto : UserControl
    {
        #region Variabili Globali 
        /// <summary>
        /// leggiPacchetto sets TXT_2012_SOLLECITI for a .txt input and XML for every other accepted
        /// extension. The per-declaration checks and btnGenera_Click branch on this value.
        /// </summary>
        public enum TipoFilePacchetto { XML_COMPRESSO, XML, TXT_2012_SOLLECITI };

        /// <summary>
        /// Listeners registered through addUC_ControllaPacchettoListener. notifyAll forwards each
        /// status key from the LBL_ constants below, with its value, to every one of them.
        /// </summary>
        private List<UC_ControllaPacchettoListener> listeners;
        #region LABEL CONTROLLA PACCHETTO
        //FASI DEL CONTROLLO
        public const string LBL_CURRENT_STATE = "LBL_CURRENT_STATE";
        public const string LBL_DATI_PAC = "LBL_DATI_PAC";
        /// <summary>
        /// LBL_CURRENT_FASE carries a status sentence for the host. The two campaign keys carry the
        /// decoded campaign type and the year, or an empty string to clear them.
        /// </summary>
        public const string LBL_CURRENT_FASE = "LBL_CURRENT_FASE";
        public const string LBL_TIPO_CAMPAGNA = "LBL_TIPO_CAMPAGNA";
        public const string LBL_ANNO_CAMPAGNA = "LBL_ANNO_CAMPAGNA";
        /// <summary>
        /// Sent as the phase text after a file has been picked, whether or not the dialog was
        /// confirmed.
        /// </summary>
        public const string AVVIA_CONTROLLO_PRELIMINARE = "Avvia controllo preliminare";
        #endregion
        //grandezza delle liste (AX/RX)
        private const int maxRecordAX = 12000;
        private const int maxRecordRX = 1000;

        /// <summary>
        /// Shown by leggiPacchetto when the extension of the typed or picked path is not in
        /// estensioniValide.
        /// </summary>
        private string estensioneNonValidaMsg = "Attenzione: Estensione file non valida!"
            + "\nEstensioni valide: *.xml; *.txt";
        private string estensioneNonValidaCpt = "Estensione file non valida";
        /// <summary>
        /// Shown by btnAcquisisci_Click when the path box is empty. Answering Yes reopens the file
        /// picker.
        /// </summary>
        private string scegliFileMsg = "Attenzione: Immettere un percorso file!"
            + "\nVolete cercare un file su filesystem?";
        private string scegliFileCpt = "Immettere percorso file";

        private string testataNonValidaCpt = "Testata record non valida";
        private string testataNonValidaMsg = "Attenzione: Testata record non valida!"
            + "\nImpossibile procedere con l'acquisizione!";
        private string recordNonValidiCpt = "Record non validi";
        private string recordNonValidiMsg = "Attenzione: Record non validi!"
            + "\nImpossibile procedere con l'acquisizione!";
        private string lunghezzaRecordNonValidaCpt = "Lunghezza record non valida";
        private string lunghezzaRecordNonValidaMsg = "Attenzione: Alcuni record sul file di origine hanno lunghezza non valida!"
            + "\nImpossibile procedere con l'acquisizione!";
        private string lunghezzaTestataNonValidaCpt = "Lunghezza testata non valida";
        private string TestataNonValorizzataCpt = "Testata non Valorizzata";
        private string lunghezzaTestataNonValidaMsg = "Attenzione: Lunghezza testata non valida!"
            + "\nImpossibile procedere con l'acquisizione!";
        private string TestataNonValorizzataMsg = "Attenzione: Testata non valorizzata!"
            + "\nImpossibile procedere con l'acquisizione!";
        private string recordAvvisiCpt = "Avvisi su record";
        private string recordAvvisiMsg = "Attenzione: Avvisi su record!"
            + "\nE' comunque possibile procedere!";

        #region INFO SAVING PATH
        /// <summary>
        /// Folder for the saved report files, filled by setSavePath. Until inizializza runs it is
        /// empty, so btnSalva_Click would write the bare file name relative to the current
        /// directory.
        /// </summary>
        public string pathListati = "";
        /// <summary>
        /// Starting folder of the file dialog and output folder of btnGenera_Click. setSavePath
        /// fills it from the settings, and a .txt input replaces it with the input's own folder.
        /// </summary>
        public string pathPacchetti = "";
        #endregion
        #region NEW VALIDAZIONE
        /// <summary>
        /// Holds the package read by the last check in gestFile.Pack. leggiPacchetto replaces the
        /// instance partway through, and the save and generate handlers read whatever the last run
        /// left.
        /// </summary>
        private GestioneXML gestFile = new GestioneXML();
        /// <summary>
        /// Filled only by the per-declaration loop in leggiPacchetto and emptied by resetListeDic.
        /// The counts shown in the footer come straight from these two lists.
        /// </summary>
        private List<DichiarazioneReddituale> LISTA_DIC_ERRATE = new List<DichiarazioneReddituale>();
        private List<DichiarazioneReddituale> LISTA_DIC_VALIDE = new List<DichiarazioneReddituale>();
        /// <summary>
        /// Starts as the text-box path. For .txt or .inps input, leggiPacchetto rewrites it to the
        /// same name with a .xml extension, and btnGenera_Click compresses the file at that final
        /// path.
        /// </summary>
        private string nomePacchetto = "";
        /// <summary>
        /// Overwritten with the campaign year found at each check. getAnnoRXC takes its fourth
        /// character to choose the letter in the generated file extension.
        /// </summary>
        private string annoCampagnaPerPacchetto = "2013";

        #endregion

        #region il descrittore
        public string Descrizione
        {
            get { return "Controllo del Pacchetto"; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Matched with ArrayList.Contains, which compares strings exactly. Only the listed
        /// all-lower and all-upper spellings pass, so a path ending in ".Xml" is rejected.
        /// </summary>
        System.Collections.ArrayList estensioniValide = new ArrayList() { ".xml", ".XML", ".txt", ".TXT", ".inps", ".INPS" };

        #region Variabili TXT
        TipoFilePacchetto tipoFilePacchetto;
        global::DichiarazioniReddituali.ControlloPacchetti.EntityLayer.RecordInPacchetto recordInPacchetto;
        int lunghezzaRecord;
        int lunghezzaTestata;
        #endregion


        #region Metodi
        /// <summary>
        /// Costruttore Iniziale
        /// </summary>
        public ControllaPacchetto()
        {
            this.lunghezzaRecord = 358;
            this.lunghezzaTestata = 267;
            // Builds every child control declared in the designer part; the fields below that
            // refer to those controls must run after it.
            InitializeComponent();
            // Created in the constructor so notifyAll, reached from inizializza and the button
            // handlers, always has a list to walk, even an empty one.
            this.listeners = new List<UC_ControllaPacchettoListener>();
        }


        private void ControllaPacchetto_Load(object sender, EventArgs e)
        {
            // Passes false to enableButton on the main button form each time this control loads,
            // then attaches the button tooltips.
            Program.Global_MainButtonForm.enableButton(false);
            setToolTipMessage();
        }
        #endregion

        #region Comunicazione tra tab padre e figlio
        public void addUC_ControllaPacchettoListener(UC_ControllaPacchettoListener lis)
        {
            // A listener already in the list (by Equals) is not added twice, so each status update
            // reaches it once.
            if (!this.listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }

        private void notifyAll(String tipo, Object par)
        {
            // Calls listeners synchronously in registration order. A listener that throws stops
            // the loop and the exception reaches the caller.
            foreach (UC_ControllaPacchettoListener c in listeners)
            {
                c.notifyUC_ControllaPacchetto(tipo, par);
            }
        }
        #endregion

        #region metodi per l'inizializzazione della classe
        /// <summary>
        /// Metodo di utilitaria per inizializzare la classe
        /// </summary>
        public void inizializza()
        {
            // Sets the report and package folders first; setSavePath also creates the report
            // folder under the application path if it is missing.
            setSavePath();
            ridimensionaListaDic();
            resetTestata();
            resetListeDic();
            btnSalva.Enabled = false;
            // In this file only btnSfoglia_Click turns the check button back on, so after
            // inizializza a path typed by hand cannot be checked until a file is browsed.
            btnAcquisisci.Enabled = false;
            btnGenera.Enabled = false;
            prgBarLoad.Visible = true;

            // Clearing the path, together with the two empty campaign values sent next, puts the
            // control back to the state before any package was chosen.
            txtFile.Text = string.Empty;
            notifyAll(LBL_TIPO_CAMPAGNA, "");
            notifyAll(LBL_ANNO_CAMPAGNA, "");
            notifyAll(LBL_CURRENT_FASE, "Seleziona un pacchetto");
        }

        /// <summary>
        /// Metodo evento di lancio del manager dei file del filesystem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSfoglia_Click(object sender, EventArgs e)
        {
            OpenFileDialog Ofile = new OpenFileDialog();
            Ofile.Title = "Scegli Pacchetto Red";
            // Starts in pathPacchetti, which after a .txt check is the folder of that input rather
            // than the configured one.
            Ofile.InitialDirectory = pathPacchetti;
            // The dialog offers only .xml files, although leggiPacchetto also accepts .txt and
            // .inps paths typed into the box.
            Ofile.Filter = "Inps Red files (*.xml)|*.xml";
            Ofile.FilterIndex = 2;
            Ofile.RestoreDirectory = true;
            // Only a confirmed choice replaces the path and clears earlier results; cancelling
            // keeps the previous file and lists.
            if (Ofile.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = Ofile.FileName;
                btnAcquisisci.Enabled = true;
                resetDati();
            }
            // After a confirmed choice resetDati has emptied both lists, so Save goes off. After a
            // cancel, the earlier results are still there and Save stays available for them.
            if (LISTA_DIC_ERRATE.Count > 0 || LISTA_DIC_VALIDE.Count > 0)
            {
                btnSalva.Enabled = true;
            }
            else
            {
                btnSalva.Enabled = false;
            }
            // Based on the text box, not on the dialog result, so cancelling with an earlier path
            // still in the box leaves Controlla enabled.
            if (txtFile.Text.Trim().Length > 0) btnAcquisisci.Enabled = true;
            else btnAcquisisci.Enabled = false;
            notifyAll(LBL_CURRENT_FASE, ControllaPacchetto.AVVIA_CONTROLLO_PRELIMINARE);
        }

         /// <summary>
         /// Clears results, totals, supplier fields, progress bar and the campaign labels.
         /// gestFile, nomePacchetto and the two paths are left as they were.
         /// </summary>
         private void resetDati()
         {   
            resetListeDic();
            resetTotalLabel();
            resetTestata();
            this.prgBarLoad.Value = 0;
            this.prgBarLoad.Step = 1;
            // Forces the bar to repaint at zero at once, before the handler returns to the message
            // loop.
            this.prgBarLoad.Update();
            notifyAll(LBL_TIPO_CAMPAGNA, "");
            notifyAll(LBL_ANNO_CAMPAGNA, "");
        }

        /// <summary>
        /// Metodo evento di controllo del pacchetto selezionato
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAcquisisci_Click(object sender, EventArgs e)
        {
            //disabilito il panel del click
            this.panelHeaderControlla.Enabled = false;
            // Global error text is cleared before every check; leggiPacchetto clears it again at
            // its start and for each declaration.
            Program.Errori = string.Empty;
            lsvControllati.Enabled = true;
            // Empties both lists and all three views, so results of an earlier package never mix
            // with the new one.
            resetListeDic();
            btnSalva.Enabled = false;
            // Save and Genera stay off until leggiPacchetto reaches its end; any early return
            // there leaves them disabled.
            btnGenera.Enabled = false;

            //verifico se ho selezionato qualcosa 
            if (txtFile.Text.Equals(string.Empty))
            {
                // With either answer the handler returns without checking. After picking a file
                // with Yes, the user must press Controlla again.
                DialogResult result = MessageBox.Show(scegliFileMsg, scegliFileCpt, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    btnSfoglia_Click(sender, e);
                    this.panelHeaderControlla.Enabled = true;
                    return;
                }
                else
                {
                    this.panelHeaderControlla.Enabled = true;
                    return;
                }
            }

            // File.Exists also returns false for a path the process cannot access, so that case
            // gets the same "not found" message.
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show(txtFile.Text + " non trovato!", "File non trovato", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.panelHeaderControlla.Enabled = true;
                return;
            }
            // Every early return inside leggiPacchetto comes back here, so the header panel is
            // re-enabled after each message box.
            leggiPacchetto();
            this.panelHeaderControlla.Enabled = true;
            
        }

        private void leggiPacchetto()
        {
            Program.Errori = "";
            GC.Collect();
            // Runs a full collection and waits for finalizers before a large package is loaded;
            // the same pair runs again at the end of the method.
            GC.WaitForPendingFinalizers();

            // Filled only on the .txt path from the reader's result; for XML input they stay empty
            // and are not used.
            List<DichiarazioneReddituale> ListaDicTxt = new List<DichiarazioneReddituale>();
            ANAGRAFICAFORNITORE AnagraficaFornitoreTxt = new ANAGRAFICAFORNITORE();
            ParametriIntestazionePacchetto ParPacTxt = new ParametriIntestazionePacchetto();

            //nella property passo il nome del pacchetto alla variabile privata
            //trasformerò poi successivamente il nome in un .xml per poterlo salvare successivamente

            nomePacchetto = this.txtFile.Text;
            //ricavo l'estenzione del path completo del file
            //solo l'estensione
            string estensione = Path.GetExtension(nomePacchetto);
            //controllo solo quelli che hanno un'estensione valida
            if (!estensioniValide.Contains(estensione))
            {
                // Aborts before anything is read. For example "pac.Xml" fails the exact Contains
                // test, while "pac.XML" passes.
                MessageBox.Show(this, estensioneNonValidaMsg, estensioneNonValidaCpt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //Verifico subito che si tratti di txt o inps;
            FileInfo fileInfo = new FileInfo(nomePacchetto);
            string kPath;
            // ToUpper makes this test accept any casing of .txt. A .inps file takes the XML branch
            // and is read as XML.
            if (fileInfo.Extension.ToUpper() == ".TXT")
            {
                this.tipoFilePacchetto = TipoFilePacchetto.TXT_2012_SOLLECITI;
                kPath = this.nomePacchetto;
                // The output folder becomes the input's directory plus a trailing backslash, so
                // the intermediate XML and the generated package land beside the .txt.
                this.pathPacchetti = Path.GetDirectoryName(this.nomePacchetto) + "\\";
                LeggiPacchettoTxt lTxt = new LeggiPacchettoTxt();
                LeggiPacchettoTxt.EsitoCreazioneEntityPacket esito;

                EntityPacket entityPac = null;
                // Program.PacchettoTXTAlterato chooses only the fourth argument; the other
                // arguments stay fixed at "2", "2012" and 1.
                if (Program.PacchettoTXTAlterato)
                {   //SE nn rientra perchè ha codici sbagliati...
                    entityPac = lTxt.getEntityPacket(nomePacchetto, "2", "2012", true, 1);
                }
                else
                {   //SE rientra...
                    entityPac = lTxt.getEntityPacket(nomePacchetto, "2", "2012", false, 1);
                }

                esito = entityPac.Esito;
                // Any result other than OK shows the X001 text from the error table and stops the
                // check; nothing has been written yet.
                if (esito != LeggiPacchettoTxt.EsitoCreazioneEntityPacket.OK)
                {
                    MessageBox.Show("X001: "+Program.ErroriEsiti.ListaEsiti["X001"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Copies the reader's declarations, supplier and header fields so CreaPacchetto
                // below can write them out as an XML package.
                ListaDicTxt = entityPac.ListaDichiarazioni;
                AnagraficaFornitoreTxt = entityPac.AnagraficaFornitore;
                ParPacTxt.ProceduraAcquisizione = entityPac.ProceduraAcquisizione;
                ParPacTxt.Versione = entityPac.Versione;
                ParPacTxt.AnnoCampagna = entityPac.AnnoCampagna;
                ParPacTxt.AnnoReddito = entityPac.AnnoReddito;
                ParPacTxt.TipoCampagna = entityPac.TipoCampagna;
                ParPacTxt.FlagPresaVisione = entityPac.FlagPresaVisione;
            }
            else
            {
                this.tipoFilePacchetto = TipoFilePacchetto.XML;
                // For XML input the file itself is read for the campaign parameters and later
                // loaded in full.
                kPath = this.nomePacchetto;
            }
            //parametri matricola sarebbero una stringa 
            ParametriMatricola parMatricola = new ParametriMatricola();

            //se è di tipo txt 2012 so già i valori per gestire gli altri metodi e nn chiamo la funzione getAnnoCampagnaTipoCampagnaFromPacket
            if (this.tipoFilePacchetto == TipoFilePacchetto.TXT_2012_SOLLECITI)
            {
                // The .txt reader was called with year "2012" and type "2", so the same fixed
                // values stand in for a read from the file.
                parMatricola.ANNOCAMPAGNA = "2012";
                parMatricola.TIPOCAMPAGNA = "2";
            }
            //altrimenti continuo discorso normale   
            else
            {
                //a seconda che si tratti di txt o xml vado o meno a prendere indietro i parametri...
                parMatricola = gestFile.getAnnoCampagnaTipoCampagnaFromPacket(kPath);
                // For XML input a failed read of year and type shows X002 and stops the check.
                if (!parMatricola.ESITO)
                {
                    MessageBox.Show("X002: "+Program.ErroriEsiti.ListaEsiti["X002"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } //ELSE DIVERSO DI TIPO TXT 2012 
            // The host receives the campaign type decoded to text, and the year as read.
            notifyAll(LBL_TIPO_CAMPAGNA, FunzioniUC.undecodeTipoCampagna(parMatricola.TIPOCAMPAGNA));
            notifyAll(LBL_ANNO_CAMPAGNA, parMatricola.ANNOCAMPAGNA);

            // A fresh GestioneXML replaces the one used for the parameter read, so no state from
            // an earlier package survives.
            gestFile = new GestioneXML();
            // Remembered for btnGenera_Click, which builds the output extension from this year.
            annoCampagnaPerPacchetto = parMatricola.ANNOCAMPAGNA;
            //quelle sotto serviranno per il controllo della matricola successivamente...
            gestFile.ANNOCAMPAGNA = parMatricola.ANNOCAMPAGNA;
            gestFile.TIPOCAMPAGNA = parMatricola.TIPOCAMPAGNA;
            //non utilizzo ancora questi dati...
            //in quanto devo aprire il file xml...
            gestFile.Pack = new PACCHETTO();
            gestFile.Pack.ANNOCAMPAGNA = parMatricola.ANNOCAMPAGNA;
            gestFile.Pack.TIPOCAMPAGNA = parMatricola.TIPOCAMPAGNA;
            //stabilisco il valore dell'anno del reddito se è un txt o xml
            gestFile.Pack.ANNOREDDITO = Program.DATISISTEMA.GetParametro(parMatricola.TIPOCAMPAGNA, parMatricola.ANNOCAMPAGNA, "ANNORICHIESTA")?.Valore;

            // Only the .txt path writes an XML file here; for XML input the existing file is read
            // directly.
            if (this.tipoFilePacchetto == TipoFilePacchetto.TXT_2012_SOLLECITI)
            {
                string nameT = Path.GetFileNameWithoutExtension(nomePacchetto);
                // Folder plus file name without extension; for input "D:\in\pac.txt" this is
                // "D:\in\pac".
                gestFile.NomeFileXML = pathPacchetti + nameT;
                // A .txt file that yields no declarations stops with warning X003 before any XML
                // is written.
                if (ListaDicTxt.Count == 0)
                {
                    MessageBox.Show("X003: " + Program.ErroriEsiti.ListaEsiti["X003"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                gestFile.Pack.DichiarazioniPacchetto = ListaDicTxt;
                
                // Writes the package, using the hidden label lblDich, the supplier and the header
                // parameters. A false result shows X004 and stops.
                if (!gestFile.CreaPacchetto(lblDich, AnagraficaFornitoreTxt, ParPacTxt))
                {
                    MessageBox.Show("X004: " + Program.ErroriEsiti.ListaEsiti["X004"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } //tutto l'if che riguarda i txt per creare il pacchetto in formato xml
            prgBarLoad.Minimum = 0;
            // Maximum 1 is a placeholder; it is replaced by the number of declarations once the
            // package has been loaded.
            prgBarLoad.Maximum = 1;
            prgBarLoad.Step = 1;
            prgBarLoad.Value = 0;
            prgBarLoad.Visible = true;
            // Turns the input path into the XML path read below. For "D:\in\pac.txt", LastIndexOf
            // finds the final dot, Remove(i + 1, 3) drops "txt" and "xml" is appended, giving
            // "D:\in\pac.xml". For ".inps" four characters are removed instead.
            try
            {
                //se il file di input fosse un file .txt inizio a salvarlo come .xml
                if (nomePacchetto.EndsWith(".txt", StringComparison.CurrentCultureIgnoreCase))
                {
                    //ricavo l'indice dell'ultimo puntino
                    int i = nomePacchetto.LastIndexOf(".");
                    //sostituisco il .txt di nomePacchetto con .xml
                    nomePacchetto = nomePacchetto.Remove(i + 1, 3) + "xml";
                }
                else if (nomePacchetto.EndsWith(".inps", StringComparison.CurrentCultureIgnoreCase))
                {
                    //ricavo l'indice dell'ultimo puntino
                    int i = nomePacchetto.LastIndexOf(".");
                    //sostituisco il .inps di nomePacchetto con .xml
                    nomePacchetto = nomePacchetto.Remove(i + 1, 4) + "xml";
                }
            }
            catch
            {
                // Any exception while rewriting the name reuses the X004 message and stops the
                // check.
                MessageBox.Show("X004: " + Program.ErroriEsiti.ListaEsiti["X004"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //forzo il percorso del sorgente (così funzione su altri PC)
            gestFile.NomeFileXML = nomePacchetto;
            gestFile.Pack.DichiarazioniPacchetto.Clear(); //PERCHÉ ERA STATA RIEMPITA.. al momento della creazione del txt
            // Loads header, supplier and declarations from the XML path just set into
            // gestFile.Pack. The entries it leaves in Pack.ListaErrori are examined next.
            gestFile.ValorizzaClasseDaXML();

            //TL PARAGRAFO 4
            //VERIFICO SE CI SONO ERRORI STRUTTURALI IN TESTATA
            if (gestFile.Pack.ListaErrori.Count > 0)
            {
                // Only the seven codes in the switch count as structural. The loop stops at the
                // first one found, so the message shows a single code: with entries [T008, XML1]
                // only "T008: text" is printed.
                string kErr = "ERRORI STRUTTURALI DURANTE LA LETTURA DEL PACCHETTO";
                bool fErr = false;
                string coderr = "";
                string stampaErr = "";
                foreach (Entry car in gestFile.Pack.ListaErrori)
                {  
                    string codicecampo = car.Valore;
                    coderr = "";
                    fErr = false;

                    switch (codicecampo)
                    {
                        case "XML1":
                            fErr = true;
                            coderr = car.err;
                            stampaErr += codicecampo + ": " + coderr + "\n";
                            break;
                        case "K010":
                            fErr = true;
                            coderr = car.err;
                            stampaErr += codicecampo + ": " + coderr + "\n";
                            break;
                        case "XML3":
                            fErr = true;
                            coderr = car.err;
                            stampaErr += codicecampo + ": " + coderr + "\n";
                            break;
                        case "T008":
                            fErr = true;
                            coderr = car.err;
                            stampaErr += codicecampo + ": " + coderr + "\n";
                            break;
                        case "XML4":
                            fErr = true;
                            coderr = car.err;
                            stampaErr += codicecampo + ": " + coderr + "\n";
                            break;
                        case "K009":
                            fErr = true;
                            coderr = car.err;
                            stampaErr += codicecampo + ": " + coderr + "\n";
                            break;
                        case "K003":
                            fErr = true;
                            coderr = car.err;
                            stampaErr += codicecampo + ": " + coderr + "\n";
                            break;
                        default:
                            break;
                    }
                    // Other codes are skipped here and stay in ListaErrori, where the K and T
                    // scans further down can still report them.
                    if (fErr) break;
                }
                if (fErr)
                {
                    MessageBox.Show(kErr + "\n" + stampaErr, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // anno campagna (G), versione (H), procedura acquisizione (I), anno Red (J), tipoCampagna (K)
            //e presaVisione(L)
            #region CONTROLLO V2013
            int controlloV = 0;
            // Each Controlla* call returns 0 when the field passes. Nonzero results are turned
            // into K-coded entries in ListaErrori. Cases 1 and 2 often map to the same code.
            int controlloV2 = 0;
            int controlloV3 = 0;
            int controlloV4 = 0;
            int controlloV5 = 0;
            int controlloV6 = 0;
            #region CONTROLLO ANNO CAMPAGNA
            {
            // Compares the package's campaign year with the expected type and year. Results 1, 2
            // and 3 all add the same K005 entry.
            controlloV = EseguiControlli.ControllaPacchetto_NEW.ControllaAnnoCampagna(gestFile.Pack.ANNOCAMPAGNA, parMatricola.TIPOCAMPAGNA, parMatricola.ANNOCAMPAGNA);

            switch (controlloV)
            {
                case 1:
                    Entry errM1;
                    errM1 = new Entry();
                    errM1.Valore = "K005";
                    errM1.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    gestFile.Pack.ListaErrori.Add(errM1);
                    break;
                case 2:
                    Entry errM2;
                    errM2 = new Entry();
                    errM2.Valore = "K005";
                    errM2.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    gestFile.Pack.ListaErrori.Add(errM2);
                    break;
                case 3:
                    Entry errM3;
                    errM3 = new Entry();
                    errM3.Valore = "K005";
                    errM3.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    gestFile.Pack.ListaErrori.Add(errM3);
                    break;
            }
            }
            #endregion
            #region CONTROLLO PROCEDURA ACQUISIZIONE
            {
            string proc = "";
            controlloV2 = 0;
            // The procedure check needs at least one declaration; with none, controlloV2 stays 0
            // and no K004 can be added.
            if (gestFile.Pack.DichiarazioniPacchetto.Count > 0)
            {
                // Joins the full matricola of the first and the last declaration. With a single
                // declaration its matricola appears twice in the string.
                proc = gestFile.Pack.DichiarazioniPacchetto[0].MATRICOLA.MatricolaCompleta + gestFile.Pack.DichiarazioniPacchetto[gestFile.Pack.DichiarazioniPacchetto.Count - 1].MATRICOLA.MatricolaCompleta;
                controlloV2 = EseguiControlli.ControllaPacchetto_NEW.ControllaProceduraAcquisizione(gestFile.Pack.PROCEDURAACQUISIZIONE, proc);
            }

            // Only result 1 is mapped, to K004; any other nonzero value adds nothing.
            switch (controlloV2)
            {
                case 1:
                    Entry err2;
                    err2 = new Entry();
                    err2.Valore = "K004";
                    err2.err = Program.ErroriEsiti.ListaEsiti["K004"].ToString();
                    gestFile.Pack.ListaErrori.Add(err2);
                    break;
            }
            }
            #endregion
            #region ANNO REDDITO CAMPAGNA
            {
            // Checks the income year stored earlier from the ANNORICHIESTA system parameter.
            // Results 1 and 2 both add K006.
            controlloV3 = EseguiControlli.ControllaPacchetto_NEW.ControllaAnnoRed(gestFile.Pack.ANNOREDDITO, parMatricola.TIPOCAMPAGNA, parMatricola.ANNOCAMPAGNA);
            switch (controlloV3)
            {
                case 1:
                    Entry err4;
                    err4 = new Entry();
                    err4.Valore = "K006";
                    err4.err = Program.ErroriEsiti.ListaEsiti["K006"].ToString();
                    gestFile.Pack.ListaErrori.Add(err4);
                    break;
                case 2:
                    Entry err5;
                    err5 = new Entry();
                    err5.Valore = "K006";
                    err5.err = Program.ErroriEsiti.ListaEsiti["K006"].ToString();
                    gestFile.Pack.ListaErrori.Add(err5);
                    break;
            }
            }
            #endregion
            #region CONTROLLO TIPO CAMPAGNA
            {
            // Checks the campaign type read into the package; results 1 and 2 both add K007.
            controlloV4 = EseguiControlli.ControllaPacchetto_NEW.ControllaTipoCampagna(gestFile.Pack.TIPOCAMPAGNA);

            switch (controlloV4)
            {
                case 1:
                    Entry errT1 = new Entry();
                    errT1.Valore = "K007";
                    errT1.err = Program.ErroriEsiti.ListaEsiti["K007"].ToString();
                    gestFile.Pack.ListaErrori.Add(errT1);
                    break;
                case 2:
                    Entry errT2 = new Entry();
                    errT2.Valore = "K007";
                    errT2.err = Program.ErroriEsiti.ListaEsiti["K007"].ToString();
                    gestFile.Pack.ListaErrori.Add(errT2);
                    break;
            }
            }
            #endregion
            #region CONTROLLO PRESA VISIONE
            {
            // The presa-visione flag is checked together with the package version; results 1 and 2
            // both add K008.
            controlloV5 = EseguiControlli.ControllaPacchetto_NEW.ControllaFlagPresaVisione(gestFile.Pack.VERSIONE, gestFile.Pack.PRESAVISIONE);
            switch (controlloV5)
            {
                case 1:
                    Entry errPre = new Entry();
                    errPre = new Entry();
                    errPre.Valore = "K008";
                    errPre.err = Program.ErroriEsiti.ListaEsiti["K008"].ToString();
                    gestFile.Pack.ListaErrori.Add(errPre);
                    break;
                case 2:
                    Entry errPre2 = new Entry();
                    errPre2.Valore = "K008";
                    errPre2.err = Program.ErroriEsiti.ListaEsiti["K008"].ToString();
                    gestFile.Pack.ListaErrori.Add(errPre2);
                    break;
            }
            }
            #endregion
            #region CONTROLLO VERSIONE
            {
            // The version is checked only when the campaign-year check passed, so a package with a
            // bad year never gets a K003 from this block.
            if (controlloV == 0) //riferito all'anno campagna
            {
                controlloV6 = EseguiControlli.ControllaPacchetto_NEW.ControllaFlagVersione(gestFile.Pack.VERSIONE);
                switch (controlloV6)
                {
                    case 1:
                        Entry errV = new Entry();
                        errV.Valore = "K003";
                        errV.err = Program.ErroriEsiti.ListaEsiti["K003"].ToString();
                        gestFile.Pack.ListaErrori.Add(errV);
                        break;
                    case 2:
                        Entry errV2 = new Entry();
                        errV2.Valore = "K003";
                        errV2.err = Program.ErroriEsiti.ListaEsiti["K003"].ToString();
                        gestFile.Pack.ListaErrori.Add(errV2);
                        break;
                }
            }
            }
            #endregion


            // Unlike the structural block there is no break, so every K entry is listed. A package
            // with both K005 and K008 gets both lines in one message.
            if (gestFile.Pack.ListaErrori.Count > 0)
            {
                string kErr = "ERRORI NEI CAMPI DEL PACCHETTO";
                bool fErr = false;
                string coderr = "";
                string stampaErr = "";
                foreach (Entry car in gestFile.Pack.ListaErrori)
                {
                    // Entries are picked by the first letter of their code: K here, T in the
                    // supplier check below. Each pick is appended to the message as "code: text".
                    string codicecampo = car.Valore;
                    coderr = "";
                    if (codicecampo.StartsWith("K"))
                    {
                        fErr = true;
                        coderr = car.err;
                        stampaErr += codicecampo + ": " + coderr + "\n";
                    }

                }
                if (fErr)
                {
                    MessageBox.Show(kErr + "\n" + stampaErr, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The host's phase text is updated only when at least one K entry was found
                    // and the check stopped.
                    notifyAll(LBL_CURRENT_FASE, "Errori nei campi del pacchetto");
                    return;
                }
            }
            #endregion
            #region CONTROLLO FORNITORE
            // When the supplier check fails but leaves no T entry in ListaErrori, no message is
            // shown and the check goes on.
            if (!FunzioniUC.controllaFornitore(gestFile.Pack))
            {
                string kErr = "ERRORI NEL FORNITORE";
                bool fErr = false;
                string coderr = "";
                string stampaErr = "";
                foreach (Entry car in gestFile.Pack.ListaErrori)
                {
                    string codicecampo = car.Valore;
                    coderr = "";
                    if (codicecampo.StartsWith("T"))
                    {
                        fErr = true;
                        coderr = car.err;
                        stampaErr += codicecampo + ": " + coderr + "\n";
                    }

                }
                if (fErr)
                {
                    MessageBox.Show(kErr + "\n" + stampaErr, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    notifyAll(LBL_CURRENT_FASE, "Errore nel Fornitore");
                    return;
                }
            }
            // Program.FornitoreFalso set to true skips the same-supplier comparison; otherwise a
            // mismatch shows Z003 and stops.
            if (!Program.FornitoreFalso && !FunzioniUC.controllaFornitoreUguale(gestFile.Pack))
            {
                MessageBox.Show("Z003: " + Program.ErroriEsiti.ListaEsiti["Z003"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                notifyAll(LBL_CURRENT_FASE, "Pacchetto proveniente da altro fornitore");
                return;
            }
            #endregion
            // Phone, mobile and fax come from the database and replace the package values; the
            // array must hold at least three entries, in that order.
            string[] telefoni = FunzioniUC.getTelefoniFornitoreFromDB();
            gestFile.Pack.Fornitore.TELEFONO = telefoni[0];
            gestFile.Pack.Fornitore.CELLULARE = telefoni[1];
            gestFile.Pack.Fornitore.FAX = telefoni[2];
            popolaTestata(gestFile.Pack.Fornitore);

            // One step per declaration, with Step left at 1 by resetDati or by the setup above.
            this.prgBarLoad.Maximum = gestFile.Pack.DichiarazioniPacchetto.Count;

            foreach (DichiarazioneReddituale dich in gestFile.Pack.DichiarazioniPacchetto)
            {
                // Cleared for each declaration, so the global error text never carries over from
                // the previous one.
                Program.Errori = "";
                //VERIFICO MATRICOLA DICHIARAZIONE    -
                if (!dich.MATRICOLA.fMatricolaValida)
                {
                    string kErr;
                    // The same key is used as Key, as display code and as the lookup into the
                    // error table, so it must exist in ListaEsiti.
                    kErr = dich.MATRICOLA.ChiaveErroreMatricola();

                    Entry errMatricola = new Entry();
                    errMatricola.Key = kErr;
                    errMatricola.Valore = kErr;
                    errMatricola.err = Program.ErroriEsiti.ListaEsiti[kErr].ToString();

                    dich._listaErroricontrolli.Add(errMatricola);
                    // A declaration with an invalid matricola goes to the erroneous list without
                    // any content check.
                    LISTA_DIC_ERRATE.Add(dich);
                }
                else
                {
                    if (dich.dichiarazioneValida)
                    {
                        #region Controlli dichiarazione
                        try
                        {
                            // The checks fill this list from scratch, so errors left from loading
                            // do not count against the declaration.
                            dich._listaErroricontrolli.Clear();
                            // The only differences between the two calls are the source label,
                            // "TXT" or "XML"; the version is trimmed and the fourth argument is
                            // false in both.
                            if (tipoFilePacchetto == TipoFilePacchetto.TXT_2012_SOLLECITI)
                            {
                                EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione(dich._listaErroricontrolli, dich, gestFile.Pack.VERSIONE.Trim(),false,"TXT");
                            }
                            else
                            {
                                EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione(dich._listaErroricontrolli, dich, gestFile.Pack.VERSIONE.Trim(),false,"XML");
                            }
                       
                            // Only control errors decide the outcome; entries in _listaAvvisi
                            // leave a declaration valid.
                            if (dich._listaErroricontrolli.Count > 0)
                            {
                                LISTA_DIC_ERRATE.Add(dich);
                            }
                            else
                            {
                                LISTA_DIC_VALIDE.Add(dich);
                            }
                        }
                        catch
                        {
                            // If a check throws, the declaration gets a generic XML1 error. The
                            // Contains test keeps it from being added to the erroneous list twice.
                            if (!LISTA_DIC_ERRATE.Contains(dich))
                            {
                                EseguiControlli.AGGIUNGIERRORE("XML1", dich._listaErroricontrolli);
                                LISTA_DIC_ERRATE.Add(dich);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // A declaration already marked not valid while loading goes to the
                        // erroneous list with whatever errors it carries.
                        LISTA_DIC_ERRATE.Add(dich);
                    }
                    this.prgBarLoad.PerformStep();
                }

            }
            btnSalva.Enabled = true;
            this.lsvControllati.Items.Clear();
            this.lsvErrori.Items.Clear();
            this.listDicValideControllo.Items.Clear();
            // Views are rebuilt from the lists only; the lists themselves are not changed by this
            // call.
            popolaListeDichiarazioni();
            this.lblTotDicValue.Text = (LISTA_DIC_ERRATE.Count + LISTA_DIC_VALIDE.Count).ToString();
            this.lblTotDicValideValue.Text = LISTA_DIC_VALIDE.Count.ToString();
            // For example 3 erroneous and 7 valid give footer totals 10, 7 and 3. Genera is
            // enabled below only with at least one valid and no erroneous declaration.
            this.lblTotDicErrateValue.Text = LISTA_DIC_ERRATE.Count.ToString();

            //disabilito il pulsante generazione pacchetto se ci sono dichiarazioni errate 
            if (LISTA_DIC_VALIDE.Count > 0 && LISTA_DIC_ERRATE.Count == 0) btnGenera.Enabled = true;
            else btnGenera.Enabled = false;

            //imposto visibilità tabControl..
            if (LISTA_DIC_ERRATE.Count > 0) tabListeDicControllo.SelectedTab = tabElencoErroriPacchetti;
            else if (LISTA_DIC_VALIDE.Count > 0) tabListeDicControllo.SelectedTab = tabDicValideControllo;
            btnSalva.Enabled = true;
            //imposto in xml il nome del file anche se non lo salvo (controllo)
            try
            {
                // Every extension, including none, yields the file name without extension plus
                // ".xml". For "D:\in\pac.xml" the package name becomes "pac.xml", as printed in
                // the saved report.
                string nameT = Path.GetFileNameWithoutExtension(nomePacchetto);
                string ext = Path.GetExtension(nomePacchetto).ToUpper();
                switch (ext)
                {
                    case ".R2C":
                        gestFile.Pack.NOMEFILEXML = nameT + ".xml";
                        break;
                    case ".R3C":
                        gestFile.Pack.NOMEFILEXML = nameT + ".xml";
                        break;
                    case ".R4C":
                        gestFile.Pack.NOMEFILEXML = nameT + ".xml";
                        break;
                    case ".R5C":
                        gestFile.Pack.NOMEFILEXML = nameT + ".xml";
                        break;
                    case ".TXT":
                        gestFile.Pack.NOMEFILEXML = nameT + ".xml";
                        break;
                    case ".INPS":
                        gestFile.Pack.NOMEFILEXML = nameT + ".xml";
                        break;
                    case ".XML":
                        gestFile.Pack.NOMEFILEXML = nameT + ".xml";
                        break;
                    default:
                        gestFile.Pack.NOMEFILEXML = nameT + ".xml";
                        break;

                }

            }
            catch
            {
                // An invalid path makes the name empty, so the report's "Pacchetto" line stays
                // blank.
                gestFile.Pack.NOMEFILEXML = string.Empty;
            }
            
            // For 3 erroneous out of 10, the host receives "…presenti 3 dichiarazioni errate su 10
            // dichiarazioni totali".
            notifyAll(LBL_CURRENT_FASE, "Controllo effettuato: presenti "+LISTA_DIC_ERRATE.Count+" dichiarazioni errate su "+(LISTA_DIC_ERRATE.Count + LISTA_DIC_VALIDE.Count)+" dichiarazioni totali");

            // Package-level warnings are shown only when every declaration passed. The loop breaks
            // after its first entry, so one warning appears even if several exist.
            if (LISTA_DIC_VALIDE.Count > 0 && LISTA_DIC_ERRATE.Count == 0 && gestFile.Pack.ListaWarning.Count > 0)
            {
                string kWarn = "";
                string coderr = "";
                foreach (Entry car in gestFile.Pack.ListaWarning)
                {
                    string codicecampo = car.Valore;
                    coderr = "";
                    coderr = car.err;
                    kWarn += codicecampo + ": " + coderr + "\n";
                    break;
                }
                MessageBox.Show(kWarn, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        

        /// <summary>
        /// Aggiunge Errori
        /// </summary>
        /// <param name="Coderr"></param>
        /// <param name="Errore"></param>
        private void ScrivitemErrore(string Coderr, string Errore)
        {
            ListViewItem Smemoria = new ListViewItem();
            Smemoria.SubItems.Add(Coderr);//"ECODICEERR";
            Smemoria.SubItems.Add(Errore); //"EDESCERR";
            lsvErrori.Items.Add(Smemoria);
        }
        #endregion

        #region metodi di utility

        /// <summary>
        /// Metodo di utility per settare il controller che conterrà il dato del fornitore
        /// </summary>
        /// <param name="Fornitore"></param>
        private void popolaTestata(ANAGRAFICAFORNITORE Fornitore)
        {

            // Most fields are shown upper-cased. Email, PEC, CAP and the two phone numbers keep
            // their casing, and the fax read from the database is not displayed.
            txtCodiceFiscale.Text = Fornitore.CODICEFORNITORE.ToUpper();
            txtCognome.Text = Fornitore.COGNOME.ToUpper();
            txtComune.Text = Fornitore.COMUNE.ToUpper();
            txtDenominazione.Text = Fornitore.DENOMINAZIONE.ToUpper();
            txtDomiciliazione.Text = Fornitore.DOMICILIAZIONE.ToString();
            txtEmail.Text = Fornitore.MAIL;
            txtIndirizzo.Text = Fornitore.INDIRIZZO.ToUpper();
            txtNome.Text = Fornitore.NOME.ToUpper();
            txtTipoFornitore.Text = Fornitore.TIPOFORNITORE.ToUpper();
            txtCap.Text = Fornitore.CAP;
            txtProvincia.Text = Fornitore.PROVINCIA.ToUpper();
            txtPEC.Text = Fornitore.PEC;
            txtTelefono.Text = Fornitore.TELEFONO;
            txtCellulare.Text = Fornitore.CELLULARE;
        }

        /// <summary>
        /// Clears the same fourteen text boxes that popolaTestata fills.
        /// </summary>
        private void resetTestata()
        {
            txtCodiceFiscale.Text = String.Empty;
            txtCognome.Text = String.Empty;
            txtComune.Text = String.Empty;
            txtDenominazione.Text = String.Empty;
            txtDomiciliazione.Text = String.Empty;
            txtEmail.Text = String.Empty;
            txtIndirizzo.Text = String.Empty;
            txtNome.Text = String.Empty;
            txtTipoFornitore.Text = String.Empty;
            txtCap.Text = String.Empty;
            txtProvincia.Text = String.Empty;
            txtPEC.Text = String.Empty;
            txtTelefono.Text = String.Empty;
            txtCellulare.Text = String.Empty;
        }

        private void ScriviInfoMatricolaControllata(string nomecampo1, int NumErrore)
        {
            ListViewItem iz = new ListViewItem();
            if (NumErrore == 0)
            {
                iz.StateImageIndex = 0;
                iz.SubItems.Add(nomecampo1);
                iz.SubItems.Add(NumErrore.ToString());
            }
            else
            {
                iz.StateImageIndex = 1;
                iz.SubItems.Add(nomecampo1);
                iz.SubItems.Add(NumErrore.ToString());
            }
            lsvControllati.Items.Add(iz);
        }

        private void setTextboxReadonly(bool writeable)
        {
            foreach (Control c in this.grpTestata.Controls)
            {
                if (c is TextBox)
                {
                    TextBox t = (TextBox)c;
                    t.ReadOnly = writeable;
                }
            }
        }

        /// <summary>
        /// metodo di utility per ricavare l'anno della campagna
        /// </summary>
        /// <param name="annoCampagna"></param>
        /// <returns></returns>
        private string getAnnoRXC(string annoCampagna)
        {
            // Returns the fourth character of the year, so "2013" gives "3". A null or shorter
            // string makes Substring throw, and the default "3" is returned.
            string anno = "3";
            try
            {
                anno = annoCampagna.Substring(3, 1);
            }
            catch
            {
                anno = "3";
            }
            return anno;
        }

        #endregion 
        #region INPS Red

        //PER CREARE IL .R3C
        private void btnGenera_Click(object sender, EventArgs e)
        {
            // The header panel is locked while generating and re-enabled at the end on every path,
            // including the early return below.
            this.panelHeaderControlla.Enabled = false;
            notifyAll(LBL_CURRENT_FASE, "Generazione del pacchetto");
            bool esito = true;

            // Checks nomePacchetto, the XML path from the last check, not the original path in the
            // text box.
            if (!File.Exists(nomePacchetto))
            {
                MessageBox.Show(txtFile.Text + " non trovato!", "File non trovato", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.panelHeaderControlla.Enabled = true;
                return;
            }
            try
            {
                //fisso l'estensione di output 
                string anno = getAnnoRXC(this.annoCampagnaPerPacchetto);
                // Maps year digit 5 to A, 4 to B and 3 to C; other digits stay as they are. Year
                // "2013" yields "C", so the extension is ".rCc"; "2016" yields ".r6c".
                if (anno == "5")
                {
                    anno = "A";
                }
                if (anno == "4")
                {
                    anno = "B";
                }
                if (anno == "3")
                {
                    anno = "C";
                }
                string tmpCompFile = string.Empty;
                string finalCompFile = string.Empty;
                string inputFile = string.Empty;

                // Both output names share this timestamp; "hh" is the 12-hour clock and carries no
                // AM/PM marker.
                string tmpCompFileName = DateTime.Now.ToString("ddMMyyyy_hhmmss");

                // Both branches give the same layout, folder, backslash, then name, whether or not
                // pathPacchetti already ends in a backslash.
                if (pathPacchetti.EndsWith("\\"))
                {
                    tmpCompFile = pathPacchetti + tmpCompFileName + ".cmp";
                    finalCompFile = pathPacchetti + tmpCompFileName + ".r" + anno + "c";
                }
                else
                {
                    tmpCompFile = pathPacchetti + "\\" + tmpCompFileName + ".cmp";
                    finalCompFile = pathPacchetti + "\\" + tmpCompFileName + ".r" + anno + "c";
                }

                // The XML read by the last check is gzip-compressed into the temporary .cmp file.
                inputFile = nomePacchetto;

                GC.Collect();
                GC.WaitForPendingFinalizers();

                //COMPRESSIONE DEL FILE XML IN CMP
                GZipCompressor.Compress(inputFile, tmpCompFile);

                //CANCELLO IL PACCHETTO XML GENERATO IN PRECEDENZA
                //solo se è stato generato da lettore txt 2012
                if (tipoFilePacchetto == TipoFilePacchetto.TXT_2012_SOLLECITI)
                {
                    try
                    {
                        File.Delete(nomePacchetto);
                    }
                    catch { }
                }
                //UNISCO INTESTAZIONE E CODA AL FILE CMP PER OTTENERE RXC
                HeadAndTailMaker.AddHeaderTailFileStream(tmpCompFile, finalCompFile, "<###>", "<#+#>");

                // After the "<###>" header and "<#+#>" tail markers have been added to make the
                // final file, the temporary .cmp is removed; a failed delete is ignored.
                try //CANCELLO IL FILE CMP TMP 
                {
                    File.Delete(tmpCompFile);
                }
                catch { }

                esito = true;
                // GetDirectoryName of a path ending in a backslash returns the folder itself:
                // "D:\out\" is shown as "D:\out".
                MessageBox.Show("Pacchetto generato correttamente in: \n" + Path.GetDirectoryName(pathPacchetti), "Pacchetto generato", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any exception from compression or the header/tail step ends up here; the phase
                // text below then reports failure.
                esito = false;
                MessageBox.Show(ex.Message, "Problema durante la generazione del pacchetto.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (esito)
            {
                notifyAll(LBL_CURRENT_FASE, "Pacchetto generato correttamente.");
            }
            else
            {
                notifyAll(LBL_CURRENT_FASE, "Generazione del pacchetto non riuscita");
            }
            this.panelHeaderControlla.Enabled = true;
            GC.Collect();
            GC.WaitForPendingFinalizers();   

        }
        #endregion

        /// <summary>
        /// Metodo evento di formattazione manuale dei campi della dgv
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRecord_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex > 17)
            {
                try
                {
                    e.Value = string.Format("{0:n}", int.Parse(e.Value.ToString()));
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                catch 
                {
                }
            }
        }

        private void prgBarLoad_Click(object sender, EventArgs e)
        {

        }

        private void lsvControllati_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            lsvErrori.Items.Clear();
            DichiarazioneReddituale disicar;
            disicar = gestFile.Pack.ricercadichiazione(e.Item.SubItems[1].Text);
            if (disicar != null)
            {
                if (disicar._listaErroricontrolli.Count > 0)
                {
                    btnSalva.Enabled = true;
                    foreach (Entry car in disicar._listaErroricontrolli)
                    {
                        ScrivitemErrore(car.Valore, car.err);
                    }
                }
                else
                {
                    btnSalva.Enabled = false;
                    return;
                }
            }
            else
            {
                btnSalva.Enabled = false;
                return;
            }
        }

        private void resetListeDic()
        {
            // The footer totals are not touched here; resetTotalLabel clears them separately.
            LISTA_DIC_ERRATE.Clear();
            LISTA_DIC_VALIDE.Clear();
            lsvControllati.Items.Clear();
            lsvErrori.Items.Clear();
            this.listDicValideControllo.Items.Clear();
        }

        private void setSavePath()
        {
            //imposto percorso directory di output per l'elenco delle dichiarazioni
            char[] charToTrim = { '\\' };
            // CreateDirectory builds every missing folder in the chain and does nothing if it
            // already exists.
            Directory.CreateDirectory(Program.Global_AppPath + "\\Pacchetti\\Elenchi\\Controllo");
            // Ends with a backslash, so btnSalva_Click appends the report file name directly.
            string pathTmpElenchi = Path.Combine(Program.Global_AppPath, "Pacchetti\\Elenchi\\Controllo\\");
            this.pathListati = pathTmpElenchi;

            // Trailing backslashes are trimmed and exactly one added back: "D:\pac\\" becomes
            // "D:\pac\".
            string pathTmpPacchetti = Properties.Settings.Default.PATHFILE.TrimEnd(charToTrim) + "\\";
            this.pathPacchetti = pathTmpPacchetti;
        }

        private void ridimensionaListaDic()
        {
            // Widths are set by column position and override the designer values. Adding or
            // reordering a column in the designer changes which column each width lands on.
            this.listDicValideControllo.Columns[0].Width = 255;
            this.listDicValideControllo.Columns[1].Width = 175;
            this.listDicValideControllo.Columns[2].Width = 155;
            this.listDicValideControllo.Columns[3].Width = 155;
            this.listDicValideControllo.Columns[4].Width = 145;

            //ridimensiono 
            this.lsvControllati.Columns[0].Width = 255;
            this.lsvControllati.Columns[1].Width = 175;
            this.lsvControllati.Columns[2].Width = 155;
            this.lsvControllati.Columns[3].Width = 155;
            this.lsvControllati.Columns[4].Width = 145;
            this.lsvControllati.Columns[5].Width = 120;
            //ridimensiono 
            this.lsvErrori.Columns[0].Width = 80;
            // Code and description columns of the error list.
            this.lsvErrori.Columns[1].Width = 650;
        }

        /// <summary>
        /// Metodo che popola la lista delle dichiarazioni errate
        /// </summary>
        public void popolaListeDichiarazioni()
        {

            //per ogni dichiarazione errata
            foreach (DichiarazioneReddituale dic in LISTA_DIC_ERRATE)
            {
                string matricolaDic;
                {
                    // Declarations rejected for a missing matricola still get a row, with this
                    // placeholder text.
                    matricolaDic = dic.MATRICOLA != null ? dic.MATRICOLA.MatricolaCompleta : "Matricola non disponibile.";
                }

                string cfPars;
                string nome;
                string cognome;
                {
                    // Uses the declaration's own field when it is not empty, otherwise the
                    // titolare of the Nucleo, otherwise an empty string; the same rule applies to
                    // name and surname.
                    cfPars = !string.IsNullOrEmpty(dic.SOGGETTODICHIARANTE) ? dic.SOGGETTODICHIARANTE : dic.Nucleo.getTitolare() != null ? dic.Nucleo.getTitolare().CF_RIENTRATO : "";
                    nome = !string.IsNullOrEmpty(dic.NOMEDICHIARANTE) ? dic.NOMEDICHIARANTE : dic.Nucleo.getTitolare() != null ? dic.Nucleo.getTitolare().NOME : "";
                    cognome = !string.IsNullOrEmpty(dic.COGNOMEDICHIARANTE) ? dic.COGNOMEDICHIARANTE : dic.Nucleo.getTitolare() != null ? dic.Nucleo.getTitolare().COGNOME : "";
                }
                string dataPre;
                // An 8-character date is read as year, month, day: "20130520" becomes
                // "20/05/2013".
                if (dic.DATAPRESENTAZIONE.ToString().Length == 8 || dic.DATAPRESENTAZIONE.Contains('T'))
                {
                    dataPre = dic.DATAPRESENTAZIONE.ToString().Substring(6, 2) + "/" + dic.DATAPRESENTAZIONE.ToString().Substring(4, 2) + "/" + dic.DATAPRESENTAZIONE.ToString().Substring(0, 4);
                }
                else
                {
                    // Any other form is read as day, month, year at fixed positions: "20-05-2013"
                    // becomes "20/05/2013".
                    dataPre = dic.DATAPRESENTAZIONE.ToString().Substring(0, 2) + "/" + dic.DATAPRESENTAZIONE.ToString().Substring(3, 2) + "/" + dic.DATAPRESENTAZIONE.ToString().Substring(6, 4);
                }

                string totErr;
                // The error count fills the last column, "Numero Errori".
                totErr = dic._listaErroricontrolli.Count.ToString();

                // The first array element becomes the item's Text, the Matricola column.
                // lsvControllati_MouseClick reads item.Text to find the declaration again.
                lsvControllati.Items.Add(new ListViewItem(new[] { matricolaDic, cfPars, nome, cognome, dataPre, totErr }));
            }

            //for ogni dichiarazione valida
            foreach (DichiarazioneReddituale dic in LISTA_DIC_VALIDE)
            {
                string matricolaDic;
                {
                    // Valid declarations only come from the branch where fMatricolaValida was
                    // read, so MATRICOLA is not null here.
                    matricolaDic = dic.MATRICOLA.MatricolaCompleta;
                }
                string cfPars;
                string nome;
                string cognome;
                {
                    cfPars = !string.IsNullOrEmpty(dic.SOGGETTODICHIARANTE) ? dic.SOGGETTODICHIARANTE : dic.Nucleo.getTitolare() != null ? dic.Nucleo.getTitolare().CF_RIENTRATO : "";
                    nome = !string.IsNullOrEmpty(dic.NOMEDICHIARANTE) ? dic.NOMEDICHIARANTE : dic.Nucleo.getTitolare() != null ? dic.Nucleo.getTitolare().NOME : "";
                    cognome = !string.IsNullOrEmpty(dic.COGNOMEDICHIARANTE) ? dic.COGNOMEDICHIARANTE : dic.Nucleo.getTitolare() != null ? dic.Nucleo.getTitolare().COGNOME : "";
                }
                string dataPre;
                if (dic.DATAPRESENTAZIONE.ToString().Length == 8 || dic.DATAPRESENTAZIONE.Contains('T'))
                {
                    dataPre = dic.DATAPRESENTAZIONE.ToString().Substring(6, 2) + "/" + dic.DATAPRESENTAZIONE.ToString().Substring(4, 2) + "/" + dic.DATAPRESENTAZIONE.ToString().Substring(0, 4);
                }
                else
                {
                    dataPre = dic.DATAPRESENTAZIONE.ToString().Substring(0, 2) + "/" + dic.DATAPRESENTAZIONE.ToString().Substring(3, 2) + "/" + dic.DATAPRESENTAZIONE.ToString().Substring(6, 4);
                }
                ListViewItem dicItem = new ListViewItem();
                // State image 2 (key name ico_alert.jpg) marks a valid declaration with warnings,
                // and 3 (key name 16_ok.jpg) one without.
                if (dic._listaAvvisi.Count > 0)
                {
                    dicItem.StateImageIndex = 2;
                }
                else
                {
                    dicItem.StateImageIndex = 3;
                }
                // Text stays empty for the icon column, so the matricola is SubItems[1];
                // listDicValideControllo_MouseClick relies on that index.
                dicItem.SubItems.Add(matricolaDic);
                dicItem.SubItems.Add(cfPars);
                dicItem.SubItems.Add(nome);
                dicItem.SubItems.Add(cognome);
                dicItem.SubItems.Add(dataPre);

                listDicValideControllo.Items.Add(dicItem);

            }
        }

        private void lsvControllati_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Acts only on a left click with exactly one selected row; MultiSelect is off in
                // the designer.
                if (e.Button == MouseButtons.Left && lsvControllati.SelectedItems.Count == 1)
                {
                    ListViewItem item = lsvControllati.SelectedItems[0];
                    //salvo il valore del campo Error che lo assocerà alle dichiarazioni errate in memoria
                    string error = item.Text;
                    // Linear search by matricola; the first match wins, so two declarations with
                    // the same matricola both show the first one's errors.
                    bool trovato = false;

                    foreach (DichiarazioneReddituale d in LISTA_DIC_ERRATE)
                    {
                        if (d.MATRICOLA != null && d.MATRICOLA.MatricolaCompleta == error)
                        {
                            // The error view is cleared only when a match is found. A placeholder
                            // row never matches, so the warning appears and the old errors stay.
                            lsvErrori.Items.Clear();
                            foreach (Entry err in d._listaErroricontrolli)
                            {

                                string coderr = err.Valore;
                                string errdesc = err.err;
                                lsvErrori.Items.Add(new ListViewItem(new[] { coderr, errdesc }));
                            }
                            trovato = true;
                            break;
                        }
                    }
                    if (!trovato)
                    {
                        MessageBox.Show("Errori per la dichiarazione non trovati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch
            {
                // Any exception while filling the error view ends in this generic message.
                MessageBox.Show("Selezione riga non riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            // Locked while writing and enabled again at the end whether the save succeeded or not.
            btnSalva.Enabled = false;
            notifyAll(LBL_CURRENT_FASE, "Salvataggio dell'Elenco di Dichiarazioni.");
            bool esito = true;
            try
            {

                StringBuilder text = new StringBuilder();
                List<DichiarazioneReddituale> DIC = new List<DichiarazioneReddituale>();
                string tipolista = "";

                // The list comes from the selected tab. On the supplier tab both the list and the
                // prefix stay empty, and the report holds only the header sections.
                if (tabListeDicControllo.SelectedTab == tabElencoErroriPacchetti)
                {
                    DIC = LISTA_DIC_ERRATE;
                    tipolista = "Errate_";
                }
                else if (tabListeDicControllo.SelectedTab == tabDicValideControllo)
                {
                    DIC = LISTA_DIC_VALIDE;
                    tipolista = "Valide_";
                }

                // The report header uses the global supplier in Program.FORNITORE, not the
                // supplier read from the package and shown in the form.
                string nomeFornitore = Program.FORNITORE.NOME;
                string cognomeFornitore = Program.FORNITORE.COGNOME;
                string denFornitore = Program.FORNITORE.DENOMINAZIONE;
                string codiceFornitore = Program.FORNITORE.CODICEFORNITORE;
                text.AppendLine("Riferimento Fornitore");
                // AppendLine adds its own line break after the "\n", so each of these calls leaves
                // blank lines between sections.
                text.AppendLine("\n");
                // PadRight only pads: a 60-character name stays 60 characters and pushes the rest
                // of the line.
                text.AppendLine("Nome: "+nomeFornitore.PadRight(50, ' '));
                text.AppendLine("Cognome: "+cognomeFornitore.PadRight(50, ' '));
                text.AppendLine("Denominazione: "+denFornitore.PadRight(40, ' '));
                text.AppendLine("Codice Fornitore: " + codiceFornitore.PadRight(16, ' '));
                text.AppendLine("\n");
                text.AppendLine("Riferimento Pacchetto");
                text.AppendLine("\n");
                // NOMEFILEXML is set at the very end of leggiPacchetto, before Save can have
                // anything to write.
                text.AppendLine("Pacchetto: " + gestFile.Pack.NOMEFILEXML.PadRight(30, ' '));
                text.AppendLine("Tipo Campagna: " + FunzioniUC.undecodeTipoCampagna(gestFile.Pack.TIPOCAMPAGNA).PadRight(20, ' '));
                text.AppendLine("Anno Campagna: " + gestFile.Pack.ANNOCAMPAGNA.PadRight(10, ' '));
                text.AppendLine("\n");
                text.AppendLine("Elenco Dichiarazioni Inserite Nel Pacchetto");
                text.AppendLine("\n");
                // Column widths 30, 18, 50, 50, 20 and 20 match the padding of each declaration
                // row below.
                text.AppendLine("MATRICOLA".PadRight(30, ' ') + "CF_DICHIARANTE".PadRight(18, ' ') + "NOME_DICHIARANTE".PadRight(50, ' ') + "COGNOME_DICHIARANTE".PadRight(50, ' ') + "DATA_PRESENTAZIONE".PadRight(20, ' ') + "TIPO_DICHIARAZIONE".PadRight(20, ' '));

                foreach (DichiarazioneReddituale d in DIC)
                {
                    StringBuilder sb = new StringBuilder();
                    string matricolaDic;
                    {
                        matricolaDic = d.MATRICOLA != null ? d.MATRICOLA.MatricolaCompleta : "Matricola non disponibile.";
                    }
                    string CF_DIC;
                    {
                        CF_DIC = !string.IsNullOrEmpty(d.SOGGETTODICHIARANTE) ? d.SOGGETTODICHIARANTE : d.Nucleo.getTitolare() != null ? d.Nucleo.getTitolare().CF_RIENTRATO : "";
                    }
                    string NOME_DIC;
                    {
                        NOME_DIC = !string.IsNullOrEmpty(d.NOMEDICHIARANTE) ? d.NOMEDICHIARANTE : d.Nucleo.getTitolare() != null ? d.Nucleo.getTitolare().NOME : "";
                    }
                    string COGNOME_DIC;
                    {
                        COGNOME_DIC = !string.IsNullOrEmpty(d.COGNOMEDICHIARANTE) ? d.COGNOMEDICHIARANTE : d.Nucleo.getTitolare() != null ? d.Nucleo.getTitolare().COGNOME : "";
                    }
                    // The presentation date is written as stored, not reformatted as in the list
                    // views.
                    string DATAPRESENTAZIONE_DIC = d.DATAPRESENTAZIONE.ToString();

                    string TIPODICH;
                    {
                        // Falls back to the titolare's type, then to "0" when there is no
                        // titolare.
                        TIPODICH = !string.IsNullOrEmpty(d.TIPODICHIARAZIONE) ? d.TIPODICHIARAZIONE : d.Nucleo.getTitolare() != null ? d.Nucleo.getTitolare().TIPODICHIARAZIONE : "0";
                    }

                    sb.Append(matricolaDic.PadRight(30, ' '));
                    sb.Append(CF_DIC.PadRight(18, ' '));
                    sb.Append(NOME_DIC.PadRight(50, ' '));
                    sb.Append(COGNOME_DIC.PadRight(50, ' '));
                    sb.Append(DATAPRESENTAZIONE_DIC.PadRight(20, ' '));
                    sb.Append(TIPODICH.PadRight(20, ' '));

                    text.AppendLine(sb.ToString());
                    // Errors follow their declaration's row, one per line as "code---text".
                    if (d._listaErroricontrolli.Count > 0)
                    {
                        text.AppendLine("\n");
                        text.AppendLine("Errori: ");
                        foreach (Entry err in d._listaErroricontrolli)
                        {
                            string stampaErr = "";
                            stampaErr = err.Valore + "---" + err.err;
                            text.AppendLine(stampaErr);
                        }
                        text.AppendLine("\n");
                    }
                }


                string elencotmp = text.ToString();

                string dataNome = DateTime.Now.ToString("ddMMyyyy_hhmmss");
                // Name is the list prefix, the ddMMyyyy_hhmmss timestamp and ".txt"; on the
                // supplier tab the prefix is empty.
                string elencoNome = tipolista + dataNome + ".txt";
                string elencoFormatoPath = pathListati + @elencoNome;
                // false makes StreamWriter overwrite a file with the same name; Encoding.UTF8
                // writes a byte-order mark first.
                using (StreamWriter sw = new StreamWriter(elencoFormatoPath, false, Encoding.UTF8))
                {
                    sw.Write(elencotmp);
                }
            }
            catch
            {
                // Failure messages depend on the tab; on the supplier tab a failure is silent
                // apart from the flag.
                if (tabListeDicControllo.SelectedTab == tabElencoErroriPacchetti)
                {
                    MessageBox.Show("Non è stato possibile salvare l'Elenco delle Dichiarazioni Errate.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (tabListeDicControllo.SelectedTab == tabDicValideControllo)
                {
                    MessageBox.Show("Non è stato possibile salvare l'Elenco delle Dichiarazioni Valide.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                esito = false;
            }
            if (esito)
            {
                // Success is reported only for the two list tabs; a save from the supplier tab
                // gives no message and no phase update.
                if (tabListeDicControllo.SelectedTab == tabElencoErroriPacchetti)
                {
                    MessageBox.Show("Elenco delle Dichiarazioni Errate salvato con successo!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    notifyAll(LBL_CURRENT_FASE, "Elenco delle Dichiarazioni salvato con successo!");
                }
                else if (tabListeDicControllo.SelectedTab == tabDicValideControllo)
                {
                    MessageBox.Show("Elenco delle Dichiarazioni Valide salvato con successo!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    notifyAll(LBL_CURRENT_FASE, "Elenco delle Dichiarazioni salvato con successo!");
                }
            }
            btnSalva.Enabled = true;

        }

        private void setToolTipMessage()
        {
            // A new ToolTip is created each time the control loads, setting the four button hints.
            ToolTip TTip = new ToolTip();
            TTip.SetToolTip(btnSfoglia, "Seleziona il Pacchetto da controllare");
            TTip.SetToolTip(btnAcquisisci, "Avvia il Controllo del Pacchetto");
            TTip.SetToolTip(btnGenera, "Genera il Pacchetto compresso");
            TTip.SetToolTip(btnSalva, "Salva l'elenco di Dichiarazioni");

        }

        private void resetTotalLabel()
        {
            // Resets the three footer counts that leggiPacchetto fills at the end of a check.
            this.lblTotDicValue.Text = "0";
            this.lblTotDicErrateValue.Text = "0";
            this.lblTotDicValideValue.Text = "0";
        }

        private void listDicValideControllo_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && listDicValideControllo.SelectedItems.Count == 1)
                {
                    ListViewItem item = listDicValideControllo.SelectedItems[0];
                    //salvo il valore della matricola che la assocerà alle dichiarazioni valide in memoria
                    string error = item.SubItems[1].Text;
                    // Reads SubItems[1] because the item's Text is the empty icon column. The
                    // first valid declaration with that matricola is used.
                    bool trovato = false;

                    foreach (DichiarazioneReddituale d in LISTA_DIC_VALIDE)
                    {
                        if (d.MATRICOLA != null && d.MATRICOLA.MatricolaCompleta == error)
                        {
                            // Cleared only on a match, so when no declaration is found the
                            // previous warnings stay on screen.
                            lstWarning.Items.Clear();
                            foreach (Entry err in d._listaAvvisi)
                            {
                                // Warnings show code (Valore) and text (err), as the error list does.
                                string coderr = err.Valore;
                                string errdesc = err.err;
                                lstWarning.Items.Add(new ListViewItem(new[] { coderr, errdesc }));
                            }
                            trovato = true;
                            break;
                        }
                    }
                   
                    if (!trovato)
                    {
                        // Shown when no valid declaration carries the clicked matricola; the text
                        // speaks of errors although this list shows warnings.
                        MessageBox.Show("Errori per la dichiarazione non trovati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch
            {
                // Any exception while filling the warning view ends in this generic message.
                MessageBox.Show("Selezione riga non riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
