/*
 * Holds one settings entry together with a list of its child entries.
 */
using System.Collections.Generic;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    public class EntitaImpostazioni
    {
        public Entry Parametro = new Entry();
        public List<Entry> ParametriFigli = new List<Entry>();
    }
}
