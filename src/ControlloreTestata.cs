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

        // Le forme con la lista degli errori, usate da TestataRecordRed per il record di testa
        // (A) dei pacchetti TXT: applicano i controlli qui sopra e le regole di ScompattaRighe;
        // ogni controllo fallito aggiunge un ErroreRed con il messaggio, accoda il messaggio a
        // Program.Errori per il log e pone valida a false.

        public static void ControllaTipoRecord(string tipoRecord, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        {
            AggiungiSeErrato("X001", ControllaTipoRecord(tipoRecord ?? string.Empty), listaErrori, ref valida);
        }

        /// <summary>
        /// Data ggmmaaaa non anteriore al 01/01/2012 (K001) e non anteriore all'anno della
        /// campagna (K002).
        /// </summary>
        public static void ControllaDataGenerazioneFile_NEW(string dataGenerazioneFile, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida, string tipoCampagna, string annoCampagna)
        {
            System.DateTime data;
            int anno;
            if (!System.DateTime.TryParseExact((dataGenerazioneFile ?? string.Empty).Trim(), "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out data) ||
                data < new System.DateTime(2012, 1, 1))
                AggiungiSeErrato("K001", "Data generazione file (" + dataGenerazioneFile + ") non valida.", listaErrori, ref valida);
            else if (int.TryParse(annoCampagna, out anno) && data.Year < anno)
                AggiungiSeErrato("K002", "Data generazione file (" + dataGenerazioneFile + ") non valida per la campagna " + annoCampagna + ".", listaErrori, ref valida);
        }

        public static void ControllaTipologiaDichiarazione(string tipologiaDichiarazione, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        {
            if (tipologiaDichiarazione == null || !tipologiaDichiarazione.Contains("RED"))
                AggiungiSeErrato("X001", "Tipologia dichiarazione (" + tipologiaDichiarazione + ") non valida.", listaErrori, ref valida);
        }

        public static void ControllaCodiceFornitura(string codiceFornitura, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        {
            string codice = (codiceFornitura ?? string.Empty).Trim();
            if (codice != "A1" && codice != "R2" && codice != "A2")
                AggiungiSeErrato("X001", "Codice fornitura (" + codiceFornitura + ") non valido.", listaErrori, ref valida);
        }

        /// <summary>
        /// Codice fiscale o partita IVA del fornitore; il codice periferico del CAF può seguire
        /// dopo un '-' (LeggiPacchettoTxt).
        /// </summary>
        public static void ControllaCodiceFiscaleFornitore(string codiceFiscaleFornitore, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        {
            string codice = (codiceFiscaleFornitore ?? string.Empty).Split('-')[0];
            if (!Funzioni.ControllaUtente(codice, false, null))
                AggiungiSeErrato("T001", "Codice fiscale fornitore (" + codiceFiscaleFornitore + ") non valido.", listaErrori, ref valida);
        }

        private static void AggiungiSeErrato(string codice, string messaggio, System.Collections.Generic.List<ControlloPacchetti.EntityLayer.ErroreRed> listaErrori, ref bool valida)
        {
            if (messaggio == string.Empty)
                return;
            listaErrori.Add(new ControlloPacchetti.EntityLayer.ErroreRed(codice, messaggio));
            Program.Errori += " " + messaggio;
            valida = false;
        }
    }
}
