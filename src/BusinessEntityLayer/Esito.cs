/*
 * Holds one outcome code as text, with no logic or validation attached.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    class Esito
    {
        /// <summary>
        /// Codice esito
        /// </summary>
        public string Codice { get; set; }
    }
}
