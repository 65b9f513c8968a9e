/*
 * Runs a step-by-step entry form for an income declaration, showing a TreeView of steps on the
 * left and one step user control at a time in panel_body. The steps are matricola, dichiarazione,
 * nucleo setup, titolare and family members, and confirmation. The constructor builds one
 * DataPacket, gives it to every step control, and registers this form as listener of all six, so
 * their notifyUC_* calls drive the labels and buttons here. Footer buttons go through
 * navigaTramiteBottoni_NEW and tree clicks through treeView1_NodeMouseClick_NEW. Both read the
 * selected Navigazione from Program.GestoreNav_ACQ and map its TAGNODO to a step with decodeUC or
 * impostaUC. Each impostaUC method docks one control and resets the footer buttons, and the
 * Modifica, Cancella and Rimuovi Familiare handlers change the stored declaration through
 * DichiarazioneReddituale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.Report;


namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public partial class frmSollecitoTree : Form, UC_MatricolaListener, UC_ImpostaNucleoListener,
        UC_DichiarazioneListener, UC_TitolareListener, UC_FamiliareListener, UC_ConfermaListener
    {

        /// <summary>
        /// Positions in IMAGE_LIST_TREEVIEW. setImageList2Tree adds edit, err, ok and lock in
        /// exactly this order, so reordering either side changes which icon a node shows. Several
        /// handlers also write the literal 0 to Navigazione.image, which is the same value as the
        /// edit index.
        /// </summary>
        public const int EDIT_NODE_IMG_INDEX = 0;
        public const int ERR_NODE_IMG_INDEX = 1;
        public const int OK_NODE_IMG_INDEX = 2;
        public const int LOCK_NODE_IMG_INDEX = 3;

        /// <summary>
        /// A tipo value that, when it arrives in notifyUC_Matricola, makes the form hide and close
        /// itself through chiudiForm.
        /// </summary>
        public const String CHIUDI_FORM_SOLLECITI = "CHIUDI_FORM_SOLLECITI";

        /// <summary>
        /// Action keys passed as tasto to navigaTramiteBottoni_NEW and compared there with ==. Only
        /// SALVA, SALVA_AVANTI and INDIETRO have branches in that method; any other key only
        /// refreshes the tree.
        /// </summary>
        public const String SALVA = "SALVA";
        public const String SALVA_AVANTI = "SALVA_AVANTI";
        public const String INDIETRO = "INDIETRO";
        public const String NUOVA = "NUOVA";
        public const String CHIUDI = "CHIUDI";
        public const String CONTROLLA = "CONTROLLA";
        public const String MODIFICA = "MODIFICA";
        public const String CANCELLA = "CANCELLA";
        public const String STAMPA = "STAMPA";


        //[BASE_CONIUGE + IDFAM  = TAG_NODE
        public const int TAG_BASE_CONIUGE = 40;
        /// <summary>
        /// Numeric tags of the fixed nodes. They equal the Tag strings on the designer TreeNodes
        /// ("1", "2", "3", "5") and the keys of nodiSelezionabili, and the tag helpers compare them
        /// after Int32.Parse of Tag.ToString().
        /// </summary>
        public const int TAG_NODO_MATRICOLA = 1;
        public const int TAG_NODO_DICHIARAZIONE = 2;
        public const int TAG_NODO_IMPOSTA_NUCLEO = 3;
        /// <summary>
        /// Tag of the designer node named nodoNucleo, which has Tag "90". It lies outside the 40 +
        /// n range, so it never collides with a family-member tag.
        /// </summary>
        public const int TAG_NODO_NUCLEO_FAMILIARE = 90;
        /// <summary>
        /// Tag of the Titolare child that creaNodiNucleoTreeView adds under the nucleo node. The
        /// coniuge gets TAG_BASE_CONIUGE (40) and the i-th figlio gets 40 + i, so figlio 3 is
        /// tagged 43.
        /// </summary>
        public const int TAG_NODO_TITOLARE = 4;
        public const int TAG_NODO_CONFERMA = 5;

        //Messaggi di Avviso
        public const String NODO_INATTIVO = "Scheda NON ancora attiva!";
        /// <summary>
        /// NODO_NON_ESISTENTE is the text treeView1_NodeMouseClick shows for a tag that matches
        /// none of its cases.
        /// </summary>
        public const String NODO_NON_SELEZIONABILE = "Scheda NON selezionabile!";
        public const String NODO_NON_ESISTENTE = "Scheda NON esistente!";

        //Nomi Tasti
        public const String TASTO_AVANTI = "Salva e continua";
        /// <summary>
        /// impostaUC5 relabels btnSalva as Convalida, and every other impostaUC method sets the
        /// caption back to Salva.
        /// </summary>
        public const String TASTO_CONVALIDA = "Convalida";
        public const String TASTO_SALVA = "Salva";

        //Fasi
        public const String ACQUISIZIONE_SOLLECITO = "Acquisizione del Sollecito";
        /// <summary>
        /// frmSollecitoTree_Load starts lblCurrentFase with ACQUISIZIONE_DICHIARAZIONE. Step
        /// controls can replace that text later through their LBL_FASE notifications.
        /// </summary>
        public const String ACQUISIZIONE_DICHIARAZIONE = "Acquisizione della Dichiarazione";
        public const String MODIFICA_DICHIARAZIONE = "Modifica della Dichiarazione";
        public const String MODIFICA_SOLLECITO     = "Modifica del Sollecito";

        //Nomi Tasti per evitare errori di battitura
        public const String NOME_TASTO_MODIFICA = "Modifica";
        /// <summary>
        /// Caption of btnModifica. impostaUC1 to impostaUC5 and impostaUC40_NEW choose Sblocca when
        /// FLAGSTATOLAVORAZIONE is T or C and Modifica otherwise, which matches the two branches of
        /// btnModifica_Click.
        /// </summary>
        public const String NOME_TASTO_SBLOCCA = "Sblocca";
        //*******************************************
        private UC1_Matricola uc1_Matricola;
        /// <summary>
        /// One instance per step, all built on the same DataPacket by instanziaUC. decodeUC and
        /// impostaUC map tree tags to these fields, and each impostaUC method creates its field
        /// again if it is null.
        /// </summary>
        private UC2_Dichiarazione uc2_Dichiarazione;
        private UC3_ImpostaNucleo uc3_ImpostaNucleo;
        private UC4_Titolare uc4_Titolare;
        private UC40_Familiare uc40_Familiare;
        private UC5_Conferma uc5_Conferma;
        /// <summary>
        /// Set by the caller before the form is shown. impostaDicDaRicerca, which runs during Load,
        /// forwards them to uc1_Matricola when DICHDARICERCA is not empty and then blanks all
        /// three.
        /// </summary>
        public string DICHDARICERCA = string.Empty;
        public string TIPOCAMPAGNADARICERCA = string.Empty;
        public string ANNOCAMPAGNADARICERCA = string.Empty;

        /// <summary>
        /// Application base directory with the \bin\Debug\ segment removed by String.Replace. A
        /// directory ending in that segment loses it together with its trailing separator; without
        /// the segment the value is the base directory unchanged.
        /// </summary>
        public static String BASE_DIR = System.AppDomain.CurrentDomain.BaseDirectory.Replace("\\bin\\Debug\\", "");
        /// <summary>
        /// Static, so a single ImageList is shared by every instance of this form.
        /// setImageList2Tree fills it and assigns it to treeView1.
        /// </summary>
        public static System.Windows.Forms.ImageList IMAGE_LIST_TREEVIEW = new ImageList();

        /// <summary>
        /// ATTENZIONE: ORDINE DELL'ARRAY COME APPARE GRAFICAMENTE
        /// </summary>
        public static int[] ELENCO_NODI = { 
                                             TAG_NODO_MATRICOLA , 
                                             TAG_NODO_DICHIARAZIONE, 
                                             TAG_NODO_IMPOSTA_NUCLEO,
                                             TAG_NODO_NUCLEO_FAMILIARE,
                                             TAG_NODO_TITOLARE ,
                                             TAG_BASE_CONIUGE,
                                             TAG_BASE_CONIUGE + 1,
                                             TAG_BASE_CONIUGE + 2,
                                             TAG_BASE_CONIUGE + 3,
                                             TAG_BASE_CONIUGE + 4,
                                             TAG_BASE_CONIUGE + 5,
                                             TAG_BASE_CONIUGE + 6,
                                             TAG_BASE_CONIUGE + 7,
                                             TAG_BASE_CONIUGE + 8,
                                             TAG_BASE_CONIUGE + 9,
                                             TAG_BASE_CONIUGE + 10,
                                             TAG_BASE_CONIUGE + 11,
                                             TAG_BASE_CONIUGE + 12,
                                             TAG_BASE_CONIUGE + 13,
                                             TAG_BASE_CONIUGE + 14,
                                             TAG_NODO_CONFERMA };


        //DataPacketDir
        private Dichiarazione dichiarazione;
        /// <summary>
        /// The one packet all step controls share. The constructor wraps the four objects declared
        /// here into it, and the MATRICOLA_INSERITA_NUOVO_DATAPACKET notification can replace it
        /// with a packet built from a matricola.
        /// </summary>
        private DataPacket dataPacket;
        private DatiComuni datiComuni;
        private DatiScatenati datiScatenati;
        private DichiarazioneReddituale dichiarazioneReddituale;

        //Dictionary per rendere i nodi selezionabili o meno
        private Dictionary<int, bool> nodiSelezionabili;

        //Fonts Standard 
        private System.Drawing.Font verdana_10_Regular = new Font("Verdana", 10, FontStyle.Regular);

        //Bold per le fasi evidenziate
        private System.Drawing.Font verdana_10_Bold = new Font("Verdana", 10, FontStyle.Bold);

        /// <summary>
        /// Corrisponde all'index del dettaglio componente da utilizzare
        /// </summary>
        private int indiceNucleo = -1;

        /// <summary>
        /// The step currently shown, kept both as an enum value and as a UC_Step. impostaUC1 to
        /// impostaUC5 and impostaUC40 update the pair, and treeView1_NodeMouseClick validates
        /// UC_Corrente before it moves.
        /// </summary>
        private FormViews UC_CorrenteEnum;
        private UC_Step UC_Corrente;

        /// <summary>
        /// One value per step control. The value tells OnFormViewChanged which step a tasto applies
        /// to.
        /// </summary>
        public enum FormViews
        {
            UC1_Matricola,
            UC2_Dichiarazione,
            UC3_ImpostaNucleo,
            UC4_Titolare,
            UC40_Familiare,
            UC5_Conferma
        };

        private List<string> tagBlackList;

        /// <summary>
        /// Builds the form in a fixed order: designer controls first, then the data objects, then
        /// the map of selectable nodes, then the navigation manager, and last the step controls
        /// with their listeners.
        /// </summary>
        public frmSollecitoTree()
        {
            // Must run first. It creates treeView1, which GestoreAcquisizione receives below, and
            // the buttons and labels that the step setup touches later.
            InitializeComponent();

            this.dichiarazione = new Dichiarazione();
            this.datiComuni = new DatiComuni();
            this.datiScatenati = new DatiScatenati();
            this.dichiarazioneReddituale = new DichiarazioneReddituale();
            // The four objects become the packet every step control reads and writes, so data
            // entered in one step is visible to the others.
            this.dataPacket = new DataPacket(dichiarazione, datiComuni, datiScatenati,dichiarazioneReddituale);

            nodiSelezionabili = new Dictionary<int, bool>();

            // Must follow the creation of the dictionary above. It uses Add, which throws on a
            // duplicate key, so it can run only once per dictionary.
            inizializzaNodiSelezionabili();

            // Replaces the static navigation manager that every handler here reads through
            // Program.GestoreNav_ACQ. Constructing another form of this type rebinds it to that
            // newer form's tree.
            Program.GestoreNav_ACQ = new BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione(this.treeView1);

            //init treeview
            instanziaUC(this.dataPacket);
            // Listeners can be registered only after all six controls exist, so this call follows
            // instanziaUC.
            setUC_Lis();
        }

        /// <summary>
        /// Runs when the form is first shown, after the constructor. It sets up the tree icons,
        /// opens the Matricola step and applies any declaration handed over by a search.
        /// </summary>
        private void frmSollecitoTree_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            // The icons must be in place before impostaUC1 and the navigation manager start
            // setting image indices.
            setImageList2Tree();
            lblCurrentFase.Text = ACQUISIZIONE_DICHIARAZIONE;
            lblValoreTipoCampagna.Text = "";
            // impostaUC1, called next, sets btnChiudi visible again, so this hide lasts only until
            // that call.
            btnChiudi.Visible = false;
            impostaUC1();
            // Runs after impostaUC1, so uc1_Matricola is already docked and initialised when the
            // search values reach it.
            impostaDicDaRicerca();
            setToolTipMessage();
            // Appends the VERSIONE_NEW setting to the designer title, giving
            // "Acquisizione-Versione " followed by that setting.
            this.Text += "-Versione " + global::DichiarazioniReddituali.Properties.Settings.Default.VERSIONE_NEW;
        }

        /// <summary>
        /// Creates a new set of six step controls on the given packet, replacing whatever the
        /// fields held. Callers must follow with setUC_Lis, because the new controls start without
        /// this form as listener.
        /// </summary>
        private void instanziaUC(DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir.DataPacket dp)
        {
            uc1_Matricola = new UC1_Matricola(dp);
            uc2_Dichiarazione = new UC2_Dichiarazione(dp);
            uc3_ImpostaNucleo = new UC3_ImpostaNucleo(dp);  //contiene solo checkbox coniuge figli
            uc4_Titolare = new UC4_Titolare(dp);
            uc40_Familiare = new UC40_Familiare(dp);
            uc5_Conferma = new UC5_Conferma(dp);
        }

        /// <summary>
        /// Registers this form as listener of every step control. It has to run again whenever
        /// instanziaUC replaces the controls.
        /// </summary>
        private void setUC_Lis()
        {
            setUC1_Listeners();
            setUC2_Listeners();
            setUC3_Listeners();
            setUC4_Listeners();
            setUC40_Listeners();
            setUC5_Listeners();
        }

        /// <summary>
        /// Matricola events go to three listeners: this form, uc2_Dichiarazione and uc4_Titolare.
        /// Those two controls can therefore react to a new matricola without passing through the
        /// form.
        /// </summary>
        private void setUC1_Listeners()
        {
            this.uc1_Matricola.addUC_MatricolaListener(this);
            this.uc1_Matricola.addUC_MatricolaListener(this.uc2_Dichiarazione);
            this.uc1_Matricola.addUC_MatricolaListener(this.uc4_Titolare);
        }

        private void setUC2_Listeners()
        {
            this.uc2_Dichiarazione.addUC_DichiarazioneListener(this);        
        }

        private void setUC3_Listeners()
        {
            this.uc3_ImpostaNucleo.addUC_ImpostaNucleoListener(this);
        }
        
        private void setUC4_Listeners()
        {
            this.uc4_Titolare.addUC_TitolareListener(this);            
        }

        private void setUC40_Listeners()
        {
            this.uc40_Familiare.addUC_FamiliareListener(this);           
        }

        private void setUC5_Listeners()
        {
            this.uc5_Conferma.addUC_ConfermaListener(this);
        }

        private void popolaTagBlackList()
        {
            this.tagBlackList = new List<string>();
            tagBlackList.Add("NCF");
        }

        /// <summary>
        /// Naviga attraverso il TreeView
        /// </summary>
        /// <param name="tasto"></param>
        private void navigaTramiteBottoni_NEW(String tasto, Boolean finestraErrori)
        {
            // Carries out a footer action on the step that GestoreNav_ACQ reports as selected.
            // SALVA validates, saves and marks the node ok or err. SALVA_AVANTI also needs
            // avanti() to return true before it moves to nextStep(+1). INDIETRO moves to
            // nextStep(-1). finestraErrori goes unchanged to validaEsalva, and clearing lblStatus
            // first removes any message left by an earlier action.
            lblStatus.Text = "";

            DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView.Navigazione currNav =
                DichiarazioniReddituali.Program.GestoreNav_ACQ.getSelectedNav();

            DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView.Navigazione nextSelectedNav;

            if (currNav != null)
            {
                // The selected node's TAGNODO picks the control. A tag that decodeUC does not list
                // gives null, and the action is refused with a status message below.
                UC_Step ucc = decodeUC(currNav.TAGNODO);
                if (ucc != null)
                {
                    if (tasto == SALVA)
                    {
                        //salva
                        if (ucc.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA))
                        {
                            // A plain save changes only the node icon; the selection and the
                            // docked control stay where they are.
                            Program.GestoreNav_ACQ.setImageToNav(OK_NODE_IMG_INDEX, currNav);
                        }
                        else
                        {
                            Program.GestoreNav_ACQ.setImageToNav(ERR_NODE_IMG_INDEX, currNav);
                        }
                    }
                    else if (tasto == SALVA_AVANTI)
                    {
                        //salva e vai avanti
                        if (ucc.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA_E_CONTINUA))
                        {
                            // A step can pass validation and still refuse to advance. In that case
                            // the node gets the error icon and no move happens.
                            if (ucc.avanti())
                            {
                                Program.GestoreNav_ACQ.setImageToNav(OK_NODE_IMG_INDEX, currNav);

                                // +1 asks the manager for the following node. A null result keeps
                                // the current step and shows a status message instead.
                                nextSelectedNav = Program.GestoreNav_ACQ.nextStep(+1);
                                if (nextSelectedNav == null)
                                {
                                    lblStatus.Text = "Non ci sono altri nodi!";
                                }
                                else
                                {
                                    //cambia selezione
                                    //comportamento dei nodi nucleo
                                    impostaUC(nextSelectedNav);
                                }
                            }                            
                            else
                            {
                                Program.GestoreNav_ACQ.setImageToNav(ERR_NODE_IMG_INDEX, currNav);
                            }
                        }
                        else
                        {
                            // A failed validation marks the node in error and leaves the user on
                            // the same step.
                            Program.GestoreNav_ACQ.setImageToNav(ERR_NODE_IMG_INDEX, currNav);
                        }
                    }
                    else if (tasto == INDIETRO)
                    {
                        // Going back does not call validaEsalva, so changes not yet saved on the
                        // current step are not written.
                        nextSelectedNav = Program.GestoreNav_ACQ.nextStep(-1);
                        if (nextSelectedNav != null)
                        {
                            //cambia selezione
                            //comportamento dei nodi nucleo
                            impostaUC(nextSelectedNav);
                        }
                        else
                        {
                            lblStatus.Text = "Non ci sono altri nodi!";
                        }
                    }

                    // Runs after every action once a control was found, so icon changes made above
                    // reach the TreeView.
                    Program.GestoreNav_ACQ.aggiornaTreeView();
                }
                else
                {
                    lblStatus.Text = "Nodo Selezionato non trovato!";
                }
            }
            else
            {
                lblStatus.Text = "Nessun Nodo Selezionato!";
            }
        }

        /// <summary>
        /// Maps a Navigazione tag to its step control. CON, FIG and FAM all return the single
        /// uc40_Familiare, which impostaUC40_NEW points at a member through indexFam. Any tag not
        /// listed returns null, and callers report that as a node not found.
        /// </summary>
        private UC_Step decodeUC(string tag)
        {
            UC_Step ucc = null;
            switch (tag)
            {
                case "MAT":
                    ucc = uc1_Matricola;
                    break;
                case "DIC":
                    ucc = uc2_Dichiarazione;
                    break;
                case "IMN":
                    ucc = uc3_ImpostaNucleo;
                    break;
                case "TIT":
                    ucc = uc4_Titolare;
                    break;
                case "CON":
                    ucc = uc40_Familiare;
                    break;
                case "FIG":
                    ucc = uc40_Familiare;
                    break;
                case "FAM":
                    ucc = uc40_Familiare;
                    break;
                case "CNF":
                    ucc = uc5_Conferma;
                    break;
            }
            return ucc;
        }

        /// <summary>
        /// Naviga attraverso il TreeView
        /// </summary>
        /// <param name="tasto"></param>
        [Obsolete("Not used anymore")]
        private void navigaTramiteBottoni(String tasto, Boolean finestraErrori)
        {
            // Routes the footer buttons by the number FunzioniUC.TAG_TO_NUMBER gives for the tag.
            // A tag absent from that dictionary makes the indexer throw KeyNotFoundException. Only
            // codes 0 (matricola) and 1 (dichiarazione) have branches; other codes fall to default
            // and do nothing.
            lblStatus.Text = "";

            DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView.Navigazione selezionato =
                DichiarazioniReddituali.Program.GestoreNav_ACQ.getSelectedNav();

            if (selezionato != null)
            {
                string tag = selezionato.TAGNODO;

                //codifica numerica del tag per evitare inutili confronti stringa
                int codifica = DichiarazioniReddituali.BusinessLogicLayer.FunzioniUC.TAG_TO_NUMBER[tag];

                switch (codifica)
                {
                    case 0: //matricola

                        /***********CASE MATRICOLA ****/
                        if (tasto == SALVA)
                        {
                            if (uc1_Matricola.validaEsalva(finestraErrori,UC_Step.TipoSalva.SALVA))
                            {
                                Program.GestoreNav_ACQ.setImageToNav(OK_NODE_IMG_INDEX,selezionato);
                            }
                            else
                            {
                                Program.GestoreNav_ACQ.setImageToNav(ERR_NODE_IMG_INDEX, selezionato);
                            }
                        }
                        else if (tasto == SALVA_AVANTI)
                        {
                            //SALVA
                            if (uc1_Matricola.validaEsalva(finestraErrori,UC_Step.TipoSalva.SALVA_E_CONTINUA))
                            {
                                lblStatus.Text = "";

                                //aggiorno la treeview
                                DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView.Navigazione nextSelected = 
                                    DichiarazioniReddituali.Program.GestoreNav_ACQ.getNextNav();

                                // The next step is docked before cambiaSelezione moves the tree
                                // selection, and the previous node gets the ok icon afterwards.
                                impostaUC(nextSelected);
                                DichiarazioniReddituali.Program.GestoreNav_ACQ.cambiaSelezione(selezionato, nextSelected);
                                DichiarazioniReddituali.Program.GestoreNav_ACQ.setImageToNav(OK_NODE_IMG_INDEX, selezionato);
                            }
                            else
                            {
                                Program.GestoreNav_ACQ.setImageToNav(ERR_NODE_IMG_INDEX, selezionato);
                            }
                        }

                        break;

                    case 1: //dichiarazione

                        /***********CASE DICHIARAZIONE ****/
                        if (tasto == SALVA)
                        {

                        }
                        else if (tasto == SALVA_AVANTI)
                        {

                        }
                        else if (tasto == INDIETRO)
                        {
                            DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView.Navigazione prevNav =
                                DichiarazioniReddituali.Program.GestoreNav_ACQ.getPrevNav();
                            impostaUC(prevNav);
                            //per il controllo tasti, la prox pagina quindi la seconda
                            DichiarazioniReddituali.Program.GestoreNav_ACQ.cambiaSelezione(selezionato, prevNav);
                        }
                        break;

                    default:
                        break;
                }

            }
            else
            {
                //nessun nodo selezionato
                lblStatus.Text = "Nessun Nodo Selezionato!";
            }
        }
       

        /// <summary>
        /// Docks the step control that matches the node's TAGNODO. The three family tags go to
        /// impostaUC40_NEW together with the node's Indice. An unknown tag docks nothing and leaves
        /// the previous control in place.
        /// </summary>
        private void impostaUC(DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView.Navigazione nav)
        {
            string nome = nav.TAGNODO;
            // This local takes the node's Indice and hides the field of the same name, so the
            // field keeps its value.
            int indiceNucleo = nav.Indice;

            switch (nome)
            {
                case "MAT":
                    this.impostaUC1();
                    break;

                case "DIC":
                    this.impostaUC2();
                    break;

                case "IMN":
                    this.impostaUC3();
                    break;

                case "TIT":
                    this.impostaUC4();
                    break;

                case "CON":
                    this.impostaUC40_NEW(indiceNucleo, nome);
                    break;
                case "FIG":
                    this.impostaUC40_NEW(indiceNucleo, nome);
                    break;
                case "FAM":
                    this.impostaUC40_NEW(indiceNucleo, nome);
                    break;

                case "CNF":
                    this.impostaUC5();
                    break;

                default:
                    break;
            }
        }

        #region view management
        /// <summary>
        /// Navigazione per mezzo di TreeView
        /// </summary>
        /// <param name="tasto"></param>
        [Obsolete("Not used anymore")]
        protected virtual void OnFormViewChanged(FormViews view, String tasto, Boolean finestraErrori)
        {
            // Runs the step sequence from a FormViews value instead of the navigation manager. It
            // tracks family members through the field indiceNucleo: -1 is the titolare, 0 the
            // coniuge and n ≥ 1 the n-th figlio.
            int numeroFamiliariDichiarazione = -1;
            lblStatus.Text = string.Empty;
            ANAGRAFICASOGGETTI[] nucleoFamiliare;

            switch (view)
            {
                case FormViews.UC1_Matricola:
                    // In the Matricola step, a failed save greys every node from Dichiarazione
                    // onward, puts their icons back to edit and locks the nucleo node. Nothing
                    // past Matricola can then be reached until it is valid.
                    if (tasto == SALVA_AVANTI)
                    {
                        if (uc1_Matricola.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA_E_CONTINUA))
                        {
                            setNodeIcon(TAG_NODO_MATRICOLA, OK_NODE_IMG_INDEX);
                            impostaUC2();
                        }
                        else
                        {
                            setNodeIcon(TAG_NODO_MATRICOLA, ERR_NODE_IMG_INDEX); //errore
                            impostaNodiInattiviDa(TAG_NODO_DICHIARAZIONE);
                            impostaEditImageDa(TAG_NODO_DICHIARAZIONE);
                            setNodeIcon(TAG_NODO_NUCLEO_FAMILIARE, LOCK_NODE_IMG_INDEX);
                        }
                    }

                    else if (tasto == SALVA)
                    {
                        if (uc1_Matricola.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA))
                        {
                            setNodeIcon(TAG_NODO_MATRICOLA, OK_NODE_IMG_INDEX);
                        }
                        else
                        {
                            setNodeIcon(TAG_NODO_MATRICOLA, ERR_NODE_IMG_INDEX); //errore
                            impostaNodiInattiviDa(TAG_NODO_DICHIARAZIONE);
                            impostaEditImageDa(TAG_NODO_DICHIARAZIONE);
                            setNodeIcon(TAG_NODO_NUCLEO_FAMILIARE, LOCK_NODE_IMG_INDEX);
                        }
                    }
                    break;

                case FormViews.UC2_Dichiarazione:
                    if (tasto == SALVA_AVANTI)
                    {
                        if (uc2_Dichiarazione.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA_E_CONTINUA))
                        {
                            // On success Dichiarazione is marked ok, Imposta Nucleo and every
                            // later node return to the edit icon, and the nucleo node is locked.
                            setNodeIcon(TAG_NODO_DICHIARAZIONE, OK_NODE_IMG_INDEX);
                            impostaEditImageDa(TAG_NODO_IMPOSTA_NUCLEO);
                            setNodeIcon(TAG_NODO_NUCLEO_FAMILIARE, LOCK_NODE_IMG_INDEX);

                            // TIPODICHIARAZIONE "1" goes through Imposta Nucleo and greys
                            // everything from Titolare on. Any other type clears the nucleus,
                            // builds only the Titolare node, locks Imposta Nucleo and jumps to the
                            // Titolare step.
                            if (dataPacket.Dichiarazione.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1")
                            {
                                //ord

                                this.impostaUC3();
                                impostaNodiInattiviDa(TAG_NODO_TITOLARE);
                            }
                            else
                            {
                                //svuota l'array del nucleo per contenere solo il dichiarante
                                nucleoFamiliare = dataPacket.Dichiarazione.Nucleo.NUCLEO;
                                // Array.Clear sets every slot of NUCLEO to null but keeps the
                                // array's length.
                                Array.Clear(nucleoFamiliare, 0, nucleoFamiliare.Length);

                                //crea solo il titolare
                                creaNodiNucleoTreeView(false, 0, true, true);
                                this.impostaNodiInattiviDa(TAG_NODO_IMPOSTA_NUCLEO);
                                this.setNodeIcon(TAG_NODO_IMPOSTA_NUCLEO, LOCK_NODE_IMG_INDEX);
                                this.impostaUC4();
                            }
                        }
                    }

                    else if (tasto == INDIETRO)
                    {
                        impostaUC1();
                        //BACK
                    }

                    break;

                case FormViews.UC3_ImpostaNucleo:
                    if (tasto == SALVA_AVANTI)
                    {
                        if (uc3_ImpostaNucleo.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA_E_CONTINUA))
                        {
                            this.setNodeIcon(TAG_NODO_IMPOSTA_NUCLEO, OK_NODE_IMG_INDEX);

                            ANAGRAFICASOGGETTI[] nucleo = dataPacket.Dichiarazione.Nucleo.NUCLEO;
                            // Builds the member nodes from the declaration: the titolare, the
                            // coniuge when EsisteConuige is true, and one node per figlio. It then
                            // greys from the nucleo node on and resets icons from Titolare on.
                            this.creaNodiNucleoTreeView(dataPacket.Dichiarazione.EsisteConuige(), dataPacket.Dichiarazione.TotaleFigliDichiarazione(), true, true);

                            this.impostaNodiInattiviDa(TAG_NODO_NUCLEO_FAMILIARE);
                            this.impostaEditImageDa(TAG_NODO_TITOLARE);

                            this.impostaUC4();
                        }
                    }

                    else if (tasto == INDIETRO)
                    {
                        impostaUC2();  //BACK
                    }                   
                    break;

                case FormViews.UC4_Titolare:
                    if (tasto == SALVA_AVANTI)
                    {
                        if (uc4_Titolare.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA_E_CONTINUA))
                        {
                            setNodeIcon(TAG_NODO_TITOLARE, OK_NODE_IMG_INDEX);

                            //se non devo fare il nucleo salto alla conferma
                            if (dataPacket.Dichiarazione.TotaleComponentiDichiarazione() - 1 > 0)
                            {
                                // Picks the first family slot. Without a coniuge the index jumps
                                // from -1 to 1, the first figlio, and 0 extra members are
                                // subtracted below. Otherwise it moves to 0, the coniuge, and 1 is
                                // subtracted. Example: titolare plus two figli and no coniuge
                                // gives a total of 3, index 1 and limit 3 - 1 - 0 = 2, so UC40
                                // shows figlio 1.
                                if ((indiceNucleo == -1) &&
                                    (!dataPacket.Dichiarazione.EsisteConuige()))
                                {
                                    indiceNucleo++;
                                    indiceNucleo++;
                                    numeroFamiliariDichiarazione = 0;
                                }
                                else
                                {
                                    indiceNucleo++;
                                    numeroFamiliariDichiarazione = 1;
                                }

                                // Going past the last member leads to confirmation. Example:
                                // coniuge plus one figlio gives a total of 3. Indices 0 and 1 stay
                                // within 3 - 1 - 1 = 1, and the next step to 2 jumps to UC5.
                                if (indiceNucleo > dataPacket.Dichiarazione.TotaleComponentiDichiarazione() - 1 - numeroFamiliariDichiarazione)
                                {
                                    this.impostaUC5();
                                }
                                else
                                {
                                    this.impostaUC40();
                                }
                            }
                            else
                            {
                                this.impostaUC5();
                            }
                        }
                    }
                    else if (tasto == INDIETRO)
                    {
                        //Back
                        if (dataPacket.Dichiarazione.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1")
                        {
                            impostaUC3();
                        }

                        else
                        {
                            impostaUC2();
                        }
                    }

                    break;

                case FormViews.UC40_Familiare:
                    if (tasto == SALVA_AVANTI)
                    {
                        if (uc40_Familiare.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA_E_CONTINUA))
                        {
                            // The tree node of the member just saved has tag TAG_BASE_CONIUGE +
                            // indiceNucleo, for example 42 for figlio 2.
                            this.setNodeIcon(TAG_BASE_CONIUGE + indiceNucleo, OK_NODE_IMG_INDEX);

                            // The limit below equals the number of figli in both cases, because
                            // figlio n uses index n. Without a coniuge the total is 1 + F, so the
                            // limit is F; with one the total is 2 + F, and 2 + F - 1 - 1 = F.
                            if (dataPacket.Dichiarazione.EsisteConuige() == false)
                            {
                                numeroFamiliariDichiarazione = 0;
                            }
                            else
                            {
                                numeroFamiliariDichiarazione = 1;
                            }
                            indiceNucleo++;

                            //se ho terminato i dettagli del nucleo vado alla conferma
                            if (indiceNucleo > dataPacket.Dichiarazione.TotaleComponentiDichiarazione() - 1 - numeroFamiliariDichiarazione)
                            {
                                //to confirm
                                this.impostaUC5();
                            }
                            else
                            {
                                this.impostaUC40();
                            }
                        }
                    }

                    else if (tasto == INDIETRO)
                    {
                        // Going back from figlio 1 with no coniuge steps over slot 0 and lands on
                        // -1, which returns to the titolare step.
                        if (indiceNucleo == 1 && (!dataPacket.Dichiarazione.EsisteConuige()))
                        {
                            indiceNucleo--;
                            indiceNucleo--;
                        }
                        else
                        {
                            indiceNucleo--;
                        }

                        if (indiceNucleo < 0)
                        {
                            impostaUC4();
                        }
                        else
                        {
                            impostaUC40();
                        }
                    }
                    break;

                case FormViews.UC5_Conferma:
                    if (tasto == SALVA_AVANTI)
                    {
                        if (uc5_Conferma.validaEsalva(finestraErrori, UC_Step.TipoSalva.SALVA_E_CONTINUA))
                        {
                            setNodeIcon(TAG_NODO_CONFERMA, OK_NODE_IMG_INDEX);
                        }
                    }
                    else if (tasto == INDIETRO)
                    {
                        // From confirmation, a declaration whose only member is the titolare goes
                        // back to UC4. Otherwise indiceNucleo is set to the last member: a total
                        // of 3 without a coniuge gives 3 - 1 - 0 = 2, figlio 2.
                        if (dataPacket.Dichiarazione.TotaleComponentiDichiarazione() - 1 == 0)
                        {
                            impostaUC4();
                        }
                        else
                        {
                            if (dataPacket.Dichiarazione.EsisteConuige() == false)
                            {
                                numeroFamiliariDichiarazione = 0;
                            }
                            else
                            {
                                numeroFamiliariDichiarazione = 1;
                            }
                            indiceNucleo = dataPacket.Dichiarazione.TotaleComponentiDichiarazione() - 1 - numeroFamiliariDichiarazione;

                            impostaUC40();
                        }
                    }
                    break;
            }
        }
        #endregion

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Dialog texts come from Program.ErroriEsiti.ListaEsiti by code. Only a Yes answer
            // closes the form, and closing runs frmSollecitoTree_FormClosed.
            DialogResult dr = MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F019"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                chiudiForm();
            }
        }

        #region Navigation

        private void btnAvanti_Click(object sender, EventArgs e)
        {
            // All three footer buttons ask for the error window (finestraErrori true); they differ
            // only in the action key.
            navigaTramiteBottoni_NEW(SALVA_AVANTI, true);
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            navigaTramiteBottoni_NEW(SALVA, true);
        }

        private void btnIndietro_Click(object sender, EventArgs e)
        {
            navigaTramiteBottoni_NEW(INDIETRO, true);
        }
        #endregion

        private void btnControlla_Click(object sender, EventArgs e)
        {
            // Only impostaUC5 makes btnControlla visible, so this runs while the confirmation
            // control is on screen.
            this.uc5_Conferma.controllaDic();
        }

        private void btnChiudi_Click(object sender, EventArgs e)
        {
            // After a Yes, the Matricola step is docked first and only then asked to clear the
            // declaration. The header label goes back to an empty matricola.
            DialogResult dr = MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F005"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                this.impostaUC1();          //la nuova matricola
                this.lblInfoMatricola.Text = "Matricola: ";
                uc1_Matricola.resetDichiarazione();
            }
        }

        private void btnModifica_Click(object sender, EventArgs e)
        {
            // Returns a declaration to draft state B in two ways. An open one (A) only has its
            // flags and tree icons changed. A transmitted or closed one (T or C) also has its
            // cancellation fields reset and is saved at once. Any other value of
            // FLAGSTATOLAVORAZIONE makes the button do nothing.
            if (dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A")   //è aperta
            {
                DialogResult dr = MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F020"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    lblCurrentFase.Text = "Dichiarazione in Bozza";
                    dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE = "B";
                    dataPacket.DichiarazioneReddituale.ModificaDic = true;

                    BusinessEntityLayer.GestioneTreeView.Navigazione currNav =
                         DichiarazioniReddituali.Program.GestoreNav_ACQ.getSelectedNav();


                    UC_Step ucc = null;
                    if (currNav != null)
                    {
                        // Only the controls of the step on screen are enabled here; the other
                        // steps are not touched.
                        ucc = decodeUC(currNav.TAGNODO);
                        if (ucc != null)
                        {
                            //abilita i controlli sullo step corrente
                            ucc.abilitaControlli(true);
                            //setto a "da salvare" il nodo corrente
                            currNav.image = 0;

                            //setto a da salvare il nodo conferma
                            DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView.Navigazione confTreeView =
                                Program.GestoreNav_ACQ.getConfermaNav();
                            // image 0 is EDIT_NODE_IMG_INDEX. Neither this icon nor the one set on
                            // the current node shows until aggiornaTreeView runs below.
                            if (confTreeView != null)
                            {
                                confTreeView.image = 0;
                            }

                            //abilita rimuovi familiari se sollecito
                            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
                            {
                                // For campaign type 2, the remove button is enabled only when the
                                // current node is the titolare, the coniuge or a figlio.
                                switch (currNav.TAGNODO)
                                {
                                    case "TIT":
                                    case "CON":
                                    case "FIG":
                                        btnRimuoviFamiliare.Enabled = true;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            DichiarazioniReddituali.Program.GestoreNav_ACQ.aggiornaTreeView();
                        }
                        else
                        {
                            this.lblStatus.Text = "Nodo Selezionato non trovato!";
                        }
                    }
                    else
                    {
                        this.lblStatus.Text = "Nessun Nodo Selezionato!";
                    }
                }
            }
            else if (( dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T"
                    ||dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
                    ) //è bloccata 
            {
                DialogResult dr = MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F020"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    lblCurrentFase.Text = "Dichiarazione in Bozza";
                    dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE = "B";
                    // Unblocking also clears the cancellation: FLAGANNULLATA becomes N and
                    // TIPOANNULLAMENTO empty. On the Dichiarazione step the cancellation section
                    // is hidden as well.
                    dataPacket.DichiarazioneReddituale.FLAGANNULLATA = "N";
                    dataPacket.DichiarazioneReddituale.TIPOANNULLAMENTO = string.Empty;
                    dataPacket.DichiarazioneReddituale.ModificaDic = true;

                    BusinessEntityLayer.GestioneTreeView.Navigazione currNav =
                         DichiarazioniReddituali.Program.GestoreNav_ACQ.getSelectedNav();


                    UC_Step ucc = null;
                    if (currNav != null )
                    {
                        ucc = decodeUC(currNav.TAGNODO);
                        if (ucc != null)
                        {
                            //abilita i controlli sullo step corrente
                            ucc.abilitaControlli(true);

                            //setto a "da salvare" il nodo corrente
                            currNav.image = 0;

                            //setto a da salvare il nodo conferma
                            DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView.Navigazione confTreeView =
                                Program.GestoreNav_ACQ.getConfermaNav();
                            if (confTreeView != null)
                            {
                                confTreeView.image = 0;
                            }

                            //abilita rimuovi familiari se sollecito
                            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
                            {
                                switch (currNav.TAGNODO)
                                {
                                    case "TIT":
                                    case "CON":
                                    case "FIG":
                                        btnRimuoviFamiliare.Enabled = true;
                                        break;
                                    default:
                                        break;

                                }
                            }

                            if (currNav.TAGNODO == "DIC")
                            {
                                uc2_Dichiarazione.rendiVisibileAnnullamento(false);
                            }

                            DichiarazioniReddituali.Program.GestoreNav_ACQ.aggiornaTreeView();


                            int codiceEsito ;
                            // Saved with the phase the declaration already has. A returned code of
                            // 1 is handled as failure with message F025. Any other value counts as
                            // success: the button caption returns to Modifica and the phase
                            // becomes M.
                            codiceEsito = dataPacket.DichiarazioneReddituale.SalvaDichiarazione(dataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE);

                            if (codiceEsito != 1)
                            {
                                btnModifica.Text = NOME_TASTO_MODIFICA;
                                lblStatus.Text = "Dichiarazione Sbloccata";
                                dataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE = "M";
                            }
                            else
                            {
                                MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F025"].ToString(), "Attenzione",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                        else
                        {
                            this.lblStatus.Text = "Nodo Selezionato non trovato!";
                        }
                    }
                    else
                    {
                        this.lblStatus.Text = "Nessun Nodo Selezionato!";
                    }
                }
            }
        }

        private void btnCancella_Click(object sender, EventArgs e)
        {
            // Deletion needs confirmation F018. On success the form returns to an empty Matricola
            // step; on failure only the status line reports it and the current step stays.
            DialogResult dr = MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F018"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                bool esito = dataPacket.DichiarazioneReddituale.CancellaDichiarazione_NEW();
                if (esito)
                {
                    MessageBox.Show(this, "Dichiarazione cancellata con successo!", "Attenzione",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Same reset as Nuova Matricola: the Matricola step is docked, the header
                    // label cleared and the declaration reset through uc1_Matricola.
                    impostaUC1();
                    this.lblInfoMatricola.Text = "Matricola: ";
                    uc1_Matricola.resetDichiarazione();
                }
                else
                {
                    this.lblStatus.Text = "NON è stato possibile cancellare la Dichiarazione (Codice 0902)";
                }
            }
        }

        private void btnStampa_Click(object sender, EventArgs e)
        {
            Stampa();
        }

        private void btnAggiungiFamiliare_Click(object sender, EventArgs e)
        {
            // Opens the add-member dialog modally, owned by this form. No data is passed to it
            // here and nothing is refreshed after it closes.
            frmAggiungiFamiliare form = new frmAggiungiFamiliare();
            form.ShowDialog(this);
        }

        private void rimuoviFamiliareOrdinaria()
        {
            // Removal for campaign type 1. The selected titolare, coniuge or figlio keeps its
            // place in the nucleus and its tree node, but its stored data is deleted. The Soggetto
            // is emptied and refilled with identity fields only, and then the declaration is
            // saved.
            DialogResult dr = MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F021"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // The buttons stay disabled for the whole operation and are enabled again at the
                // end on every path after the confirmation.
                this.enableFormButton(false);
                BusinessEntityLayer.GestioneTreeView.Navigazione currentNav = null;
                currentNav = DichiarazioniReddituali.Program.GestoreNav_ACQ.getSelectedNav();
                if (currentNav != null)
                {
                    
                    if (currentNav.TAGNODO == "TIT" ||
                    currentNav.TAGNODO == "FIG" ||
                    currentNav.TAGNODO == "CON")
                    {

                        int indexExt = currentNav.Indice;
                        // The node's Indice is the key into the nucleus. A null result ends in the
                        // generic F022 error.
                        Soggetto   sogRimosso = dataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexExt);
                        if (sogRimosso != null)
                        {
                            // Starting from true and AND-ing keeps one success flag that further
                            // steps could also clear; here it equals the result of
                            // CancellaSoggetto.
                            Boolean rimuoviSoggetto = true;
                            String tipoSoggetto = sogRimosso.TIPOSOGGETTO;
                            //svuoto l'oggetto
                            rimuoviSoggetto &= sogRimosso.CancellaSoggetto();
                            // The Soggetto is reset and its income list reloaded from ID_RIGHI
                            // whether or not the deletion succeeded.
                            sogRimosso.resetSoggetto();
                            //ricarico i flag
                            System.Data.DataSet sole = Soggetto.recuperaElencoRedditi(dataPacket.DichiarazioneReddituale.ID_RIGHI);
                            sogRimosso.ValorizzaElencoRedditi(sole, dataPacket.DichiarazioneReddituale.MATRICOLA.FlagLavoroAutonomo.Key.ToString());

                            if (rimuoviSoggetto)
                            {
                                switch (tipoSoggetto)
                                {
                                    // After the reset the member gets back matricola, type,
                                    // campaign year and campaign type. Only the titolare also gets
                                    // the codice fiscale; removing it also clears the
                                    // declaration's contact fields and sets the Dichiarazione node
                                    // back to the edit icon.
                                    case "T":
                                        sogRimosso.MATRICOLA = dataPacket.DichiarazioneReddituale.MATRICOLA.MatricolaCompleta;
                                        sogRimosso.TIPOSOGGETTO = "T";
                                        sogRimosso.ANNOCAMPAGNA = dataPacket.DichiarazioneReddituale.ANNOCAMPAGNA;
                                        sogRimosso.TIPOCAMPAGNA = dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA;
                                        sogRimosso.CODICEFISCALE = dataPacket.DichiarazioneReddituale.MATRICOLA.CodiceFiscale.Valore;
                                        //svuoto i campi email telefono
                                        dataPacket.DichiarazioneReddituale.EMAIL = string.Empty;
                                        dataPacket.DichiarazioneReddituale.PEC = string.Empty;
                                        dataPacket.DichiarazioneReddituale.TELEFONO = string.Empty;
                                        dataPacket.DichiarazioneReddituale.CELLULARE = string.Empty;
                                        //reset navigazione
                                        BusinessEntityLayer.GestioneTreeView.Navigazione decNav = DichiarazioniReddituali.Program.GestoreNav_ACQ.getDichiarazioneNav();
                                        if (decNav != null)
                                        {
                                            decNav.image = 0;
                                        }
                                        break;
                                    case "C":
                                        sogRimosso.MATRICOLA = dataPacket.DichiarazioneReddituale.MATRICOLA.MatricolaCompleta;
                                        sogRimosso.TIPOSOGGETTO = "C";
                                        sogRimosso.ANNOCAMPAGNA = dataPacket.DichiarazioneReddituale.ANNOCAMPAGNA;
                                        sogRimosso.TIPOCAMPAGNA = dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA;


                                        break;
                                    case "F":
                                        sogRimosso.MATRICOLA = dataPacket.DichiarazioneReddituale.MATRICOLA.MatricolaCompleta;
                                        sogRimosso.TIPOSOGGETTO = "F";
                                        sogRimosso.ANNOCAMPAGNA = dataPacket.DichiarazioneReddituale.ANNOCAMPAGNA;
                                        sogRimosso.TIPOCAMPAGNA = dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA;


                                        break;
                                    default:
                                        break;

                                }
                                // inizializza is called on the node's step control before the
                                // save. If the tag maps to no control, nothing is saved and F022
                                // is shown.
                                UC_Step ucc = decodeUC(currentNav.TAGNODO);
                                if (ucc != null)
                                {
                                    ucc.inizializza();

                                    currentNav.image = 0;
                                    // Result 1 is the failure case and shows F023; any other value
                                    // moves the phase to M.
                                    int risultato = dataPacket.DichiarazioneReddituale.SalvaDichiarazione(dataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE);
                                    if (risultato != 1)
                                    {
                                        dataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE = "M";
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F023"].ToString(), "Attenzione",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }

                                }
                                else
                                {
                                    MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, DichiarazioniReddituali.Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, DichiarazioniReddituali.Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, DichiarazioniReddituali.Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(this, DichiarazioniReddituali.Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Runs for every outcome once the user has answered Yes, so icons set in this
                // method reach the tree.
                Program.GestoreNav_ACQ.aggiornaTreeView();
                this.enableFormButton(true);
            }
        }

        private void rimuoviFamiliareSollecito()
        {
            // Removal for campaign type 2. The member is deleted from storage and dropped from
            // both the nucleus and the navigation list. The TIT, CON or FIGLI counters on the
            // declaration are updated, a figlio's removal renumbers the remaining figli labels,
            // and the declaration is saved.
            DialogResult dr = MessageBox.Show(global::DichiarazioniReddituali.Program.ErroriEsiti.ListaEsiti["F021"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                this.enableFormButton(false);
                BusinessEntityLayer.GestioneTreeView.Navigazione currentNav = null;
                currentNav = Program.GestoreNav_ACQ.getSelectedNav();
                if (currentNav != null)
                {

                    // Only TIT, FIG and CON nodes can be removed. A coniuge can go only while
                    // FunzioniUC.coniugeToccabile allows it; otherwise a message tells the user to
                    // remove the titolare first.
                    if (currentNav.TAGNODO == "TIT" ||
                    currentNav.TAGNODO == "FIG" ||
                    currentNav.TAGNODO == "CON")
                    {
                        //non è possibile eliminare il coniuge tranne se con coniuge non è toccabile
                        if ((
                            currentNav.TAGNODO == "TIT" ||
                            currentNav.TAGNODO == "FIG") ||
                        (currentNav.TAGNODO == "CON" && DichiarazioniReddituali.BusinessLogicLayer.FunzioniUC.coniugeToccabile(dataPacket.DichiarazioneReddituale)))
                        {
                            int indexExt = currentNav.Indice;
                            Soggetto sogRimosso = dataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexExt);
                            if (sogRimosso != null)
                            {
                                Boolean rimuoviSoggetto = true;
                                String tipoSoggetto = sogRimosso.TIPOSOGGETTO;
                                //svuoto l'oggetto
                                rimuoviSoggetto &= sogRimosso.CancellaSoggetto();
                                // The nucleus and the navigation list are both cut by the same
                                // Indice. Only the results of CancellaSoggetto and
                                // rimuoviSogFromNav feed rimuoviSoggetto; the nucleus removal
                                // happens whatever they return.
                                dataPacket.DichiarazioneReddituale.Nucleo.eliminaComponenteByIndex(indexExt);
                                //elimina il nodo
                                rimuoviSoggetto &= Program.GestoreNav_ACQ.rimuoviSogFromNav(indexExt, true);

                                if (rimuoviSoggetto)
                                {
                                    switch (tipoSoggetto)
                                    {
                                        case "T":
                                            //imposto il campo della tabella dichiarazioni
                                            dataPacket.DichiarazioneReddituale.TIT = "N";

                                            dataPacket.DichiarazioneReddituale.EMAIL = string.Empty;
                                            dataPacket.DichiarazioneReddituale.PEC = string.Empty;
                                            dataPacket.DichiarazioneReddituale.TELEFONO = string.Empty;
                                            dataPacket.DichiarazioneReddituale.CELLULARE = string.Empty;

                                            BusinessEntityLayer.GestioneTreeView.Navigazione decNav = Program.GestoreNav_ACQ.getDichiarazioneNav();
                                            if (decNav != null)
                                            {
                                                decNav.image = 0;
                                            }
                                            break;
                                        case "C":
                                            // CON holds the coniuge count as a string; removing
                                            // the coniuge sets it to "0".
                                            dataPacket.DichiarazioneReddituale.CON = "0";
                                            break;
                                        case "F":

                                            // FIGLI must hold a decimal integer for Int32.Parse.
                                            // An empty or null value leaves counts and labels
                                            // alone, and a count of 0 is not lowered further.
                                            string fig = dataPacket.DichiarazioneReddituale.FIGLI;
                                            if (!string.IsNullOrEmpty(fig))
                                            {
                                                Int32 numeroFiglio = Int32.Parse(fig);

                                                if (numeroFiglio > 0)
                                                {
                                                    numeroFiglio--;
                                                    dataPacket.DichiarazioneReddituale.FIGLI = numeroFiglio.ToString();

                                                    BusinessEntityLayer.GestioneTreeView.Navigazione nucleoFamNav =
                                                        Program.GestoreNav_ACQ.getNucleoFamNav();
                                                    if (nucleoFamNav != null)
                                                    {
                                                        int ordinalFiglio = 1;  //conteggio figli per scrivere nella treeview

                                                        // Renumbers the remaining FIG nodes from 1 in their
                                                        // current order. Each Nome and Descrizione keeps its
                                                        // text up to and including the first '.', then gets
                                                        // the new number and three spaces. After "Figlio
                                                        // n.2" is removed, "Figlio n.3" becomes "Figlio n.2
                                                        // ". A label without '.' gives IndexOf -1, so
                                                        // Substring(0, 0) leaves only the number.
                                                        foreach (var item in nucleoFamNav.Figlio)
                                                        {
                                                            if (item.TAGNODO == "FIG")
                                                            {
                                                                int lun = item.Nome.Length;
                                                                int lun2 = item.Descrizione.Length;

                                                                int in1 = item.Nome.IndexOf('.');
                                                                int in2 = item.Descrizione.IndexOf('.');

                                                                string sub1 = item.Nome.Substring(0, in1 + 1);
                                                                string sub2 = item.Descrizione.Substring(0, in2 + 1);

                                                                item.Nome = sub1 + (ordinalFiglio) + "   ";
                                                                item.Descrizione = sub2 + (ordinalFiglio) + "   ";

                                                                ordinalFiglio++;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    }
                                                }
                                            }

                                            break;
                                            
                                        default:
                                            break;
                                    }

                                    //salva
                                    BusinessEntityLayer.GestioneTreeView.Navigazione nucOrSav =
                                            Program.GestoreNav_ACQ.getSelectedNav();
                                    // The node the navigation manager reports as selected after
                                    // the removal is docked. If it is Imposta Nucleo its icon goes
                                    // back to edit, since that step holds the coniuge and figli
                                    // counts just changed.
                                    if (nucOrSav != null)
                                    {
                                        if (nucOrSav.TAGNODO == "IMN")
                                        {
                                            nucOrSav.image = 0;
                                        }
                                        impostaUC(nucOrSav);
                                        // As in the ordinary removal, result 1 shows F023 and any
                                        // other result sets the phase to M.
                                        int risultato = dataPacket.DichiarazioneReddituale.SalvaDichiarazione(dataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE);
                                        if (risultato != 1)
                                        {
                                            dataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE = "M";
                                        }
                                        else
                                        {
                                            MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F023"].ToString(), "Attenzione",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F022"]
                                            .ToString(), "Attenzione",MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }

                            }
                            else
                            {
                                    MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                           MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "Il coniuge non può essere rimosso dai soggetti sollecitati. È legato al titolare! rimuovere prima il titolare.", "Attenzione",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(this, DichiarazioniReddituali.Program.ErroriEsiti.ListaEsiti["F022"].ToString(), "Attenzione",
                                   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // The whole TreeView is rebuilt from ElencoNavigazione instead of only refreshed,
                // since rimuoviSogFromNav may have taken a node out of the navigation list.
                Program.GestoreNav_ACQ.impostaTreeViewDaNavigazione(Program.GestoreNav_ACQ.Tree, null, Program.GestoreNav_ACQ.ElencoNavigazione,true);
                this.enableFormButton(true);
            }
        }

        private void btnRimuoviFamiliare_Click(object sender, EventArgs e)
        {
            // Campaign type 1 empties the member in place and type 2 removes it; any other value
            // does nothing.
            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1")
            {
                rimuoviFamiliareOrdinaria();
            }
            else if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                rimuoviFamiliareSollecito();
            }
        }

        #region Impostazione UC

        /// <summary>
        /// Docks the Matricola step. Avanti and Salva start disabled; uc1_Matricola enables them
        /// through the ENABLE_TASTO_AVANTI and ENABLE_TASTO_SALVA notifications. Indietro is hidden
        /// because no step comes before this one.
        /// </summary>
        private void impostaUC1()
        {
            //evita nullReferenceException
            if (uc1_Matricola == null)
            {
                //instanzio e pongo le liste di UC
                uc1_Matricola = new UC1_Matricola(dataPacket);
                setUC1_Listeners();
            }

            this.UC_CorrenteEnum = FormViews.UC1_Matricola;
            this.UC_Corrente = this.uc1_Matricola;

            panel_body.DockControl(uc1_Matricola);          

            this.btnIndietro.Visible = false;
            this.btnAvanti.Visible = true;
            this.btnAvanti.Enabled = false;
            this.btnAvanti.Text = TASTO_AVANTI;
            lblCurrentState.Text = uc1_Matricola.NomeStep;

            //navigation
            btnAggiungiFamiliare.Enabled = false;
            btnRimuoviFamiliare.Enabled = false;
            btnControlla.Visible = false;
            btnChiudi.Visible = true;
            btnSalva.Text = TASTO_SALVA;
            btnSalva.Enabled = false;

            // inizializza runs after the buttons are set, so any notification it sends to enable
            // them overrides the defaults above.
            uc1_Matricola.inizializza();

            // The family buttons are shown only for campaign type 2. For a value other than "1" or
            // "2" their visibility is left as it was.
            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1")
            {
                btnAggiungiFamiliare.Visible = false;
                btnRimuoviFamiliare.Visible = false;
            }
            else if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                btnAggiungiFamiliare.Visible = true;
                btnRimuoviFamiliare.Visible = true;
            }

            if (dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                btnModifica.Text = NOME_TASTO_SBLOCCA;
            }
            else
            {
                btnModifica.Text = NOME_TASTO_MODIFICA;
            }
        }

        /// <summary>
        /// Docks the Dichiarazione step with Avanti and Salva enabled. The family buttons and the
        /// Modifica caption follow the same campaign and state rules as impostaUC1.
        /// </summary>
        private void impostaUC2()
        {
            //evita nullReferenceException
            if (uc2_Dichiarazione == null)
            {
                this.uc2_Dichiarazione = new UC2_Dichiarazione(dataPacket);
                setUC2_Listeners();
            }

            this.UC_CorrenteEnum = FormViews.UC2_Dichiarazione;
            this.UC_Corrente = this.uc2_Dichiarazione;
            this.panel_body.DockControl(this.uc2_Dichiarazione);

            btnIndietro.Visible = true;
            btnAvanti.Visible = true;
            btnAvanti.Text = TASTO_AVANTI;            
            btnAvanti.Enabled = true;
            lblCurrentState.Text = uc2_Dichiarazione.NomeStep;

            //navigation
            btnAggiungiFamiliare.Enabled = false;
            btnRimuoviFamiliare.Enabled = false;
            btnControlla.Visible = false;
            btnChiudi.Visible = true;
            btnSalva.Text = TASTO_SALVA;
            btnSalva.Enabled = true;

            // inizializza runs after the buttons are set, so any notification it sends can
            // override them.
            uc2_Dichiarazione.inizializza();
            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1")
            {
                btnAggiungiFamiliare.Visible = false;
                btnRimuoviFamiliare.Visible = false;
            }
            else if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                btnAggiungiFamiliare.Visible = true;
                btnRimuoviFamiliare.Visible = true;
            }

            if (dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                btnModifica.Text = NOME_TASTO_SBLOCCA;
            }
            else
            {
                btnModifica.Text = NOME_TASTO_MODIFICA;
            }
            
        }

        /// <summary>
        /// Docks the Imposta Nucleo step. Unlike impostaUC2, it initialises the control before
        /// docking it.
        /// </summary>
        private void impostaUC3()
        {
            //evita nullReferenceException
            if (uc3_ImpostaNucleo == null)
            {
                uc3_ImpostaNucleo = new UC3_ImpostaNucleo(dataPacket);
                setUC3_Listeners();
            }

            this.UC_CorrenteEnum = FormViews.UC3_ImpostaNucleo;
            this.UC_Corrente = this.uc3_ImpostaNucleo;

            // Button states set after this call replace anything inizializza may have sent through
            // notifications.
            this.uc3_ImpostaNucleo.inizializza();

            panel_body.DockControl(uc3_ImpostaNucleo);

            btnIndietro.Visible = true;
            btnAvanti.Visible = true;
            btnAvanti.Text = TASTO_AVANTI;
            btnAvanti.Enabled = true;
            lblCurrentState.Text = uc3_ImpostaNucleo.NomeStep;

            //navigation
            btnAggiungiFamiliare.Enabled = false;
            btnRimuoviFamiliare.Enabled = false;
            btnControlla.Visible = false;
            btnSalva.Text = TASTO_SALVA;
            btnSalva.Enabled = true;
            btnChiudi.Visible = true;

            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1")
            {
                btnAggiungiFamiliare.Visible = false;
                btnRimuoviFamiliare.Visible = false;
            }
            else if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                btnAggiungiFamiliare.Visible = true;
                btnRimuoviFamiliare.Visible = true;
            }

            if (dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                btnModifica.Text = NOME_TASTO_SBLOCCA;
            }
            else
            {
                btnModifica.Text = NOME_TASTO_MODIFICA;
            }
        }

        /// <summary>
        /// Docks the Titolare step and resets indiceNucleo to -1, the titolare position used by
        /// impostaUC40 and OnFormViewChanged.
        /// </summary>
        private void impostaUC4()
        {
            //evita nullReferenceException
            if (uc4_Titolare == null)
            {
                uc4_Titolare = new UC4_Titolare(dataPacket);
                setUC4_Listeners();
            }

            this.UC_CorrenteEnum = FormViews.UC4_Titolare;
            this.UC_Corrente = this.uc4_Titolare;
            indiceNucleo = -1;

            this.uc4_Titolare.inizializza();

            panel_body.DockControl(uc4_Titolare);

            btnIndietro.Visible = true;
            btnAvanti.Visible = true;
            btnAvanti.Text = TASTO_AVANTI;
            btnAvanti.Enabled = true;
            lblCurrentState.Text = uc4_Titolare.NomeStep;

            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1")
            {
                btnAggiungiFamiliare.Visible = false;
                btnRimuoviFamiliare.Visible = false;
            }
            else if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                btnAggiungiFamiliare.Visible = true;
                btnRimuoviFamiliare.Visible = true;
            }

            //navigation
            btnAggiungiFamiliare.Enabled = false;
            // btnRimuoviFamiliare.Enabled is not set here. It keeps its last value until
            // uc4_Titolare sends ABILITA_TASTO_RIMUOVI_FAM.
            btnControlla.Visible = false;
            btnSalva.Text = TASTO_SALVA;
            btnSalva.Enabled = true;
            btnChiudi.Visible = true;

            if (dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                btnModifica.Text = NOME_TASTO_SBLOCCA;
            }
            else
            {
                btnModifica.Text = NOME_TASTO_MODIFICA;
            }
        }

        /// <summary>
        /// Imposta UC40 tra bottoni
        /// </summary>
        /// <param name="indexFam">index del familiare nella navigazione</param>
        /// <param name="tag_fam">tag del familiare nella navigazione</param>
        private void impostaUC40_NEW(int indexFam, string tag_fam)
        {
            // Docks the family-member step for the node at indexFam and tag_fam, as chosen by
            // impostaUC from the navigation tree. CON marks the control as coniuge, FIG as a
            // figlio with a number for the status label, and any other tag as not coniuge.
            if (uc40_Familiare == null)
            {
                uc40_Familiare = new UC40_Familiare(dataPacket);
                setUC40_Listeners();
            }

            // indexFam is assigned before inizializza runs further down.
            uc40_Familiare.indexFam = indexFam;
            switch (tag_fam)
            {
                case "CON" :
                    uc40_Familiare.IsConiuge = true;
                    lblCurrentState.Text = "Inserimento Dati del Coniuge";
                    break;

                case "FIG" :
                    uc40_Familiare.IsConiuge = false;
                    // Turns the navigation index into a figlio number by discounting the titolare
                    // and coniuge slots. With both present, an Indice of 2 gives 2 - 1 - 1 + 1 =
                    // 1, "Figlio n.1". With only a titolare the same Indice gives 2.
                    int index = indexFam;
                    if (dataPacket.DichiarazioneReddituale.EsisteTitolare())
                    {
                        index--;
                    }
                    if (dataPacket.DichiarazioneReddituale.EsisteConuige())
                    {
                        index--;
                    }
                    index++;            //non ho contato il figlio corrente
                    lblCurrentState.Text = "Inserimento Dati del Figlio n." + index;
                    break;

                default :
                    uc40_Familiare.IsConiuge = false;
                    break;

            }
            
            uc40_Familiare.inizializza();

            panel_body.DockControl(uc40_Familiare);
            
            btnIndietro.Visible = true;
            btnAvanti.Visible = true;
            btnAvanti.Text = TASTO_AVANTI;
            btnAvanti.Enabled = true;
            
            //navigation
            btnAggiungiFamiliare.Enabled = false;
            btnControlla.Visible = false;
            btnChiudi.Visible = true;
            btnSalva.Text = TASTO_SALVA;
            btnSalva.Enabled = true;
            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1")
            {
                btnAggiungiFamiliare.Visible = false;
                btnRimuoviFamiliare.Visible = false;
            }
            else if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                btnAggiungiFamiliare.Visible = true;
                btnRimuoviFamiliare.Visible = true;
            }

            if (dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                btnModifica.Text = NOME_TASTO_SBLOCCA;
            }
            else
            {
                btnModifica.Text = NOME_TASTO_MODIFICA;
            }
        }

        private void impostaUC40()
        {
            // Docks the family-member step from the field indiceNucleo instead of a navigation
            // node. The index and the coniuge flag are written into DatiScatenati.UC40_Data before
            // inizializza runs.
            if (uc40_Familiare == null)
            {
                uc40_Familiare = new UC40_Familiare(dataPacket);
                setUC40_Listeners();
            }

            this.UC_CorrenteEnum = FormViews.UC40_Familiare;
            this.UC_Corrente = this.uc40_Familiare;

            dataPacket.DatiScatenati.UC40_Data.IndiceNucleo = indiceNucleo;          

            // 0 marks the coniuge and 1 or more a figlio. A negative index leaves the IsConiuge
            // already in UC40_Data unchanged.
            if (indiceNucleo >= 1)
            {
                dataPacket.DatiScatenati.UC40_Data.IsConiuge = false;
            }
            else if (indiceNucleo == 0)
            {
                dataPacket.DatiScatenati.UC40_Data.IsConiuge = true;
            }

            uc40_Familiare.inizializza();
            // The label reads the control's own IsConiuge after inizializza. For a figlio it uses
            // indiceNucleo as the number, so 2 gives "Figlio n.2".
            if (uc40_Familiare.IsConiuge)
            {
                lblCurrentState.Text = "Inserimento Dati del Coniuge";
            }
            else
            {
                lblCurrentState.Text = "Inserimento Dati del Figlio n." + indiceNucleo.ToString();
            }

            panel_body.DockControl(uc40_Familiare);

            btnIndietro.Visible = true;
            btnAvanti.Visible = true;
            btnAvanti.Text = TASTO_AVANTI;
            btnAvanti.Enabled = true;

            //navigation
            btnAggiungiFamiliare.Enabled = true;  
            btnRimuoviFamiliare.Enabled = true;
            btnControlla.Visible = false;
            btnSalva.Text = TASTO_SALVA;
            btnSalva.Enabled = true;
            btnChiudi.Visible = true;
           
        }

        private void impostaUC5()
        {
            // Docks the confirmation step. Avanti is hidden, Controlla is shown, and btnSalva
            // becomes Convalida and stays disabled until uc5_Conferma sends
            // ABILITA_TASTO_CONVALIDA. Pressing it then goes through navigaTramiteBottoni_NEW with
            // SALVA.
            if (uc5_Conferma == null)
            {
                uc5_Conferma = new UC5_Conferma(dataPacket);
                setUC5_Listeners();
            }

            this.UC_CorrenteEnum = FormViews.UC5_Conferma;
            this.UC_Corrente = this.uc5_Conferma;

            panel_body.DockControl(uc5_Conferma);

            btnIndietro.Visible = true;
            btnAvanti.Text = TASTO_AVANTI;
            btnAvanti.Enabled = false;
            btnAvanti.Visible = false;
            lblCurrentState.Text = uc5_Conferma.NomeStep;

            //navigation
            btnAggiungiFamiliare.Enabled = false;
            btnRimuoviFamiliare.Enabled = false;
            btnControlla.Visible = true;
            btnChiudi.Visible = true;
            btnSalva.Text = TASTO_CONVALIDA;
            btnSalva.Enabled = false;

            uc5_Conferma.inizializza();

            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1")
            {
                btnAggiungiFamiliare.Visible = false;
                btnRimuoviFamiliare.Visible = false;
            }
            else if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                btnAggiungiFamiliare.Visible = true;
                btnRimuoviFamiliare.Visible = true;
            }

            if (dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                btnModifica.Text = NOME_TASTO_SBLOCCA;
            }
            else
            {
                btnModifica.Text = NOME_TASTO_MODIFICA;
            }
        }

        #endregion

       

        #region Navigation button
        /// <summary>
        /// Enables or disables the form-level buttons together. The removal handlers use it to lock
        /// the form while they run, and every step control drives it through ABILITA_TASTI_FORM.
        /// Modifica, Cancella, Controlla, Indietro, Salva, Avanti and Nuova Matricola follow enable
        /// directly; the other buttons are gated below.
        /// </summary>
        private void enableFormButton(Boolean enable)
        {
            this.btnModifica.Enabled = enable;
            this.btnCancella.Enabled = enable;
            // Stampa can be enabled only in state A, T or C. Any other state disables it even when
            // enable is true.
            if (dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A"
                || dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T"
                || dataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                this.btnStampa.Enabled = enable;
            }
            else
            {
                this.btnStampa.Enabled = false;
            }

            // For campaign type 2 with a node selected, Aggiungi is disabled and Rimuovi follows
            // enable only on a TIT, CON or FIG node. With no node selected neither button is
            // touched.
            if (dataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                //RIMUOVI FAMILIARE ABILITATO SOLO PER COMPONENTI
                BusinessEntityLayer.GestioneTreeView.Navigazione currNav =
                Program.GestoreNav_ACQ.getSelectedNav();
                if (currNav != null )
                {
                    switch (currNav.TAGNODO)
                    {
                        case "TIT" :
                        case "CON" :
                        case "FIG" :
                            this.btnAggiungiFamiliare.Enabled = false;
                            this.btnRimuoviFamiliare.Enabled = enable;
                            break;
                        default:
                            this.btnAggiungiFamiliare.Enabled = false;
                            this.btnRimuoviFamiliare.Enabled = false;
                            break;
                    }
                }

            }
            else
            {
                // Outside campaign type 2 only Aggiungi is disabled; Rimuovi keeps its state.
                this.btnAggiungiFamiliare.Enabled = false;
            }

            this.btnControlla.Enabled = enable;
            this.btnIndietro.Enabled = enable;
            this.btnSalva.Enabled = enable;
            this.btnAvanti.Enabled = enable;
            btnChiudi.Enabled = enable;
        }
        #endregion

        //funzione per impostare la ricerca da parte del componente ricercaACQ
        private void impostaDicDaRicerca()
        {
            // Forwards the search values once and blanks them, so a later call does nothing until
            // a caller sets DICHDARICERCA again.
            if (!string.IsNullOrEmpty(DICHDARICERCA))
            {
                this.uc1_Matricola.impostaDicDaRicerca(this.DICHDARICERCA, this.TIPOCAMPAGNADARICERCA, this.ANNOCAMPAGNADARICERCA);
                this.DICHDARICERCA = string.Empty;
                this.TIPOCAMPAGNADARICERCA = string.Empty;
                this.ANNOCAMPAGNADARICERCA = string.Empty;
            }
        }

        /// <summary>
        /// Runs however the form is closed, chiudiForm included. It enables the main window's
        /// button again and replaces Program.ACQUISITORE with a new empty Acquisitore.
        /// </summary>
        private void frmSollecitoTree_FormClosed(object sender, FormClosedEventArgs e)
        {
            //riabilita il bottone della maschera main acq
            Program.Global_MainButtonForm.enableButton(true);
            //azzeramento dati frame


            Program.ACQUISITORE = new BusinessEntityLayer.Acquisitore();
            
        }

        #region Notifica Eventi UCs
        /// <summary>
        /// Metodi di notifica degli eventi UCs
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="par"></param>
        #region UC_Matricola
            public void notifyUC_Matricola(string tipo, Object par)
        {
            // Handles events from uc1_Matricola. Nothing happens if par is null or tipo is empty,
            // and an unknown tipo is ignored. ENABLE_TASTO_AVANTI and ENABLE_TASTO_SALVA carry
            // strings parsed with Boolean.Parse, so they must read true or false in any case. The
            // other ENABLE_ and ABILITA_ events must carry a boxed bool, or the cast throws
            // InvalidCastException.
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "MATRICOLA":
                        // The header shows exactly the text sent, so the sender must include any
                        // "Matricola:" prefix itself.
                        this.lblInfoMatricola.Text = (String)par;
                        break;
                    case "MATRICOLA_ERRATA":
                        // The message goes to lblStatus, the red label in the footer.
                        this.lblStatus.Text = (String)par;
                        break;
                   
                    // par must still be non-null for this to run, although its value is not read.
                    case CHIUDI_FORM_SOLLECITI:                       
                        chiudiForm();
                        break;
                    case "LBL_FASE":
                        this.lblCurrentFase.Text = (String)par;
                        break;
                    case "MATRICOLA_INSERITA_NUOVO_DATAPACKET":
                        // Rebuilds the session around a packet created from the matricola in par.
                        // When creaDatapacketConMatricola returns null, the current packet and
                        // controls stay.
                        DataPacket dataPacketMatricola = DataPacket.creaDatapacketConMatricola((string)par);
                        //nel caso si stia tornando indietro da una funzione dalla scheda ricerca
                        //restituisce il datapacket corretto con nucleo
                        if (dataPacketMatricola != null)
                        {
                            
                            this.dataPacket = dataPacketMatricola;                            

                            // New controls are created on the new packet and registered again. The
                            // control already docked in panel_body is replaced only by the next
                            // impostaUC call.
                            this.instanziaUC(this.dataPacket);
                            this.setUC_Lis();
                        }

                        break;
                    case "ENABLE_TASTO_AVANTI":
                        // A string "False" here disables Avanti, which impostaUC1 left disabled at
                        // the start.
                        this.btnAvanti.Enabled = Boolean.Parse((string)par);
                        break;
                    case "ENABLE_TASTO_SALVA":
                        this.btnSalva.Enabled = Boolean.Parse((string)par);
                        break;
                    case "LBL_VALORE_TIPO_CAMPAGNA":
                        lblValoreTipoCampagna.Text = (string)par;
                        break;
                    case "ENABLE_TASTO_MODIFICA":
                        btnModifica.Enabled = (bool)par;
                        break;
                    case "ENABLE_TASTO_CANCELLA":
                        btnCancella.Enabled = (bool)par;
                        break;
                    case "ENABLE_TASTO_STAMPA":
                        this.btnStampa.Enabled = (bool)par;
                        break;
                    case "ABILITA_TASTI_FORM":
                        // ABILITA_TASTI_FORM goes through enableFormButton, so the campaign and
                        // state rules there apply instead of a plain on or off.
                        enableFormButton((bool)par);
                        break;
                    case "NOME_TASTO_MODIFICA":
                        btnModifica.Text = (string)par;
                        break;
                }

            }
        }
            #endregion

        #region UC_ImpostaNucleo

        /// <summary>
        /// Handles events from uc3_ImpostaNucleo under the same null and empty guard as
        /// notifyUC_Matricola. LBL_STATUS carries a string and the other two events a bool.
        /// </summary>
        public void notifyUC_ImpostaNucleo(string tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "LBL_STATUS":
                        lblStatus.Text = (string)par;
                        break;

                    case "ABILITA_TASTI_FORM":
                        enableFormButton((bool)par);
                        break;
                    case "ENABLE_TASTO_STAMPA":
                         btnStampa.Enabled = (bool)par;
                        break;
                }
            }

        }
        #endregion

        #region UC_Dichiarazione
        /// <summary>
        /// Handles events from uc2_Dichiarazione. LBL_STATUS and LBL_FASE carry strings, the enable
        /// events bools, and any other tipo is ignored.
        /// </summary>
        public void notifyUC_Dichiarazione(string tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "LBL_STATUS":
                        lblStatus.Text = (string)par;
                        break;

                    case "ABILITA_TASTI_FORM":
                        enableFormButton((bool)par);
                        break;
                    case "ENABLE_TASTO_STAMPA":
                        btnStampa.Enabled = (bool)par;
                        break;

                    case "LBL_FASE":
                        lblCurrentFase.Text = (string)par;
                        break;

                    case "ENABLE_TASTO_MODIFICA":
                        btnModifica.Enabled = (bool)par;
                        break;


                }
            }
        }
        #endregion

        #region UC_Titolare
        /// <summary>
        /// Handles events from uc4_Titolare. ABILITA_TASTO_RIMUOVI_FAM is how that step sets the
        /// remove button, which impostaUC4 leaves untouched.
        /// </summary>
        public void notifyUC_Titolare(string tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "LBL_STATUS":
                        lblStatus.Text = (string)par;
                        break;

                    case "ABILITA_TASTI_FORM":
                        enableFormButton((bool)par);
                        break;

                    case "ENABLE_TASTO_STAMPA":
                        btnStampa.Enabled = (bool)par;
                        break;

                    case "ABILITA_TASTO_RIMUOVI_FAM":
                        btnRimuoviFamiliare.Enabled = (bool)par;
                        break;
                }

            }
        }
        #endregion

        #region UC_Familiare
        /// <summary>
        /// Handles events from uc40_Familiare in the same way as those of the titolare step.
        /// </summary>
        public void notifyUC_Familiare(string tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "LBL_STATUS":
                        lblStatus.Text = (string)par;
                        break;

                    case "ABILITA_TASTI_FORM":
                        enableFormButton((bool)par);
                        break;

                    case "ENABLE_TASTO_STAMPA":
                        btnStampa.Enabled = (bool)par;
                        break;

                    
                    case "ABILITA_TASTO_RIMUOVI_FAM":
                        btnRimuoviFamiliare.Enabled = (bool)par;
                        break;

                }

            }
        }
        #endregion

        #region UC_Conferma
        /// <summary>
        /// Handles events from uc5_Conferma. It also drives the Convalida and Controlla buttons and
        /// can ask for a print.
        /// </summary>
        public void notifyUC_Conferma(string tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "LBL_STATUS":
                        lblStatus.Text = (string)par;
                        break;

                    case "ABILITA_TASTI_FORM":
                        enableFormButton((bool)par);
                        break;

                    // Convalida is btnSalva under the caption impostaUC5 gives it, so this event
                    // enables or disables the confirmation action.
                    case "ABILITA_TASTO_CONVALIDA":
                        btnSalva.Enabled = (bool)par;
                        break;

                    case "ENABLE_TASTO_STAMPA":
                        btnStampa.Enabled = (bool)par;
                        break;

                    case "LBL_FASE":
                        lblCurrentFase.Text = (string)par;
                        break;
                    
                    case "ABILITA_TASTO_CONTROLLA":
                        btnControlla.Enabled = (bool)par;
                        break;

                     // STAMPA_DIC still needs a non-null par because of the guard above, even
                     // though par is not read.
                     case "STAMPA_DIC":
                        this.Stampa();
                        break;

                    case "ENABLE_RIMUOVI_FAM":
                        btnRimuoviFamiliare.Enabled = (bool)par;
                        break;

                }
            }
        }
        #endregion
        #endregion

        #region Stampa
        /// <summary>
        /// Prints the declaration in the shared packet with the report that matches
        /// TIPODICHIARAZIONE. Types 3, 4 and 5 each have their own report class, and 1, 7 and 8 use
        /// the complete PDF; any other type prints nothing. Supplier data comes from
        /// Program.FORNITORE.
        /// </summary>
        private void Stampa()
        {
            DichiarazioneReddituale dichReddituale = dataPacket.DichiarazioneReddituale;

            try
            {
                // The ifs are separate but test different values of one field, so a call produces
                // at most one report.
                if (dichReddituale.TIPODICHIARAZIONE == "3")
                {
                    StampaRinuncia2013 rin = new StampaRinuncia2013();
                    rin.fornitore = Program.FORNITORE;
                    rin.TipoUtente = "D";

                    rin.ScriviDocumento(dichReddituale);
                }
                if (dichReddituale.TIPODICHIARAZIONE == "4")
                {
                    StampaDecesso2013 sta = new StampaDecesso2013();
                    sta.fornitore = Program.FORNITORE;
                    sta.TipoUtente = "D";

                    sta.ScriviDocumentoDecesso(dichReddituale);
                }
                if (dichReddituale.TIPODICHIARAZIONE == "5")
                {
                    StampaEspatrio2013 sta = new StampaEspatrio2013();
                    sta.fornitore = Program.FORNITORE;
                    sta.TipoUtente = "D";

                    sta.ScriviDocumento(dichReddituale);
                }
                if (dichReddituale.TIPODICHIARAZIONE == "1" ||
                    dichReddituale.TIPODICHIARAZIONE == "7" ||
                    dichReddituale.TIPODICHIARAZIONE == "8")
                {
                    // The PDF report receives the supplier's name fields, office code and model
                    // label together with the declaration before CreaStampa builds it.
                    Report.StampaCompletaPdf staPdf = new Report.StampaCompletaPdf();
                    staPdf.DenominazioneCAF = Program.FORNITORE.DENOMINAZIONE;
                    staPdf.CognomeLPR = Program.FORNITORE.COGNOME;
                    staPdf.Dich = dichReddituale;                  
                    staPdf.NomeLPR = Program.FORNITORE.NOME;
                    staPdf.UtentePerif = Program.FORNITORE.CODICEUFFICIOFORNITORE;
                    staPdf.Modello = "MOD. CERT. RED/ ";

                    staPdf.CreaStampa();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Tasti Navigazione di nuova generazione
        /// <summary>
        /// Moves to the clicked node if the navigation manager allows it. Only left clicks count,
        /// and the Navigazione is found from the node's parent, depth and position. Blocked or
        /// non-navigable nodes are ignored without a message. Unlike the footer buttons, nothing on
        /// the current step is validated or saved before switching.
        /// </summary>
        private void treeView1_NodeMouseClick_NEW(object sender, TreeNodeMouseClickEventArgs e)
        {
            lblStatus.Text = string.Empty;

            if (e.Button == MouseButtons.Left)
            {
                TreeNode clicked = e.Node;
                clicked.Tag.ToString();
                int livello = clicked.Level;
                int indice = clicked.Index;

                TreeNode parent = clicked.Parent;

                BusinessEntityLayer.GestioneTreeView.Navigazione nodoClicked =
                    Program.GestoreNav_ACQ.getNodoNav(parent, livello, indice); 

                if (nodoClicked != null)
                {
                    if (!nodoClicked.isBlocked)
                    {
                        if (nodoClicked.IsNavigabile)
                        {

                            BusinessEntityLayer.GestioneTreeView.Navigazione currentNav =
                                Program.GestoreNav_ACQ.getSelectedNav();

                            if (currentNav != null)
                            {
                                // The new selection goes to cambiaSelezione before the control is
                                // docked. navigaTramiteBottoni_NEW and the other handlers read
                                // getSelectedNav, so later button actions apply to the clicked
                                // node.
                                Program.GestoreNav_ACQ.cambiaSelezione(currentNav, nodoClicked);

                                impostaUC(nodoClicked);

                                Program.GestoreNav_ACQ.aggiornaTreeView();
                            }
                            else
                            {
                                this.lblStatus.Text = "Nessun Nodo Selezionato!";
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Tasti di navigazione obsoleti
        /// <summary>
        /// Handles clicks by numeric Tag. The current step must validate and save first, then the
        /// tag picks a step if nodiSelezionabili allows it. Tags 40 to 54 set indiceNucleo to tag -
        /// 40, so 40 opens the coniuge and 43 figlio 3.
        /// </summary>
        [Obsolete("Not used anymore")]
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeNode clicked = e.Node;
                int nodoTag = Int32.Parse(clicked.Tag.ToString());

                lblStatus.Text = string.Empty;

                // If the current step fails validation the click is ignored and the user stays on
                // that step.
                if (UC_Corrente.validaEsalva(true, UC_Step.TipoSalva.SALVA_E_CONTINUA))
                {
                    switch (nodoTag)
                    {

                        case TAG_NODO_MATRICOLA:
                            if (nodiSelezionabili[TAG_NODO_MATRICOLA])
                            {
                                //imposta uc1
                                this.impostaUC1();
                            }

                            break;

                        case TAG_NODO_DICHIARAZIONE:
                            if (nodiSelezionabili[TAG_NODO_DICHIARAZIONE])
                            {
                                this.impostaUC2();
                            }
                            break;

                        case TAG_NODO_IMPOSTA_NUCLEO:
                            if (nodiSelezionabili[TAG_NODO_IMPOSTA_NUCLEO])
                            {
                                this.impostaUC3();
                            }
                            break;

                        case TAG_NODO_TITOLARE:
                            if (nodiSelezionabili[TAG_NODO_TITOLARE])
                            {
                                this.impostaUC4();
                            }

                            break;

                        case TAG_NODO_CONFERMA:
                            if (nodiSelezionabili[TAG_NODO_CONFERMA])
                            {
                                this.impostaUC5();
                            }

                            break;

                        case 40: //coniuge
                            if (nodiSelezionabili[TAG_BASE_CONIUGE])
                            {
                                indiceNucleo = 0;
                                this.impostaUC40();
                            }

                            break;

                        case 41: //figlio 1
                            if (nodiSelezionabili[41])
                            {
                                indiceNucleo = 1;
                                this.impostaUC40();
                            }

                            break;

                        case 42: //figlio 2
                            if (nodiSelezionabili[42])
                            {
                                indiceNucleo = 2;
                                this.impostaUC40();
                            }
                            break;
                        case 43: //figlio 3
                            if (nodiSelezionabili[43])
                            {
                                indiceNucleo = 3;
                                this.impostaUC40();
                            }
                            break;
                        case 44: //figlio 4
                            if (nodiSelezionabili[44])
                            {
                                indiceNucleo = 4;
                                this.impostaUC40();
                            }
                            break;
                        case 45: //figlio 5
                            if (nodiSelezionabili[45])
                            {
                                indiceNucleo = 5;
                                this.impostaUC40();
                            }
                            break;
                        case 46: //figlio 6
                            if (nodiSelezionabili[46])
                            {
                                indiceNucleo = 6;
                                this.impostaUC40();
                            }
                            break;
                        case 47: //figlio 7
                            if (nodiSelezionabili[47])
                            {
                                indiceNucleo = 7;
                                this.impostaUC40();
                            }
                            break;
                        case 48: //figlio 8
                            if (nodiSelezionabili[48])
                            {
                                indiceNucleo = 8;
                                this.impostaUC40();
                            }
                            break;
                        case 49: //figlio 9
                            if (nodiSelezionabili[49])
                            {
                                indiceNucleo = 9;
                                this.impostaUC40();
                            }
                            break;
                        case 50: //figlio 10
                            if (nodiSelezionabili[50])
                            {
                                indiceNucleo = 10;
                                this.impostaUC40();
                            }
                            break;
                        case 51: //figlio 11
                              if (nodiSelezionabili[51])
                            {
                                indiceNucleo = 11;
                                this.impostaUC40();
                            }
                            break;
                        case 52: //figlio 12
                              if (nodiSelezionabili[52])
                            {
                                indiceNucleo = 12;
                                this.impostaUC40();
                            }
                            break;
                        case 53: //figlio 13
                              if (nodiSelezionabili[53])
                            {
                                indiceNucleo = 13;
                                this.impostaUC40();
                            }
                            break;
                        case 54: //figlio 14
                              if (nodiSelezionabili[54])
                            {
                                indiceNucleo = 14;
                                this.impostaUC40();
                            }
                            break;

                        // The nucleo node only groups its children, so selecting it docks nothing.
                        case TAG_NODO_NUCLEO_FAMILIARE: //nucleo familiare
                                if (nodiSelezionabili[TAG_NODO_NUCLEO_FAMILIARE])
                            {
                                //non imposta niente: è un picker
                            }    
                            break;

                        default:
                            this.lblStatus.Text = NODO_NON_ESISTENTE;
                            break;
                    }
                }
             }
        }

        #endregion

        #region TreeView Imaging and Color Settings

        /// <summary>
        /// Setta l'icon intestardendosi fino al passaggio giusto (fixed!)
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="imageIndex"></param>
        private void setNodeIcon(int tag, int imageIndex)
        {
            // Searches the whole tree depth-first; nested family nodes are reached through
            // nodeActionSetNodeIcon, and every node whose tag matches gets the icon, not just the
            // first.
            TreeNodeCollection nodes = treeView1.Nodes;
            foreach (TreeNode child in nodes)
            {
                nodeActionSetNodeIcon(child, tag, imageIndex);
            }
        }

        private void nodeActionSetNodeIcon(TreeNode n,int tag, int imageIndex)
        {
            TreeNodeCollection nodes = n.Nodes;

            // Tag.ToString() lets designer nodes with string tags such as "90" and nodes from
            // creaNodiNucleoTreeView with int tags such as 41 be compared alike. A node whose Tag
            // is null or not numeric makes this line throw.
            int nodeTag = Int32.Parse(n.Tag.ToString());
            if (nodeTag == tag)
            {
                n.ImageIndex = imageIndex;
                n.SelectedImageIndex = imageIndex;

                // Invalidate(true) repaints the tree and its child controls, so the new icon shows
                // without waiting for another paint.
                treeView1.Invalidate(true);
            }

            foreach (TreeNode item in nodes)
            {
                nodeActionSetNodeIcon(item, tag, imageIndex);
            }
        }

        /// <summary>
        /// Marks the node with this tag as selectable and shows it in bold blue. Every other node
        /// goes back to regular black, or gray when nodiSelezionabili marks it inactive.
        /// </summary>
        private void rendiNodoEvidenziato(int tag)
        {
            nodiSelezionabili[tag] = true;

            TreeNodeCollection nodes = treeView1.Nodes;
            foreach (TreeNode child in nodes)
            {
                nodeActionEvidenzia(child, tag);
            }
        }


        private void nodeActionEvidenzia(TreeNode n, int tag)
        {
            int nodeTag = Int32.Parse(n.Tag.ToString());
            if (nodeTag == tag)
            {
                n.NodeFont = verdana_10_Bold;
                n.ForeColor = Color.Blue;

                n.Text = n.Text;
            }
            else
            {
                n.NodeFont = verdana_10_Regular;
                n.ForeColor = Color.Black;

                // Every tag in the tree must be a key of nodiSelezionabili. Its keys are exactly
                // the values of ELENCO_NODI, which cover figli up to tag 54.
                if (!nodiSelezionabili[nodeTag])
                {
                    n.ForeColor = Color.Gray;
                    n.Text = n.Text;
                }
                else
                {
                    n.Text = n.Text;
                }
            }
            foreach (TreeNode item in n.Nodes)
            {
                nodeActionEvidenzia(item, tag);
            }
        }

        /// <summary>
        /// Marks the tag selectable in nodiSelezionabili and shows the matching node in regular
        /// black.
        /// </summary>
        private void rendiNodoSelezionabile(int tag)
        {
            nodiSelezionabili[tag] = true;

            TreeNodeCollection nodes = treeView1.Nodes;
            foreach (TreeNode child in nodes)
            {
                nodeActionSelezionabile(child, tag);
            }
        }

        private void nodeActionSelezionabile(TreeNode n, int tag)
        {
            TreeNodeCollection nodes = n.Nodes;

            int nodeTag = Int32.Parse(n.Tag.ToString());
            if (nodeTag == tag)
            {
                n.NodeFont = verdana_10_Regular;
                n.ForeColor = Color.Black;

                n.Text = n.Text;
            }

            foreach (TreeNode item in nodes)
            {
                nodeActionSelezionabile(item, tag);
            }
        }

        /// <summary>
        /// Marks the tag inactive in nodiSelezionabili and greys the matching node. The greyed node
        /// can still be clicked; treeView1_NodeMouseClick checks the dictionary before it acts.
        /// </summary>
        private void rendiNodoInattivo(int tag)
        {
            nodiSelezionabili[tag] = false;

            TreeNodeCollection nodes = treeView1.Nodes;
            foreach (TreeNode child in nodes)
            {
                nodeActionInattivo(child, tag);
            }
        }


        private void nodeActionInattivo(TreeNode n, int tag)
        {
            TreeNodeCollection nodes = n.Nodes;

            int nodeTag = Int32.Parse(n.Tag.ToString());
            if (nodeTag == tag)
            {
                n.NodeFont = verdana_10_Regular;
                n.ForeColor = Color.Gray;

                n.Text = n.Text;
            }

            foreach (TreeNode item in nodes)
            {
                nodeActionInattivo(item, tag);
            }
        }

        #endregion

        #region Creazione nodi nel TreeView

        /// <summary>
        /// Crea i nodi del nucleo familiare
        /// </summary>
        /// <param name="numFigli">Numero di figli presenti in dichiarazione</param>
        private void creaNodiNucleoTreeView(Boolean con, int numFigli, Boolean titolare, Boolean expand)
        {
            //rimuove tutti i figli di Nucleo aggiungendoli di nuovo
            TreeNodeCollection nodes = treeView1.Nodes;
            // Only top-level nodes are searched, and the nucleo node must exist under the designer
            // name nodoNucleo. Otherwise nucleoNodo stays null and the Clear below throws.
            TreeNode nucleoNodo = null;
            foreach (TreeNode child in nodes )
            {
                if (child.Name == "nodoNucleo")
                {
                    nucleoNodo = child;
                }
            }
            // All previous member nodes are dropped before rebuilding, so calling this twice gives
            // the same children instead of duplicates.
            nucleoNodo.Nodes.Clear();

            
            if (titolare)
            {
                TreeNode childTIT = new TreeNode("Titolare");
                // Tags here are ints while the designer tags are strings; the tag helpers handle
                // both through Tag.ToString().
                childTIT.Tag = 4;

                nucleoNodo.Nodes.Add(childTIT);
            }

            if (con)
            {
                TreeNode childCON = new TreeNode("Coniuge");
                childCON.Tag = 40;

                nucleoNodo.Nodes.Add(childCON);
            }

            if (numFigli > 0)
            {
                for (int i = 1; i <= numFigli; i++)
                {
                    TreeNode child = new TreeNode("Figlio n." + i);
                    // Figlio i gets tag 40 + i. Only tags up to 54, that is 14 figli, have entries
                    // in nodiSelezionabili and ELENCO_NODI.
                    child.Tag = 40 + i;

                    nucleoNodo.Nodes.Add(child);
                }
            }

            // Expands only when at least one child was added and expand is set. With titolare and
            // con true and numFigli 2, the children are Titolare (4), Coniuge (40), Figlio n.1
            // (41) and Figlio n.2 (42), and 1 + 1 + 2 = 4 > 0 expands the node.
            if ((titolare ? 1:0) +(con ? 1 : 0) + numFigli > 0)
            {
                if (expand)
                {
                    nucleoNodo.Expand();
                }
            }
        }
        #endregion

        #region Metodi di Inizializzazione
        /// <summary>
        /// TreeView
        /// </summary>

        private void inizializzaNodiSelezionabili()
        {
            // Only Matricola starts selectable. Every other key, one for each value of
            // ELENCO_NODI, starts false.
            nodiSelezionabili.Add(1, true);
            nodiSelezionabili.Add(2, false);
            nodiSelezionabili.Add(3, false);
            nodiSelezionabili.Add(4, false);
            nodiSelezionabili.Add(40, false);
            nodiSelezionabili.Add(41, false);
            nodiSelezionabili.Add(42, false);
            nodiSelezionabili.Add(43, false);
            nodiSelezionabili.Add(44, false);
            nodiSelezionabili.Add(45, false);
            nodiSelezionabili.Add(46, false);
            nodiSelezionabili.Add(47, false);
            nodiSelezionabili.Add(48, false);
            nodiSelezionabili.Add(49, false);
            nodiSelezionabili.Add(50, false);
            nodiSelezionabili.Add(51, false);
            nodiSelezionabili.Add(52, false);
            nodiSelezionabili.Add(53, false);
            nodiSelezionabili.Add(54, false);
            nodiSelezionabili.Add(90, false);
            nodiSelezionabili.Add(5, false);
        }

        #endregion

        #region Manipolazioni TreeView 

        /// <summary>
        /// Greys the given node and every node after it in ELENCO_NODI order, leaving earlier ones
        /// unchanged. Starting from TAG_NODO_TITOLARE (4) it affects 4, 40 to 54 and 5, but not 1,
        /// 2, 3 or 90. A tag absent from the list changes nothing.
        /// </summary>
        private void impostaNodiInattiviDa(int tagNodo)
        {
            Boolean valoreDaRimuovere = false;
            for (int i = 0, il = ELENCO_NODI.Length; i < il; i++)
            {
                int nodo = ELENCO_NODI[i];
                if (nodo == tagNodo)
                {
                    valoreDaRimuovere = true;
                }
                if (valoreDaRimuovere)
                {
                    rendiNodoInattivo(nodo);
                }
            }

        }
        //come la precedente ma da a bool di uno stato in bool altro
        private void impostaStatoNodi(int tagNodoDA, int tagNodoA, bool statoAttivo)
        {
            // Applies statoAttivo to the ELENCO_NODI entries from tagNodoDA through tagNodoA
            // inclusive and stops there. From 3 to 40 it changes 3, 90, 4 and 40. If tagNodoA lies
            // before tagNodoDA, its flag is already set when DA is reached, so only DA changes; if
            // tagNodoA is absent, everything from DA to the end changes.
            Boolean valoreDaRimuovereDA = false;
            Boolean valoreDaRimuovereA = false;
            for (int i = 0, il = ELENCO_NODI.Length; i < il; i++)
            {
                int nodo = ELENCO_NODI[i];
                if (nodo == tagNodoDA)
                {
                    valoreDaRimuovereDA = true;
                }
                if (nodo == tagNodoA)
                {
                    valoreDaRimuovereA = true;
                }
                if (valoreDaRimuovereDA)
                {
                    if (valoreDaRimuovereA)
                    {
                        if (statoAttivo)
                        {
                            rendiNodoSelezionabile(nodo);
                        }
                        else
                        {
                            rendiNodoInattivo(nodo);
                        }
                        return;
                    }
                }
                if (valoreDaRimuovereDA)
                {
                    if (statoAttivo)
                    {
                        rendiNodoSelezionabile(nodo);
                    }
                    else
                    {
                        rendiNodoInattivo(nodo);
                    }
                }

            }

        }

        /// <summary>
        /// Puts the edit icon back on the given node and every node after it in ELENCO_NODI order,
        /// walking the list the same way as impostaNodiInattiviDa.
        /// </summary>
        private void impostaEditImageDa(int tagNodo)
        {
            Boolean valoreDaRimuovere = false;
            for (int i = 0, il = ELENCO_NODI.Length; i < il; i++)
            {
                int nodo = ELENCO_NODI[i];
                if (nodo == tagNodo)
                {
                    valoreDaRimuovere = true;
                }
                if (valoreDaRimuovere)
                {
                    setNodeIcon(nodo, EDIT_NODE_IMG_INDEX);
                }
            }
        }

        #region ICONS
        
        /// <summary>
        /// Loads the four tree icons into the shared image list and makes edit the default icon for
        /// all nodes. The nucleo node starts with the lock icon.
        /// </summary>
        private void setImageList2Tree()
        {
            try
            {
                String path = Program.Global_AppPath + @"\img\";

                // The order of these Add calls fixes the indices 0 to 3 that EDIT_, ERR_, OK_ and
                // LOCK_NODE_IMG_INDEX refer to.
                IMAGE_LIST_TREEVIEW.Images.Add((global::DichiarazioniReddituali.Properties.Resources.edit));
                IMAGE_LIST_TREEVIEW.Images.Add((global::DichiarazioniReddituali.Properties.Resources.err));
                IMAGE_LIST_TREEVIEW.Images.Add((global::DichiarazioniReddituali.Properties.Resources.ok));
                IMAGE_LIST_TREEVIEW.Images.Add((global::DichiarazioniReddituali.Properties.Resources._lock));
            }
            catch (Exception)
            {
                this.lblStatus.Text = "Immagini della Treeview NON presenti";
            }

            // Runs after the try and catch, so the tree gets the list even if loading stopped
            // partway.
            this.treeView1.ImageList = IMAGE_LIST_TREEVIEW;
            this.treeView1.ImageIndex = EDIT_NODE_IMG_INDEX;
            this.treeView1.SelectedImageIndex = EDIT_NODE_IMG_INDEX;
            setNodeIcon(TAG_NODO_NUCLEO_FAMILIARE, LOCK_NODE_IMG_INDEX);
        }

        /// <summary>
        /// Attaches the button tooltips to toolTipAcquisizione, the ToolTip the designer registered
        /// in components; it runs once, from Load.
        /// </summary>
        private void setToolTipMessage()
        {
            #region tooltip
            toolTipAcquisizione.SetToolTip(btnModifica, "Riporta la Dichiarazione in Bozza");
            toolTipAcquisizione.SetToolTip(btnCancella, "Cancella la Dichiarazione");
            toolTipAcquisizione.SetToolTip(btnStampa, "Stampa la Dichiarazione");
            toolTipAcquisizione.SetToolTip(btnAggiungiFamiliare, "Aggiungi un componente familiare");
            toolTipAcquisizione.SetToolTip(btnRimuoviFamiliare, "Rimuovi il componente familiare");
            toolTipAcquisizione.SetToolTip(btnHome, "Torna al menu' iniziale");
            toolTipAcquisizione.SetToolTip(btnControlla, "Controlla la validità della Dichiarazione");
            toolTipAcquisizione.SetToolTip(btnIndietro, "Torna alla scheda precedente");
            toolTipAcquisizione.SetToolTip(btnSalva, "Salva la scheda attuale");
            toolTipAcquisizione.SetToolTip(btnAvanti, "Salva la scheda attuale e vai alla prossima");
            toolTipAcquisizione.SetToolTip(btnChiudi, "Inserisci una nuova matricola");
            #endregion
        }

        #endregion

        #endregion

        /// <summary>
        /// Hiding first takes the window off the screen before Close raises FormClosed, which
        /// resets Program.ACQUISITORE and enables the main button again.
        /// </summary>
        private void chiudiForm()
        {
            //evita la freezata
            this.Hide();
            this.Close();
        }

        private void nullArray(Object[] array)
        {
            for (int i = 0, il = array.Length; i < il; i++)
            {
                array[i] = null;
            }
        }

        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Color col = e.Node.ForeColor;
            Brush drawBrush = new SolidBrush(col);
            int txtHeight = e.Graphics.MeasureString(e.Node.Text, e.Node.NodeFont).ToSize().Height;
            e.Graphics.DrawString(e.Node.Text, e.Node.NodeFont, drawBrush, Rectangle.Inflate(e.Bounds, 2, 0));
        }


    }
}
