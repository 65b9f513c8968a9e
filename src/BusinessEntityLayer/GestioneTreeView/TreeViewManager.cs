using System;
using System.Windows.Forms;
using System.Drawing;

namespace DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView
{
    class TreeViewManager
    {
        #region CONSTANTS


        #region TREEVIEW

        /// <summary>
        /// Contiene la directory base dove viene eseguito il progetto
        /// </summary>
        public static string BASE_DIR = AppDomain.CurrentDomain.BaseDirectory.Replace(@"\bin\Debug\", "");

        /// <summary>
        /// array che contiene le icone da mostrare nel treeView
        /// </summary>
        public static ImageList IMAGE_LIST_TREEVIEW = new ImageList();
        #endregion
        #region NODI DEL TREEVIEW

        /// <summary>
        /// These texts are the captions shown on the base nodes built by getTreeViewBase.
        /// </summary>
        public const string NODO_MATRICOLA = "Matricola";
        public const string NODO_DICHIARAZIONE = "Dichiarazione";
        public const string NODO_IMPOSTA_NUCLEO = "Imposta Nucleo";
        public const string NODO_NUCLEO_FAMILIARE = "Nucleo Familiare";
        public const string NODO_TITOLARE = "Titolare";
        public const string NODO_CONIUGE = "Coniuge";
        public const string NODO_FIGLIO = "Figlio";
        public const string NODO_CONFERMA = "Conferma";
        #endregion
        #region TAG_NODI_TREEVIEW
        /// <summary>
        /// Tags are short string codes set on each base node; code that reads a tag must treat it
        /// as one of these strings.
        /// </summary>
        public const string TAG_MATRICOLA = "MAT";
        public const string TAG_DICHIARAZIONE = "DIC";
        public const string TAG_IMPOSTA_NUCLEO = "IMN";
        public const string TAG_NUCLEO_FAMILIARE = "NCF";
        public const string TAG_TITOLARE = "TIT";
        public const string TAG_CONIUGE = "CON";
        public const string TAG_FIGLIO = "FIG";
        public const string TAG_FAMILIARE = "FAM";
        public const string TAG_CONFERMA = "CNF";
        #endregion
        #region INDEX_IMAGE_LIST_TREEVIEW

        /// <summary>
        /// indice che corrisponde all'immagine che mostra la matita; il nodo e' ancora in fase di editing 
        /// </summary>
        public const int EDIT_NODE_IMG_INDEX = 0;// "edit.png";

        /// <summary>
        /// indice che corrisponde all'immagine che mostra il punto esclamativo; il nodo ha la dichiarazione non completamente valida
        /// </summary>
        public const int ERR_NODE_IMG_INDEX = 1;// "err.png";

        /// <summary>
        /// indice che corrisponde all'immagine che mostra il flag; il nodo ha la dichiarazione valida
        /// </summary>
        public const int OK_NODE_IMG_INDEX = 2;// "ok.png";

        /// <summary>
        /// indice che corrisponde all'immagine che mostra il lucchetto; il nodo è disabilitato
        /// </summary>
        public const int LOCK_NODE_IMG_INDEX = 3;// "lock.png";
        #endregion

        #region FONT PERSONALIZZATI
        //font utilizzati per la treeview
        private Font verdana_10_Regular = new Font("Verdana", 10, FontStyle.Regular);
        /// <summary>
        /// Bold font used by rendiNodoEvidenziato; the regular font restores the normal look.
        /// </summary>
        private Font verdana_10_Bold = new Font("Verdana", 10, FontStyle.Bold);
        #endregion
        #endregion

        /// <summary>
        /// ritorna un treeview base in base al tipo della campagna 1 o 2
        /// </summary>
        /// <returns></returns>
        public static System.Windows.Forms.TreeView getTreeViewBase(string tipoCampagna)
        {
            // The tree always gets Matricola and Dichiarazione first and Conferma last; only the
            // middle nodes depend on the campaign type.
            System.Windows.Forms.TreeView T = new TreeView();
            System.Windows.Forms.TreeNode N = null;

            #region MATRICOLA
            //creo i nodi per la matricola
            N = new TreeNode(TreeViewManager.NODO_MATRICOLA);
            N.Tag = TreeViewManager.TAG_MATRICOLA;
            T.Nodes.Add(N);
            #endregion
            #region DICHIARAZIONE
            //creo i nodi per la dichiarazione
            N = new TreeNode(TreeViewManager.NODO_DICHIARAZIONE);
            N.Tag = TreeViewManager.TAG_DICHIARAZIONE;
            T.Nodes.Add(N);
            #endregion
            #region
            // Type "1" adds only Nucleo Familiare, while "2" adds Imposta Nucleo before it. Any
            // other value, including null, gives just the three shared nodes.
            if (tipoCampagna == "1")
            {//CASO DEL FORFETTIZZATO
                //creo i nodi per il nucleo familiare
                N = new TreeNode(TreeViewManager.NODO_NUCLEO_FAMILIARE);
                N.Tag = TreeViewManager.TAG_NUCLEO_FAMILIARE;
                T.Nodes.Add(N);

            }
            else if (tipoCampagna == "2")
            {//CASO DELL'ANALITICO
                //creo i nodi per imposta nucleo
                N = new TreeNode(TreeViewManager.NODO_IMPOSTA_NUCLEO);
                N.Tag = TreeViewManager.TAG_IMPOSTA_NUCLEO;
                T.Nodes.Add(N);
                //creo i nodi per il nucleo familiare
                N = new TreeNode(TreeViewManager.NODO_NUCLEO_FAMILIARE);
                N.Tag = TreeViewManager.TAG_NUCLEO_FAMILIARE;
                T.Nodes.Add(N);

            }
            #endregion
            #region
            //creo il nodo per la conferma
            N = new TreeNode(TreeViewManager.NODO_CONFERMA);
            N.Tag = TreeViewManager.TAG_CONFERMA;
            T.Nodes.Add(N);
            #endregion

            return T;
        }

        /// <summary>
        /// fa una copia dei nodi del treeview "donatore" nel treeView "ricevente"s
        /// </summary>
        /// <param name="ricevente">treeview ricevente</param>
        /// <param name="donatore">treeview donatore</param>
        public static void copiaNodiTreeView(System.Windows.Forms.TreeView ricevente, System.Windows.Forms.TreeView donatore)
        {
            // The receiving tree is emptied first, so the donor's nodes replace its contents
            // instead of being appended to them.
            ricevente.Nodes.Clear();

            //copio i nodi
            foreach (TreeNode node in donatore.Nodes)
            {
                // In Windows Forms a TreeNode can belong to only one tree, so this moves the same
                // node objects into the receiver rather than copying them.
                ricevente.Nodes.Add(node);
            }
        }

        /// <summary>
        /// permette di settare l'img list del treeview e ritonra il risultato dell'operazione
        /// </summary>
        /// <param name="tree">la treeview a cui si deve settare l'img list</param>
        /// <returns></returns>
        private bool setImageList2Tree(System.Windows.Forms.TreeView tree)
        {
            bool res = true;
            try
            {
                // BASE_DIR has the "\bin\Debug\" part removed from the run directory, so images
                // are looked for in an img folder under the project folder when run from Debug,
                // and under the run directory otherwise.
                string dirImgs = BASE_DIR + @"\img\";

                // The order of these additions must follow the index constants: edit 0, err 1, ok
                // 2, lock 3. Each call appends to the shared static list, so calling this again
                // adds duplicates at higher indices.
                IMAGE_LIST_TREEVIEW.Images.Add(Image.FromFile(dirImgs + "edit.png"));
                IMAGE_LIST_TREEVIEW.Images.Add(Image.FromFile(dirImgs + "err.png"));
                IMAGE_LIST_TREEVIEW.Images.Add(Image.FromFile(dirImgs + "ok.png"));
                IMAGE_LIST_TREEVIEW.Images.Add(Image.FromFile(dirImgs + "lock.png"));
            }
            catch (Exception)
            {
                // If a file fails to load, the images added before it stay in the list and the
                // method reports false instead of throwing.
                res = false;
            }

            // The image list is set even when loading failed, so the tree always gets an
            // ImageList; index 0, the edit icon, is the default for nodes.
            tree.ImageList = IMAGE_LIST_TREEVIEW;
            tree.ImageIndex = 0;
            tree.SelectedImageIndex = 0;

            return res;
        }

        /// <summary>
        /// permette di settare l'icona di un nodo e la osserva immediatamente
        /// </summary>
        /// <param name="imageIndex"></param>
        /// <param name="node"></param>
        public void setNodeIcon(int imageIndex, TreeNode node)
        {
            // Both indices are set so the icon does not change when the node is selected.
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            // node.TreeView is null for a node not yet added to a tree, so the node must already
            // belong to one.
            node.TreeView.Invalidate(true);

        }

        /// <summary>
        /// permette di settare come nodo evidenziato
        /// </summary>
        /// <param name="node"></param>
        public void rendiNodoEvidenziato(TreeNode node)
        {
            // Highlighting uses bold Verdana 10 in blue; the node must already belong to a tree
            // because its TreeView is invalidated.
            node.NodeFont = verdana_10_Bold;
            node.ForeColor = Color.Blue;
            node.TreeView.Invalidate(true);
        }

        /// <summary>
        /// permette di settare come nodo selezionabile
        /// </summary>
        /// <param name="node"></param>
        private void rendiNodoSelezionabile(TreeNode node)
        {
        }

        /// <summary>
        /// tramite questa firma si rende selezionabile il node ed il suo eventuale contenuto (sconsigliata)
        /// </summary>
        /// <param name="n"></param>
        /// <param name="tag"></param>
        private void nodeActionSelezionabile(TreeNode n, int tag)
        {
            TreeNodeCollection nodi = n.Nodes;
            //controllo se il nodo è quello che devo selezionare
            int t = int.Parse(n.Tag.ToString());
            if (t == tag)
            {
                n.NodeFont = verdana_10_Regular;
                n.ForeColor = Color.Black;
                // Assigning the text to itself is kept here after the font change.
                n.Text = n.Text;
            }
            //passo ai nodi successivi
            foreach (TreeNode sn in nodi)
                this.nodeActionSelezionabile(sn, tag);
        }

        /// <summary>
        /// permette di settare come nodo inattivo
        /// </summary>
        /// <param name="tag"></param>
        private void rendiNodoInattivo(int tag)
        {
        }

        /// <summary>
        /// tramite questa firma si rende inattivo il node ed il suo eventuale contenuto (sconsigliata)
        /// </summary>
        /// <param name="n"></param>
        /// <param name="tag"></param>
        private void nodeActionInattivo(TreeNode n, int tag)
        {

        }
    }
}
