/*
 * Two compile-time string constants whose values equal their own names.
 */
namespace DichiarazioniReddituali
{
    class SoggettoFamiliare
    {
        public const string SOGGETTO_DICHIARATO = "SOGGETTO_DICHIARATO";
        public const string SOGGETTO_NON_DICHIARATO = "SOGGETTO_NON_DICHIARATO";
    }
}
