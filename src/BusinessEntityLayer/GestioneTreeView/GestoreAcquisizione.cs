/*
 * Keeps a two-level navigation model for acquiring an income declaration and mirrors it into a
 * Windows Forms TreeView. The model is the list ElencoNavigazione of Navigazione entries:
 * top-level steps, with one child per household member under the family-unit step. It is built
 * either as a blank default layout or from a DichiarazioneReddituale, whose fields decide each
 * step's icon, whether it can be entered and which members appear. The tree is then rebuilt from
 * the model by impostaTreeViewDaNavigazione, or restyled in place by aggiornaTreeView, which pairs
 * model entries and tree nodes by their position in a pre-order walk, so both must keep the same
 * shape and order. Selection lives in the isSelected flags; nextStep moves it while skipping
 * blocked entries, and the household methods add, remove and reorder member entries or create the
 * missing members in the declaration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DichiarazioniReddituali;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView
{
    /// <summary>
    /// Each instance owns one navigation list and one tree reference, while the constants below are
    /// static and shared by all instances. The TAG_ values, stored both in TreeNode.Tag and in
    /// Navigazione.TAGNODO, are the keys that every lookup in this class matches on.
    /// </summary>
    public class GestoreAcquisizione
    {
        /// <summary>
        /// Derives a root folder by deleting every occurrence of "\bin\Debug\" from the application
        /// base directory. When the program runs from any other output folder, the path comes back
        /// unchanged. Example: a base directory ending in "\Project\bin\Debug\" becomes one ending
        /// in "\Project".
        /// </summary>
        public static string BASE_DIR = System.AppDomain.CurrentDomain.BaseDirectory.Replace("\\bin\\Debug\\", "");

        /// <summary>
        /// Static, so one ImageList is shared by every instance. The IMG_*_INDEX constants below
        /// are positions in the image list the tree shows, so its images must be loaded in the
        /// order those constants expect.
        /// </summary>
        public static ImageList IMAGE_LIST_TREEVIEW = new ImageList();

        /**
         * Gestione Treeview
         */

        // Struttura dei nodi:
        // Matricola
        // Dichiarazione
        // Imposta Nucleo
        // Nucleo Familiare
        //      I soggetti del nucleo (T C F F,...)
        // Conferma
        #region Nomi Nodi Previsti
        /**
         * -> NODI PADRI
         */
        // NODO MATRICOLA:
        public const string NODO_MATRICOLA = "Matricola   ";
        // NODO DICHIARAZIONE
        public const string NODO_DICHIARAZIONE = "Dichiarazione   ";
        /* NODO IMPOSTA NUCLEO */
        public const string NODO_IMPOSTA_NUCLEO = "Imposta Nucleo   ";
        // NODO NUCLEO FAMILIARE
        public const string NODO_NUCLEO_FAMILIARE = "Nucleo Familiare   ";
        // NODO CONFERMA
        public const string NODO_CONFERMA = "Conferma   ";

        /**
         * -> NODI FIGLI DEL NODO NUCLEO FAMILIARE
         */
        // NODO TITOLARE:
        public const string NODO_TITOLARE = "Titolare   ";
        // NODO CONIUGE:
        public const string NODO_CONIUGE = "Coniuge   ";
        // NODO FIGLIO n:
        public const string NODO_FIGLIO = "Figlio n.";
        #endregion
        #region Tooltips
        /// <summary>
        /// Texts stored in Navigazione.Descrizione. Unlike Nome, they are not copied to the
        /// TreeNode by this class. NODO_FIGLIO_DESC is completed with the child's number and
        /// PAD_FIGLI when a child entry is built.
        /// </summary>
        public const string NODO_MATRICOLA_DESC = "Inserisci matricola   ";
        public const string NODO_DICHIARAZIONE_DESC = "Seleziona dichiarazione    ";
        public const string NODO_IMPOSTA_NUCLEO_DESC = "Imposta nucleo   ";
        public const string NODO_NUCLEO_FAMILIARE_DESC = "Nucleo Familiare   ";
        public const string NODO_TITOLARE_DESC = "Titolare   ";
        public const string NODO_CONIUGE_DESC = "Coniuge   ";
        public const string NODO_FIGLIO_DESC = "Figlio n.";
        public const string NODO_CONFERMA_DESC = "Conferma   ";
        #endregion

        #region Tags
        /**
         * -> TAG NODI PADRI
         */
        // NODO MATRICOLA:
        public const string TAG_MATRICOLA = "MAT";
        // NODO DICHIARAZIONE
        public const string TAG_DICHIARAZIONE = "DIC";
        // NODO IMPOSTA NUCLEO
        public const string TAG_IMPOSTA_NUCLEO = "IMN";
        // NODO NUCLEO FAMILIARE
        public const string TAG_NUCLEO_FAMILIARE = "NCF";
        // NODO CONFERMA
        public const string TAG_CONFERMA = "CNF";

        /**
         * -> NODI FIGLI DEL NODO NUCLEO FAMILIARE
         */
        // NODO TITOLARE:
        public const string TAG_TITOLARE = "TIT";
        // NODO CONIUGE:
        public const string TAG_CONIUGE = "CON";
        // NODO FIGLIO n:
        public const string TAG_FIGLIO = "FIG";

        /// <summary>
        /// Accepted as a level-1 tag when the list is rebuilt from the tree, where it maps to
        /// UC40_Familiare like CON and FIG. No entry built in this class receives it, and
        /// ordinaNucleoFamNav keeps only TIT, CON and FIG children.
        /// </summary>
        public const string TAG_FAMILIARE = "FAM";
        #endregion

        #region Tip
        /// <summary>
        /// Tooltip texts, copied to Navigazione.ToolTip and from there to TreeNode.ToolTipText. For
        /// children, NODO_FIGLIO_TIP is followed by the child number without padding, for example
        /// "Figlio n.2".
        /// </summary>
        public const string NODO_MATRICOLA_TIP = "Inserisci matricola";
        public const string NODO_DICHIARAZIONE_TIP = "Seleziona dichiarazione";
        public const string NODO_IMPOSTA_NUCLEO_TIP = "Imposta nucleo";
        public const string NODO_NUCLEO_FAMILIARE_TIP = "Nucleo Familiare";
        public const string NODO_TITOLARE_TIP = "Titolare";
        public const string NODO_CONIUGE_TIP = "Coniuge";
        public const string NODO_FIGLIO_TIP = "Figlio n.";
        public const string NODO_CONFERMA_TIP = "Conferma";
        #endregion

        #region Images
        /// <summary>
        /// State icons, as used in this class: 0 marks a step to edit, 2 a completed one and 3 a
        /// locked one; index 1 is not assigned anywhere here. The ok index is what
        /// controllaNavValide and the Conferma rule test for, and lock is what cambiaSelezione
        /// turns into edit when a non-blocked step is entered.
        /// </summary>
        public const int IMG_EDIT_NODE_IMG_INDEX = 0;
        public const int IMG_ERR_NODE_IMG_INDEX = 1;
        public const int IMG_OK_NODE_IMG_INDEX = 2;
        public const int IMG_LOCK_NODE_IMG_INDEX = 3;
        #endregion

        // Contiene la struttura di navigazione delle form a 2 livelli.
        public List<Navigazione> ElencoNavigazione { get; set; }
        // Viste associate ai nodi di navigazione.
        public enum FormViews
        {
            /// <summary>
            /// Screen shown for an entry. UC4_Titolare serves the titolare and UC40_Familiare the
            /// other household members. UC_Null is what impostaNavigazioneDaDichiarazione gives the
            /// family-unit parent.
            /// </summary>
            UC1_Matricola,
            UC2_Dichiarazione,
            UC3_ImpostaNucleo,
            UC4_Titolare,
            UC40_Familiare,
            UC5_Conferma,
            UC_Null
        }
        // TreeView della form principale da aggiornare.
        public TreeView Tree { get; set; }
        /// <summary>
        /// Three spaces appended after a child's number in Nome and Descrizione, so "Figlio n." + 2
        /// + PAD_FIGLI gives "Figlio n.2   ", padded like the other node names.
        /// </summary>
        public const string PAD_FIGLI = "   ";

        #region Fonts
        /// <summary>
        /// Created once per instance and reused for every node. Selectable and inactive nodes get
        /// regular Verdana 10, and the selected node gets the bold variant.
        /// </summary>
        private Font verdana_10_Regular = new Font("Verdana", 10, FontStyle.Regular);
        private Font verdana_10_Bold = new Font("Verdana", 10, FontStyle.Bold);
        #endregion

        /// <summary>
        /// The tree given here is the one aggiornaTreeView restyles. The other tree methods take
        /// their TreeView as a parameter and do not use this property.
        /// </summary>
        public GestoreAcquisizione(TreeView tree)
        {
            ElencoNavigazione = new List<Navigazione>();
            Tree = tree;
        }

        #region Gestione Treeview
        /**
         * Svuoto elenco.
         */
        public void clearElencoNavigazione()
        {
            ElencoNavigazione.Clear();
        }

        /**
         * Aggiorno la struttura elencoNavigazione rispetto alla TreeView.
         */
        public void CostruisciElencoNavigazioneDaTreeView(TreeView AcqTree)
        {
            // Nodi livello 0.
            Navigazione daPadre = null;
            // Nodi livello 1.
            Navigazione figlio = null;

            /**
             * Iterazione NODI PADRI TREEIVEW:
             */
            ElencoNavigazione.Clear();
            // Collects every node of AcqTree, at any depth, into one list. The switch below
            // handles only levels 0 and 1, so deeper nodes are visited but produce no entry.
            List<TreeNode> nodiTree = new List<TreeNode>();
            visitaNavigazione(AcqTree.Nodes, ref nodiTree);
            foreach (TreeNode nodoFoglia in nodiTree)
            {
                // The nodes come in pre-order, so each parent is handled before its children.
                int Livello = nodoFoglia.Level;
                switch (Livello)
                {
                    // Nodi padri.
                    case 0:

                        #region Nodi a Livello 0
                        // A new top-level entry. It stays in daPadre so that the level-1 nodes
                        // that follow are attached to it. Every node must carry a Tag, because a
                        // null Tag makes the ToString calls below throw.
                        daPadre = new Navigazione();
                        daPadre.Indice = nodoFoglia.Index;
                        daPadre.FigliNavigabili = nodoFoglia.Nodes.Count > 0 ? true : false;
                        daPadre.TAGNODO = nodoFoglia.Tag.ToString();
                        daPadre.Nome = nodoFoglia.Text;
                        daPadre.ToolTip = nodoFoglia.ToolTipText;
                        daPadre.image = nodoFoglia.ImageIndex;

                        // The tag picks the screen. TAG_NUCLEO_FAMILIARE only marks the entry as
                        // not navigable and leaves UserControlAssociato unset. An unknown tag sets
                        // neither field, but the entry is still added.
                        switch (nodoFoglia.Tag.ToString())
                        {
                            case GestoreAcquisizione.TAG_MATRICOLA:
                                daPadre.UserControlAssociato = FormViews.UC1_Matricola;
                                daPadre.IsNavigabile = true;
                                break;

                            case GestoreAcquisizione.TAG_DICHIARAZIONE:
                                daPadre.UserControlAssociato = FormViews.UC2_Dichiarazione;
                                daPadre.IsNavigabile = true;
                                break;

                            case GestoreAcquisizione.TAG_IMPOSTA_NUCLEO:
                                daPadre.UserControlAssociato = FormViews.UC3_ImpostaNucleo;
                                daPadre.IsNavigabile = true;
                                break;

                            case GestoreAcquisizione.TAG_NUCLEO_FAMILIARE:
                                daPadre.IsNavigabile = false;
                                break;

                            case GestoreAcquisizione.TAG_CONFERMA:
                                daPadre.UserControlAssociato = FormViews.UC5_Conferma;
                                daPadre.IsNavigabile = true;
                                break;
                        }

                        // The parent joins the list right away, and the level-1 nodes that follow
                        // in the walk are appended to its Figlio through daPadre.
                        ElencoNavigazione.Add(daPadre);
                        break;
                        #endregion

                    // Nodi figli
                    case 1:

                        #region Nodi a livello 1
                        // A child entry copies its display data from the node. isSelected,
                        // isBlocked, Level and IndicePadre are not set here.
                        figlio = new Navigazione();
                        figlio.Indice = nodoFoglia.Index;
                        figlio.TAGNODO = nodoFoglia.Tag.ToString();
                        figlio.Nome = nodoFoglia.Text;
                        figlio.ToolTip = nodoFoglia.ToolTipText;
                        figlio.image = nodoFoglia.ImageIndex;
                        figlio.IsFiglio = true;
                        // Links the child to the most recent level-0 entry. In a pre-order walk a
                        // level-1 node always follows its own level-0 parent, so daPadre is set
                        // whenever this case runs.
                        figlio.Padre = daPadre;
                        // Il nodo non ha figli navigabili.
                        figlio.FigliNavigabili = false;
                        figlio.IsNavigabile = true;
                        // CON, FIG and FAM children open the generic member screen and TIT opens
                        // the titolare screen. Any other tag leaves UserControlAssociato unset.
                        if (nodoFoglia.Tag.ToString() == GestoreAcquisizione.TAG_FAMILIARE ||
                            nodoFoglia.Tag.ToString() == GestoreAcquisizione.TAG_CONIUGE ||
                            nodoFoglia.Tag.ToString() == GestoreAcquisizione.TAG_FIGLIO)
                        {
                            figlio.UserControlAssociato = FormViews.UC40_Familiare;
                        }
                        else if (nodoFoglia.Tag.ToString() == GestoreAcquisizione.TAG_TITOLARE)
                        {
                            figlio.UserControlAssociato = FormViews.UC4_Titolare;
                        }

                        // Children are appended in tree order, so a child's position in Figlio
                        // equals the Indice copied from its TreeNode.Index.
                        daPadre.Figlio.Add(figlio);
                        break;
                        #endregion
                }
            }
        }

        /**
         * Ricerca di un nodo Navigazione by Index.
         * 
         * PARAMS:
         * - IndexNavigazione: Indice.
         * - IndiceFiglio: Indice del figlio.
         * - Figlio: Flag che indica se chi cerco è un figlio del nodo IndexNavigazione.
         */
        public Navigazione RicercaNavigazionebyIndex(int IndexNavigazione, int IndiceFiglio, bool Figlio)
        {
            // IndexNavigazione is used as a position in ElencoNavigazione, not matched against
            // Indice, and an index outside the list throws ArgumentOutOfRangeException. With
            // Figlio false, IndiceFiglio is ignored.
            if (!Figlio)
                return ElencoNavigazione[IndexNavigazione];
            return ElencoNavigazione[IndexNavigazione].RicercaFigliobyIndex(IndiceFiglio);
        }

        #region Colori e immagini
        /*
         * Imposta l'icona di stato del nodo.
         */
        public void setNodeIcon(int imageIndex, TreeNode node, bool ridisegna, TreeView tree)
        {
            // SelectedImageIndex is set as well, so the state icon stays the same when the node
            // becomes the tree's selected node.
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;

            // Callers that style many nodes pass false and repaint once at the end.
            // Invalidate(true) also repaints the child controls.
            if (ridisegna)
                tree.Invalidate(true);
        }

        /*
         * Evidenzio un nodo.
         */
        public void rendiNodoEvidenziato(TreeNode node, bool ridisegna, TreeView tree)
        {
            node.NodeFont = verdana_10_Bold;
            node.ForeColor = Color.Black;
            // Assigning SelectedNode may make Windows Forms raise the tree's BeforeSelect and
            // AfterSelect events, so any handler on them can run while the tree is being built or
            // restyled.
            tree.SelectedNode = node;

            if (ridisegna)
                tree.Invalidate(true);
        }

        /*
         * Rendo nodo selezionabile.
         */
        private void rendiNodoSelezionabile(TreeNode node, bool ridisegna, TreeView tree)
        {
            // Black regular text marks an entry that can be entered. Font and colour are both set,
            // so a node that was grey or bold is reset.
            node.NodeFont = verdana_10_Regular;
            node.ForeColor = Color.Black;

            if (ridisegna)
                tree.Invalidate(true);
        }

        /*
         * Rendo un nodo non navigabile.
         */
        private void rendiNodoInattivo(TreeNode node, bool ridisegna, TreeView tree)
        {
            // Grey regular text marks a step that cannot be entered. Only the look changes; this
            // method does not disable the node itself.
            node.NodeFont = verdana_10_Regular;
            node.ForeColor = Color.Gray;

            if (ridisegna)
                tree.Invalidate(true);
        }
        #endregion

        /**
         * Procedura di aggiornamento della treeView rispetto all'elenco di navigazione.
         *
         * PARAMS:
         * - tree: TreeView.
         * - NodoPadre: nodo padre della gerarchia in corso di creazione.
         * - lista: elenco di navigazione.
         */
        public void impostaTreeViewDaNavigazione(TreeView tree, TreeNode NodoPadre, List<Navigazione> lista, bool expand)
        {
            // Default.
            if (NodoPadre == null)
                tree.Nodes.Clear();

            // Recursive. A null NodoPadre means top level: the tree has just been emptied and each
            // new node goes into tree.Nodes. Otherwise new nodes are added under NodoPadre.
            TreeNode nodo = null;
            foreach (Navigazione nav in lista)
            {
                nodo = new TreeNode();
                nodo.Tag = nav.TAGNODO;
                // Same precedence as aggiornaTreeView: the selected entry is bold whatever its
                // navigability, then black for navigable entries and grey for the rest.
                if (nav.isSelected)
                    rendiNodoEvidenziato(nodo, false, tree);
                else
                {
                    if (nav.IsNavigabile)
                        rendiNodoSelezionabile(nodo, false, tree);
                    else
                        rendiNodoInattivo(nodo, false, tree);
                }

                /*
                 * Setto icona di stato.
                 */
                setNodeIcon(nav.image, nodo, false, tree);
                nodo.Text = nav.Nome;
                nodo.ToolTipText = nav.ToolTip;

                if (NodoPadre != null)
                    NodoPadre.Nodes.Add(nodo);

                // Seguo i figli del nodo.
                if (nav.Figlio.Count > 0)
                {
                    // The subtree is built under the new node before a top-level node is added to
                    // tree.Nodes, so each branch is complete when it enters the tree. Expand is
                    // called on every node that has children, whatever the expand argument holds.
                    nodo.Expand();
                    impostaTreeViewDaNavigazione(tree, nodo, nav.Figlio, expand);
                }
                // Assegno il nodo alla treeView.
                if (NodoPadre == null)
                    tree.Nodes.Add(nodo);
            }

            // Ridisegno il tutto
            tree.Invalidate(true);
        }

        /**
         * Imposta le form di navigazione rispetto ad una dichiarazione attiva.
         * TIP:
         * - DOPO QUESTO METODO SI DEVE SEMPRE INVOCARE IL METODO "aggiornaTreeView()"
         */
        public bool impostaNavigazioneDaDichiarazione(DichiarazioneReddituale dichiarazione)
        {
            // Esito dell'aggiornamento.
            bool esito = true;

            // Qui avremo num nodi navigazione arbitrario.
            int indiceNodoNavigazione = 0;

            // Svuoto elenco navigazione.
            ElencoNavigazione.Clear();

            #region Navigazione Dettagli
            // FLAGSTATOLAVORAZIONE "A", "T" or "C" sets exactly one of these flags. Any one of
            // them gives the ok icon to Matricola, Dichiarazione (unless the later TIPODICHIARANTE
            // override applies), the Imposta Nucleo step of type-"1" declarations, existing
            // members and added titolare or coniuge entries, and it opens Conferma. Child
            // placeholders and the family-unit parent do not look at these flags.
            bool modificabileAdmin = (dichiarazione.FLAGSTATOLAVORAZIONE == "A");
            bool modificabileTerritorio = (dichiarazione.FLAGSTATOLAVORAZIONE == "T");
            bool modificabileCAF = (dichiarazione.FLAGSTATOLAVORAZIONE == "C");
            #endregion

            #region Nodo Matricola
            /**
             * Nodo di navigazione di livello 0: Nodo Matricola.
             * Verde se matricola e tipo soggetto presentazione sono valorizzati
             * o se la dichiarazione è in uno stato di lavorazione modificabile.
             */
            Navigazione matricolaNav = new Navigazione();
            // Matricola gets the ok icon when both MatricolaCompleta and TIPOSOGGPRESENTAZIONE are
            // non-empty or any processing flag is set, and the edit icon otherwise. MATRICOLA must
            // not be null, or reading MatricolaCompleta throws.
            matricolaNav.Descrizione = GestoreAcquisizione.NODO_MATRICOLA_DESC;
            matricolaNav.FigliNavigabili = false;
            // Quale immagine associare?
            if ((!string.IsNullOrEmpty(dichiarazione.MATRICOLA.MatricolaCompleta) && !string.IsNullOrEmpty(dichiarazione.TIPOSOGGPRESENTAZIONE)) || modificabileAdmin || modificabileCAF || modificabileTerritorio)
                matricolaNav.image = GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX;
            else
                matricolaNav.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
            // Top-level steps get Indice 0, 1, 2 and so on in insertion order, so Indice equals
            // the position in ElencoNavigazione. getNextPadreNav and getPreviousPadreNav match on
            // Indice, and getNodoNav indexes the list by position, so both depend on this.
            matricolaNav.Indice = indiceNodoNavigazione;
            matricolaNav.IndicePadre = -1;
            matricolaNav.IsFiglio = false;
            matricolaNav.IsNavigabile = true;
            // E' il primo nodo, quindi è selezionato.
            matricolaNav.isSelected = true;
            matricolaNav.Nome = GestoreAcquisizione.NODO_MATRICOLA;
            matricolaNav.UserControlAssociato = FormViews.UC1_Matricola;
            matricolaNav.TAGNODO = GestoreAcquisizione.TAG_MATRICOLA;
            matricolaNav.isBlocked = false;
            matricolaNav.Level = 0;
            matricolaNav.Padre = null;

            matricolaNav.ToolTip = NODO_MATRICOLA_TIP;
            // Aggiungo.
            ElencoNavigazione.Add(matricolaNav);
            indiceNodoNavigazione++;
            #endregion

            #region Nodo Dichiarazione
            /**
             * Nodo di navigazione di livello 0:  Nodo Dichiarazione.
             */
            Navigazione dichiarazioneNav = new Navigazione();
            dichiarazioneNav.Descrizione = GestoreAcquisizione.NODO_DICHIARAZIONE_DESC;
            dichiarazioneNav.FigliNavigabili = false;
            // Sulla base dei dati, imposto l'immagine.
            bool tipoSogg = (dichiarazione.TIPODICHIARAZIONE != null && dichiarazione.TIPODICHIARAZIONE == "1");
            // statoLav is true for declaration types "3", "4" and "5". It counts toward the ok
            // icon only together with a titolare whose EVENTO is non-empty.
            bool statoLav = false;
            if (dichiarazione.TIPODICHIARAZIONE != null)
                if (dichiarazione.TIPODICHIARAZIONE == "3" || dichiarazione.TIPODICHIARAZIONE == "4" || dichiarazione.TIPODICHIARAZIONE == "5")
                    statoLav = true;
            // Nucleo must be non-null. When no titolare is found, esisteTitolarePrevista stays
            // false.
            Soggetto titolare = dichiarazione.Nucleo.getTitolare();
            bool esisteTitolarePrevista = false;
            if (titolare != null)
                esisteTitolarePrevista = titolare.EVENTO != null && titolare.EVENTO != "";

            // Icon precedence: ok for type "1", for types "3" to "5" with a titolare EVENTO, or
            // with any processing flag; otherwise edit once a matricola exists; otherwise lock.
            // Example: type "4", no titolare, no flag and a matricola filled in gives edit.
            if (tipoSogg || (statoLav && esisteTitolarePrevista) || modificabileAdmin || modificabileCAF || modificabileTerritorio)
                dichiarazioneNav.image = GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX;
            // Matricola presente: in modifica.
            else if (!string.IsNullOrEmpty(dichiarazione.MATRICOLA.MatricolaCompleta))
                dichiarazioneNav.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
            // Bloccata di default
            else
                dichiarazioneNav.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
            // Applied last, so it replaces even an ok icon set because of a processing flag. A
            // declaration with TIPODICHIARANTE "T" and type "4" always shows edit.
            if (dichiarazione.TIPODICHIARANTE == "T" && dichiarazione.TIPODICHIARAZIONE == "4")
                dichiarazioneNav.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;

            dichiarazioneNav.Indice = indiceNodoNavigazione;
            dichiarazioneNav.IndicePadre = -1;
            dichiarazioneNav.IsFiglio = false;

            // The step can be entered once a declaration type is chosen, a matricola exists, or a
            // processing flag is set.
            if (!string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE) ||  /// +++ E' stata selezionata una dichiarazione
                !string.IsNullOrEmpty(dichiarazione.MATRICOLA.MatricolaCompleta) || /// +++
                modificabileAdmin || modificabileCAF || modificabileTerritorio)
            {
                dichiarazioneNav.IsNavigabile = true;
            }
            else
            {
                dichiarazioneNav.IsNavigabile = false;
            }
            dichiarazioneNav.isSelected = false;
            dichiarazioneNav.Nome = GestoreAcquisizione.NODO_DICHIARAZIONE;
            dichiarazioneNav.UserControlAssociato = FormViews.UC2_Dichiarazione;
            dichiarazioneNav.TAGNODO = GestoreAcquisizione.TAG_DICHIARAZIONE;
            dichiarazioneNav.isBlocked = false;
            dichiarazioneNav.Level = 0;
            dichiarazioneNav.Padre = null;
            dichiarazioneNav.ToolTip = NODO_DICHIARAZIONE_TIP;
            //aggiungo
            ElencoNavigazione.Add(dichiarazioneNav);
            indiceNodoNavigazione++;
            #endregion

            #region Nodo Imposta Nucleo 
            /**
             * Nodo di navigazione di livello 0 (se dichiarazione non breve -> bloccato):
             * Imposta Nucleo (se campagna = 2).
             */
            Navigazione impostaNucleo;
            // The Imposta Nucleo step exists only for campaign "2". In other campaigns the list
            // has no such entry, so the family unit and Conferma have Indice values one lower.
            if (dichiarazione.TIPOCAMPAGNA == "2")
            {
                impostaNucleo = new Navigazione();
                impostaNucleo.Descrizione = NODO_IMPOSTA_NUCLEO_DESC;
                impostaNucleo.FigliNavigabili = false;

                // Type "1" declarations get a live step. Any other type gets a blocked one in the
                // else branch, which nextStep and controllaNavValide skip.
                if (dichiarazione.TIPODICHIARAZIONE == "1")
                {

                    // b1 tests TIT "S", b2 tests CON "1", and b3 tests a positive child count.
                    // FIGLI is trimmed and parsed, and a non-numeric value throws FormatException
                    // out of this method.
                    bool b1 = (dichiarazione.TIT != null) && dichiarazione.TIT == "S";
                    bool b2 = (dichiarazione.CON != null) && dichiarazione.CON == "1";
                    bool b3 = false;
                    if (!string.IsNullOrEmpty(dichiarazione.FIGLI))
                        if (Int32.Parse(dichiarazione.FIGLI.Trim()) > 0)
                            b3 = true;
                    // Equivalent to b1 || b2 || b3. Example: TIT "N", CON "0" and FIGLI " 2 " give
                    // b3 true, so consiste is true and the step gets the ok icon.
                    bool consiste = b1 || b2 ? true : b3;

                    // verde
                    if (dichiarazione.TotaleComponentiDichiarazione() > 0 || consiste || modificabileAdmin || modificabileCAF || modificabileTerritorio)
                        impostaNucleo.image = GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX;
                    // in modifica
                    else if (dichiarazione.TIPODICHIARAZIONE != null)
                        impostaNucleo.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
                    // default: bloccato
                    else
                        impostaNucleo.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;

                    impostaNucleo.Indice = indiceNodoNavigazione;
                    impostaNucleo.IndicePadre = -1;
                    impostaNucleo.IsFiglio = false;

                    // Navigability is tested separately from the icon. TIT != "" is also true for
                    // a null TIT, since null differs from the empty string.
                    if (dichiarazione.TotaleComponentiDichiarazione() > 0 || dichiarazione.TIPODICHIARAZIONE != null || dichiarazione.TIT != "" ||
                        modificabileAdmin || modificabileCAF || modificabileTerritorio )
                    {
                        impostaNucleo.IsNavigabile = true;
                    }
                    else
                    {
                        impostaNucleo.IsNavigabile = false;
                    }
                    impostaNucleo.isSelected = false;
                    impostaNucleo.Nome = GestoreAcquisizione.NODO_IMPOSTA_NUCLEO;
                    impostaNucleo.UserControlAssociato = FormViews.UC3_ImpostaNucleo;
                    impostaNucleo.TAGNODO = GestoreAcquisizione.TAG_IMPOSTA_NUCLEO;
                    impostaNucleo.isBlocked = false;
                    impostaNucleo.Level = 0;
                    impostaNucleo.Padre = null;
                    impostaNucleo.ToolTip = NODO_IMPOSTA_NUCLEO_TIP;
                    //aggiungo
                    ElencoNavigazione.Add(impostaNucleo);
                    indiceNodoNavigazione++;
                }
                // Dichiarazione non breve: il nodo resta visibile ma bloccato.
                else
                {
                    // The blocked variant fills only what navigation and display need; Descrizione
                    // and FigliNavigabili are left unset. Because isBlocked is true,
                    // cambiaSelezione keeps its lock icon even if the step is selected.
                    impostaNucleo.Nome = GestoreAcquisizione.NODO_IMPOSTA_NUCLEO;
                    impostaNucleo.Indice = indiceNodoNavigazione;
                    impostaNucleo.IndicePadre = -1;
                    impostaNucleo.IsFiglio = false;
                    impostaNucleo.isSelected = false;
                    impostaNucleo.UserControlAssociato = FormViews.UC3_ImpostaNucleo;
                    impostaNucleo.TAGNODO = GestoreAcquisizione.TAG_IMPOSTA_NUCLEO;
                    impostaNucleo.Level = 0;
                    impostaNucleo.Padre = null;
                    impostaNucleo.ToolTip = NODO_IMPOSTA_NUCLEO_TIP;

                    impostaNucleo.isBlocked = true;
                    impostaNucleo.IsNavigabile = false;
                    impostaNucleo.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;

                    //aggiungo
                    ElencoNavigazione.Add(impostaNucleo);
                    indiceNodoNavigazione++;
                }
            }
            #endregion

            #region Nodo Nucleo Familiare
            /**
             * Nodo di navigazione di livello 0:
             * il nodo Nucleo Fam è padre di tutti i
             * nodi singoli quali titolare, coniuge, figli.
             * */
            Navigazione nucleoFamiliare = new Navigazione();
            // In this layout the family-unit parent is locked, not navigable and blocked. nextStep
            // therefore passes from the preceding step straight to its first member.
            nucleoFamiliare.Descrizione = GestoreAcquisizione.NODO_NUCLEO_FAMILIARE_DESC;
            nucleoFamiliare.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
            nucleoFamiliare.Indice = indiceNodoNavigazione;
            nucleoFamiliare.IndicePadre = -1;
            nucleoFamiliare.IsFiglio = false;
            nucleoFamiliare.IsNavigabile = false;
            nucleoFamiliare.isSelected = false;
            nucleoFamiliare.Nome = GestoreAcquisizione.NODO_NUCLEO_FAMILIARE;
            nucleoFamiliare.UserControlAssociato = FormViews.UC_Null;
            nucleoFamiliare.TAGNODO = GestoreAcquisizione.TAG_NUCLEO_FAMILIARE;
            nucleoFamiliare.isBlocked = true;
            nucleoFamiliare.Level = 0;
            nucleoFamiliare.Padre = null;
            nucleoFamiliare.ToolTip = NODO_NUCLEO_FAMILIARE_TIP;

            // Indice progressivo dei figli del nodo nucleo.
            int IndicePadre = 0;
            // cont numbers the children shown (n.1, n.2, and so on), and IndiceFiglio counts the
            // children already in the declaration. IndicePadre here is the running position of
            // each member entry under the parent. The flags record which member kinds exist, so
            // that placeholders are not added twice.
            int cont = 1;
            // Nodo temporaneo usato internamente
            Navigazione novo = null;
            bool esisteTitolareDaDic = false;
            bool esisteConiugeDaDic = false;
            int IndiceFiglio = 0;
            bool atLeastOneChild = false;

            // Soggetti già presenti nel nucleo della dichiarazione.
            foreach (Soggetto sogg in dichiarazione.Nucleo.COMPONENTIFAMIGLIA)
            {
                // One entry per member already in the declaration, in the declaration's order.
                // ordinaNucleoFamNav reorders them at the end.
                novo = new Navigazione();
                if (sogg.TIPOSOGGETTO == "T")
                {
                    novo.Descrizione = GestoreAcquisizione.NODO_TITOLARE_DESC;
                    novo.Nome = GestoreAcquisizione.NODO_TITOLARE;
                    novo.TAGNODO = GestoreAcquisizione.TAG_TITOLARE;
                    novo.ToolTip = NODO_TITOLARE_TIP;
                    novo.UserControlAssociato = FormViews.UC4_Titolare;
                    esisteTitolareDaDic = true;
                    atLeastOneChild = true;
                }
                else if (sogg.TIPOSOGGETTO == "C")
                {
                    novo.Descrizione = GestoreAcquisizione.NODO_CONIUGE_DESC;
                    novo.Nome = GestoreAcquisizione.NODO_CONIUGE;
                    novo.TAGNODO = GestoreAcquisizione.TAG_CONIUGE;
                    novo.ToolTip = NODO_CONIUGE_TIP;
                    novo.UserControlAssociato = FormViews.UC40_Familiare;
                    esisteConiugeDaDic = true;
                    atLeastOneChild = true;
                }
                else if (sogg.TIPOSOGGETTO == "F")
                {
                    // Example: the second child met gets Nome "Figlio n.2   " and ToolTip "Figlio
                    // n.2".
                    novo.Descrizione = NODO_FIGLIO_DESC + cont + PAD_FIGLI;
                    novo.Nome = GestoreAcquisizione.NODO_FIGLIO + cont + PAD_FIGLI;
                    novo.TAGNODO = GestoreAcquisizione.TAG_FIGLIO;
                    novo.ToolTip = NODO_FIGLIO_TIP + cont;
                    novo.UserControlAssociato = FormViews.UC40_Familiare;
                    cont++;
                    IndiceFiglio++;
                    atLeastOneChild = true;
                }
                novo.FigliNavigabili = false;
                // A member with a surname gets the ok icon and one without gets edit; any
                // processing flag forces ok.
                if (!string.IsNullOrEmpty(sogg.COGNOME) || modificabileAdmin || modificabileCAF || modificabileTerritorio)
                    novo.image = GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX;
                else
                    novo.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
                novo.Indice = IndicePadre;
                // IndicePadre on each member entry is the parent step's top-level index: 3 when
                // Imposta Nucleo was added, 2 otherwise.
                novo.IndicePadre = indiceNodoNavigazione;
                novo.IsFiglio = true;
                novo.IsNavigabile = true;
                novo.isSelected = false;
                novo.isBlocked = false;
                novo.Level = 1;
                novo.Padre = nucleoFamiliare;
                // Aggancio padre a figlio.
                nucleoFamiliare.Figlio.Add(novo);
                IndicePadre++;
            }

            #endregion

            #region Set Nodi Di Navigazione
            // TITOLARE non ancora presente nel nucleo.
            if (dichiarazione.TIT == "S" && !esisteTitolareDaDic)
            {
                // Placeholder titolare when TIT is "S" but the declaration has no titolare member.
                // Without a declaration type it is locked and not navigable.
                novo = new Navigazione();
                novo.Descrizione = GestoreAcquisizione.NODO_TITOLARE_DESC;
                novo.Nome = GestoreAcquisizione.NODO_TITOLARE;
                novo.TAGNODO = GestoreAcquisizione.TAG_TITOLARE;
                novo.ToolTip = NODO_TITOLARE_TIP;
                novo.UserControlAssociato = FormViews.UC4_Titolare;
                novo.FigliNavigabili = false;

                if (modificabileAdmin || modificabileCAF || modificabileTerritorio)
                    novo.image = GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX;
                else if (!string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE))
                    novo.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
                // default
                else
                    novo.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;

                novo.Indice = IndicePadre;
                novo.IndicePadre = indiceNodoNavigazione;
                novo.IsFiglio = true;
                if (string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE))
                    novo.IsNavigabile = false;
                else
                    novo.IsNavigabile = true;

                novo.isSelected = false;
                novo.isBlocked = false;
                novo.Level = 1;
                novo.Padre = nucleoFamiliare;
                // Aggancio padre a figlio.
                nucleoFamiliare.Figlio.Add(novo);
                IndicePadre++;
                atLeastOneChild = true;
            }
            #endregion

            #region Nodi Coniuge
            // Declaration types "3", "4" and "5" get no coniuge or child placeholders. Their
            // family unit shows only the existing members plus a possible titolare placeholder.
            if (dichiarazione.TIPODICHIARAZIONE != "4" &&
                dichiarazione.TIPODICHIARAZIONE != "3" && dichiarazione.TIPODICHIARAZIONE != "5")
            {
                // Campaign "1" adds a coniuge placeholder only when all of these hold: the type is
                // "1" or exactly the empty string (a null type does not match), CON is "1" or "2",
                // no coniuge exists, and the matricola's FlagLavoroAutonomo key is not "2".
                if (dichiarazione.TIPOCAMPAGNA == "1")
                {
                    if (dichiarazione.TIPODICHIARAZIONE == "1" || dichiarazione.TIPODICHIARAZIONE == String.Empty)
                    {
                        bool lavoroAutonomo = (dichiarazione.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2");

                        if (!esisteConiugeDaDic && (dichiarazione.CON == "1" || dichiarazione.CON == "2") && !lavoroAutonomo)
                        {
                            novo = new Navigazione();
                            novo.Descrizione = GestoreAcquisizione.NODO_CONIUGE_DESC;
                            novo.Nome = GestoreAcquisizione.NODO_CONIUGE;
                            novo.TAGNODO = GestoreAcquisizione.TAG_CONIUGE;
                            novo.ToolTip = NODO_CONIUGE_TIP;
                            novo.UserControlAssociato = FormViews.UC40_Familiare;
                            novo.FigliNavigabili = false;
                            if (modificabileAdmin || modificabileCAF || modificabileTerritorio)
                                novo.image = GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX;
                            else if (string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE))
                                novo.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
                            else
                                novo.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
                            novo.Indice = IndicePadre;
                            novo.IndicePadre = indiceNodoNavigazione;
                            novo.IsFiglio = true;
                            if (string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE))
                                novo.IsNavigabile = false;
                            else
                                novo.IsNavigabile = true;
                            novo.isSelected = false;
                            novo.isBlocked = false;
                            novo.Level = 1;
                            novo.Padre = nucleoFamiliare;
                            // Aggancio padre a figlio.
                            nucleoFamiliare.Figlio.Add(novo);
                            IndicePadre++;
                            atLeastOneChild = true;
                        }
                    }
                }
                else if (dichiarazione.TIPOCAMPAGNA == "2" && dichiarazione.TIPODICHIARAZIONE == "1")
                {
                    // Campaign "2" needs type "1" and CON "1" or "2". FlagLavoroAutonomo is not
                    // consulted here.
                    if (dichiarazione.CON == "1" || dichiarazione.CON == "2")
                    {
                        if (!esisteConiugeDaDic)
                        {
                            novo = new Navigazione();
                            novo.Descrizione = GestoreAcquisizione.NODO_CONIUGE_DESC;
                            novo.Nome = GestoreAcquisizione.NODO_CONIUGE;
                            novo.TAGNODO = GestoreAcquisizione.TAG_CONIUGE;
                            novo.ToolTip = NODO_CONIUGE_TIP;
                            novo.UserControlAssociato = FormViews.UC40_Familiare;
                            novo.FigliNavigabili = false;
                            if (modificabileAdmin || modificabileCAF || modificabileTerritorio)
                                novo.image = GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX;
                            else if (string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE))
                                novo.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
                            else
                                novo.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
                            novo.Indice = IndicePadre;
                            novo.IndicePadre = indiceNodoNavigazione;
                            novo.IsFiglio = true;
                            if (string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE))
                                novo.IsNavigabile = false;
                            else
                                novo.IsNavigabile = true;
                            novo.isSelected = false;
                            novo.isBlocked = false;
                            novo.Level = 1;
                            novo.Padre = nucleoFamiliare;
                            // Aggancio padre a figlio.
                            nucleoFamiliare.Figlio.Add(novo);
                            IndicePadre++;
                            atLeastOneChild = true;
                        }
                    }
                }

                // FIGLIO
                // Figli dichiarati che non sono ancora nel nucleo.
                if (!string.IsNullOrEmpty(dichiarazione.FIGLI))
                {
                    // Child placeholders are skipped only when the campaign is "1" and the
                    // FlagLavoroAutonomo key is "2". In every other campaign they are added
                    // whatever the flag holds.
                    if (dichiarazione.MATRICOLA.FlagLavoroAutonomo.Key.ToString() != "2" || dichiarazione.TIPOCAMPAGNA != "1")
                    {

                        // Conto totale e num figli in NAV
                        int numFigli = Int32.Parse(dichiarazione.FIGLI);
                        // Only missing children get placeholders. Example: FIGLI "3" with one
                        // child already in the declaration gives 3 - 1 = 2 placeholders, named n.2
                        // and n.3 because cont continues from the existing children. A zero or
                        // negative difference adds none.
                        int numNavFigli = numFigli - IndiceFiglio;
                        // Aggiungo se necessario nodo n figli.
                        if (numNavFigli > 0)
                        {
                            // Placeholders get edit, or lock when there is no declaration type,
                            // and they ignore the processing flags.
                            for (int i = 0; i < numNavFigli; i++)
                            {
                                novo = new Navigazione();
                                novo.Descrizione = NODO_FIGLIO_DESC + cont + PAD_FIGLI;
                                novo.Nome = GestoreAcquisizione.NODO_FIGLIO + cont + PAD_FIGLI;
                                novo.TAGNODO = GestoreAcquisizione.TAG_FIGLIO;
                                novo.ToolTip = NODO_FIGLIO_TIP + cont;
                                novo.UserControlAssociato = FormViews.UC40_Familiare;
                                novo.FigliNavigabili = false;
                                if (string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE))
                                    novo.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
                                else
                                    novo.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
                                novo.Indice = IndicePadre;
                                novo.IndicePadre = indiceNodoNavigazione;
                                novo.IsFiglio = true;
                                if (string.IsNullOrEmpty(dichiarazione.TIPODICHIARAZIONE))
                                    novo.IsNavigabile = false;
                                else
                                    novo.IsNavigabile = true;
                                novo.isSelected = false;
                                novo.isBlocked = false;
                                novo.Padre = nucleoFamiliare;
                                novo.Level = 1;
                                // Aggancio padre a figlio.
                                nucleoFamiliare.Figlio.Add(novo);
                                IndicePadre++;
                                cont++;
                            }
                            atLeastOneChild = true;
                        } // Fine aggiunta n figli
                    }
                } // Fine del controllo del FIGLIO
            } // Fine del controllo del tipo di dichiarazione

            // True when any member entry was added under the parent, whether an existing member or
            // a placeholder.
            if (atLeastOneChild)
                nucleoFamiliare.FigliNavigabili = true;
            else
                nucleoFamiliare.FigliNavigabili = false;

            // Add nodo padre nucleo creato a elenco.
            ElencoNavigazione.Add(nucleoFamiliare);
            indiceNodoNavigazione++;
            #endregion

            #region CONFERMA
            /**
             * Nodo di navigazione di livello 0 
             * conferma finale dell'import della dichiarazione.
             * */
            Navigazione confermaNav = new Navigazione();
            confermaNav.Descrizione = GestoreAcquisizione.NODO_CONFERMA_DESC;
            confermaNav.FigliNavigabili = false;
            // Il nodo è navigabile se tutti i componenti del nucleo hanno immagine verde.
            bool immFinale = true;

            // immFinale starts true and is cleared by an empty family unit or by any member whose
            // icon is not ok. Example: titolare ok and coniuge edit give false, so without a
            // processing flag Conferma stays locked.
            if (nucleoFamiliare.Figlio.Count == 0)
                immFinale = false;
            if (nucleoFamiliare.FigliNavigabili)
            {
                foreach (Navigazione nav in nucleoFamiliare.Figlio)
                {
                    if (nav.image != GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX)
                    {
                        immFinale = false;
                        break;
                    }
                }
            }
            // A processing flag opens Conferma with the ok icon. Otherwise an all-ok family opens
            // it with the edit icon, and in every other case it stays locked and not navigable.
            if (modificabileAdmin || modificabileCAF || modificabileTerritorio)
            {
                confermaNav.image = GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX;
                confermaNav.IsNavigabile = true;
            }
            else if (immFinale)
            {
                confermaNav.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
                confermaNav.IsNavigabile = true;
            }
            else
            {
                confermaNav.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
                confermaNav.IsNavigabile = false;
            }
            // Conferma takes the last top-level index. indiceNodoNavigazione is not advanced
            // afterwards because nothing follows it.
            confermaNav.Indice = indiceNodoNavigazione;
            confermaNav.IndicePadre = -1;
            confermaNav.IsFiglio = false;
            confermaNav.isSelected = false;
            confermaNav.Nome = GestoreAcquisizione.NODO_CONFERMA;
            confermaNav.UserControlAssociato = FormViews.UC5_Conferma;
            confermaNav.TAGNODO = GestoreAcquisizione.TAG_CONFERMA;
            confermaNav.isBlocked = false;
            confermaNav.Level = 0;
            confermaNav.Padre = null;

            confermaNav.ToolTip = NODO_CONFERMA_TIP;
            //aggiungo
            ElencoNavigazione.Add(confermaNav);
            // Reorders the members to titolare, coniuge and then children, and renumbers their
            // Indice from 0. This replaces the insertion order above, where placeholders were
            // appended after the existing members.
            ordinaNucleoFamNav();
            #endregion

            // esito is never changed, so the method returns true unless an exception, such as an
            // unparsable FIGLI, leaves it first.
            return esito;
        }

        /**
         * Metodo che imposta la navigazione in accordo alla tipologia della campagna.
         * In caso di problemi, torna false.
         */
        public bool impostaNavigazioneDefault(string tipoCampagna)
        {
            // Builds the blank layout: only Matricola is navigable and selected, and every other
            // step carries the lock icon. result is never changed, so the method returns true.
            bool result = true;
            int indiceNodoNavigazione = 0;

            // Svuoto elenco navigazione.
            ElencoNavigazione.Clear();
            #region Nodo Matricola
            /**
             * Nodo di navigazione di livello 0: Nodo Matricola, in modifica.
             */
            Navigazione matricolaNav = new Navigazione();
            matricolaNav.Descrizione = GestoreAcquisizione.NODO_MATRICOLA_DESC;
            matricolaNav.FigliNavigabili = false;
            // Valorizzo immagine di base.
            matricolaNav.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
            matricolaNav.Indice = indiceNodoNavigazione;
            matricolaNav.IndicePadre = -1;
            matricolaNav.IsFiglio = false;
            matricolaNav.IsNavigabile = true;
            // E' il primo nodo, quindi è selezionato.
            matricolaNav.isSelected = true;
            matricolaNav.Nome = GestoreAcquisizione.NODO_MATRICOLA;
            matricolaNav.UserControlAssociato = FormViews.UC1_Matricola;
            matricolaNav.TAGNODO = GestoreAcquisizione.TAG_MATRICOLA;
            matricolaNav.isBlocked = false;
            matricolaNav.Level = 0;
            matricolaNav.Padre = null;
            matricolaNav.ToolTip = NODO_MATRICOLA_TIP;
            // Aggiungo.
            ElencoNavigazione.Add(matricolaNav);
            indiceNodoNavigazione++;
            #endregion

            #region Nodo Dichiarazione
            /**
             * Nodo di navigazione di livello 0:  Nodo Dichiarazione, non navigabile.
             */
            Navigazione dichiarazioneNav = new Navigazione();
            dichiarazioneNav.Descrizione = GestoreAcquisizione.NODO_DICHIARAZIONE_DESC;
            dichiarazioneNav.FigliNavigabili = false;
            // Bloccata di default
            dichiarazioneNav.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
            dichiarazioneNav.Indice = indiceNodoNavigazione;
            dichiarazioneNav.IndicePadre = -1;
            dichiarazioneNav.IsFiglio = false;
            dichiarazioneNav.IsNavigabile = false;
            dichiarazioneNav.isSelected = false;
            dichiarazioneNav.Nome = GestoreAcquisizione.NODO_DICHIARAZIONE;
            dichiarazioneNav.UserControlAssociato = FormViews.UC2_Dichiarazione;
            dichiarazioneNav.TAGNODO = GestoreAcquisizione.TAG_DICHIARAZIONE;
            dichiarazioneNav.isBlocked = false;
            dichiarazioneNav.Level = 0;
            dichiarazioneNav.Padre = null;
            dichiarazioneNav.ToolTip = NODO_DICHIARAZIONE_TIP;
            //aggiungo
            ElencoNavigazione.Add(dichiarazioneNav);
            indiceNodoNavigazione++;
            #endregion

            #region Nodo Imposta Nucleo 
            /**
             * Nodo di navigazione di livello 0:
             * Imposta Nucleo (se campagna = 2), non navigabile.
             */
            Navigazione impostaNucleo;
            // As in impostaNavigazioneDaDichiarazione, Imposta Nucleo exists only for campaign
            // "2", which shifts the Indice of the steps after it.
            if (tipoCampagna == "2")
            {
                impostaNucleo = new Navigazione();
                impostaNucleo.Descrizione = GestoreAcquisizione.NODO_IMPOSTA_NUCLEO_DESC;
                impostaNucleo.FigliNavigabili = false;

                // Default
                impostaNucleo.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;

                impostaNucleo.Indice = indiceNodoNavigazione;
                impostaNucleo.IndicePadre = -1;
                impostaNucleo.IsFiglio = false;
                impostaNucleo.IsNavigabile = false;
                impostaNucleo.isSelected = false;
                impostaNucleo.Nome = GestoreAcquisizione.NODO_IMPOSTA_NUCLEO;
                impostaNucleo.UserControlAssociato = FormViews.UC3_ImpostaNucleo;
                impostaNucleo.TAGNODO = GestoreAcquisizione.TAG_IMPOSTA_NUCLEO;
                impostaNucleo.isBlocked = false;
                impostaNucleo.Level = 0;
                impostaNucleo.Padre = null;
                impostaNucleo.ToolTip = NODO_IMPOSTA_NUCLEO_TIP;
                //aggiungo
                ElencoNavigazione.Add(impostaNucleo);
                indiceNodoNavigazione++;
            }
            #endregion

            #region Nodo Nucleo Familiare
            /**
             * Nodo di navigazione di livello 0:
             * il nodo Nucleo Fam è padre di tutti i
             * nodi singoli quali titolare, coniuge, figli.
             */
            Navigazione nucleoFamiliare = new Navigazione();
            nucleoFamiliare.Descrizione = GestoreAcquisizione.NODO_NUCLEO_FAMILIARE_DESC;
            // Starts with no children, yet FigliNavigabili is true here, and UserControlAssociato
            // is UC4_Titolare, while the declaration-based layout uses UC_Null for this step.
            nucleoFamiliare.FigliNavigabili = true;
            nucleoFamiliare.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
            nucleoFamiliare.Indice = indiceNodoNavigazione;
            nucleoFamiliare.IndicePadre = -1;
            nucleoFamiliare.IsFiglio = false;
            nucleoFamiliare.IsNavigabile = false;
            nucleoFamiliare.isSelected = false;
            nucleoFamiliare.Nome = GestoreAcquisizione.NODO_NUCLEO_FAMILIARE;
            nucleoFamiliare.UserControlAssociato = FormViews.UC4_Titolare;
            nucleoFamiliare.TAGNODO = GestoreAcquisizione.TAG_NUCLEO_FAMILIARE;
            nucleoFamiliare.isBlocked = true;
            nucleoFamiliare.Level = 0;
            nucleoFamiliare.Padre = null;
            nucleoFamiliare.ToolTip = NODO_NUCLEO_FAMILIARE_TIP;
            //aggiungo
            ElencoNavigazione.Add(nucleoFamiliare);
            indiceNodoNavigazione++;
            #endregion

            #region CONFERMA
            /**
             * Nodo di navigazione di livello 0 
             * conferma finale dell'import della dichiarazione.
             */
            Navigazione confermaNav = new Navigazione();
            confermaNav.Descrizione = GestoreAcquisizione.NODO_CONFERMA_DESC;
            confermaNav.FigliNavigabili = false;
            confermaNav.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
            confermaNav.Indice = indiceNodoNavigazione;
            confermaNav.IndicePadre = -1;
            confermaNav.IsFiglio = false;
            confermaNav.IsNavigabile = false;
            confermaNav.isSelected = false;
            confermaNav.Nome = GestoreAcquisizione.NODO_CONFERMA;
            confermaNav.UserControlAssociato = FormViews.UC5_Conferma;
            confermaNav.TAGNODO = GestoreAcquisizione.TAG_CONFERMA;
            confermaNav.isBlocked = false;
            confermaNav.Level = 0;
            confermaNav.Padre = null;
            confermaNav.ToolTip = NODO_CONFERMA_TIP;
            //aggiungo
            ElencoNavigazione.Add(confermaNav);
            #endregion

            return result;
        }
        #endregion

        #region Get Nodo Selezionato.
        /**
         * Get obj selezionato nell'elenco di navigazione.
         */
        public Navigazione getSelectedNav()
        {
            // Returns the first entry with isSelected in a depth-first walk (each step, then its
            // children), or null when nothing is selected. If several entries are flagged, the
            // earliest one wins.
            return getSelectedNav_AUX(ElencoNavigazione);
        }

        private Navigazione getSelectedNav_AUX(List<Navigazione> lista)
        {
            Navigazione _selectedNav = null;

            foreach (Navigazione nav in lista)
            {
                if (nav.isSelected)
                {
                    _selectedNav = nav;
                    break;
                }
                else
                {
                    // An unselected entry is searched through its children, and the walk stops as
                    // soon as a descendant is found.
                    _selectedNav = getSelectedNav_AUX(nav.Figlio);
                    if (_selectedNav != null)
                        break;
                }
            }

            return _selectedNav;
        }
        #endregion

        #region Navigazione avanti / indietro
        /*
         * Ritorna il prossimo nodo nell'ordine di navigazione. 
         */
        [Obsolete("Not used anymore")]
        public Navigazione getNextNav()
        {
            Navigazione next = null;

            // Throws NullReferenceException when no entry is selected, since Indice is read from
            // the result directly.
            Navigazione currentNav = getSelectedNav();
            int currentIndex = currentNav.Indice;

            // For a member, Indice is its position under the family unit. Past the last member,
            // the walk moves to the top-level step whose Indice follows the family unit's.
            if (currentNav.IsFiglio)
            {
                // Prendo il successivo nucleo familiare.
                next = getNextFamiliareNav(currentIndex);

                // Ultimo figlio: passo al nodo padre successivo al nucleo.
                if (next == null)
                {
                    foreach (Navigazione nav in ElencoNavigazione)
                    {
                        if (nav.TAGNODO == GestoreAcquisizione.TAG_NUCLEO_FAMILIARE)
                        {
                            next = getNextPadreNav(nav.Indice);
                            break;
                        }
                    }
                }
            }
            else
            {
                next = getNextPadreNav(currentIndex);
            }

            return next;
        }

        /**
         * Ritorna il prossimo nodo padre nell'ordine di navigazione. 
         */
        public Navigazione getNextPadreNav(int index)
        {
            Navigazione next = null;

            foreach (Navigazione nav in ElencoNavigazione)
            {
                // Matches on Indice rather than list position, and returns null past the last
                // step.
                if (nav.Indice == index + 1)
                {
                    next = nav;
                    break;
                }
            }

            return next;
        }

        /**
         * Ritorna il prossimo nodo figlio nell'ordine di navigazione. 
         */
        public Navigazione getNextFamiliareNav(int index)
        {
            Navigazione next = null;

            foreach (Navigazione nav in ElencoNavigazione)
            {
                // Only the first top-level entry tagged NCF is searched; the outer loop stops
                // after it whether or not a child matched.
                if (nav.TAGNODO == GestoreAcquisizione.TAG_NUCLEO_FAMILIARE)
                {
                    foreach (Navigazione f in nav.Figlio)
                    {
                        if (f.Indice == index + 1)
                        {
                            next = f;
                            break;
                        }
                    }
                    break;
                }
            }

            return next;
        }

        /**
         * Ritorna il precedente nodo padre nell'ordine di navigazione. 
         */
        public Navigazione getPreviousPadreNav(int index)
        {
            Navigazione previous = null;

            foreach (Navigazione nav in ElencoNavigazione)
            {
                // The index - 1 >= 0 test keeps index 0 from matching anything, so the first step
                // has no predecessor.
                if (index - 1 >= 0 && nav.Indice == index - 1)
                {
                    previous = nav;
                    break;
                }
            }

            return previous;
        }

        /**
         * Ritorna il precedente nodo figlio nell'ordine di navigazione. 
         */
        public Navigazione getPreviousFamiliareNav(int index)
        {
            Navigazione previous = null;

            foreach (Navigazione nav in ElencoNavigazione)
            {
                if (nav.TAGNODO == GestoreAcquisizione.TAG_NUCLEO_FAMILIARE)
                {
                    foreach (Navigazione f in nav.Figlio)
                    {
                        if (index - 1 >= 0 && f.Indice == index - 1)
                        {
                            previous = f;
                            break;
                        }
                    }
                    break;
                }
            }

            return previous;
        }

        /**
         * Ritorna il precedente nodo di navigazione. 
         */
        public Navigazione getPrevNav()
        {
            Navigazione previous = null;

            Navigazione currentNav = getSelectedNav();
            int currentIndex = currentNav.Indice;

            // Mirror of getNextNav: before the first member it goes to the step preceding the
            // family unit. Example: Dichiarazione, Indice 1, when the family unit has Indice 2 in
            // a campaign without Imposta Nucleo.
            if (currentNav.IsFiglio)
            {
                // Prendo il precedente nucleo familiare.
                previous = getPreviousFamiliareNav(currentIndex);

                // Primo figlio: passo al nodo padre precedente al nucleo.
                if (previous == null)
                {
                    foreach (Navigazione nav in ElencoNavigazione)
                    {
                        if (nav.TAGNODO == GestoreAcquisizione.TAG_NUCLEO_FAMILIARE)
                        {
                            previous = getPreviousPadreNav(nav.Indice);
                            break;
                        }
                    }
                }
            }
            else
            {
                previous = getPreviousPadreNav(currentIndex);
            }

            return previous;
        }

        /**
         * Ritorna il nodo di navigazione corrispondente a livello e indice del nodo della TreeView.
         */
        public Navigazione getNodoNav(TreeNode nodoPadre, int level, int index)
        {
            Navigazione result = null;

            // Maps a TreeNode position to an entry, which requires the tree to have been built
            // from ElencoNavigazione in the same order. Level 0 uses index as a list position and
            // level 1 looks in the family unit's children. Any other level, or a level-1 node
            // under another parent, returns null.
            switch (level)
            {
                // Mi trovo su un nodo padre
                case 0:
                    result = ElencoNavigazione[index];
                    break;

                // Mi trovo su un nodo figlio
                case 1:
                    if (nodoPadre.Tag.ToString() == GestoreAcquisizione.TAG_NUCLEO_FAMILIARE)
                    {                                               
                        // Throws when there is no family-unit step or when index is outside its
                        // children.
                        result = getNucleoFamNav().Figlio[index];
                    }
                    break;
            }

            return result;
        }

        /**
         * Cambia selezione.
         */
        public void cambiaSelezione(Navigazione from, Navigazione to)
        {
            // Moves the selection flag from one entry to another; flags on entries other than from
            // are not cleared. The target is made navigable even if it was grey, and its lock icon
            // becomes edit unless it is blocked, so a blocked step keeps its lock.
            from.isSelected = false;
            to.isSelected = true;
            to.IsNavigabile = true;
            if (to.image == GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX && !to.isBlocked)
                to.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
        }

        /**
         * Imposta l'immagine di un nodo di navigazione.
         */
        public void setImageToNav(int imageIndex, Navigazione nav)
        {
            nav.image = imageIndex;
        }

        /// <summary>
        /// Cambia Nodo, passo sarà +1 o -1, es nodo selezionato e step +1 nodo succ.
        /// </summary>
        /// <param name="passo"></param>
        public Navigazione nextStep(int passo)
        {
            // Moves the selection by passo positions over the pre-order flattening of
            // ElencoNavigazione, counting only entries whose isBlocked is false. It returns the
            // new entry, or null when the move goes past either end.
            Navigazione to = null;
            Navigazione from = null;

            try
            {
                // ready lists every entry in display order: a top-level step, then its children,
                // then the next step.
                List<Navigazione> ready = new List<Navigazione>();
                this.visitaNavigazione(ElencoNavigazione, ref ready);

                from = this.getSelectedNav();

                // With no selection, from is null and pos is -1, so every entry lands in nextes. A
                // target may still be returned, but the finally block then changes no flags.
                int pos = ready.IndexOf(from);

                List<Navigazione> nextes = new List<Navigazione>();

                // Nodi precedenti
                List<Navigazione> precedents = new List<Navigazione>();

                for (int i = 0; i < ready.Count; i++)
                {
                    if (i < pos)
                    {
                        precedents.Add(ready[i]);
                    }
                    else if (i > pos)
                    {
                        nextes.Add(ready[i]);
                    }
                }

                if (passo > 0)
                {
                    // Example order: Matricola, Dichiarazione (selected), Imposta Nucleo
                    // (blocked), Nucleo Familiare (blocked), Titolare, Conferma. passo +1 filters
                    // the candidates to Titolare and Conferma and picks Titolare; passo +3 exceeds
                    // the two candidates, so to stays null.
                    List<Navigazione> navigable = new List<Navigazione>();
                    foreach (Navigazione nav in nextes)
                    {
                        if (!nav.isBlocked)
                            navigable.Add(nav);
                    }

                    if (passo <= navigable.Count)
                    {
                        to = navigable[passo - 1];
                    }
                }
                else if (passo == 0)
                {
                    to = from;
                }
                else if (passo < 0)
                {
                    // Backward moves reverse the preceding non-blocked entries so that the nearest
                    // comes first. In the example above, passo -1 from Titolare gives
                    // Dichiarazione and skips both blocked steps.
                    List<Navigazione> navigablePresc = new List<Navigazione>();
                    foreach (Navigazione nav in precedents)
                    {
                        if (!nav.isBlocked)
                            navigablePresc.Add(nav);
                    }

                    if (navigablePresc.Count >= Math.Abs(passo))
                    {
                        navigablePresc.Reverse();
                        to = navigablePresc[Math.Abs(passo) - 1];
                    }
                }
            }
            finally
            {
                // Runs even when an exception leaves the try block. The selection changes only
                // when a distinct target was found, so passo 0 or an impossible move leaves the
                // flags untouched. Targets are never blocked, so cambiaSelezione turns a lock icon
                // on any reached target into edit.
                if (from != null && to != null && !ReferenceEquals(from, to))
                {
                    this.cambiaSelezione(from, to);
                }
            }

            return to;
        }

        /// <summary>
        /// Metodo che visita i nodi e popola appoggio con i nodi della navigazione.
        /// </summary>
        private void visitaNavigazione(List<Navigazione> nodi, ref List<Navigazione> appoggio)
        {
            // Pre-order walk: each entry is appended before its children. visitaNavigazione and
            // visitaNavigazione_AUX call each other one level at a time, with the same effect as a
            // single recursive method, and an empty list ends the recursion.
            if (nodi.Count == 0)
            {
                return;
            }
            else
            {
                foreach (Navigazione nav in nodi)
                {
                    // Aggancio al padre.
                    appoggio.Add(nav);

                    // Navigo ricorsivamente.
                    visitaNavigazione_AUX(nav.Figlio, ref appoggio);
                }
            }
        }

        /**
         * Metodo di supporto navigazione richiamato da quello di sopra.
         */
        private void visitaNavigazione_AUX(List<Navigazione> nodi, ref List<Navigazione> appoggio)
        {
            if (nodi.Count == 0)
            {
                return;
            }
            else
            {
                foreach (Navigazione nav in nodi)
                {
                    // Aggancio al padre.
                    appoggio.Add(nav);

                    // Navigo ricorsivamente altro aggancio
                    visitaNavigazione(nav.Figlio, ref appoggio);
                }
            }
        }

        /**
         * Ritorna il primo nodo di navigazione non bloccato che ha img diversa da verde.
         */
        public Navigazione controllaNavValide()
        {
            // Finds the first entry in display order that is not blocked and does not carry the ok
            // icon. Blocked entries, such as the family-unit parent built from a declaration, are
            // skipped even with a lock icon. Null means every non-blocked entry is ok.
            Navigazione result = null;

            // Visito tutta la navigazione con logica ricorsiva.
            List<Navigazione> appoggio = new List<Navigazione>();
            visitaNavigazione(ElencoNavigazione, ref appoggio);

            // Controllo un nodo per volta.
            foreach (Navigazione nav in appoggio)
            {
                if (!nav.isBlocked && nav.image != GestoreAcquisizione.IMG_OK_NODE_IMG_INDEX)
                {
                    result = nav;
                    break;
                }
            }

            return result;
        }
        #endregion

        #region Update layout grafico navigazione
        /**
         * Assegna a ciascun nodo della TreeView icona e stile del nodo di navigazione corrispondente.
         */
        public void aggiornaTreeView()
        {
            // Visito tutta la navigazione con logica ricorsiva.
            List<Navigazione> appoggioNav = new List<Navigazione> ();
            // Visito anche la TreeView.
            List<TreeNode> appoggioTV = new List<TreeNode>();
            
            // Both lists are flattened by the same pre-order rule, so entry i must correspond to
            // tree node i. The tree needs at least as many nodes as the model, or reading
            // appoggioTV[i] throws, and a different order styles the wrong nodes.
            visitaNavigazione(ElencoNavigazione, ref appoggioNav);
            visitaNavigazione(this.Tree.Nodes, ref appoggioTV);

            // The loop is bounded by the model's count, so tree nodes beyond it keep their current
            // look.
            int cont = appoggioNav.Count;
            // Lavoro sulla navigazione un elemento alla volta.

            for (int i = 0; i < cont; i++)
            {
                // Nota: gli indici delle due liste devono corrispondere.

                TreeNode tv = appoggioTV[i];
                Navigazione nav = appoggioNav[i];

                // >1) Mi assicuro che l'img sia corretta
                this.setNodeIcon(nav.image, tv, false, this.Tree);

                // >2)  Stile del nodo.
                // a. Grassetto se nodo selezionato.
                // b. Nero se nodo è navigabile.
                // c. Grigio se nodo non è navigabile.
                if (nav.isSelected)
                    this.rendiNodoEvidenziato(tv, false, this.Tree);
                else
                {
                    if (nav.IsNavigabile)
                        this.rendiNodoSelezionabile(tv, false, this.Tree);
                    else if (!nav.IsNavigabile)
                        this.rendiNodoInattivo(tv, false, this.Tree);
                }

                // Ridisegno passo passo.
                this.Tree.Invalidate(true);
            }
        }

        /// <summary>
        /// Metodo che visita i nodi della TreeView e popola appoggio.
        /// </summary>
        private void visitaNavigazione(TreeNodeCollection nodi, ref List<TreeNode> appoggio)
        {
            // Same pre-order walk as the Navigazione overload, applied to a TreeNodeCollection, so
            // the two flattenings line up when the tree mirrors the model.
            if (nodi.Count == 0)
            {
                return;
            }
            else
            {
                foreach (TreeNode nav in nodi)
                {
                    // Aggancio al padre.
                    appoggio.Add(nav);

                    // Navigo ricorsivamente.
                    visitaNavigazione_AUX(nav.Nodes, ref appoggio);
                }
            }
        }

        /**
         * Metodo di supporto navigazione richiamato da quello di sopra.
         */
        private void visitaNavigazione_AUX(TreeNodeCollection nodi, ref List<TreeNode> appoggio)
        {
            if (nodi.Count == 0)
            {
                return;
            }
            else
            {
                foreach (TreeNode nav in nodi)
                {
                    // Aggancio al padre.
                    appoggio.Add(nav);

                    // Navigo ricorsivamente altro aggancio
                    visitaNavigazione(nav.Nodes, ref appoggio);
                }
            }
        }

        #endregion

        #region Metodi Get Core Navigazione

        /**
         * Ritorna il nodo titolare o null se non trovato.
         */
        public Navigazione getTitolareNav()
        {
            // Searches the whole model, not only the family unit. The loop does not stop at the
            // first match, so with several titolare entries the last in display order is returned.
            Navigazione result = null;

            // get navigazione
            List<Navigazione> appoggio = new List<Navigazione>();
            this.visitaNavigazione(ElencoNavigazione, ref appoggio);

            // Lo cerco.
            foreach (Navigazione nav in appoggio)
            {
                if (nav.TAGNODO == GestoreAcquisizione.TAG_TITOLARE)
                {
                    result = nav;
                }
            }

            return result;
        }

        /**
         * Ritorna il nodo coniuge o null se non trovato.
         */
        public Navigazione getConiugeNav()
        {
            Navigazione result = null;

            // get navigazione
            List<Navigazione> appoggio = new List<Navigazione>();
            this.visitaNavigazione(ElencoNavigazione, ref appoggio);

            // Lo cerco.
            foreach (Navigazione nav in appoggio)
            {
                // Same search as getTitolareNav for the CON tag; with several coniuge entries the
                // last one wins.
                if (nav.TAGNODO == GestoreAcquisizione.TAG_CONIUGE)
                {
                    result = nav;
                }
            }

            return result;
        }

        /**
         * Ritorna il nodo dichiarazione o null se non trovato.
         */
        public Navigazione getDichiarazioneNav()
        {
            Navigazione result = null;

            // get navigazione
            List<Navigazione> appoggio = new List<Navigazione>();
            this.visitaNavigazione(ElencoNavigazione, ref appoggio);

            // Lo cerco.
            foreach (Navigazione nav in appoggio)
            {
                // Same last-match search over the whole model, for the DIC tag.
                if (nav.TAGNODO == GestoreAcquisizione.TAG_DICHIARAZIONE)
                {
                    result = nav;
                }
            }

            return result;
        }

        /**
         * Ritorna il nodo conferma o null se non trovato.
         */
        public Navigazione getConfermaNav()
        {
            Navigazione result = null;

            // get navigazione
            List<Navigazione> appoggio = new List<Navigazione>();
            this.visitaNavigazione(ElencoNavigazione, ref appoggio);

            // Lo cerco.
            foreach (Navigazione nav in appoggio)
            {
                // Same last-match search for the CNF tag.
                if (nav.TAGNODO == GestoreAcquisizione.TAG_CONFERMA)
                {
                    result = nav;
                }
            }

            return result;
        }

        /**
        * Ritorna il numero di figli di navigazione.
        */
        public int getNumFigliNav()
        {
            // Counts FIG-tagged entries anywhere in the model; creaNucleoFromNav compares this
            // count with the declaration's own child count.
            int result = 0;

            // get navigazione
            List<Navigazione> appoggio = new List<Navigazione>();
            this.visitaNavigazione(ElencoNavigazione, ref appoggio);

            foreach (Navigazione nav in appoggio)
            {
                if (nav.TAGNODO == GestoreAcquisizione.TAG_FIGLIO)
                {
                    result++;
                }
            }

            return result;
        }

        /**
         * Ritorna il nodo impostaNucleo o null se non trovato.
         */
        public Navigazione getImpostaNucleoNav()
        {
            Navigazione result = null;

            // get navigazione
            List<Navigazione> appoggio = new List<Navigazione>();
            this.visitaNavigazione(ElencoNavigazione, ref appoggio);

            // Lo cerco.
            foreach (Navigazione nav in appoggio)
            {
                // Same last-match search for the IMN tag; null in campaigns without Imposta
                // Nucleo.
                if (nav.TAGNODO == GestoreAcquisizione.TAG_IMPOSTA_NUCLEO)
                {
                    result = nav;
                }
            }

            return result;
        }

        /**
         * Ritorna il nodo nucleo familiare o null se non trovato.
         */
        public Navigazione getNucleoFamNav()
        {
            Navigazione result = null;

            // Looks only at top-level steps and returns the last one tagged NCF, or null. When it
            // is null, the household methods below return false or do nothing.
            foreach (Navigazione nav in ElencoNavigazione)
            {
                if (nav.TAGNODO == GestoreAcquisizione.TAG_NUCLEO_FAMILIARE)
                {
                    result = nav;
                }
            }

            return result;
        }
        #endregion

        #region Gestioni navigazione Nucleo Familiare
        /**
         * Metodo finalizzato ad ordinare i sogg in nav.
         */
        public void ordinaNucleoFamNav()
        {
            Navigazione nucleoFamNav = this.getNucleoFamNav();

            if (nucleoFamNav != null)
            {
                // Titolare and coniuge come from searches over the whole model, so one of each is
                // kept, the last in display order. Extra titolare or coniuge entries, and children
                // tagged other than FIG, are dropped by the rebuild below.
                Navigazione titolare = this.getTitolareNav();
                Navigazione coniuge = this.getConiugeNav();
                List<Navigazione> ordinati = new List<Navigazione>();

                if (titolare != null)
                {
                    ordinati.Add(titolare);
                }

                if (coniuge != null)
                {
                    ordinati.Add(coniuge);
                }

                // Children keep their current relative order.
                foreach (Navigazione nav in nucleoFamNav.Figlio)
                {
                    if (nav.TAGNODO == GestoreAcquisizione.TAG_FIGLIO)
                    {
                        ordinati.Add(nav);
                    }
                }

                // Clearing and refilling keeps the same list object, so other references to
                // nucleoFamNav.Figlio still see the new order.
                nucleoFamNav.Figlio.Clear();

                foreach (Navigazione sg in ordinati)
                {
                    nucleoFamNav.Figlio.Add(sg);
                }

                // Aggiorno e reimposto indici.
                int progressivo = 0;
                // Indice becomes 0 to n-1 in the new order, which getNextFamiliareNav and
                // getPreviousFamiliareNav match on. The numbers inside child names are not
                // changed.
                foreach (Navigazione nav in nucleoFamNav.Figlio)
                {
                    nav.Indice = progressivo;
                    progressivo++;
                }
            }
        }

        /**
         * Metodo che svuota il nucleo dalla navigazione.
         */
        public bool svuotaNucleoFamNav()
        {
            // Removes all member entries but keeps the family-unit step. Returns false only when
            // no such step exists.
            bool result = true;

            Navigazione nucleoFamNav = this.getNucleoFamNav();
            if (nucleoFamNav != null)
            {
                nucleoFamNav.Figlio.Clear();
            }
            else
            {
                result = false;
            }

            return result;
        }

        /**
         * Metodo che rimuove il sogg per indice.
         */
        public bool rimuoviSogFromNav(int index, bool ordina)
        {
            bool result = true;

            try
            {
                Navigazione nucleoFamNav = this.getNucleoFamNav();

                // index is a position in the family unit's child list. An index at or past the end
                // returns false, and a negative index makes RemoveAt throw, which the catch turns
                // into false.
                if (nucleoFamNav != null && index < nucleoFamNav.Figlio.Count)
                {
                    // Se il figlio è selezionato torno al passo precedente.
                    if(nucleoFamNav.Figlio[index].isSelected)
                        this.nextStep(-1);

                    nucleoFamNav.Figlio.RemoveAt(index);

                    if (ordina)
                        this.ordinaNucleoFamNav();

                    // Riallineo i progressivi.
                    int progressivo = 0;
                    int progressivoF = 1;
                    foreach (Navigazione nav in nucleoFamNav.Figlio)
                    {
                        nav.Indice = progressivo;
                        progressivo++;

                        if (nav.TAGNODO == GestoreAcquisizione.TAG_FIGLIO)
                        {                            
                            // Only Descrizione is renumbered, and without PAD_FIGLI; Nome and
                            // ToolTip keep their old number. Example: removing the first of two
                            // children leaves one with Descrizione "Figlio n.1" but Nome "Figlio
                            // n.2   ".
                            nav.Descrizione = GestoreAcquisizione.NODO_FIGLIO + progressivoF;
                            progressivoF++;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /**
         * Metodo che rimuove il sogg per tipo soggetto. Se più di uno, li rimuove tutti.
         */
        public bool rimuoviSogFromNav(string tipoSog, bool ordina)
        {
            bool result = true;

            try
            {
                // "T", "C" and "F" map to tags. Any other non-empty value gives an empty tag that
                // matches no entry built in this class, so nothing is removed and the method still
                // returns true.
                string NAV_TAG = decodeTipoSogToTAG(tipoSog);

                Navigazione nucleoFamNav = this.getNucleoFamNav();

                if (!string.IsNullOrEmpty(tipoSog) && nucleoFamNav != null)
                {
                    List<Navigazione> appoggioF = new List<Navigazione>();
                    foreach (Navigazione nav in nucleoFamNav.Figlio)
                    {
                        if (nav.TAGNODO != NAV_TAG)
                        {
                            appoggioF.Add(nav);
                        }
                    }

                    // Dopo aver rimosso.
                    nucleoFamNav.Figlio.Clear();
                    // All entries of that type are removed at once. Unlike the index overload,
                    // this one does not move the selection first and does not renumber child
                    // names.
                    foreach (Navigazione nav in appoggioF)
                    {
                        nucleoFamNav.Figlio.Add(nav);
                    }

                    // Riordino nel caso necessario.
                    if (ordina)
                        this.ordinaNucleoFamNav();

                    // Riallineo i progressivi.
                    int progressivo = 0;
                    foreach (Navigazione nav in nucleoFamNav.Figlio)
                    {
                        nav.Indice = progressivo;
                        progressivo++;
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /**
         * Metodo che aggiunge un soggetto al nucleo della navigazione.
         */
        public bool aggiungiSogToNav(string tipoSog, bool ordina, bool isNavigabile, int tipoImmagine)
        {
            bool result = true;

            // The new entry is built first and appended only if every check passed, so on false
            // the child list is unchanged.
            Navigazione nucleoFamNav = this.getNucleoFamNav();
            Navigazione elemNav = new Navigazione();

            if (nucleoFamNav != null)
            {
                // An unknown type gives an empty tag, and the method returns false.
                string NAV_TAG = decodeTipoSogToTAG(tipoSog);
                if (!string.IsNullOrEmpty(NAV_TAG))
                {
                    try
                    {
                        elemNav.TAGNODO = NAV_TAG;
                        switch (NAV_TAG)
                        {
                            case GestoreAcquisizione.TAG_TITOLARE:
                                elemNav.Descrizione = GestoreAcquisizione.NODO_TITOLARE_DESC;
                                elemNav.Nome = GestoreAcquisizione.NODO_TITOLARE;
                                elemNav.ToolTip = NODO_TITOLARE_TIP;
                                break;
                            case GestoreAcquisizione.TAG_CONIUGE:
                                elemNav.Descrizione = GestoreAcquisizione.NODO_CONIUGE_DESC;
                                elemNav.Nome = GestoreAcquisizione.NODO_CONIUGE;
                                elemNav.ToolTip = NODO_CONIUGE_TIP;
                                break;
                            case GestoreAcquisizione.TAG_FIGLIO:
                                int numFigli = 1;

                                // The new child is numbered one past the children already present.
                                // Example: with two FIG entries it becomes "Figlio n.3   ".
                                // Numbers left free by removals are not reused.
                                foreach (Navigazione nav in nucleoFamNav.Figlio)
                                    if (nav.TAGNODO == GestoreAcquisizione.TAG_FIGLIO)
                                        numFigli++;
                                elemNav.Descrizione = NODO_FIGLIO_DESC + numFigli + PAD_FIGLI;
                                elemNav.Nome = GestoreAcquisizione.NODO_FIGLIO + numFigli + PAD_FIGLI;
                                elemNav.ToolTip = NODO_FIGLIO_TIP + numFigli;
                                break;
                        }

                        elemNav.FigliNavigabili = false;
                        elemNav.image = tipoImmagine;
                        // IndicePadre takes the family unit's Indice. Every entry added here, the
                        // titolare included, gets UC40_Familiare, and its icon and navigability
                        // come from the caller.
                        elemNav.IndicePadre = nucleoFamNav.Indice;
                        elemNav.isBlocked = false;
                        elemNav.IsFiglio = true;
                        elemNav.IsNavigabile = isNavigabile;
                        elemNav.isSelected = false;
                        elemNav.Level = 1;
                        elemNav.Padre = nucleoFamNav;
                        elemNav.UserControlAssociato = FormViews.UC40_Familiare;

                        // Indice is the current child count, the position the entry takes when
                        // appended. With ordina true all children are renumbered anyway.
                        int cont = 0;
                        foreach (Navigazione nav in nucleoFamNav.Figlio)
                        {
                            cont++;
                        }

                        elemNav.Indice = cont;
                    }
                    catch
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            if (result)
            {
                nucleoFamNav.Figlio.Add(elemNav);
                if (ordina)
                    this.ordinaNucleoFamNav();
            }

            return result;
        }

        /**
         * Metodo che decodifica il tipo del soggetto
         */
        public string decodeTipoSogToTAG(string tipoSog)
        {
            string NAV_TAG = "";

            // A null tipoSog matches no case, because a C# switch on a null string takes no label,
            // so the result is the empty string.
            switch (tipoSog)
            {
                case "T": NAV_TAG = GestoreAcquisizione.TAG_TITOLARE; break;

                case "C": NAV_TAG = GestoreAcquisizione.TAG_CONIUGE; break;

                case "F": NAV_TAG = GestoreAcquisizione.TAG_FIGLIO; break;
            }

            return NAV_TAG;
        }
        #endregion

        #region Core Logic Per Propagazione dati in eliminazione / Dettaglio
        public enum ImpostaNavMod { IMPOSTA_NAV_MOD_DEFAULT, IMPOSTA_NAV_MOD_DIC_BREVE, IMPOSTA_NAV_MOD_MAT_NON_IN_DB, IMPOSTA_NAV_MOD_MAT_IN_DB }

        /// <summary>
        /// Selects how the model is rebuilt: blank layout, family unit reset for a short
        /// declaration, re-entry of the matricola, or the full layout from the declaration.
        /// MAT_IN_DB calls impostaNavigazioneDaDichiarazione in both branches. An enum value not
        /// listed leaves the model untouched and returns true.
        /// </summary>
        public bool impostaNavigazione(DichiarazioneReddituale dic, ImpostaNavMod mod)
        {
            bool result = true;

            switch (mod)
            {
                case ImpostaNavMod.IMPOSTA_NAV_MOD_DEFAULT:
                    result = impostaNavigazioneDefault(dic.TIPOCAMPAGNA);
                    break;

                case ImpostaNavMod.IMPOSTA_NAV_MOD_DIC_BREVE:
                    result = impostaNucleoNavDicBreve(dic);
                    break;

                case ImpostaNavMod.IMPOSTA_NAV_MOD_MAT_NON_IN_DB:
                    result = impostaNavNewMat(dic);
                    break;

                case ImpostaNavMod.IMPOSTA_NAV_MOD_MAT_IN_DB:
                    if (dic.FLAGSTATOLAVORAZIONE == "A")
                        result = impostaNavigazioneDaDichiarazione(dic);
                    else
                        result = impostaNavigazioneDaDichiarazione(dic);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Works on the current model: it empties the family unit and adds one locked,
        /// non-navigable titolare. Both steps need a family-unit step, so without one it returns
        /// false and adds nothing.
        /// </summary>
        public bool impostaNucleoNavDicBreve(DichiarazioneReddituale dic)
        {
            bool result = true;

            bool b1 = this.svuotaNucleoFamNav();
            bool b2 = this.aggiungiSogToNav("T", false, false, GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX); //inizializzo
            if (!b1 || !b2)
                result = false;

            return result;
        }

        /**
         * Logica richiamata in fase di apertura di una dichiarazione parziale.
         */
        public bool impostaNavDicParziale(DichiarazioneReddituale dic)
        {
            bool result = true;

            // The result of impostaNavigazioneDefault is not checked; this method returns true.
            this.clearElencoNavigazione();
            // Ripristino lo stato iniziale della navigazione.
            this.impostaNavigazioneDefault(dic.TIPOCAMPAGNA);

            return result;
        }

        /// <summary>
        /// The relocking loop works on the model of Program.GestoreNav_ACQ, while the family-unit
        /// rebuild below works on this instance. The two coincide only when the method is called on
        /// that shared instance.
        /// </summary>
        public bool impostaNavNewMat(DichiarazioneReddituale dic)
        {
            bool result = true;

            // Caso reinserimento matricola: blocco tutti i nodi tranne la matricola.
            foreach (Navigazione nav in Program.GestoreNav_ACQ.ElencoNavigazione)
            {
                // Only top-level steps change: every step except Matricola becomes locked and
                // grey, and Matricola becomes editable. isBlocked and isSelected keep their
                // values.
                if (nav.TAGNODO != GestoreAcquisizione.TAG_MATRICOLA)
                {
                    nav.image = GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX;
                    nav.IsNavigabile = false;
                }
                else if (nav.TAGNODO == GestoreAcquisizione.TAG_MATRICOLA)
                {
                    nav.image = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
                    nav.IsNavigabile = true;
                }
            }

            // Campaign "1" rebuilds locked placeholders for titolare, coniuge and children.
            // Campaign "2" only empties the family unit. Any other campaign keeps the members as
            // they are.
            switch (dic.TIPOCAMPAGNA)
            {
                case "1":

                    // Cancello e riaggancio.
                    bool cancella = this.svuotaNucleoFamNav();
                    // Riaggancio Titolare.
                    bool aggTit = this.aggiungiSogToNav("T", false, false, GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX);

                    // Il lavoro autonomo non ha il coniuge.
                    if (dic.MATRICOLA.FlagLavoroAutonomo.Key.ToString() != "2")
                    {
                        // A lavoro autonomo key of "2" skips this block, so only the titolare is
                        // added.
                        bool aggCon = true;
                        bool aggFigli = true;

                        // Considero condizione Dic.Con.
                        bool aggConCon = (dic.CON == "1" || dic.CON == "2");

                        // Se il coniuge c'è lo aggancio.
                        if (aggConCon)
                            aggCon = this.aggiungiSogToNav("C", false, false, GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX);
                        // FIGLI adds that many child placeholders; for example, "2" adds n.1 and
                        // n.2. A non-numeric value jumps to the catch and gives false, and any
                        // children already added remain.
                        if (dic.FIGLI != null && dic.FIGLI != "")
                        {
                            try
                            {
                                int nFigli = Int32.Parse(dic.FIGLI);

                                for (int i = 0; i < nFigli; i++)
                                {
                                    aggFigli &= this.aggiungiSogToNav("F", false, false, GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX);
                                }
                            }
                            catch
                            {
                                result = false;
                            }
                        }

                        // A failed coniuge add counts only when a coniuge was wanted.
                        if (!cancella || !aggTit || !aggFigli || (aggConCon && !aggCon))
                            result = false;
                    }

                    // Ordino il nucleo
                    this.ordinaNucleoFamNav();

                    break;

                case "2":
                    // The three flags below stay true, so the result only tells whether a
                    // family-unit step exists.
                    bool cancella1 = this.svuotaNucleoFamNav();
                    bool aggTit1 = true;
                    bool aggCon1 = true;
                    bool aggFigli1 = true;

                    if (!cancella1 || !aggCon1 || !aggTit1 || !aggFigli1)
                        result = false;
                    // Ordino il nucleo
                    this.ordinaNucleoFamNav();
                    break;
            }

            return result;
        }

        #region Entry di creazione nucleo fam da navigazione
        /**
         * Crea nel nucleo della dichiarazione i soggetti presenti nella navigazione.
         */
        public bool creaNucleoFromNav(DichiarazioneReddituale dic)
        {
            // Creates in the declaration the members that the model shows but the declaration
            // lacks: a titolare, a coniuge, and as many children as the model has beyond the
            // declaration's count. Each new Soggetto gets the matricola and campaign data plus its
            // income rows from dsTab. Later steps run only while result stays true.
            bool result = true;

            string RIGHI_TMP = dic.ID_RIGHI;
            // For this one ANNOCAMPAGNA and ID_RIGHI pair, the income table is loaded with a
            // different key; every other pair uses ID_RIGHI unchanged.
            if (dic.ANNOCAMPAGNA == "2015" && dic.ID_RIGHI == "09")
            {
                RIGHI_TMP = "18";
            }

            // Loaded once and reused for every member created below.
            DataSet dsTab = Soggetto.recuperaElencoRedditi(RIGHI_TMP);

            if (this.getTitolareNav() != null)
            {
                if (!dic.EsisteTitolare())
                {
                    // 0) Istanzio il soggetto.
                    Soggetto soggTmp = new Soggetto();
                    // 1) Aggancio tipo
                    soggTmp.TIPOSOGGETTO = "T";
                    // 2) params...
                    soggTmp.MATRICOLA = dic.MATRICOLA.MatricolaCompleta;
                    soggTmp.ANNOCAMPAGNA = dic.ANNOCAMPAGNA;
                    soggTmp.TIPOCAMPAGNA = dic.TIPOCAMPAGNA;
                    // Only the titolare receives the codice fiscale taken from the matricola.
                    soggTmp.CODICEFISCALE = dic.MATRICOLA.CodiceFiscale.Valore;

                    // ++ Faccio le valorizzazioni su redditi come a db.
                    soggTmp.ValorizzaElencoRedditi(dsTab, dic.MATRICOLA.FlagLavoroAutonomo.Key.ToString());

                    // 3) Aggiungo al nucleo.
                    result &= dic.AggiungiComponenteANucleo(soggTmp, false);
                }
            }

            if (result && this.getConiugeNav() != null)
            {
                if (!dic.EsisteConuige())
                {
                    // 0) Istanzio il soggetto.
                    Soggetto soggTmp = new Soggetto();
                    // 1) Aggancio tipo
                    soggTmp.TIPOSOGGETTO = "C";
                    // 2) params...
                    soggTmp.MATRICOLA = dic.MATRICOLA.MatricolaCompleta;
                    soggTmp.ANNOCAMPAGNA = dic.ANNOCAMPAGNA;
                    soggTmp.TIPOCAMPAGNA = dic.TIPOCAMPAGNA;

                    // ++ Faccio le valorizzazioni su redditi come a db.
                    soggTmp.ValorizzaElencoRedditi(dsTab, dic.MATRICOLA.FlagLavoroAutonomo.Key.ToString());

                    // 3) Aggiungo al nucleo.
                    result &= dic.AggiungiComponenteANucleo(soggTmp, false);
                }
            }

            if (result)
            {
                // Example: three FIG entries in the model and one child in the declaration add two
                // children. When the declaration already has as many or more, the loop runs zero
                // times and nothing is removed.
                int numFigliNodo = this.getNumFigliNav();
                int numFigliNucleoMain = dic.TotaleFigliDichiarazione();

                // Aggiungo tanti figli quanti ne mancano.
                for (int i = numFigliNodo - numFigliNucleoMain, j = 0; j < i; j++)
                {
                    if (!result)
                        break;
                    // 0) Istanzio il figlio.
                    Soggetto soggTmp = new Soggetto();
                    // 1) Aggancio tipo
                    soggTmp.TIPOSOGGETTO = "F";
                    // 2) params...
                    soggTmp.MATRICOLA = dic.MATRICOLA.MatricolaCompleta;
                    soggTmp.ANNOCAMPAGNA = dic.ANNOCAMPAGNA;
                    soggTmp.TIPOCAMPAGNA = dic.TIPOCAMPAGNA;

                    // ++ Faccio le valorizzazioni su redditi come a db.
                    soggTmp.ValorizzaElencoRedditi(dsTab, dic.MATRICOLA.FlagLavoroAutonomo.Key.ToString());

                    // 3) Aggiungo al nucleo.
                    result &= dic.AggiungiComponenteANucleo(soggTmp, false);
                }
            }

            // Ordino il nucleo
            if (result)
            {
                // Sorting happens only on full success, so after a failure the members added so
                // far stay in insertion order.
                dic.Nucleo.OrdinaComponenti();
            }

            return result;
        }
        #endregion

        #endregion
    }
}
