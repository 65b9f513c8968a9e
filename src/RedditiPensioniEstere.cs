/*
 * Holds five integer amounts, H1 to H5, and returns their sum converted to decimal as the total,
 * e.g. 100, 200, 0, 0, 50 gives 350.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
namespace DichiarazioniReddituali  
{
    [Serializable]
    public class RedditiPensioniEstere
    {
        public int H1;
        public int H2;
        public int H3;
        public int H4;
        public int H5;

        public decimal GetTotale()
        {
            decimal totale = ((decimal)(H1 + H2 + H3 + H4 + H5)); 
            return totale;
        }
    }
}
