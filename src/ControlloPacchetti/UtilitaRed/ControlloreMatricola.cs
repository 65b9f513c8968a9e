/*
 * Validates the fields of a TXT record's matricola. Each single-field check asks Cifre for an
 * exact digit count and a numeric range. On failure it calls ControlloreRecord.AggiungiErrore with
 * its M code, which records the error, appends the code to the log and sets valido to false. No
 * check ever sets valido back to true, so callers can chain all of them on one flag.
 * ControllaControCodiceMatricola rebuilds a Matricola from the raw fields and compares its
 * computed control character with the one in the record.
 */
using System;
using System.Collections.Generic;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;

namespace DichiarazioniReddituali.ControlloPacchetti.UtilitaRed
{
    /// <summary>
    /// Controlli dei campi della matricola di un record TXT, con le regole di Matricola e i
    /// codici M della tabella degli esiti.
    /// </summary>
    public static class ControlloreMatricola
    {
        public static void ControllaEmissione(string valore, List<ErroreRed> errori, ref bool valido)
        {
            // With a range of 0 to 9 the test only requires a single character that is a digit:
            // "5" passes, while "" and "A" fail.
            if (!Cifre(valore, 1, 0, 9))
                ControlloreRecord.AggiungiErrore("M001", errori, ref valido);
        }

        public static void ControllaAnniRichiesti(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Cifre(valore, 1, 0, 9))
                ControlloreRecord.AggiungiErrore("M002", errori, ref valido);
        }

        /// <summary>
        /// Stati civili da 0 (non noto) a 5.
        /// </summary>
        public static void ControllaCodiceStatoCivile(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Cifre(valore, 1, 0, 5))
                ControlloreRecord.AggiungiErrore("M003", errori, ref valido);
        }

        /// <summary>
        /// 0 coniuge non convivente, 1 convivente, 2 fiscalmente a carico.
        /// </summary>
        public static void ControllaCodiceRilevanzaConiuge(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Cifre(valore, 1, 0, 2))
                ControlloreRecord.AggiungiErrore("M004", errori, ref valido);
        }

        public static void ControllaNumeroFigli(string valore, List<ErroreRed> errori, ref bool valido)
        {
            // Exactly two digits are required, so "07" passes, "7" fails on length and "15" fails
            // on range.
            if (!Cifre(valore, 2, 0, 14))
                ControlloreRecord.AggiungiErrore("M005", errori, ref valido);
        }

        public static void ControllaCodiceRighi(string valore, List<ErroreRed> errori, ref bool valido)
        {
            // The range starts at 1, so "00" is rejected even though it has two digits.
            if (!Cifre(valore, 2, 1, 49))
                ControlloreRecord.AggiungiErrore("M006", errori, ref valido);
        }

        public static void ControllaFlagLavoroDipendente(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Cifre(valore, 1, 0, 9))
                ControlloreRecord.AggiungiErrore("M007", errori, ref valido);
        }

        public static void ControllaFlagLavoroAutonomo(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Cifre(valore, 1, 0, 2))
                ControlloreRecord.AggiungiErrore("M008", errori, ref valido);
        }

        public static void ControllaFlagPensioniEstere(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Cifre(valore, 1, 0, 9))
                ControlloreRecord.AggiungiErrore("M009", errori, ref valido);
        }

        /// <summary>
        /// Il carattere di controllo deve essere quello calcolato da
        /// Matricola.CalcolaControCodiceRed sui campi della matricola corta (28 caratteri).
        /// </summary>
        public static void ControllaControCodiceMatricola(string controCodice, string codiceFiscale, string emissione, string anniRichiesti, string codiceStatoCivile, string codiceRilevanzaConiuge, string numeroFigli, string codiceRighi, string flagLavoroDipendente, string flagLavoroAutonomo, string flagPensioniEstere, List<ErroreRed> errori, ref bool valido)
        {
            string atteso;
            try
            {
                // numeroFigli and codiceRighi are not set on the object; they only enter the
                // string passed to CalcolaControCodiceRed.
                Matricola matricola = new Matricola();
                matricola.CodiceFiscale.Valore = codiceFiscale;
                matricola.Emissione.Key = emissione;
                matricola.AnniRichiesti.Key = anniRichiesti;
                matricola.CodiceStatoCivile.Key = codiceStatoCivile;
                matricola.CodiceRilevanzaConiuge.Key = codiceRilevanzaConiuge;
                matricola.FlagLavoroDipendente.Key = flagLavoroDipendente;
                matricola.FlagLavoroAutonomo.Key = flagLavoroAutonomo;
                matricola.FlagPensioniEstere.Key = flagPensioniEstere;
                // The string joins the fields in matricola order and ends with the given control
                // character.
                atteso = matricola.CalcolaControCodiceRed(codiceFiscale + emissione + anniRichiesti + codiceStatoCivile + codiceRilevanzaConiuge +
                                                          numeroFigli + codiceRighi + flagLavoroDipendente + flagLavoroAutonomo + flagPensioniEstere + controCodice);
            }
            catch (Exception)
            {
                // Any exception while filling the Matricola or computing the character is turned
                // into M011, so a malformed field does not stop the record's checks.
                atteso = null;
            }
            // The comparison is ordinal string equality, and a null result always counts as a
            // mismatch.
            if (atteso == null || atteso != controCodice)
                ControlloreRecord.AggiungiErrore("M011", errori, ref valido);
        }

        /// <summary>
        /// True se il valore ha esattamente quel numero di cifre e sta nell'intervallo.
        /// </summary>
        private static bool Cifre(string valore, int lunghezza, int minimo, int massimo)
        {
            // A null value or a value of the wrong length is rejected before any character is
            // examined.
            if (valore == null || valore.Length != lunghezza)
                return false;
            // Only characters '0' to '9' are accepted, so signs, spaces and other digit characters
            // fail here. As a result Int32.Parse below cannot throw on the one- and two-digit
            // lengths used.
            foreach (char c in valore)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            int numero = Int32.Parse(valore);
            return numero >= minimo && numero <= massimo;
        }
    }
}
