/*
 * Data holder with three string fields and a timestamp that defaults to the moment the object is
 * built.
 */
using System;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    class DichiarazioneAnnullata
    {
        public string MATRICOLA_DIC { get; set; }
        public string TIPOCAMPAGNA { get; set; }
        public string ANNOCAMPAGNA { get; set; }
        public DateTime DATAANNULLAMENTO { get; set; }
        public DichiarazioneAnnullata()
        {
            // Uses local time rather than UTC, and the public setter can overwrite it.
            DATAANNULLAMENTO = DateTime.Now;
        }
    }
}
