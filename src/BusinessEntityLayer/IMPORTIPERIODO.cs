/*
 * Holds one income amount for a year and month range, filled from a data row by Valorizza.
 */
using System;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    [Serializable]
    public class IMPORTIPERIODO
    {
        public string ANNOREDDITO;
        public string MESEINIZIO;
        public string MESEFINE;
        public int IMPORTO;
        public string NOREDDITO = "N";
        public string FACOLTATIVO = "N";

        public void Valorizza(System.Data.DataRow item)
        {
            this.ANNOREDDITO = item["ANNOREDDITO"].ToString();
            this.MESEINIZIO = item["MESEINIZIO"].ToString();
            this.MESEFINE = item["MESEFINE"].ToString();
            // int.Parse throws FormatException unless IMPORTO is a whole number, e.g. "12.5" or an
            // empty value.
            this.IMPORTO = int.Parse(item["IMPORTO"].ToString());
            this.NOREDDITO = item["NOREDDITO"].ToString();
            this.FACOLTATIVO = item["FACOLTATIVO"].ToString();
        }
    }
}
