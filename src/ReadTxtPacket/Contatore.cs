/*
 * Holds one mutable integer count, which starts at zero unless set.
 */
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    public class Contatore
    {
        public int Numero { get; set; }
        public Contatore() { }
    }
}
