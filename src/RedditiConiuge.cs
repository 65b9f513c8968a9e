/*
 * Three string codes, "0", "1" and "2", held in assignable static fields.
 */
namespace DichiarazioniReddituali
{
    class RedditiConiuge
    {
        public static string NON_DICHIARATI = "0";
        public static string DICHIARATI = "1";
        public static string RINUNCIA = "2";
    }
}
