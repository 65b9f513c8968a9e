using System;
using System.Collections.Generic;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;

namespace DichiarazioniReddituali.ControlloPacchetti.UtilitaRed
{
    public static class ControlloreRecord
    {
        public static void ControllaTipoRecord(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaSoggetto(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCodiceFiscale(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaDataNascita(string data, string dataPresentazione, string soggetto, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaNome(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCognome(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCodiceCertificazione(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCodiceDichiarazione(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaSessoTitolareConiugeIncompatibili(string cfTitolare, string codiceFiscale, string soggetto, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaImporto(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaEntePensionistico(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaDataPresentazione(string dataPresentazione, string dataAcquisizione, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaStatoCivileConfermato(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaDataEvento(string dataEvento, string dataPresentazione, string codiceDichiarazione, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaDataVariazioneStatoCivile(string dataVariazione, string dataPresentazione, string anniRichiesti, string codiceStatoCivile, string statoCivileConfermato, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCodiceRighi(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaConiugeDichiarato(string valore, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaConfermaNumeroFigli(string valore, MatricolaRed matricola, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaLavoroDipendente(MatricolaRed matricola, string rigoA1, string rigoA2, string soggetto, string codiceDichiarazione, List<ErroreRed> errori, ref bool valido) { throw new NotImplementedException(); }
        public static void ControllaCongruitaTipoDichiarazione(RecordInPacchetto recordInPacchetto) { throw new NotImplementedException(); }
    }
}
