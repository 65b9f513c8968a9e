/*
 * Two string codes, "0" and "1", held in assignable static fields.
 */
namespace DichiarazioniReddituali
{
    class RedditiFacoltativi
    {
        public static string NON_DICHIARATI = "0";
        public static string DICHIARATI = "1";
    }
}
