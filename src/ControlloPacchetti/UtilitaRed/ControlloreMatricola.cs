using System;
using System.Collections.Generic;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;

namespace DichiarazioniReddituali.ControlloPacchetti.UtilitaRed
{
    public static class ControlloreMatricola
    {
        public static void ControllaEmissione(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaAnniRichiesti(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCodiceStatoCivile(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCodiceRilevanzaConiuge(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaNumeroFigli(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCodiceRighi(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaFlagLavoroDipendente(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaFlagLavoroAutonomo(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaFlagPensioniEstere(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaControCodiceMatricola(string controCodice, string codiceFiscale, string emissione, string anniRichiesti, string codiceStatoCivile, string codiceRilevanzaConiuge, string numeroFigli, string codiceRighi, string flagLavoroDipendente, string flagLavoroAutonomo, string flagPensioniEstere, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
    }
}
