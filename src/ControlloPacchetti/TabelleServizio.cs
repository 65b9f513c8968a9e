/*
 * Supplies a fixed lookup list of the three error-display modes, codes T, E and A. The list is
 * built once in the constructor, and every TipiErrore read returns that same list.
 */
using System.Collections.Generic;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;
using System.Collections;

namespace DichiarazioniReddituali.ControlloPacchetti
{
    public class TabelleServizio
    {
        private List<ErroreRed> tipiErrore;
        private Hashtable erroriHashTable = new Hashtable();

        public TabelleServizio()
        {
            // Entries keep this order, each pairing a code with the label shown for it.
            tipiErrore = new List<ErroreRed>();
            tipiErrore.Add(new ErroreRed("T", "Tutti"));
            tipiErrore.Add(new ErroreRed("E", "Non validi"));
            tipiErrore.Add(new ErroreRed("A", "Warning"));
        }

        /// <summary>
        /// Modalità errore
        /// </summary>
        public List<ErroreRed> TipiErrore
        {
            get { return tipiErrore; }
        }
    }
}
