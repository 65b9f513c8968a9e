/*
 * Five database table names are kept here as public static strings; because they are not readonly,
 * any code can reassign them at run time.
 */
namespace DichiarazioniReddituali.DataAccessLayer
{
    public static class NomiTabelle
    {
        public static string Dichiarazioni = "DICHIARAZIONI";
        public static string Importi = "IMPORTIPERIODI";
        public static string Soggetti = "ANAGRAFICASOGGETTI";
        public static string Impostazioni = "IMPOSTAZIONI_NUOVE";
        public static string DichiarazioniAnnullate = "DICHIARAZIONIANNULLATE";
    }
}
