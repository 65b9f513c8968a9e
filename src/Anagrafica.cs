/*
 * A serializable holder for one person's personal data. Each field is a public string that starts
 * empty, so reading a field of a new instance never yields null.
 */
using System;

namespace DichiarazioniReddituali
{
    [Serializable]
    public class Anagrafica
    {
        #region Attributi Anagrafici
        public string Cognome = string.Empty;
        public string Nome = string.Empty;
        public string CodiceFiscale = string.Empty;
        public string CodiceFiscalePadre = string.Empty;
        public string CodiceFiscaleConiuge = string.Empty;
        public string ComuneNascita = string.Empty;
        public string ComuneResidenza = string.Empty;
        public string ProvinciaNascita = string.Empty;
        public string ProvinciaResidenza = string.Empty;
        public string CapResidenza = string.Empty;
        public string IndirizzoResidenza = string.Empty;
        public string Sesso = string.Empty;
        public string CapFiscale = string.Empty;
        public string ComuneFiscale = string.Empty;
        /// <summary>
        /// The birth date is kept as plain text, so nothing here parses or checks its format.
        /// </summary>
        public string DataNascita = String.Empty;
        #endregion
    }
}
