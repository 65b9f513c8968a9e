/*
 * Holds a list of text lines, starting empty, alongside an integer error value that callers can
 * set.
 */
using System.Collections.Generic;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    class TextRead
    {
        public List<string> ListaRighe { get; set; }
        public int Errore { get; set; }

        /// <summary>
        /// Costruttore
        /// </summary>
        public TextRead()
        {
            // Creating the list here lets callers add lines at once without a null check.
            ListaRighe = new List<string>();
        }
    }
}
