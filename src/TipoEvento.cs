/*
 * Three compile-time string constants whose values equal their own names.
 */
namespace DichiarazioniReddituali
{
    class TipoEvento
    {
        public const string DECESSO = "DECESSO";
        public const string RINUNCIA = "RINUNCIA";
        public const string ESPATRIO = "ESPATRIO";
    }
}
