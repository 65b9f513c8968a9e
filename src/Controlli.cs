/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali
{
    public class Controlli
    {
        public Controlli() { }
    }
}
