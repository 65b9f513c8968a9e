using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DichiarazioniReddituali
{
    /// <summary>
    /// Each check returns an empty string when the value passes and otherwise an Italian message
    /// that quotes the value it rejected.
    /// </summary>
    public static class ControlloreTestata
    {

        public static string ControllaTipoRecord(string tipoRecord)
        {
            // record di testa devono essere sempre uguali ad A
            string patternTestata = @"A";
            Regex expTestata = new Regex(patternTestata);
            if (!expTestata.IsMatch(tipoRecord))
            {
                return "Tipo record (" + tipoRecord + ") non valido.";
            }
            return string.Empty;
        }

        public static string ControllaTipoFornitore(string tipoFornitore)
        {
            // TIPO FORNITORE deve essere un numero compreso tra 0 e 5 oppure 9
            string patternTipoFornitore = @"[0-5]|9";
            Regex expTipoFornitore = new Regex(patternTipoFornitore);
            if (!expTipoFornitore.IsMatch(tipoFornitore))
            {
                return "Tipo fornitore (" + tipoFornitore + ") non valido.";
            }
            return string.Empty;
        }

        /// <summary>
        /// The pattern is anchored at both ends, so every character must be an ASCII letter, an
        /// apostrophe, an acute accent or whitespace. An empty string fails because of the "+".
        /// </summary>
        public static string ControllaCognome(string cognome)
        {
            // COGNOME può contenere solo spazi, apostrofi e alfabetico
            string patternCognome = @"^[\u0041-\u005A,\u0060-\u007A,\u0027,\u00B4\s]+$";
            Regex expCognome = new Regex(patternCognome);
            if (!expCognome.IsMatch(cognome))
            {
                return "Cognome (" + cognome + ") errato.";
            }
            return string.Empty;
        }

        /// <summary>
        /// Same character rule as ControllaCognome, so names and surnames are accepted or rejected
        /// alike.
        /// </summary>
        public static string ControllaNome(string nome)
        {
            // NOME può contenere solo spazi, apostrofi e alfabetico
            string patternNome = @"^[\u0041-\u005A,\u0060-\u007A,\u0027,\u00B4\s]+$";
            Regex expNome = new Regex(patternNome);
            if (!expNome.IsMatch(nome))
            {
                return "Nome (" + nome + ") errato.";
            }
            return string.Empty;
        }


        public static void ControllaDenominazioneFornitore(string denominazioneFornitore)
        { }

        /// <summary>
        /// Controllo di validità formale
        /// </summary>
        /// <param name="emailFornitore">indirizzo mail da validare</param>
        /// <returns>Stringa di errore vuota se il formato è valido, altrimenti stringa di errore</returns>
        public static string ControllaEmailFornitore(string emailFornitore)
        {
            string pattern = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            Regex exp = new Regex(pattern);
            if (!exp.IsMatch(emailFornitore))
            {
                return "Formato indirizzo email (" + emailFornitore + ") non valido.";
                
            }
            return string.Empty;
        }

        public static void ControllaComuneResidenza(string comuneResidenza)
        { }
        public static void ControllaProvinciaResidenza(string provinciaResidenza)
        { }        

        public static void ControllaIndirizzo(string indirizzo)
        { }

        public static string ControllaCap(string cap)
        {
            // Il CAP deve avere 5 numeri esatti
           string patternCap = @"\d{5}";
            Regex expCap = new Regex(patternCap);
            if (!expCap.IsMatch(cap))
            {
                return "Formato cap (" + cap + ") non valido.";
            }
            return string.Empty;

        }

        public static string ControllaDomiciliazione(string domiciliazione)
        {
            string pattern = @"[12]";
            Regex exp = new Regex(pattern);
            if (!exp.IsMatch(domiciliazione))
            {
                return "Domiciliazione (" + domiciliazione + ") non valida.";
            }
            return string.Empty;
        }
            public static void ControllaTipoRecord(string tipoRecord, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        { throw new System.NotImplementedException(); }

        public static void ControllaDataGenerazioneFile_NEW(string dataGenerazioneFile, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida, string tipoCampagna, string annoCampagna)
        { throw new System.NotImplementedException(); }

        public static void ControllaTipologiaDichiarazione(string tipologiaDichiarazione, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        { throw new System.NotImplementedException(); }

        public static void ControllaCodiceFornitura(string codiceFornitura, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        { throw new System.NotImplementedException(); }

        public static void ControllaCodiceFiscaleFornitore(string codiceFiscaleFornitore, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        { throw new System.NotImplementedException(); }
    }
}
