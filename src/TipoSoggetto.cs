/*
 * Maps subject-type letter codes to Italian descriptions and, for children, to ordinal labels by
 * index. Every FIGLIO_n constant is the same letter "F", so the letter alone cannot tell children
 * apart. Only the index-based methods produce distinct ordinals. elencoTipoSoggetto puts TITOLARE
 * and CONIUGE at positions 0 and 1, ahead of the fourteen child entries.
 */
using System;

namespace DichiarazioniReddituali
{
    class TipoSoggetto
    {
        public const string TITOLARE = "T";
        public const string CONIUGE = "C";
        public const string DELEGATO = "D";
        public const string RAPP_LEGALE = "R";
        public const string FIGLIO_1 = "F";
        public const string FIGLIO_2 = "F";
        public const string FIGLIO_3 = "F";
        public const string FIGLIO_4 = "F";
        public const string FIGLIO_5 = "F";
        public const string FIGLIO_6 = "F";
        public const string FIGLIO_7 = "F";
        public const string FIGLIO_8 = "F";
        public const string FIGLIO_9 = "F";
        public const string FIGLIO_10 = "F";
        public const string FIGLIO_11 = "F";
        public const string FIGLIO_12 = "F";
        public const string FIGLIO_13 = "F";
        public const string FIGLIO_14 = "F";
        public const string ALTRO = "A";
        /// <summary>
        /// Holds sixteen entries. DELEGATO, RAPP_LEGALE and ALTRO are absent, and the child entries
        /// begin at index 2.
        /// </summary>
        public static string[] elencoTipoSoggetto = { TITOLARE, CONIUGE, FIGLIO_1, FIGLIO_2, FIGLIO_3, FIGLIO_4, FIGLIO_5, FIGLIO_6, FIGLIO_7, FIGLIO_8, FIGLIO_9, FIGLIO_10, FIGLIO_11, FIGLIO_12, FIGLIO_13, FIGLIO_14 };


        /// <summary>
        /// Scans from index 2 and returns the first matching index minus one. Because every child
        /// entry is "F", an input of "f" or " F " gives "1° Figlio", and any other letter gives an
        /// empty string.
        /// </summary>
        public static string GetFiglioInBaseALettera(string sogg)
        {
            for (int i = 2; i < TipoSoggetto.elencoTipoSoggetto.Length; i++)
            {
                if (elencoTipoSoggetto[i] == sogg.Trim().ToUpper())
                    return Convert.ToString(i-1) + "° Figlio";
            }
            return string.Empty;

        }

        /// <summary>
        /// Indexes 0 to 13 all return "F". Any index outside that range, including a negative one,
        /// returns an empty string.
        /// </summary>
        public static string GetFiglioInBaseAIndice(int index)
        {
            switch (index)
            {
                case 0: return TipoSoggetto.FIGLIO_1;
                case 1: return TipoSoggetto.FIGLIO_2;
                case 2: return TipoSoggetto.FIGLIO_3;
                case 3: return TipoSoggetto.FIGLIO_4;
                case 4: return TipoSoggetto.FIGLIO_5;
                case 5: return TipoSoggetto.FIGLIO_6;
                case 6: return TipoSoggetto.FIGLIO_7;
                case 7: return TipoSoggetto.FIGLIO_8;
                case 8: return TipoSoggetto.FIGLIO_9;  
                case 9: return TipoSoggetto.FIGLIO_10;
                case 10: return TipoSoggetto.FIGLIO_11;
                case 11: return TipoSoggetto.FIGLIO_12;
                case 12: return TipoSoggetto.FIGLIO_13;
                case 13: return TipoSoggetto.FIGLIO_14;
            }
            return string.Empty;
        }

        /// <summary>
        /// A zero-based index n yields the label for n+1, so 4 gives "5° Figlio". An out-of-range
        /// index returns an empty string.
        /// </summary>
        public static string GetDescFiglioInBaseAIndice(int index)
        {
            switch (index)
            {
                case 0: return "1° Figlio";
                case 1: return "2° Figlio";
                case 2: return "3° Figlio";
                case 3: return "4° Figlio";
                case 4: return "5° Figlio";
                case 5: return "6° Figlio";
                case 6: return "7° Figlio";
                case 7: return "8° Figlio";
                case 8: return "9° Figlio";
                case 9: return "10° Figlio";
                case 10: return "11° Figlio";
                case 11: return "12° Figlio";
                case 12: return "13° Figlio";
                case 13: return "14° Figlio";
            }
            return string.Empty;
        }
        /// <summary>
        /// Compares the trimmed, upper-cased input against T, C, D and R. Every other value,
        /// including "A" for ALTRO, "F" and an empty string, falls through to "Figlio".
        /// </summary>
        public static string DecodificaTipoSoggetto(string soggetto)
        {
            if (soggetto.Trim().ToUpper() == TipoSoggetto.TITOLARE)
                return "Titolare";
            if (soggetto.Trim().ToUpper() == TipoSoggetto.CONIUGE)
                return "Coniuge";
            if (soggetto.Trim().ToUpper() == TipoSoggetto.DELEGATO)
                return "Delegato";
            if (soggetto.Trim().ToUpper() == TipoSoggetto.RAPP_LEGALE)
                return "Rapp Legale";
            return "Figlio";
        }
    }
}
