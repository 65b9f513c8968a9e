/*
 * Represents one 28-character matricola record split into eleven fixed-width fields, and validates
 * it as soon as it is built. Both constructors store the fields, create an empty error list with
 * the valid flag set, then call ValidaMatricola. That method runs the
 * UtilitaRed.ControlloreMatricola checks in turn, and each check can append an ErroreRed and clear
 * the flag through its ref argument. During validation the whole record sits in the shared
 * Program.Errori, which is written to the Controlla log when the record is invalid and then
 * cleared. Equality compares every field, and the hash comes from the concatenated text.
 */
using System.Collections.Generic;

namespace DichiarazioniReddituali.ControlloPacchetti.EntityLayer
{
    public class MatricolaRed
    {
        /// <summary>
        /// Each field is kept as raw text from its record position; this class does no trimming or
        /// numeric conversion.
        /// </summary>
        private string codiceFiscale;
        private string emissione;
        private string anniRichiesti;
        private string codiceStatoCivile;
        private string codiceRilevanzaConiuge;
        private string numeroFigli;
        private string codiceRighi;
        private string flagLavoroDipendente;
        private string flagLavoroAutonomo;
        private string flagPensioniEstere;
        private string controCodiceMatricola;

        /// <summary>
        /// Receives every ErroreRed the checks add during construction; nothing in this class
        /// removes entries.
        /// </summary>
        private List<ErroreRed> listaErrori;
        /// <summary>
        /// Starts true and is handed by ref to each check, which may set it false; no code here
        /// sets it back to true.
        /// </summary>
        private bool valida;

        /// <summary>
        /// Takes the fields already split, with no length or null check here; Valida and
        /// ListaErrori reflect the checks by the time the constructor returns.
        /// </summary>
        public MatricolaRed(string codiceFiscale, string emissione, string anniRichiesti,
                             string codiceStatoCivile, string codiceRilevanzaConiuge, string numeroFigli,
                             string codiceRighi, string flagLavoroDipendente, string flagLavoroAutonomo,
                             string flagPensioniEstere, string controCodiceMatricola)
        {
            this.codiceFiscale            = codiceFiscale;
            this.emissione                = emissione;
            this.anniRichiesti            = anniRichiesti;
            this.codiceStatoCivile        = codiceStatoCivile;
            this.codiceRilevanzaConiuge   = codiceRilevanzaConiuge;
            this.numeroFigli              = numeroFigli;
            this.codiceRighi              = codiceRighi;
            this.flagLavoroDipendente     = flagLavoroDipendente;
            this.flagLavoroAutonomo       = flagLavoroAutonomo;
            this.flagPensioniEstere       = flagPensioniEstere;
            this.controCodiceMatricola    = controCodiceMatricola;

            // The list and the flag must exist before ValidaMatricola runs, since every check
            // writes into them.
            listaErrori = new List<ErroreRed>();
            valida      = true;

            ValidaMatricola();
        }

        /// <summary>
        /// Positions in the comments below are 1-based, while Substring offsets are 0-based. For
        /// example, characters 21-22 are Substring(20, 2), so a record whose 21st and 22nd
        /// characters are "03" gives numeroFigli "03". Input shorter than 28 characters throws
        /// ArgumentOutOfRangeException, null throws NullReferenceException, and anything past the
        /// 28th character is ignored.
        /// </summary>
        public MatricolaRed(string matricola)
        {
            // codice fiscale                    1-16  16
            this.codiceFiscale = matricola.Substring(0, 16);
            // emissione                        17-17  01
            this.emissione = matricola.Substring(16, 1);
            // anni richiesti                   18-18  01
            this.anniRichiesti = matricola.Substring(17, 1);
            // stato civile                     19-19  01
            this.codiceStatoCivile = matricola.Substring(18, 1);
            // rilevanza fiscale coniuge        20-20  01
            this.codiceRilevanzaConiuge = matricola.Substring(19, 1);
            // n. figli                         21-22  02
            this.numeroFigli = matricola.Substring(20, 2);
            // codice righi                     23-24  02
            this.codiceRighi = matricola.Substring(22, 2);
            // flag lav. Dip                    25-25  01
            this.flagLavoroDipendente = matricola.Substring(24, 1);
            // flag lav. Aut                    26-26  01
            this.flagLavoroAutonomo = matricola.Substring(25, 1);
            // flag pen. Estere                 27-27  01
            this.flagPensioniEstere = matricola.Substring(26, 1);
            // controcodice                     28-28  01
            this.controCodiceMatricola = matricola.Substring(27, 1);

            listaErrori = new List<ErroreRed>();
            valida = true;

            ValidaMatricola();
        }

        #region Metodi getter

        public string CodiceFiscale
        {
            get { return codiceFiscale; }
        }

        public string Emissione
        {
            get { return emissione; }
        }

        public string AnniRichiesti
        {
            get { return anniRichiesti; }
        }

        public string CodiceStatoCivile
        {
            get { return codiceStatoCivile; }
        }

        public string CodiceRilevanzaConiuge
        {
            get { return codiceRilevanzaConiuge; }
        }

        public string NumeroFigli
        {
            get { return numeroFigli; }
        }

        public string CodiceRighi
        {
            get { return codiceRighi; }
        }

        public string FlagLavoroDipendente
        {
            get { return flagLavoroDipendente; }
        }

        public string FlagLavoroAutonomo
        {
            get { return flagLavoroAutonomo; }
        }

        public string FlagPensioniEstere
        {
            get { return flagPensioniEstere; }
        }

        public string ControCodiceMatricola
        {
            get { return controCodiceMatricola; }
        }

        public bool Valida
        {
            get { return valida; }
        }

        /// <summary>
        /// Returns the list itself, so entries a caller adds or removes change this record's error
        /// list.
        /// </summary>
        public List<ErroreRed> ListaErrori
        {
            get { return listaErrori; }
        }

        #endregion

        /// <summary>
        /// Runs the field checks in a fixed order, and errors land in listaErrori in that order.
        /// </summary>
        private void ValidaMatricola()
        {
            // Builds the same 28-character text as ToString and parks it in Program.Errori, the
            // shared value the log write below reads.
            string matricola = codiceFiscale + emissione + anniRichiesti + codiceStatoCivile;
            matricola        = matricola     + codiceRilevanzaConiuge    + numeroFigli       + codiceRighi;
            matricola        = matricola     + flagLavoroDipendente      + flagLavoroAutonomo + flagPensioniEstere;
            matricola        = matricola     + controCodiceMatricola;

            Program.Errori = matricola;

            UtilitaRed.ControlloreMatricola.ControllaEmissione(emissione, listaErrori, ref valida);
            UtilitaRed.ControlloreMatricola.ControllaAnniRichiesti(anniRichiesti, listaErrori, ref valida);
            UtilitaRed.ControlloreMatricola.ControllaCodiceStatoCivile(codiceStatoCivile, listaErrori, ref valida);
            UtilitaRed.ControlloreMatricola.ControllaCodiceRilevanzaConiuge(codiceRilevanzaConiuge, listaErrori, ref valida);
            UtilitaRed.ControlloreMatricola.ControllaNumeroFigli(numeroFigli, listaErrori, ref valida);
            UtilitaRed.ControlloreMatricola.ControllaCodiceRighi(codiceRighi, listaErrori, ref valida);
            UtilitaRed.ControlloreMatricola.ControllaFlagLavoroDipendente(flagLavoroDipendente, listaErrori, ref valida);
            UtilitaRed.ControlloreMatricola.ControllaFlagLavoroAutonomo(flagLavoroAutonomo, listaErrori, ref valida);
            UtilitaRed.ControlloreMatricola.ControllaFlagPensioniEstere(flagPensioniEstere, listaErrori, ref valida);
            // The control-character check runs only when the civil-status code is not "0"; the
            // nine single-field checks above always run.
            if (codiceStatoCivile != "0")
            {
                UtilitaRed.ControlloreMatricola.ControllaControCodiceMatricola(controCodiceMatricola, codiceFiscale, emissione, anniRichiesti,
                                                                                codiceStatoCivile, codiceRilevanzaConiuge, numeroFigli, codiceRighi,
                                                                                flagLavoroDipendente, flagLavoroAutonomo, flagPensioniEstere, listaErrori,
                                                                                ref valida);
            }

            // Logs only records that failed at least one check, and only when a log file name has
            // been set.
            if (!valida)
            {
                if (Controlla.nomeFileLog  != null)
                {

                    Controlla.scriviFileLog(Controlla.nomeFileLog, Program.Errori);
                }
            }
            // Cleared after the checks and any log write, so Program.Errori holds the record text
            // only while this method runs.
            Program.Errori = "";
        }

        /// <summary>
        /// Rejoins the fields in record order; for a record parsed from a string, this gives back
        /// its first 28 characters.
        /// </summary>
        public override string ToString()
        {
            return codiceFiscale + emissione + anniRichiesti + codiceStatoCivile + codiceRilevanzaConiuge + numeroFigli + codiceRighi + flagLavoroDipendente + flagLavoroAutonomo + flagPensioniEstere + controCodiceMatricola;
        }

        /// <summary>
        /// Compares all eleven fields as strings. The argument is cast without a type test, so an
        /// object of another type throws InvalidCastException and null throws
        /// NullReferenceException on the first field access.
        /// </summary>
        public override bool Equals(object objMatricola)
        {
            MatricolaRed matricola = (MatricolaRed)objMatricola;

            return (this.anniRichiesti          == matricola.anniRichiesti
                 && this.codiceFiscale          == matricola.codiceFiscale
                 && this.codiceRighi            == matricola.codiceRighi
                 && this.codiceRilevanzaConiuge == matricola.codiceRilevanzaConiuge
                 && this.codiceStatoCivile      == matricola.codiceStatoCivile
                 && this.emissione              == matricola.emissione
                 && this.controCodiceMatricola  == matricola.controCodiceMatricola
                 && this.flagLavoroAutonomo     == matricola.flagLavoroAutonomo
                 && this.flagLavoroDipendente   == matricola.flagLavoroDipendente
                 && this.flagPensioniEstere     == matricola.flagPensioniEstere
                 && this.numeroFigli            == matricola.numeroFigli);
        }

        /// <summary>
        /// Hashes the concatenated text, so two records that Equals reports equal always get the
        /// same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
