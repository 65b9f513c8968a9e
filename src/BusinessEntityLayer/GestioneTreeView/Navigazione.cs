/*
 * Models one tree-view node: its indexes, linked form view, display text and flags, with child
 * nodes in Figlio and an optional link back through Padre.
 */
using System.Collections.Generic;

namespace DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView
{
    public class Navigazione
    {
        public Navigazione()
        {
            // Starting with an empty list lets children be added and RicercaFigliobyIndex be
            // called without a null check.
            this.Figlio = new List<Navigazione>();

            // -1 marks a node with no parent index set, since 0 is a valid index.
            this.IndicePadre = -1;
        }

        /// <summary>
        /// Indice nella treeview sotto il padre
        /// </summary>
        public int Indice { get; set; }
        /// <summary>
        /// Indice del padre nella treeview
        /// </summary>
        public int IndicePadre { get; set; }
        /// <summary>
        /// Name del control associato
        /// </summary>
        public GestoreAcquisizione.FormViews UserControlAssociato { get; set; }
        public bool IsNavigabile { get; set; }
        public bool FigliNavigabili { get; set; }
        public bool IsFiglio { get; set; }
        public string Descrizione { get; set; }
        public string Nome { get; set; }
        public bool isSelected { get; set; }
        public List<Navigazione> Figlio { get; set; }
        public int image { get; set; }
        public string TAGNODO { get; set; }
        public bool isBlocked { get; set; }
        public Navigazione Padre { get; set; }
        public int Level { get; set; }
        public string ToolTip { get; set; }
        /// <summary>
        /// Returns the child at that position in Figlio; an index outside 0 to Count − 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Navigazione RicercaFigliobyIndex(int indiceFiglio)
        {
            return this.Figlio[indiceFiglio];
        }
    }
}
