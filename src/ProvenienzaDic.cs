/*
 * Two compile-time string codes, "TXT" and "XML", shared as named constants.
 */
namespace DichiarazioniReddituali
{
    class ProvenienzaDic
    {
        public const string TXT = "TXT";
        public const string XML = "XML";
    }
}
