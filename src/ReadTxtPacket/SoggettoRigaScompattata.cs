/*
 * Holds one record of a text packet split into typed fields, plus the list of fields found faulty
 * and a flag saying whether the record was filled. Each TipoErrore member has the same name as one
 * field property, so an error entry identifies the field it concerns. CodiciSeparatoriRecord is
 * the only property without a matching member. The constructor prepares an empty error list and a
 * false flag, and callers fill the properties afterwards.
 */
using System;
using System.Collections.Generic;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    public class SoggettoRigaScompattata
    {
        /// <summary>
        /// Numbered 0 to 40 in the same order as the field properties below, from TipoRecord to
        /// RedditoRigoH5.
        /// </summary>
        public enum TipoErrore : int
        {
            TipoRecord=0,
            Matricola = 1,
            Soggetto = 2,
            CodiceFiscale = 3,
            Cognome = 4,
            Nome = 5,
            DataDiNascita = 6,
            EntePensionistico = 7,
            CodiceRighi = 8,
            StatoCivileConfermato = 9,
            DataDiVariazioneStatoCivile=10,
            ConiugeDichiarato = 11,
            ConfermaNumeroFigli = 12,
            CodiceRighiFacoltativi = 13,
            CodiceCertificazione = 14,
            CodiceDichiarazione = 15,
            DataEvento = 16,
            DataDiPresentazione = 17,
            DataDiAcquisizione = 18,
            RedditoRigoA1 = 19,
            RedditoRigoA2 = 20,
            RedditoRigoA3 = 21,
            RedditoRigoA4=22,
            RedditoRigoB1 = 23,
            RedditoRigoB2 = 24,
            RedditoRigoC1 = 25,
            RedditoRigoD1 = 26,
            RedditoRigoE1 = 27,
            RedditoRigoE2 = 28,
            RedditoRigoE3 = 29,
            RedditoRigoF1 = 30,
            RedditoRigoF2 = 31,
            RedditoRigoF3 = 32,
            RedditoRigoF4 = 33,
            RedditoRigoG1 = 34,
            RedditoRigoG2 = 35,
            RedditoRigoH1 = 36,
            RedditoRigoH2 = 37,
            RedditoRigoH3 = 38,
            RedditoRigoH4 = 39,
            RedditoRigoH5=40
        }

        /// <summary>
        /// The constructor sets this to an empty list, so it is not null unless a caller replaces
        /// it; List does not prevent the same value being added twice.
        /// </summary>
        public List<TipoErrore> errori { get; set; }
        /// <summary>
        /// The constructor sets this to false.
        /// </summary>
        public bool isValorizzato { get; set; }

        // campi
        public string TipoRecord { get; set; }
        public string Matricola { get; set; }
        public string Soggetto { get; set; }
        public string CodiceFiscale { get; set; }
        public string Cognome { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unassigned date reads as DateTime.MinValue rather than
        /// null; the same holds for every other DateTime field here.
        /// </summary>
        public DateTime DataDiNascita { get; set; }
        public int EntePensionistico { get; set; }
        public string CodiceRighi { get; set; }
        public string StatoCivileConfermato { get; set; }
        public DateTime DataDiVariazioneStatoCivile {get;set;}
        public string ConiugeDichiarato { get; set; }
        public string ConfermaNumeroFigli { get; set; }
        public int CodiceRighiFacoltativi { get; set; }
        public int CodiceCertificazione { get; set; }
        public int CodiceDichiarazione { get; set; }
        public DateTime DataEvento { get; set; }
        public DateTime DataDiPresentazione { get; set; }
        public DateTime DataDiAcquisizione { get; set; }
        /// <summary>
        /// Amounts are stored as int, so an unassigned amount reads 0 and cannot be told apart from
        /// a real zero.
        /// </summary>
        public int RedditoRigoA1 { get; set; }
        public int RedditoRigoA2 { get; set; }
        public int RedditoRigoA3 { get; set; }
        public int RedditoRigoA4 { get; set; }
        public int RedditoRigoB1 { get; set; }
        public int RedditoRigoB2 { get; set; }
        public int RedditoRigoC1 { get; set; }
        public int RedditoRigoD1 { get; set; }
        public int RedditoRigoE1 { get; set; }
        public int RedditoRigoE2 { get; set; }
        public int RedditoRigoE3 { get; set; }
        public int RedditoRigoF1 { get; set; }
        public int RedditoRigoF2 { get; set; }
        public int RedditoRigoF3 { get; set; }
        public int RedditoRigoF4 { get; set; }
        public int RedditoRigoG1 { get; set; }
        public int RedditoRigoG2 { get; set; }
        public int RedditoRigoH1 { get; set; }
        public int RedditoRigoH2 { get; set; }
        public int RedditoRigoH3 { get; set; }
        public int RedditoRigoH4 { get; set; }
        public int RedditoRigoH5 { get; set; }
        /// <summary>
        /// Has no TipoErrore counterpart, so a problem in this field cannot be recorded in errori.
        /// </summary>
        public string CodiciSeparatoriRecord { get; set; }

        public SoggettoRigaScompattata()
        {
            this.errori = new List<TipoErrore>();
            this.isValorizzato = false;
        }
    }
}
