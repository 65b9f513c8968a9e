/*
 * Imports a package of income declarations into the local SQL Server CE database, as a WinForms
 * user control. The user picks a path with btnApri_Click, and btnApriPacchetto_Click reads it
 * through decomprimiPacchetto. That method unpacks or parses the file, runs package-level and
 * per-declaration checks, and splits the declarations into three shared lists: errors, already
 * stored by matricola, and valid. popolaListeDichiarazioni then mirrors those lists into the three
 * tabs, and btnImportaPacchetto_Click saves each valid declaration with its subjects and records
 * the package. Campaign data and phase texts go out to registered listeners through notifyAll, and
 * inizializza must run before a package is opened so the folder paths are set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC;
using System.Data.SqlServerCe;
using System.Data.Common;
using DichiarazioniReddituali.ReadTxtPacket;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    public partial class ImportaPacchetto : UserControl
    {
        /// <summary>
        /// Package format, chosen in decomprimiPacchetto from the file extension: .R3C gives
        /// XML_COMPRESSO, .TXT or .INPS gives TXT_2012_SOLLECITI, and any other extension is read
        /// as plain XML.
        /// </summary>
        public enum TipoFilePacchetto { XML_COMPRESSO, XML, TXT_2012_SOLLECITI };

        /// <summary>
        /// Keys passed as the first argument of notifyAll; each listener receives the key and a
        /// value through notifyUC_ImportaPacchetto and decides what to show.
        /// </summary>
        public const string LBL_CURRENT_STATE = "LBL_CURRENT_STATE";
        public const string LBL_DATI_PAC = "LBL_CURRENT_STATE";
        public const string LBL_CURRENT_FASE = "LBL_CURRENT_FASE";

        /// <summary>
        /// Sent with an empty value just before the declaration tree form opens from the present
        /// list; what a listener does with it is up to the listener.
        /// </summary>
        public const string CLOSE = "CLOSE";

        public const string LBL_TIPO_CAMPAGNA = "LBL_TIPO_CAMPAGNA";
        public const string LBL_ANNO_CAMPAGNA = "LBL_ANNO_CAMPAGNA";

        /// <summary>
        /// Folder under pathPacchetti that decomprimiPacchetto creates, if missing, at the end of
        /// every read that gets past all checks.
        /// </summary>
        private const string NOME_DIRECTORY_PACCHETTI_SBLOCCATI = "Pacchetti sbloccati";
        /// <summary>
        /// Subfolder of pathPacchetti that holds the unwrapped and decompressed copies of an .R3C
        /// package; it is created on demand, and those files are deleted after the read.
        /// </summary>
        private const string TEMP = "temp";
        private const string PRIME_TRASMESSE = "A2";
        private const string RITRASMISSIONI = "R2";

        /// <summary>
        /// Failures of the last import, keyed by matricola with a message as value. It is cleared
        /// at the start of btnImportaPacchetto_Click, and its Count is the number of discarded
        /// declarations shown in lblScarti and subtracted from the package total.
        /// </summary>
        System.Collections.Hashtable listaErrori = new Hashtable();

        public string Descrizione
        {
            get { return "Importazione del Pacchetto"; }
        }

        /// <summary>
        /// Reader and holder of the package being processed. It is replaced with a fresh instance
        /// at each read, and its Pack is later used by the import and by the saved list header, so
        /// it must be the one from the last read.
        /// </summary>
        GestioneXML gestFile = new GestioneXML();
        /// <summary>
        /// Folder for saved lists and package root folder, both filled in by setSavePath. Until
        /// inizializza runs they are empty strings, so the temp folder would be built relative to
        /// the working directory.
        /// </summary>
        public String pathListati = "", pathPacchetti = "";

        /// <summary>
        /// The three partitions built by decomprimiPacchetto. After a read, the errors list and the
        /// valid list never share a declaration, and every present one has been taken out of the
        /// valid list. They are cleared by resetListeDic and feed the tabs, the totals, the saved
        /// lists and the import.
        /// </summary>
        private List<DichiarazioneReddituale> LISTA_VALIDE = new List<DichiarazioneReddituale>();
        private List<DichiarazioneReddituale> LISTA_PRESENTI = new List<DichiarazioneReddituale>();
        private List<DichiarazioneReddituale> LISTA_ERRORI = new List<DichiarazioneReddituale>();
        
        /// <summary>
        /// Phase texts sent with LBL_CURRENT_FASE: the first after inizializza, the second once a
        /// file has been picked.
        /// </summary>
        public const string SELEZIONA_IL_FILE_DA_IMPORTARE = "Seleziona il file da importare";
        public const string AVVIA_CONTROLLO_PRELIMINARE = "Avvia controllo preliminare";

        /// <summary>
        /// The listener list is created right after InitializeComponent, so
        /// addUC_ImportaPacchettoListener can be called as soon as the control exists.
        /// </summary>
        public ImportaPacchetto()
        {
            InitializeComponent();
            listeners = new List<UC_ImportaPacchettoListener>();
        }

        /// <summary>
        /// Disables the main form's buttons and shows the path saved in the PATHFILE setting; a
        /// later call to inizializza clears this text again.
        /// </summary>
        private void ImportaPacchetto_Load(object sender, EventArgs e)
        {
            Program.Global_MainButtonForm.enableButton(false);
            
            this.txtPathPacchetto.Text = Properties.Settings.Default.PATHFILE;
            this.setToolTipMessage();
        }

        List<UC_ImportaPacchettoListener> listeners;

        /// <summary>
        /// Registers a listener only once; adding the same instance again has no effect because
        /// Contains finds it first.
        /// </summary>
        public void addUC_ImportaPacchettoListener(UC_ImportaPacchettoListener lis)
        {
            if (!listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }

        /// <summary>
        /// Sends the key and value to every listener in registration order; with no listeners it
        /// does nothing.
        /// </summary>
        private void notifyAll(string tipo, Object par)
        {
            foreach (UC_ImportaPacchettoListener item in listeners)
            {
                item.notifyUC_ImportaPacchetto(tipo, par);
            }
        }

        
        /// <summary>
        /// Resets the control for a new package: builds the folders through setSavePath, restores
        /// column widths, zeroes the totals, clears the campaign labels on the listeners, the path
        /// box and the three lists, and leaves only file selection usable. It must run before a
        /// package is opened, because decomprimiPacchetto builds its temp and output paths from
        /// pathPacchetti.
        /// </summary>
        public void inizializza()
        {
            this.setSavePath();
            this.ridimensionaListaDic();
            this.resetTotalLabel();
            this.notifyAll(LBL_CURRENT_FASE, SELEZIONA_IL_FILE_DA_IMPORTARE);
            this.btnSalvaLista.Enabled = false;
            this.notifyAll(LBL_TIPO_CAMPAGNA, "");
            this.notifyAll(LBL_ANNO_CAMPAGNA, "");
            this.lblInfoDataInvio.Text = "";
            this.txtPathPacchetto.Text = "";
            this.resetListeDic();
            this.btnImportaPacchetto.Enabled = false;
            this.lblInfoNumeroDichiarazioni.Text = "0";
            this.lblScarti.Text = "0";
        }

        /// <summary>
        /// Reads the package named in the path box. The search panel is disabled during the read so
        /// the path cannot change, totals and lists are cleared first, and a new GestioneXML drops
        /// any state left by the previous package. The delete and replace menu handlers also call
        /// this with null arguments to read the same file again.
        /// </summary>
        private void btnApriPacchetto_Click(object sender, EventArgs e)
        {
            
            this.panRicercaPacchetto.Enabled = false;

            btnSalvaLista.Enabled = false;
            btnVediDicImp.Enabled = false;
            this.lblInfoDataInvio.Text = "";

            this.resetTotalLabel();
            this.resetListeDic();

            gestFile = new GestioneXML();

            // A missing or empty path only shows a warning, and nothing is read.
            if (File.Exists(this.txtPathPacchetto.Text))
            {
                this.leggiPacchetto(this.txtPathPacchetto.Text);
                // Import is enabled and this button disabled only when at least one valid
                // declaration came out; otherwise this button stays active for another try.
                if (LISTA_VALIDE.Count > 0)
                {
                    btnImportaPacchetto.Enabled = true;
                    btnApriPacchetto.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show("Selezionare un file valido", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The panel is re-enabled whatever the outcome, including after an early return inside
            // decomprimiPacchetto.
            this.panRicercaPacchetto.Enabled = true;
        }

        /// <summary>
        /// Returns true only when the supplier is not flagged as wrong, passes
        /// Funzioni.ControllaUtente (with type "0" passed as true), and matches the logged-in
        /// supplier in code, name, surname and type. For example, a package whose code matches but
        /// whose surname differs returns false.
        /// </summary>
        private bool controllaFornitore(PACCHETTO pac)
        {
            bool ok = true;

            if (pac.FornitoreErrato)
            {
                ok = false;

            }
            else if (!Funzioni.ControllaUtente(pac.Fornitore.CODICEFORNITORE, pac.Fornitore.TIPOFORNITORE == "0", pac.Fornitore.CODICEUFFICIOFORNITORE))
            {
                ok = false;
            }
            else if ((Program.FORNITORE.CODICEFORNITORE == pac.Fornitore.CODICEFORNITORE) && Program.FORNITORE.NOME == pac.Fornitore.NOME &&
                    Program.FORNITORE.COGNOME == pac.Fornitore.COGNOME &&
                    Program.FORNITORE.TIPOFORNITORE == pac.Fornitore.TIPOFORNITORE)
            {
                    ok = true;
            }
            else
            {
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Entry point for a read. decomprimiPacchetto does all the work: it fills the three lists,
        /// or it stops with a message at the first blocking problem.
        /// </summary>
        private void leggiPacchetto(string nomePacchetto)
        {
            decomprimiPacchetto(nomePacchetto); // richiama le operazioni di decompressione
        }

        /// <summary>
        /// Reads one package and classifies its declarations. It converts the file to XML or parses
        /// the text file, gets the campaign type and year, loads the matricole already stored for
        /// that campaign, and builds the PACCHETTO. It stops on structural errors, K-coded field
        /// errors, supplier errors, a supplier mismatch or an empty package. Otherwise it checks
        /// each declaration and splits the results across the three lists. An early return leaves
        /// lists and views empty, since the caller cleared them.
        /// </summary>
        private void decomprimiPacchetto(string nomePacchetto)
        {
            Program.Errori = "";
            // Blocks until a full collection has run and pending finalizers have finished, so
            // objects left from a previous read are finalized before this one starts.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            // These two are filled only for text packages, where the declarations and the supplier
            // come straight from the parser.
            List<DichiarazioneReddituale> logicaEstratti3096bug = new List<DichiarazioneReddituale>();

            ANAGRAFICAFORNITORE anagraficaFornitore3096bug = new ANAGRAFICAFORNITORE();

            TipoFilePacchetto tipoPacchettoLetto;

            // controlla la presenza della directory temp
            if (!System.IO.Directory.Exists(pathPacchetti + TEMP))
            {
                System.IO.Directory.CreateDirectory(pathPacchetti + TEMP);
            }

            // Temp names depend only on the day: a read on 15 March 2012 uses File_15032012.cmp
            // and File_15032012.xml in the temp folder, so two reads on the same day reuse the
            // same files. pathPacchetti must end with a backslash, which setSavePath ensures.
            string nomeFileTaC3 = pathPacchetti + "temp\\File_" + DateTime.Now.ToString("ddMMyyyy") + ".cmp";
            string nomeFileXML = pathPacchetti + "temp\\File_" + DateTime.Now.ToString("ddMMyyyy") + ".xml";

            // ToUpper makes the extension test case-insensitive, so .r3c and .R3C both take this
            // path.
            if ((new FileInfo(nomePacchetto)).Extension.ToUpper() == ".R3C")// bug 2937,2936
            {
                tipoPacchettoLetto = TipoFilePacchetto.XML_COMPRESSO;
                try
                {
                    // The header and tail markers are stripped into the .cmp file first, then the
                    // gzip stream is expanded into the .xml file that the rest of the method
                    // reads.
                    HeadAndTailMaker.RemoveHeaderTailFileStream(nomePacchetto, nomeFileTaC3, "<###>", "<#+#>");
                    GZipCompressor.Decompress(nomeFileTaC3, nomeFileXML);
                }
                catch
                {
                    // A damaged package cannot be unwrapped or decompressed.
                    MessageBox.Show("X002: " + Program.ErroriEsiti.ListaEsiti["X002"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else if ((new FileInfo(nomePacchetto)).Extension.ToUpper() == ".TXT" || 
                     (new FileInfo(nomePacchetto)).Extension.ToUpper() == ".INPS")
            {
                tipoPacchettoLetto = TipoFilePacchetto.TXT_2012_SOLLECITI;
                // For text packages nomeFileXML is the user's own file; the cleanup at the end
                // runs only for .R3C, so this file is never deleted.
                nomeFileXML = nomePacchetto;

                LeggiPacchettoTxt legge = new LeggiPacchettoTxt();
                EntityPacket EP = null;

                // The last-but-one argument follows Program.PacchettoTXTAlterato; the campaign
                // type "2" and year "2012" are fixed for this format.
                if (Program.PacchettoTXTAlterato)
                {
                    EP = legge.getEntityPacket(nomePacchetto, "2", "2012", true, 1);
                }
                else
                {
                    EP = legge.getEntityPacket(nomePacchetto, "2", "2012", false, 1);
                }

                // Any parser outcome other than OK stops the read with X001, before any campaign
                // lookup.
                if (EP.Esito != LeggiPacchettoTxt.EsitoCreazioneEntityPacket.OK)
                {
                    MessageBox.Show("X001: " + Program.ErroriEsiti.ListaEsiti["X001"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                logicaEstratti3096bug = EP.ListaDichiarazioni;
                anagraficaFornitore3096bug = EP.AnagraficaFornitore;
            }
            else
            {
                tipoPacchettoLetto = TipoFilePacchetto.XML;
                nomeFileXML = nomePacchetto;
            }

            ParametriMatricola param = new ParametriMatricola();
            // Text packages carry fixed campaign values; XML packages read them from the file, and
            // a failed read stops with X002.
            if(tipoPacchettoLetto == TipoFilePacchetto.TXT_2012_SOLLECITI)
            {
                param.ANNOCAMPAGNA = "2012";
                param.TIPOCAMPAGNA = "2";
            }
            else
            {
                param = gestFile.getAnnoCampagnaTipoCampagnaFromPacket(nomeFileXML);
                if(param.ESITO == false)
                {
                    MessageBox.Show("X002: " + Program.ErroriEsiti.ListaEsiti["X002"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            // Listeners get the decoded campaign type and the year as soon as they are known, even
            // if a later check stops the read.
            this.notifyAll(LBL_TIPO_CAMPAGNA, FunzioniUC.undecodeTipoCampagna(param.TIPOCAMPAGNA));
            this.notifyAll(LBL_ANNO_CAMPAGNA, param.ANNOCAMPAGNA);

            List<string> dichiarazioniGiaPresenti;

            // Matricole already stored for this campaign. Null means the query failed, and the
            // read stops with Z009; an empty list just means nothing is stored yet.
            dichiarazioniGiaPresenti = this.eseguiRicercaDichiarazioni(param.TIPOCAMPAGNA, param.ANNOCAMPAGNA);
            if (dichiarazioniGiaPresenti == null)
            {
                MessageBox.Show("Z009: " + Program.ErroriEsiti.ListaEsiti["Z009"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The package record starts with FASE "I" and SBLOCCATO "N". The original file name is
            // the compressed name and the XML path is the XML name; both are renamed at the end of
            // a full read.
            PACCHETTO PC = new PACCHETTO();
            PC.pathFile = nomeFileXML;
            PC.ANNOCAMPAGNA = param.ANNOCAMPAGNA;
            PC.TIPOCAMPAGNA = param.TIPOCAMPAGNA;
            // If GetParametro returns null, the null-conditional leaves ANNOREDDITO and VERSIONE
            // null instead of throwing.
            PC.ANNOREDDITO = Program.DATISISTEMA.GetParametro(param.TIPOCAMPAGNA, param.ANNOCAMPAGNA, "ANNORICHIESTA")?.Valore;
            PC.FASE = "I";
            
            PC.NOMEFILECOMPRESSO = Path.GetFileName(nomePacchetto);
            PC.NOMEFILEXML = PC.pathFile;
            PC.SBLOCCATO = "N";
            PC.VERSIONE = Program.DATISISTEMA.GetParametro(param.TIPOCAMPAGNA, param.ANNOCAMPAGNA, "VERSIONE")?.Valore;

            gestFile.ANNOCAMPAGNA = param.ANNOCAMPAGNA;
            gestFile.TIPOCAMPAGNA = param.TIPOCAMPAGNA;
            // From here gestFile.Pack refers to PC: the text branch below fills it directly, and
            // the XML branch loads it through ValorizzaClasseDaXML.
            gestFile.Pack = PC;
            gestFile.NomeFileXML = PC.NOMEFILEXML;

            if(tipoPacchettoLetto == TipoFilePacchetto.TXT_2012_SOLLECITI)
            {
                gestFile.Pack.Fornitore = anagraficaFornitore3096bug;
                gestFile.Pack.DichiarazioniPacchetto = logicaEstratti3096bug;
                // Text packages get fixed version, acquisition procedure and income year,
                // replacing the values taken from the system parameters above.
                gestFile.Pack.VERSIONE = "3";
                gestFile.Pack.PROCEDURAACQUISIZIONE = "N";
                gestFile.Pack.ANNOREDDITO = "2011";
                
            }
            else
            {
                
                gestFile.ValorizzaClasseDaXML();
            }

            // Only the seven structural codes listed below stop the read here. Any other entry
            // falls to default and is skipped, to be judged by the K-code check further down.
            if (gestFile.Pack.ListaErrori.Count > 0)
            {
                string err1 = "ERRORI STRUTTURALI DURANTE LA LETTURA DEL PACCHETTO";
                bool trovaErrori1 = false;
                string strErr1 = "";
                string strErrP = "";
                foreach (Entry item in gestFile.Pack.ListaErrori)
                {

                    string sval = item.Valore;
                    strErr1 = "";

                    switch (sval)
                    {
                        case "XML1":
                        case "K010":
                        case "XML3":
                        case "T008":
                        case "XML4":
                        case "K009":
                        case "K003":
                            trovaErrori1 = true;
                            strErr1 = item.err;        

                            strErrP = strErrP + sval + ": " + strErr1 + "\n";
                            break;


                        default:
                            continue;
                    }
                }
                if (trovaErrori1)
                {
                    MessageBox.Show(err1 + "\n" + strErrP, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Each package check returns 0 when it passes. The switches below turn the nonzero
            // results they list into entries on ListaErrori, so 1, 2 and 3 for the campaign year
            // all add K005. A result a switch does not list adds nothing.
            int esitoAnnoCampagna = BusinessEntityLayer.EseguiControlli.ControllaPacchetto_NEW.ControllaAnnoCampagna(gestFile.Pack.ANNOCAMPAGNA, param.TIPOCAMPAGNA, param.ANNOCAMPAGNA);
            int esitoVersione = BusinessEntityLayer.EseguiControlli.ControllaPacchetto_NEW.ControllaVersione(gestFile.Pack.VERSIONE, param.TIPOCAMPAGNA, param.ANNOCAMPAGNA);
            // The reference joins the first and last matricola of the package; for example "A1"
            // and "A9" give "A1A9". With no declarations it is empty.
            string NUM_RIF = gestFile.Pack.DichiarazioniPacchetto.Count > 0
                ? gestFile.Pack.DichiarazioniPacchetto[0].MATRICOLA.MatricolaCompleta + gestFile.Pack.DichiarazioniPacchetto[gestFile.Pack.DichiarazioniPacchetto.Count - 1].MATRICOLA.MatricolaCompleta
                : "";
            int esitoProcedura = BusinessEntityLayer.EseguiControlli.ControllaPacchetto_NEW.ControllaProceduraAcquisizione(gestFile.Pack.PROCEDURAACQUISIZIONE, NUM_RIF);
            int esitoAnnoRed = BusinessEntityLayer.EseguiControlli.ControllaPacchetto_NEW.ControllaAnnoRed(gestFile.Pack.ANNOREDDITO, param.TIPOCAMPAGNA, param.ANNOCAMPAGNA);
            int esitoTipoCampagna = BusinessEntityLayer.EseguiControlli.ControllaPacchetto_NEW.ControllaTipoCampagna(gestFile.Pack.TIPOCAMPAGNA);
            int esitoPresaVisione = BusinessEntityLayer.EseguiControlli.ControllaPacchetto_NEW.ControllaFlagPresaVisione(gestFile.Pack.VERSIONE, gestFile.Pack.PRESAVISIONE);

            switch (esitoAnnoCampagna)
            {
                case 1:
                    Entry A00 = new Entry();
                    A00.Valore = "K005";
                    A00.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    gestFile.Pack.ListaErrori.Add(A00);
                    break;

                case 2:
                    Entry B00 = new Entry();
                    B00.Valore = "K005";
                    B00.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    gestFile.Pack.ListaErrori.Add(B00);
                    break;

                case 3:
                    Entry C00 = new Entry();
                    C00.Valore = "K005";
                    C00.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    gestFile.Pack.ListaErrori.Add(C00);
                    break;
            }

            switch (esitoProcedura)
            {
                case 1:
                    Entry A2 = new Entry();
                    A2.Valore = "K004";
                    A2.err = Program.ErroriEsiti.ListaEsiti["K004"].ToString();
                    gestFile.Pack.ListaErrori.Add(A2);
                    break;
            }

            switch (esitoVersione)
            {
                case 1:
                    Entry A1 = new Entry();
                    A1.Valore = "K003";
                    A1.err = Program.ErroriEsiti.ListaEsiti["K003"].ToString();
                    gestFile.Pack.ListaErrori.Add(A1);
                    break;

                case 2:
                    Entry B1 = new Entry();
                    B1.Valore = "K003";
                    B1.err = Program.ErroriEsiti.ListaEsiti["K003"].ToString();
                    gestFile.Pack.ListaErrori.Add(B1);
                    break;
            }

            switch (esitoAnnoRed)
            {
                case 1:
                    Entry A3 = new Entry();
                    A3.Valore = "K006";
                    A3.err = Program.ErroriEsiti.ListaEsiti["K006"].ToString();
                    gestFile.Pack.ListaErrori.Add(A3);
                    break;

                case 2:
                    Entry B3 = new Entry();
                    B3.Valore = "K006";
                    B3.err = Program.ErroriEsiti.ListaEsiti["K006"].ToString();
                    gestFile.Pack.ListaErrori.Add(B3);
                    break;
            }

            switch (esitoTipoCampagna)
            {
                case 1:
                    Entry A4 = new Entry();
                    A4.Valore = "K007";
                    A4.err = Program.ErroriEsiti.ListaEsiti["K007"].ToString();
                    gestFile.Pack.ListaErrori.Add(A4);
                    break;

                case 2:
                    Entry B4 = new Entry();
                    B4.Valore = "K007";
                    B4.err = Program.ErroriEsiti.ListaEsiti["K007"].ToString();
                    gestFile.Pack.ListaErrori.Add(B4);
                    break;
            }

            // The acknowledgement flag is judged only when the version check returned 0, since
            // ControllaFlagPresaVisione takes the version as input.
            if (esitoVersione == 0)
            {
                switch (esitoPresaVisione)
                {
                    case 1:
                        Entry A5 = new Entry();
                        A5.Valore = "K008";
                        A5.err = Program.ErroriEsiti.ListaEsiti["K008"].ToString();
                        gestFile.Pack.ListaErrori.Add(A5);
                        break;

                    case 2:
                        Entry B5 = new Entry();
                        B5.Valore = "K008";
                        B5.err = Program.ErroriEsiti.ListaEsiti["K008"].ToString();
                        gestFile.Pack.ListaErrori.Add(B5);
                        break;
                }
            } 



            // Any K code added above stops the read, listed with its text.
            if (gestFile.Pack.ListaErrori.Count > 0)
            {
                string err = "ERRORI NEI CAMPI DEL PACCHETTO";
                bool trovaErrori = false;
                string strErr = "";
                string strErrP = "";
                foreach (Entry item in gestFile.Pack.ListaErrori)
                {

                    string sval = item.Valore;
                    strErr = "";

                    // Every K-prefixed entry counts, including any left over from the structural
                    // list. Entries with other prefixes neither block nor appear in the message.
                    if (sval.StartsWith("K"))
                    {
                        trovaErrori = true;
                        strErr = item.err;

                        strErrP = strErrP + sval + ": " + strErr + "\n";
                    }
                }
                if (trovaErrori)
                {
                    MessageBox.Show(err + "\n" + strErrP, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.notifyAll(LBL_CURRENT_FASE, "Errori nei campi del pacchetto");
                    return;
                }
            }



            //Controllo sul fornitore
            if (!FunzioniUC.controllaFornitore(gestFile.Pack))
            {
                // When the supplier check fails, only T-prefixed entries are reported, and they
                // stop the read. If the check fails without any T entry, no message is shown and
                // the read goes on to the next check.
                string err = "ERRORI NEL FORNITORE";
                bool trovaErrori = false;
                string strErr = "";
                string strErrT = "";
                foreach (Entry item in gestFile.Pack.ListaErrori)
                {

                    string sval = item.Valore;
                    strErr = "";

                    if (sval.StartsWith("T"))
                    {
                        trovaErrori = true;
                        strErr = item.err;

                        strErrT = strErrT + sval + ": " + strErr + "\n";
                    }
                }
                if (trovaErrori)
                {
                    MessageBox.Show(err + "\n" + strErrT, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // With Program.FornitoreFalso set, the comparison with the logged-in supplier is
            // skipped; otherwise a mismatch stops the read with Z003.
            if (!Program.FornitoreFalso && !FunzioniUC.controllaFornitoreUguale(gestFile.Pack))
            {
                MessageBox.Show("Z003: " + Program.ErroriEsiti.ListaEsiti["Z003"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A package that passes every package-level check but holds no declarations ends here
            // with Z010, before any list is filled.
            if(gestFile.Pack.DichiarazioniPacchetto.Count == 0)
            {
                MessageBox.Show("Z010: " + Program.ErroriEsiti.ListaEsiti["Z010"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //Controllo sulle Dichiarazioni
            foreach (DichiarazioneReddituale dich in gestFile.Pack.DichiarazioniPacchetto)
            {
                // Program.Errori is cleared per declaration, so each formal check starts from an
                // empty shared error text.
                Program.Errori = "";
                // Declarations that the reader already flagged as invalid skip the formal check
                // and go straight to the error list, with whatever errors they already carry.
                if (dich.dichiarazioneValida)
                {
                    try
                    {
                        // The check appends to _listaErroricontrolli, so the list is cleared
                        // first. A declaration with any entry after the check is an error; one
                        // with none is valid. The last argument tells the check which format the
                        // data came from.
                        dich._listaErroricontrolli.Clear();
                        if (tipoPacchettoLetto == TipoFilePacchetto.TXT_2012_SOLLECITI)
                        {
                            BusinessEntityLayer.EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione(dich._listaErroricontrolli, dich, gestFile.Pack.VERSIONE.Trim(), false, "TXT");
                        }
                        else
                        {
                            BusinessEntityLayer.EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione(dich._listaErroricontrolli, dich, gestFile.Pack.VERSIONE.Trim(), false, "XML");
                        }
                        if (dich._listaErroricontrolli.Count > 0)
                        {
                            LISTA_ERRORI.Add(dich);
                        }
                        else
                        {
                            LISTA_VALIDE.Add(dich);
                        }
                    }
                    catch
                    {
                        // An exception during the check marks the declaration with XML1, and the
                        // Contains test keeps it from being added twice.
                        if (!LISTA_ERRORI.Contains(dich))
                        {
                            BusinessEntityLayer.EseguiControlli.AGGIUNGIERRORE("XML1", dich._listaErroricontrolli);
                            LISTA_ERRORI.Add(dich);
                        }
                    }
                }
                else
                {
                    LISTA_ERRORI.Add(dich);
                }
            }

            //Eliminazione delle dichiarazioni V duplicate
            foreach (DichiarazioneReddituale dich in LISTA_VALIDE)
            {
                // Valid declarations whose matricola is already stored for the campaign are copied
                // to LISTA_PRESENTI. Stored matricole were trimmed by eseguiRicercaDichiarazioni;
                // package values are compared exactly as they are.
                string matricola = dich.MATRICOLA.MatricolaCompleta;
                foreach (string matPresente in dichiarazioniGiaPresenti)
                {
                    if (matricola == matPresente)
                    {
                        LISTA_PRESENTI.Add(dich);
                        break;
                    }
                }
            }
            // Removal runs in a separate loop because removing items from LISTA_VALIDE while the
            // loop above enumerates it would throw InvalidOperationException.
            foreach (DichiarazioneReddituale dich in LISTA_PRESENTI)
            {
                LISTA_VALIDE.Remove(dich);
            }




            this.lstViewDichiarazioniErrate.Items.Clear();
            this.lstViewDichiarazioniPresenti.Items.Clear();
            this.lstViewDichiarazioniValide.Items.Clear();           

            panInformazioniTestata.Visible = true;


            #region informazioni stato trasmissione

            // Only the first valid declaration sets the transmission type: flag "A" shows a first
            // transmission, any other value a retransmission, and no valid declarations leave the
            // label blank.
            if (LISTA_VALIDE.Count == 0)
            {
                lblInfoTipoInvio.Text = "";
            }
            else if (LISTA_VALIDE.Count > 0 && LISTA_VALIDE[0].FLAGSTATOLAVORAZIONE == "A")
            {
                lblInfoTipoInvio.Text = "Prima trasmissione";
            }
            else
            {
                lblInfoTipoInvio.Text = "Ritrasmissione";
            }

            #endregion informazioni stato trasmissione

            #region label totali

            // The total is the sum of the three lists; for example 3 errors, 2 present and 10
            // valid show 15.
            lblInfoNumeroDichiarazioni.Text = (LISTA_ERRORI.Count + LISTA_PRESENTI.Count + LISTA_VALIDE.Count).ToString();
            lblTotDicErrate.Text = LISTA_ERRORI.Count.ToString();
            lblTotDicPresenti.Text = LISTA_PRESENTI.Count.ToString();
            lblTotDicValide.Text = LISTA_VALIDE.Count.ToString();

            #endregion label totali

            // The views were cleared just above, and popolaListeDichiarazioni only appends rows,
            // so each read shows only its own declarations.
            popolaListeDichiarazioni();
            // Import is allowed only when the valid tab has rows, which matches LISTA_VALIDE since
            // each valid declaration adds one row.
            this.btnImportaPacchetto.Enabled = lstViewDichiarazioniValide.Items.Count > 0;

            // The tab shown follows a priority: errors first, then valid, then present. The send
            // date comes from the first declaration of the chosen list only in the last two cases,
            // so it stays blank whenever any error exists.
            if (LISTA_ERRORI.Count > 0)
            {
                tabTipiDic.SelectedTab = tabDicErrate;
            }
            else if (LISTA_VALIDE.Count > 0)
            {
                tabTipiDic.SelectedTab = tabDicValide;
                this.lblInfoDataInvio.Text = LISTA_VALIDE[0].DATATRASMISSIONE;
            }
            else if (LISTA_PRESENTI.Count > 0)
            {
                tabTipiDic.SelectedTab = tabDicPresenti;
                this.lblInfoDataInvio.Text = LISTA_PRESENTI[0].DATATRASMISSIONE;
            }

            try
            {
                // Only .R3C reads produce temp files; for the other formats nomeFileXML is the
                // user's own file and is left alone. Delete failures are ignored so they cannot
                // stop the read.
                if (Path.GetExtension(nomePacchetto).ToUpper() == ".R3C")
                {
                    File.Delete(nomeFileTaC3);
                    File.Delete(nomeFileXML);
                }
            }
            catch
            {
                // niente!
            }

            // Created after every read that reaches this point; this method itself writes nothing
            // into it.
            if (!System.IO.Directory.Exists(pathPacchetti +
                NOME_DIRECTORY_PACCHETTI_SBLOCCATI))
            {
                System.IO.Directory.CreateDirectory(pathPacchetti +
                    NOME_DIRECTORY_PACCHETTI_SBLOCCATI);
            }

            // Saving a list is allowed after any complete read, even when every declaration is an
            // error or already present.
            this.btnSalvaLista.Enabled = true;
            
            try
            {
                // Stored names keep the base name and set a lower-case extension by format.
                // Pac01.R3C gives Pac01.r3c and Pac01.xml, Pac01.INPS keeps .inps for both, and an
                // unknown extension keeps the original file name with an .xml companion. The names
                // are set on PC, the object assigned to gestFile.Pack earlier; if anything throws,
                // both names become empty.
                string fileName = Path.GetFileNameWithoutExtension(nomePacchetto);
                string ext = Path.GetExtension(nomePacchetto).ToUpper();
                switch (ext)
                {
                    case ".R3C":
                        PC.NOMEFILECOMPRESSO = fileName + ".r3c";
                        PC.NOMEFILEXML = fileName + ".xml";
                        break;
                    case ".TXT":
                        PC.NOMEFILECOMPRESSO = fileName + ".txt";
                        PC.NOMEFILEXML = fileName + ".xml";
                        break;
                    case ".INPS":
                        PC.NOMEFILECOMPRESSO = fileName + ".inps";
                        PC.NOMEFILEXML = fileName + ".inps";
                        break;
                    case ".XML":
                        PC.NOMEFILECOMPRESSO = fileName + ".xml";
                        PC.NOMEFILEXML = fileName + ".xml";
                        break;
                    default:
                        PC.NOMEFILECOMPRESSO = Path.GetFileName(nomePacchetto);
                        PC.NOMEFILEXML = fileName + ".xml";
                        break;
                }
            }
            catch
            {
                PC.NOMEFILECOMPRESSO = String.Empty;
                PC.NOMEFILEXML = String.Empty;
            }
            // The phase text moves on only when something can be imported; otherwise the previous
            // phase stays.
            if (LISTA_VALIDE.Count > 0)
            {
                this.notifyAll(LBL_CURRENT_FASE, "Importa dichiarazioni valide");
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }



        /// <summary>
        /// Fills the three tabs from the three lists. It adds rows without clearing, so callers
        /// must clear the views first, as decomprimiPacchetto does. Tax code, name and surname fall
        /// back to the household holder from Nucleo.getTitolare() when the declaration's own field
        /// is null or empty, and to an empty string when there is no holder.
        /// </summary>
        public void popolaListeDichiarazioni()
        {
            #region popolamento tab dichiarazioni errate

            foreach (DichiarazioneReddituale dich in LISTA_ERRORI)
            {
                // Only the error list guards against a missing MATRICOLA; it shows a fixed text,
                // which never matches a declaration when the row is clicked later.
                string matricola = dich.MATRICOLA != null ? dich.MATRICOLA.MatricolaCompleta : "Matricola non disponibile.";
                string codFisc = !string.IsNullOrEmpty(dich.SOGGETTODICHIARANTE) ? dich.SOGGETTODICHIARANTE :
                                    dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().CF_RIENTRATO : "";
                string nomeDich = !string.IsNullOrEmpty(dich.NOMEDICHIARANTE) ? dich.NOMEDICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().NOME : "";
                string cognomeDich = !string.IsNullOrEmpty(dich.COGNOMEDICHIARANTE) ? dich.COGNOMEDICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().COGNOME : "";
                String dataPresentaz;
                // Dates are rebuilt as dd/MM/yyyy. An 8-character value is read as yyyyMMdd, so
                // 20120315 becomes 15/03/2012. Any value without a T and of another length is read
                // by position as day, month and year, so 15-03-2012 becomes 15/03/2012.
                if (dich.DATAPRESENTAZIONE.ToString().Length == 8 || dich.DATAPRESENTAZIONE.ToString().Contains('T'))
                {
                    dataPresentaz = dich.DATAPRESENTAZIONE.ToString().Substring(6, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(4, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(0, 4);
                }
                else
                {
                    dataPresentaz = dich.DATAPRESENTAZIONE.ToString().Substring(0, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(3, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(6, 4);
                }
                lstViewDichiarazioniErrate.Items.Add(new ListViewItem(new string[] { matricola, codFisc, nomeDich, cognomeDich, dataPresentaz }));
            }

            #endregion popolamento tab dichiarazioni errate

            #region popolamento tab dichiarazioni presenti

            foreach (DichiarazioneReddituale dich in LISTA_PRESENTI)
            {
                string matricola = dich.MATRICOLA.MatricolaCompleta;
                string codFisc = !string.IsNullOrEmpty(dich.SOGGETTODICHIARANTE) ? dich.SOGGETTODICHIARANTE :
                                    dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().CF_RIENTRATO : "";
                string nomeDich = !string.IsNullOrEmpty(dich.NOMEDICHIARANTE) ? dich.NOMEDICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().NOME : "";
                string cognomeDich = !string.IsNullOrEmpty(dich.COGNOMEDICHIARANTE) ? dich.COGNOMEDICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().COGNOME : "";
                String dataPresentaz;
                if (dich.DATAPRESENTAZIONE.ToString().Length == 8 || dich.DATAPRESENTAZIONE.ToString().Contains('T'))
                {
                    dataPresentaz = dich.DATAPRESENTAZIONE.ToString().Substring(6, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(4, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(0, 4);
                }
                else
                {
                    dataPresentaz = dich.DATAPRESENTAZIONE.ToString().Substring(0, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(3, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(6, 4);
                }
                lstViewDichiarazioniPresenti.Items.Add(new ListViewItem(new string[] { matricola, codFisc, nomeDich, cognomeDich, dataPresentaz }));
            }

            #endregion popolamento tab dichiarazioni presenti

            #region popolamento tab dichiarazioni valide

            foreach (DichiarazioneReddituale dich in LISTA_VALIDE)
            {
                string matricola = dich.MATRICOLA.MatricolaCompleta;
                string codFisc = !string.IsNullOrEmpty(dich.SOGGETTODICHIARANTE) ? dich.SOGGETTODICHIARANTE :
                                    dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().CF_RIENTRATO : "";
                string nomeDich = !string.IsNullOrEmpty(dich.NOMEDICHIARANTE) ? dich.NOMEDICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().NOME : "";
                string cognomeDich = !string.IsNullOrEmpty(dich.COGNOMEDICHIARANTE) ? dich.COGNOMEDICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().COGNOME : "";
                String dataPresentaz;
                if (dich.DATAPRESENTAZIONE.ToString().Length == 8 || dich.DATAPRESENTAZIONE.ToString().Contains('T'))
                {
                    dataPresentaz = dich.DATAPRESENTAZIONE.ToString().Substring(6, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(4, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(0, 4);
                }
                else
                {
                    dataPresentaz = dich.DATAPRESENTAZIONE.ToString().Substring(0, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(3, 2) + "/" + dich.DATAPRESENTAZIONE.ToString().Substring(6, 4);
                }
                // Valid rows start with an empty first column whose state icon flags warnings.
                // Index 2 (ico_alert.jpg in mainImageList) means _listaAvvisi has entries; index 3
                // (16_ok.jpg) means none. Because of that empty column the matricola sits at
                // SubItems[1], which lstViewDichiarazioniValide_MouseClick relies on.
                ListViewItem item = new ListViewItem();
                if (dich._listaAvvisi.Count > 0)
                {
                    item.StateImageIndex = 2;
                }
                else
                {
                    item.StateImageIndex = 3;
                }
                item.SubItems.Add(matricola);
                item.SubItems.Add(codFisc);
                item.SubItems.Add(nomeDich);
                item.SubItems.Add(cognomeDich);
                item.SubItems.Add(dataPresentaz);

                lstViewDichiarazioniValide.Items.Add(item);
            }

            #endregion popolamento tab dichiarazioni valide
        }

        /// <summary>
        /// Lets the user pick a package file, starting in pathPacchetti and filtering on .xml.
        /// Choosing a file enables Apri and clears the previous read through resetDati; cancelling
        /// keeps the current lists.
        /// </summary>
        private void btnApri_Click(object sender, EventArgs e)
        {
            OpenFileDialog opfd = new OpenFileDialog();
            opfd.Filter = "xml file (*.xml)|*.xml";
            opfd.InitialDirectory = pathPacchetti;
            opfd.Title = "Seleziona il pacchetto";

            if (opfd.ShowDialog() == DialogResult.OK)
            {
                this.txtPathPacchetto.Text = opfd.FileName;              
                this.btnApriPacchetto.Enabled = true;

                this.resetDati();
            }

            // After a pick the lists were just cleared, so saving is disabled; after a cancel,
            // saving stays enabled if any list still holds declarations. Import stays disabled
            // until the new file is read.
            if (LISTA_ERRORI.Count > 0 || LISTA_PRESENTI.Count > 0 || LISTA_VALIDE.Count > 0)
            {
                this.btnSalvaLista.Enabled = true;
            }
            else
            {
                this.btnSalvaLista.Enabled = false;
            }
            this.btnImportaPacchetto.Enabled = false;

            // Apri follows the path box, so after a cancel it stays usable when a path is already
            // there, such as the one loaded from settings.
            if (this.txtPathPacchetto.Text.Trim().Length > 0)
            {
                this.btnApriPacchetto.Enabled = true;
            }
            else
            {
                this.btnApriPacchetto.Enabled = false;
            }


            this.notifyAll(LBL_CURRENT_FASE, AVVIA_CONTROLLO_PRELIMINARE);
        }

        /// <summary>
        /// Clears everything from the last read before a new file is opened: lists and views, the
        /// progress bar (back to 0 with step 1), the campaign labels on the listeners, and the
        /// totals.
        /// </summary>
        private void resetDati()
        {
            panInformazioniTestata.Visible = true;
            this.resetListeDic();
            this.pgbImportaPacchetti.Value = 0;
            this.pgbImportaPacchetti.Step = 1;
            this.pgbImportaPacchetti.Update();
            this.notifyAll(LBL_TIPO_CAMPAGNA, "");
            this.notifyAll(LBL_ANNO_CAMPAGNA, "");
            this.resetTotalLabel();
        }

        /// <summary>
        /// Saves each valid declaration, then records the package. LISTA_VALIDE must not be empty,
        /// because its first element sets the transmission state; the button is enabled only in
        /// that case. Each declaration is saved, then each family member with income; if a subject
        /// fails, the declaration is deleted again. Failures are collected in listaErrori and
        /// reported at the end.
        /// </summary>
        private void btnImportaPacchetto_Click(object sender, EventArgs e)
        {
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            listaErrori.Clear();

            pgbImportaPacchetti.Minimum = 0;
            // One progress step per valid declaration, so the bar is full when the loop ends.
            pgbImportaPacchetti.Maximum = LISTA_VALIDE.Count;
            pgbImportaPacchetti.Value = 0;
            pgbImportaPacchetti.Step = 1;
            pgbImportaPacchetti.Visible = true;

            panInformazioniTestata.Visible = true;
            lblInfoNumeroDichiarazioni.Text = LISTA_VALIDE.Count.ToString();

            string statoLavorazione = string.Empty;
            // The first declaration decides the state for the whole package: "A" stays "A" and
            // anything else becomes "T". The loop writes that value into every declaration before
            // saving it.
            if (LISTA_VALIDE[0].FLAGSTATOLAVORAZIONE == "A")
            {
                lblInfoTipoInvio.Text = "Prima trasmissione";
                statoLavorazione = "A";
            }
            else
            {
                lblInfoTipoInvio.Text = "Ritrasmissione";
                statoLavorazione = "T";
            }


            //Inserimento valide
            int result;
            foreach (DichiarazioneReddituale valida in LISTA_VALIDE)
            {
                this.pgbImportaPacchetti.PerformStep();

                valida.FLAGSTATOLAVORAZIONE = statoLavorazione;
                // SalvaDichiarazione returns 0 on success and a positive code on failure. Only 0
                // goes on to the subjects and only a positive code counts as a failure, so a
                // negative result is neither.
                result = valida.SalvaDichiarazione("I");
                if (result == 0)
                {
                    //Salvo i soggetti
                    bool esito = true;
                    foreach (Soggetto sogg in valida.Nucleo.COMPONENTIFAMIGLIA)
                    {
                        // The first subject that fails stops the loop. The declaration is then
                        // removed with CancellaDichiarazione_NEW so no half-saved declaration
                        // stays; if the removal fails, the user is told to clean up by hand.
                        result = valida.SalvaDichiarazioneConSoggettoERedditi(sogg, true);
                        if (result != 0)
                        {
                            esito = false;
                            break;
                        }
                    }
                    if (!esito)
                    {
                        //Errore nel salvataggio del soggetto, cancellare dichiarazione
                        string dich = "Errore salvataggio dati Soggetti" + valida.MATRICOLA.MatricolaCompleta;
                        // Keyed by matricola, so the final message can list the failed matricole
                        // from Keys.
                        listaErrori.Add(valida.MATRICOLA.MatricolaCompleta, dich);
                        bool isDeleted = valida.CancellaDichiarazione_NEW();
                        if (!isDeleted)
                        {
                            System.Windows.Forms.MessageBox.Show("Dichiarazione non rimossa completamente. Procedere manualmente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else if (result > 0)
                {
                    string dich = "Errore salvataggio dati dichiarazione" + valida.MATRICOLA.MatricolaCompleta;
                    listaErrori.Add(valida.MATRICOLA.MatricolaCompleta, dich);
                }

               
            }

            lblScarti.Text = (listaErrori.Count).ToString();

            // The package total counts only declarations actually saved; for example 10 valid with
            // 2 failures gives 8. The package record is written even when every declaration
            // failed.
            gestFile.Pack.TOTALEDICHIARAZIONI = (LISTA_VALIDE.Count) - (listaErrori.Count);
            gestFile.Pack.NOTE = "Pacchetto importato.";
            bool result2 = gestFile.Pack.InserisciInTabella();

            btnImportaPacchetto.Enabled = false;
            btnApriPacchetto.Enabled = false;
            pgbImportaPacchetti.Visible = true;

            // Three outcomes: all failed; some failed, with the failed matricole listed; or none
            // failed, where the message also depends on whether InserisciInTabella wrote the
            // package record.
            if (listaErrori.Count > 0)
            {
                if (LISTA_VALIDE.Count == listaErrori.Count)
                {
                    MessageBox.Show("Nessuna dichiarazione importata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.notifyAll(LBL_CURRENT_FASE, "Nessuna dichiarazione importata");

                }
                else
                {
                    StringBuilder strBuilder = new StringBuilder();
                    foreach (String s in listaErrori.Keys)
                    {
                        strBuilder.AppendLine(s);
                    }

                    string a = strBuilder.ToString();
                    MessageBox.Show("Non è stato possibile importare tutte le dichiarazioni presenti nel pacchetto! Dichiarazioni importate : " + (LISTA_VALIDE.Count - listaErrori.Count) + " su " + LISTA_VALIDE.Count + ".\nMatricole Non Importate:\n" + a, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.notifyAll(LBL_CURRENT_FASE, "Import effettuato");

                }
            }
            else
            {
                if (result2 == true)
                {
                    MessageBox.Show("Pacchetto importato con successo", "Import pacchetto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.notifyAll(LBL_CURRENT_FASE, "Import effettuato");

                }
                else
                {
                    MessageBox.Show("Le dichiarazioni nel pacchetto sono state importate con successo ma non è stato possibile inserire nel database le informazioni del pacchetto.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.notifyAll(LBL_CURRENT_FASE, "Import effettuato");

                }
            }

            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }


        /// <summary>
        /// Creates the folder for saved lists under the application path; CreateDirectory does
        /// nothing if it already exists. Trailing backslashes on the PATHFILE setting are trimmed
        /// and exactly one is added back, so a setting ending in two backslashes and one ending in
        /// none both give a single one. decomprimiPacchetto appends folder names straight after
        /// pathPacchetti and relies on that backslash.
        /// </summary>
        private void setSavePath()
        {
            char[] pathCh = new char[] { '\\' };

            System.IO.Directory.CreateDirectory(Program.Global_AppPath + "\\Pacchetti\\Elenchi\\Importazione");
            this.pathListati = Path.Combine(Program.Global_AppPath, "Pacchetti\\Elenchi\\Importazione\\");
            this.pathPacchetti = Properties.Settings.Default.PATHFILE.TrimEnd(pathCh) + "\\";

        }



        /// <summary>
        /// Restores fixed widths for the first five columns of each of the three lists; inizializza
        /// calls it on every reset.
        /// </summary>
        private void ridimensionaListaDic()
        {
            //Lista Errate
            this.lstViewDichiarazioniErrate.Columns[0].Width = 255; //Matricola
            this.lstViewDichiarazioniErrate.Columns[1].Width = 175; //CF Dich
            this.lstViewDichiarazioniErrate.Columns[2].Width = 155; //Nome Dich
            this.lstViewDichiarazioniErrate.Columns[3].Width = 155; //Cognome Dich
            this.lstViewDichiarazioniErrate.Columns[4].Width = 145; //Data Pres

            //Lista Presenti
            this.lstViewDichiarazioniPresenti.Columns[0].Width = 255; //Matricola
            this.lstViewDichiarazioniPresenti.Columns[1].Width = 175; //CF Dich
            this.lstViewDichiarazioniPresenti.Columns[2].Width = 155; //Nome Dich
            this.lstViewDichiarazioniPresenti.Columns[3].Width = 155; //Cognome Dich
            this.lstViewDichiarazioniPresenti.Columns[4].Width = 145; //Data Pres

            //Lista Valide
            this.lstViewDichiarazioniValide.Columns[0].Width = 255;
            this.lstViewDichiarazioniValide.Columns[1].Width = 175;
            this.lstViewDichiarazioniValide.Columns[2].Width = 155;
            this.lstViewDichiarazioniValide.Columns[3].Width = 155;
            this.lstViewDichiarazioniValide.Columns[4].Width = 145;
        }

        /// <summary>
        /// Zeroes the counters and blanks the send date and transmission type; the declaration
        /// lists are left alone.
        /// </summary>
        private void resetTotalLabel()
        {
            lblTotDicErrate.Text = "0";
            lblTotDicPresenti.Text = "0";
            lblTotDicValide.Text = "0";
            lblInfoNumeroDichiarazioni.Text = "0";
            lblScarti.Text = "0";
            lblInfoDataInvio.Text = "";
            lblInfoTipoInvio.Text = "";
        }

        /// <summary>
        /// Empties the data lists and their views together, so the tabs never show rows for
        /// declarations that are no longer held.
        /// </summary>
        private void resetListeDic()
        {
            this.LISTA_PRESENTI.Clear();
            this.LISTA_ERRORI.Clear();
            this.LISTA_VALIDE.Clear();
            this.lstViewDichiarazioniErrate.Items.Clear();
            this.lstViewDichiarazioniPresenti.Items.Clear();
            this.lstViewDichiarazioniValide.Items.Clear();
        }

        /// <summary>
        /// Returns the trimmed matricole of every stored declaration for the given campaign type
        /// and year, using a parameterized query; null campaign values are sent as empty strings.
        /// Fill opens and closes the connection itself and puts the rows in the default table named
        /// "Table". A SqlCeException returns null, which decomprimiPacchetto treats as a failure,
        /// while no rows give an empty list. The connection is disposed in every case.
        /// </summary>
        public List<string> eseguiRicercaDichiarazioni(string tipoCam, string annoCam)
        {
            List<string> listaDichiarazioni = new List<string>();
            

            #region QUERY
            DataSet ds_ = new DataSet();

            string query = "select * from " + NomiTabelle.Dichiarazioni +
                            " where TIPOCAMPAGNA=@tipoCampagna AND ANNOCAMPAGNA=@annoCampagna";

            SqlCeConnection SQLconn = new SqlCeConnection(Program.Global_ConnectionString);

            SqlCeDataAdapter DBdata = new SqlCeDataAdapter();
            DBdata.SelectCommand = (SqlCeCommand)SQLconn.CreateCommand();
            DBdata.SelectCommand.CommandText = query;
            DBdata.SelectCommand.Parameters.AddWithValue("@tipoCampagna", tipoCam ?? "");
            DBdata.SelectCommand.Parameters.AddWithValue("@annoCampagna", annoCam ?? "");

            try
            {

                DBdata.Fill(ds_);
                foreach (DataRow rDB in ds_.Tables["Table"].Rows)
                {
                    string a = rDB["MATRICOLA"].ToString().Trim();
                    listaDichiarazioni.Add(a);

                }
            }
            catch (System.Data.SqlServerCe.SqlCeException)
            {
                listaDichiarazioni = null;
            }
            finally
            {
                SQLconn.Dispose();
            }
            return listaDichiarazioni;
            #endregion

        }
        

        /// <summary>
        /// Writes the declarations of the open tab to a text file in pathListati. The file has a
        /// supplier header, a package header taken from gestFile.Pack, one fixed-width row per
        /// declaration, and code---text lines for declarations with check errors. The button is
        /// disabled while writing and enabled again at the end, whatever the outcome.
        /// </summary>
        private void btnSalvaLista_Click(object sender, EventArgs e)
        {
            this.btnSalvaLista.Enabled = false;
            this.notifyAll(LBL_CURRENT_FASE, "Salvataggio dell'Elenco delle Dichiarazioni.");
            bool ok = true;
            try
            {
                StringBuilder datiDaScrivere = new StringBuilder();
                List<DichiarazioneReddituale> listaDich = new List<DichiarazioneReddituale>();

                string prefissoNomeFile = "";
                if (tabTipiDic.SelectedTab == tabDicErrate)
                {
                    listaDich = LISTA_ERRORI;
                    prefissoNomeFile = "Errate" + "_";
                }
                else if (tabTipiDic.SelectedTab == tabDicPresenti)
                {
                    listaDich = LISTA_PRESENTI;
                    prefissoNomeFile = "GiaPresenti" + "_";
                }
                else if (tabTipiDic.SelectedTab == tabDicValide)
                {
                    listaDich = LISTA_VALIDE;
                    prefissoNomeFile = "Valide" + "_";
                }

                string nomeFornitore = Program.FORNITORE.NOME;
                string cognomeFornitore = Program.FORNITORE.COGNOME;
                string denomFornitore = Program.FORNITORE.DENOMINAZIONE;
                string codiceFornitore = Program.FORNITORE.CODICEFORNITORE;

                datiDaScrivere.AppendLine("Riferimento Fornitore");
                datiDaScrivere.AppendLine("\n");
                datiDaScrivere.AppendLine("Nome: " + nomeFornitore.PadRight(50, ' '));
                datiDaScrivere.AppendLine("Cognome: " + cognomeFornitore.PadRight(50, ' '));
                datiDaScrivere.AppendLine("Denominazione: " + denomFornitore.PadRight(40, ' '));
                datiDaScrivere.AppendLine("Codice Fornitore: " + codiceFornitore.PadRight(16, ' '));
                datiDaScrivere.AppendLine("\n");

                datiDaScrivere.AppendLine("Riferimento Pacchetto");
                datiDaScrivere.AppendLine("\n");
                datiDaScrivere.AppendLine("Pacchetto: " + gestFile.Pack.NOMEFILECOMPRESSO.PadRight(30, ' '));
                datiDaScrivere.AppendLine("Tipo Campagna: " + FunzioniUC.undecodeTipoCampagna(gestFile.Pack.TIPOCAMPAGNA).PadRight(20, ' '));
                datiDaScrivere.AppendLine("Anno Campagna: " + gestFile.Pack.ANNOCAMPAGNA.PadRight(10, ' '));

                datiDaScrivere.AppendLine("\n");
                datiDaScrivere.AppendLine("Elenco Dichiarazioni Inserite Nel Pacchetto");
                datiDaScrivere.AppendLine("\n");

                // PadRight only pads, so a value longer than its width is kept whole and pushes
                // the following columns to the right.
                datiDaScrivere.AppendLine(("MATRICOLA").PadRight(30, ' ') + 
                                 ("CF_DICHIARANTE").PadRight(18, ' ') +
                                 ("NOME_DICHIARANTE").PadRight(50, ' ') + 
                                 ("COGNOME_DICHIARANTE").PadRight(50, ' ') + 
                                 ("DATA_PRESENTAZIONE").PadRight(20, ' '));

                foreach (DichiarazioneReddituale dich in listaDich)
                {
                    StringBuilder str = new StringBuilder();
                    string matricola = dich.MATRICOLA != null ? dich.MATRICOLA.MatricolaCompleta : "Matricola non disponibile.";
                    string soggettoDich = !string.IsNullOrEmpty(dich.SOGGETTODICHIARANTE) ? dich.SOGGETTODICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().CF_RIENTRATO : "";
                    string nome = !string.IsNullOrEmpty(dich.NOMEDICHIARANTE) ? dich.NOMEDICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().NOME : "";
                    string cognome = !string.IsNullOrEmpty(dich.COGNOMEDICHIARANTE) ? dich.COGNOMEDICHIARANTE : dich.Nucleo.getTitolare() != null ? dich.Nucleo.getTitolare().COGNOME : "";
                    // Unlike in the tabs, the date is written as DATAPRESENTAZIONE.ToString(),
                    // without reformatting.
                    string dataPresent = dich.DATAPRESENTAZIONE.ToString();

                    str.Append(matricola.PadRight(30, ' '));
                    str.Append(soggettoDich.PadRight(18, ' '));
                    str.Append(nome.PadRight(50, ' '));
                    str.Append(cognome.PadRight(50, ' '));
                    str.Append(dataPresent.PadRight(16, ' '));

                    datiDaScrivere.AppendLine(str.ToString());

                    // Valid and present declarations passed the formal check with no entries, so
                    // this block only appears for rows from the error tab.
                    if (dich._listaErroricontrolli.Count > 0)
                    {
                        datiDaScrivere.AppendLine("\n");
                        datiDaScrivere.AppendLine("Errori: ");
                        foreach (Entry e2 in dich._listaErroricontrolli)
                        {
                            string errLine = "";
                            errLine = e2.Valore + "---" + e2.err;
                            datiDaScrivere.AppendLine(errLine);
                        }
                        datiDaScrivere.AppendLine("\n");
                    }
                }

                string testoDaScrivere = datiDaScrivere.ToString();
                // The file name is the tab prefix plus a timestamp, for example
                // Errate_15032012_103000.txt. StreamWriter with append set to false overwrites a
                // file of the same name.
                string temp = System.DateTime.Now.ToString("ddMMyyyy_hhmmss");
                string nomeFile = prefissoNomeFile + temp + ".txt";
                string percorsoFile = this.pathListati + nomeFile;
                using (StreamWriter outfile = new StreamWriter(percorsoFile, false, System.Text.Encoding.UTF8))
                {
                    outfile.Write(testoDaScrivere);
                }
            }
            catch
            {
                // Any failure, from a null supplier field hitting PadRight to a write error, is
                // reported for the open tab and suppresses the success message.
                if (tabTipiDic.SelectedTab == tabDicErrate)
                {
                    MessageBox.Show("Non è stato possibile salvare l'Elenco delle Dichiarazioni Errate.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (tabTipiDic.SelectedTab == tabDicPresenti)
                {
                    MessageBox.Show("Non è stato possibile salvare l'Elenco delle Dichiarazioni Presenti.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (tabTipiDic.SelectedTab == tabDicValide)
                {
                    MessageBox.Show("Non è stato possibile salvare l'Elenco delle Dichiarazioni Valide.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                ok = false;
            }

            if (ok)
            {
                if (tabTipiDic.SelectedTab == tabDicErrate)
                {
                    MessageBox.Show("Elenco delle Dichiarazioni Errate salvato con successo in: \n" + this.pathListati, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.notifyAll(LBL_CURRENT_FASE, "Elenco delle Dichiarazioni salvato con successo!");
                }
                else if (tabTipiDic.SelectedTab == tabDicPresenti)
                {
                    MessageBox.Show("Elenco delle Dichiarazioni Presenti salvato con successo in: \n" + this.pathListati, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.notifyAll(LBL_CURRENT_FASE, "Elenco delle Dichiarazioni salvato con successo!");
                }
                else if (tabTipiDic.SelectedTab == tabDicValide)
                {
                    MessageBox.Show("Elenco delle Dichiarazioni Valide salvato con successo in: \n" + this.pathListati, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.notifyAll(LBL_CURRENT_FASE, "Elenco delle Dichiarazioni salvato con successo!");
                }
            }
            this.btnSalvaLista.Enabled = true;
        }

        /// <summary>
        /// Opens the declaration tree form for the row selected in the present list, found in
        /// LISTA_PRESENTI by the matricola in the first column. Listeners get CLOSE and the main
        /// buttons are disabled before the form is shown. With no selected row, SelectedItems[0]
        /// throws and the generic message appears.
        /// </summary>
        private void vediDichiarazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmSollecitoTree formDic = new frmSollecitoTree();
                ListViewItem row = lstViewDichiarazioniPresenti.SelectedItems[0];
                string matricolaSelezionata = row.Text;

                DichiarazioneReddituale dichiarazioneSelezionata = null;

                if (!string.IsNullOrEmpty(matricolaSelezionata))
                {
                    string matricola;
                    foreach (DichiarazioneReddituale dich in LISTA_PRESENTI)
                    {
                        matricola = dich.MATRICOLA.MatricolaCompleta;
                        if (matricola == matricolaSelezionata)
                        {
                            dichiarazioneSelezionata = dich;
                            break;
                        }
                    }

                    if (dichiarazioneSelezionata == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Dichiarazione non trovata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    formDic.DICHDARICERCA = matricolaSelezionata;
                    formDic.TIPOCAMPAGNADARICERCA = dichiarazioneSelezionata.TIPOCAMPAGNA;
                    formDic.ANNOCAMPAGNADARICERCA = dichiarazioneSelezionata.ANNOCAMPAGNA;
                    this.notifyAll(CLOSE, "");
                    Program.Global_MainButtonForm.enableButton(false);
                    formDic.Show();
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Problema nella visualizzazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// A right click opens the present-list menu only when exactly one row is selected, so the
        /// menu handlers can read SelectedItems[0].
        /// </summary>
        private void lstViewDichiarazioniPresenti_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right && lstViewDichiarazioniPresenti.SelectedItems.Count == 1)
                {
                    menuListaPresenti.Show(Cursor.Position);
                }
            }
            catch
            {
                MessageBox.Show("Selezione riga non riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes from the database the stored declaration with the selected matricola, then reads
        /// the package again so that, once the stored copy is gone, the matricola can show as
        /// valid. The deletion uses a new DichiarazioneReddituale carrying only matricola, campaign
        /// type and year, so the package copy in LISTA_PRESENTI is not touched. The deletion result
        /// is not checked.
        /// </summary>
        private void cancellaDichiarazionePresenteInDBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DichiarazioneReddituale dichiarazioneSelezionata = new DichiarazioneReddituale();
                ListViewItem row = lstViewDichiarazioniPresenti.SelectedItems[0];
                string matricolaSelezionata = row.Text;

                DichiarazioneReddituale dich = null;

                if (!string.IsNullOrEmpty(matricolaSelezionata))
                {
                    string matricola;
                    foreach (DichiarazioneReddituale d in LISTA_PRESENTI)
                    {
                        matricola = d.MATRICOLA.MatricolaCompleta;
                        if (matricola == matricolaSelezionata)
                        {
                            dich = d;
                            break;
                        }
                    }

                    if (dich == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Dichiarazione non trovata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Only the key fields are copied from the matched declaration; the rest of the
                    // new object keeps its defaults.
                    dichiarazioneSelezionata.MATRICOLA.MatricolaCompleta = matricolaSelezionata;
                    dichiarazioneSelezionata.TIPOCAMPAGNA = dich.TIPOCAMPAGNA;
                    dichiarazioneSelezionata.ANNOCAMPAGNA = dich.ANNOCAMPAGNA;
                    dichiarazioneSelezionata.CancellaDichiarazione_NEW();

                    btnApriPacchetto_Click(null, null);
                }
            }
            catch
            {
                MessageBox.Show("Problema nella Cancellazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the stored declaration with the package copy. It deletes the stored one by key,
        /// then saves the package copy and its subjects the way the import does, removing it again
        /// if a subject fails. The package is read again at the end.
        /// </summary>
        private void sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DichiarazioneReddituale dichiarazioneSelezionata = new DichiarazioneReddituale();
                ListViewItem row = lstViewDichiarazioniPresenti.SelectedItems[0];
                string matricolaSelezionata = row.Text;

                DichiarazioneReddituale dich = null;

                if (!string.IsNullOrEmpty(matricolaSelezionata))
                {
                    string matricola;
                    foreach (DichiarazioneReddituale d in LISTA_PRESENTI)
                    {
                        matricola = d.MATRICOLA.MatricolaCompleta;
                        if (matricola == matricolaSelezionata)
                        {
                            dich = d;
                            break;
                        }
                    }

                    if (dich == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Dichiarazione non trovata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    dichiarazioneSelezionata.MATRICOLA.MatricolaCompleta = matricolaSelezionata;
                    dichiarazioneSelezionata.TIPOCAMPAGNA = dich.TIPOCAMPAGNA;
                    dichiarazioneSelezionata.ANNOCAMPAGNA = dich.ANNOCAMPAGNA;

                    dichiarazioneSelezionata.CancellaDichiarazione_NEW();
                    
                    bool errore = false;
                    panInformazioniTestata.Visible = true;
                    lblInfoNumeroDichiarazioni.Text = LISTA_VALIDE.Count.ToString();

                    string statoLavorazione = string.Empty;
                    // This declaration alone sets the state: "A" stays "A" and anything else
                    // becomes "T".
                    if (dich.FLAGSTATOLAVORAZIONE == "A")
                    {
                        lblInfoTipoInvio.Text = "Prima trasmissione";
                        statoLavorazione = "A";
                    }
                    else
                    {
                        lblInfoTipoInvio.Text = "Ritrasmissione";
                        statoLavorazione = "T";
                    }

                    int result;
                    // The transmission label is saved here and restored after the re-read, because
                    // btnApriPacchetto_Click clears it and sets it again from the first valid
                    // declaration of the refreshed lists.
                    string tempEtichetta = lblInfoTipoInvio.Text;
                    

                    dich.FLAGSTATOLAVORAZIONE = statoLavorazione;

                    // Return codes work as in the import loop: 0 goes on to the subjects, a
                    // positive value is a failure, and a negative value counts as neither.
                    result = dich.SalvaDichiarazione("I");
                    if (result == 0)
                    {
                        //Salvo i soggetti
                        bool esito = true;
                        foreach (Soggetto sogg in dich.Nucleo.COMPONENTIFAMIGLIA)
                        {
                            result = dich.SalvaDichiarazioneConSoggettoERedditi(sogg, true);
                            if (result != 0)
                            {
                                esito = false;
                                break;
                            }
                        }
                        if (!esito)
                        {
                            //Errore nel salvataggio del soggetto, cancellare dichiarazione
                            string dichh = "Errore salvataggio dati Soggetti" + dich.MATRICOLA.MatricolaCompleta;
                            errore = true;
                            bool isDeleted = dich.CancellaDichiarazione_NEW();
                            if (!isDeleted)
                            {
                                System.Windows.Forms.MessageBox.Show("Dichiarazione non sostituita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else if (result > 0)
                    {
                        string dichh = "Errore salvataggio dati dichiarazione" + dich.MATRICOLA.MatricolaCompleta;
                        errore = true;

                    }

                    // Shows 1 when this replacement failed and 0 otherwise; for example "1" after
                    // a subject save error.
                    lblScarti.Text = "" + (errore ? 1 : 0);

                    btnImportaPacchetto.Enabled = false;
                    btnApriPacchetto.Enabled = false;
                    pgbImportaPacchetti.Visible = true;

                    if (!errore)
                    {
                        System.Windows.Forms.MessageBox.Show("Dichiarazione Sostituita!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // If the save succeeded, the re-read finds the matricola stored again and
                    // lists it as present.
                    this.btnApriPacchetto_Click(null, null);
                    this.lblInfoTipoInvio.Text = tempEtichetta;
                }
            }
            catch
            {
                MessageBox.Show("Problema nella Sostituzione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A right click with one selected row opens the error menu. A left click fills the error
        /// list below with the code and text of each check error for the declaration whose
        /// matricola is in the first column. A row showing "Matricola non disponibile." never
        /// matches, because declarations without MATRICOLA are skipped, so the not-found warning
        /// appears.
        /// </summary>
        private void lstViewDichiarazioniErrate_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (this.lstViewDichiarazioniErrate.SelectedItems.Count == 1)
                    {
                        menuListaErrate.Show(Cursor.Position);
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    try
                    {
                        if (this.lstViewDichiarazioniErrate.SelectedItems.Count == 1)
                        {
                            ListViewItem row = lstViewDichiarazioniErrate.SelectedItems[0];
                            string matricolaSelezionata = row.Text;

                            bool found = false;
                            foreach (DichiarazioneReddituale dich in LISTA_ERRORI)
                            {
                                if (dich.MATRICOLA != null && dich.MATRICOLA.MatricolaCompleta == matricolaSelezionata)
                                {
                                    // The list is cleared only when a match is found, so after a
                                    // not-found warning the previous errors stay visible.
                                    lsvErroriImport.Items.Clear();
                                    foreach (Entry e2 in dich._listaErroricontrolli)
                                    {
                                        string cod = e2.Valore;
                                        string desc = e2.err;
                                        lsvErroriImport.Items.Add(new ListViewItem(new string[] { cod, desc }));
                                    }

                                    found = true;
                                    break;
                                }
                            }

                            if (!found)
                            {
                                MessageBox.Show("Errori per la dichiarazione non trovati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Selezione riga non riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
            }
            catch
            {
                MessageBox.Show("Selezione riga non riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the error form for the selected error row. DICH is set before Show, and
        /// caricaErrori is called after Show on the same form instance.
        /// </summary>
        private void vediErroriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DichiarazioneReddituale dichSel = new DichiarazioneReddituale();
                                
                ListViewItem row = lstViewDichiarazioniErrate.SelectedItems[0];
                string matricolaSelezionata = row.Text;

                DichiarazioneReddituale dichiarazioneSelezionata = null;

                if (!string.IsNullOrEmpty(matricolaSelezionata))
                {
                    string matricola;
                    foreach (DichiarazioneReddituale dich in LISTA_ERRORI)
                    {
                        matricola = dich.MATRICOLA.MatricolaCompleta;
                        if (matricola == matricolaSelezionata)
                        {
                            dichiarazioneSelezionata = dich;
                            break;
                        }
                    }

                    if (dichiarazioneSelezionata == null)
                    {
                        MessageBox.Show("Dichiarazione non trovata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        frmErroriDicImport f1 = new frmErroriDicImport();
                        f1.DICH = dichiarazioneSelezionata;
                        f1.Show();
                        f1.caricaErrori();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Problema nella visualizzazione degli errori.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPathPacchetto_TextChanged(object sender, EventArgs e)
        {

        }

        private void pgbImportaPacchetti_Click(object sender, EventArgs e)
        {

        }

        private void lstViewDichiarazioniPresenti_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedItemsCount = lstViewDichiarazioniPresenti.SelectedItems.Count;

            
        }

        private void panInformazioniTestata_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Same behaviour as the present-list menu entry, but it acts only when exactly one row is
        /// selected in the present list; with none or several, the click does nothing.
        /// </summary>
        private void btnVediDicImp_Click(object sender, EventArgs e)
        {
            
            if (lstViewDichiarazioniPresenti.SelectedItems.Count == 1)
            {
                try
                {
                    frmSollecitoTree formDic = new frmSollecitoTree();
                    ListViewItem row = lstViewDichiarazioniPresenti.SelectedItems[0];
                    string matricolaSelezionata = row.Text;

                    DichiarazioneReddituale dichiarazioneSelezionata = null;

                    if (!string.IsNullOrEmpty(matricolaSelezionata))
                    {
                        string matricola;
                        foreach (DichiarazioneReddituale dich in LISTA_PRESENTI)
                        {
                            matricola = dich.MATRICOLA.MatricolaCompleta;
                            if (matricola == matricolaSelezionata)
                            {
                                dichiarazioneSelezionata = dich;
                                break;
                            }
                        }

                        if (dichiarazioneSelezionata == null)
                        {
                            System.Windows.Forms.MessageBox.Show("Dichiarazione non trovata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        formDic.DICHDARICERCA = matricolaSelezionata;
                        formDic.TIPOCAMPAGNADARICERCA = dichiarazioneSelezionata.TIPOCAMPAGNA;
                        formDic.ANNOCAMPAGNADARICERCA = dichiarazioneSelezionata.ANNOCAMPAGNA;
                        this.notifyAll(CLOSE, "");
                        Program.Global_MainButtonForm.enableButton(false);
                        formDic.Show();
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Problema nella visualizzazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The view button is active only while the present tab is selected and has rows; the tab
        /// is recognised by its Name.
        /// </summary>
        private void tabTipiDic_Selected(object sender, TabControlEventArgs e)
        {
            if (this.lstViewDichiarazioniPresenti.Items.Count > 0 &&
                this.tabTipiDic.SelectedTab.Name == "tabDicPresenti")
            {
                btnVediDicImp.Enabled = true;
            }
            else
            {
                btnVediDicImp.Enabled = false;
            }

        }

        /// <summary>
        /// One ToolTip instance serves all five buttons; a new one is created each time Load runs.
        /// </summary>
        private void setToolTipMessage()
        {
            ToolTip tip = new ToolTip();

            tip.SetToolTip(this.btnApri, "Seleziona il Pacchetto da importare");
            tip.SetToolTip(this.btnApriPacchetto, "Apri il Pacchetto");
            tip.SetToolTip(this.btnImportaPacchetto, "Avvia l'Importazione del Pacchetto");
            tip.SetToolTip(this.btnSalvaLista, "Salva l'elenco di Dichiarazioni");
            tip.SetToolTip(this.btnVediDicImp, "Visualizza la Dichiarazione");
        }

        

        /// <summary>
        /// A left click on a single selected valid row shows that declaration's warnings in
        /// lstWarning. The matricola is read from SubItems[1] because the first column holds only
        /// the state icon.
        /// </summary>
        private void lstViewDichiarazioniValide_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && this.lstViewDichiarazioniValide.SelectedItems.Count == 1)
                {
                    ListViewItem row = lstViewDichiarazioniValide.SelectedItems[0];
                    string matricolaSelezionata = row.SubItems[1].Text;

                    bool found = false;
                    foreach (DichiarazioneReddituale dich in LISTA_VALIDE)
                    {
                        if (dich.MATRICOLA != null && dich.MATRICOLA.MatricolaCompleta == matricolaSelezionata)
                        {
                            // The warning list is cleared only on a match, so a click with no
                            // match leaves the earlier warnings in place.
                            lstWarning.Items.Clear();
                            // Warnings show code (Valore) and text (err), as errors do.
                            foreach (Entry e2 in dich._listaAvvisi)
                            {
                                string cod = e2.Valore;
                                string desc = e2.err;
                                lstWarning.Items.Add(new ListViewItem(new string[] { cod, desc }));
                            }

                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        MessageBox.Show("Errori per la dichiarazione non trovati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }                    
                }
            }
            catch
            {
                MessageBox.Show("Selezione riga non riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
