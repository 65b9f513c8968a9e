/*
 * Two string codes, "0" and "1", held in assignable static fields rather than constants.
 */
namespace DichiarazioniReddituali
{
    class RedditiCertificati
    {
        public static string REDDITI_AUTOCERTIFICATI="0";
        public static string REDDITI_CERTIFICATI_CON_DOCUMENTAZIONE = "1";
    }
}
