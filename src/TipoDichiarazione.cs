/*
 * Maps declaration-type codes, kept as compile-time strings, to readable Italian labels and to
 * positions in a list. Both lookups trim and upper-case the input before an exact comparison, so "
 * 3" matches BREVE_DI_RINUNCIA but "59" does not match "5". A null input throws on the Trim call.
 */
using System;

namespace DichiarazioniReddituali
{
    class TipoDichiarazione
    {
        public const string NORMALE = "1";
        public const string BREVE_DI_RINUNCIA = "3";
        public const string BREVE_DI_DECESSO = "4";
        public const string BREVE_ESPATRIO = "5";
        public const string PARZIALE_ESPATRIO = "59";
        public const string BREVE_INVARIANZA = "6";
        public const string RESA_DA_SOLO_TITOLARE = "7";
        public const string RESA_DA_SOLO_FAMILIARE = "8";
        public const string ANNULLATA = "9";
        public const string NONE="0";

        /// <summary>
        /// Only codes 1, 3, 4, 5 and 9 get a label. Codes 59, 6, 7, 8 and 0, and any unknown code,
        /// return an empty string, so callers must treat an empty result as having no label.
        /// </summary>
        public static string DecodificaTipoDichiarazione(string tipodich)
        {
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.NORMALE)
                return "Dichiarazione normale";
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.BREVE_DI_RINUNCIA)
                return ("Dichiarazione breve di Rinuncia");
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.BREVE_DI_DECESSO)
                return ("Dichiarazione breve di decesso ");
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.BREVE_ESPATRIO)
                return ("Dichiarazione breve di espatrio ");
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.ANNULLATA)
                return ("Dichiarazione annullata");
            return String.Empty;
        }

        /// <summary>
        /// Reorders the codes into list positions: "1" gives 0, "0" gives 1, "3" gives 2, "4" gives
        /// 3 and "5" gives 4. Any other code also falls back to 0, the same position as NORMALE.
        /// </summary>
        public static int IndexListaDaTipo(string tipodich)
        {
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.NORMALE)
                return 0;
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.NONE)
                return 1; 
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.BREVE_DI_RINUNCIA)
                return 2;
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.BREVE_DI_DECESSO)
                return 3;
            if (tipodich.Trim().ToUpper() == TipoDichiarazione.BREVE_ESPATRIO)
                return 4;
            return 0;

        }
        
      }
}
