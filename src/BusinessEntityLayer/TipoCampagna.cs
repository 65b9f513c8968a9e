/*
 * Plain data holder for a campaign type: numeric code, description, note and list of years.
 */
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    class TipoCampagna
    {
        public int Codice { get; set; }
        public string Descrizione { get; set; }
        public string Note { get; set; }
        public List<string> Anni { get; set; }

        public TipoCampagna()
        {
            Codice = 0;
            Descrizione = "";
            Note = "";
            // Starts empty, so a new instance's year list can be appended to at once.
            Anni = new List<string>();
        }
    }
}
