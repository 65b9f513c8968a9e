/*
 * Holds four publicly settable text properties, Cognome, Nome, CF and DataNascita, with no checks
 * on their values.
 */
namespace DichiarazioniReddituali.BusinessEntityLayer
{
    class Acquisitore
    {
        public string Cognome { get; set; }
        public string Nome { get; set; }
        public string CF { get; set; }
        public string DataNascita { get; set; }
        /// <summary>
        /// Sets every property to an empty string, so reading one before it is assigned gives empty
        /// text rather than null.
        /// </summary>
        public Acquisitore()
        {
            Cognome = "";
            Nome = "";
            CF = "";
            DataNascita = "";     

        }
    }
}
