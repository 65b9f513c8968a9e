/*
 * ControllaTestata takes a header record string and returns null whatever the input.
 */
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.BusinessLogicLayer
{
    class GestioneDatiTestata
    {
        public Esito ControllaTestata(string RecordA)
        {
            return null;
        }
    }
}
