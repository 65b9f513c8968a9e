/*
 * Three compile-time string codes, "0" to "2", which can be used as switch case labels.
 */
namespace DichiarazioniReddituali
{
    class RilevanzaConiuge
    {
        public const string RILEVANZA_CONIUGE_NON_RILEVANTE = "0";
        public const string RILEVANZA_CONIUGE_RILEVANTE = "1";
        public const string RILEVANZA_CONIUGE_RILEVANTE_MA_NON_RICHIESTO = "2";
    }
}
