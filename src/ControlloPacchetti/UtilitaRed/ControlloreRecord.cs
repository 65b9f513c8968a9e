using System;
using System.Collections.Generic;
using System.Globalization;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;

namespace DichiarazioniReddituali.ControlloPacchetti.UtilitaRed
{
    /// <summary>
    /// Controlli dei campi di un record U/S di un pacchetto TXT, con le regole di
    /// ScompattaRighe. Ogni controllo fallito aggiunge un ErroreRed (codice della tabella degli
    /// esiti, X001 dove la tabella non ne ha uno proprio), ne accoda il codice a Program.Errori
    /// per il log e pone valido a false.
    /// </summary>
    public static class ControlloreRecord
    {
        public static void ControllaTipoRecord(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (valore != "U" && valore != "S")
                AggiungiErrore("X001", errori, ref valido);
        }

        /// <summary>
        /// T dichiarante, C coniuge.
        /// </summary>
        public static void ControllaSoggetto(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (valore != "T" && valore != "C")
                AggiungiErrore("S007", errori, ref valido);
        }

        public static void ControllaCodiceFiscale(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Funzioni.CheckCodiceFiscale(valore))
                AggiungiErrore("S003", errori, ref valido);
        }

        /// <summary>
        /// Obbligatoria (ggmmaaaa) e non successiva alla presentazione.
        /// </summary>
        public static void ControllaDataNascita(string data, string dataPresentazione, string soggetto, List<ErroreRed> errori, ref bool valido)
        {
            DateTime nascita, presentazione;
            if (!LeggiData(data, out nascita) || (LeggiData(dataPresentazione, out presentazione) && nascita > presentazione))
                AggiungiErrore("S012", errori, ref valido);
        }

        public static void ControllaNome(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (ControlloreTestata.ControllaNome(valore ?? "") != string.Empty)
                AggiungiErrore("S009", errori, ref valido);
        }

        public static void ControllaCognome(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (ControlloreTestata.ControllaCognome(valore ?? "") != string.Empty)
                AggiungiErrore("S008", errori, ref valido);
        }

        /// <summary>
        /// Redditi certificati (asseverati): 0 o 1.
        /// </summary>
        public static void ControllaCodiceCertificazione(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (valore != "0" && valore != "1")
                AggiungiErrore("S016", errori, ref valido);
        }

        /// <summary>
        /// Tipo dichiarazione da 1 a 9.
        /// </summary>
        public static void ControllaCodiceDichiarazione(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Cifra(valore, 1, 9))
                AggiungiErrore("D009", errori, ref valido);
        }

        /// <summary>
        /// Il coniuge non può avere lo stesso sesso del dichiarante (giorno di nascita del codice
        /// fiscale più 40 per le donne).
        /// </summary>
        public static void ControllaSessoTitolareConiugeIncompatibili(string cfTitolare, string codiceFiscale, string soggetto, List<ErroreRed> errori, ref bool valido)
        {
            if (soggetto != "C")
                return;
            List<Entry> esiti = new List<Entry>();
            bool compatibili = true;
            BusinessEntityLayer.EseguiControlli.ControllaDichiarazione_NEW.ControllaSessoTitolareConiugeIncompatibili(cfTitolare, codiceFiscale, esiti, ref compatibili);
            if (!compatibili)
                AggiungiErrore("S029", errori, ref valido);
        }

        /// <summary>
        /// Importo intero di al massimo 9 cifre (il campo del tracciato).
        /// </summary>
        public static void ControllaImporto(string valore, List<ErroreRed> errori, ref bool valido)
        {
            string importo = (valore ?? "").Trim();
            int numero;
            if (importo.Length == 0 || importo.Length > 9 || !Int32.TryParse(importo, NumberStyles.None, CultureInfo.InvariantCulture, out numero))
                AggiungiErrore("X001", errori, ref valido);
        }

        public static void ControllaEntePensionistico(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if (!Cifra(valore, 1, 3))
                AggiungiErrore("X001", errori, ref valido);
        }

        /// <summary>
        /// Presentazione obbligatoria e non successiva all'acquisizione, anch'essa obbligatoria.
        /// </summary>
        public static void ControllaDataPresentazione(string dataPresentazione, string dataAcquisizione, List<ErroreRed> errori, ref bool valido)
        {
            DateTime presentazione, acquisizione;
            bool acquisizioneLetta = LeggiData(dataAcquisizione, out acquisizione);
            if (!LeggiData(dataPresentazione, out presentazione) || (acquisizioneLetta && presentazione > acquisizione))
                AggiungiErrore("D004", errori, ref valido);
            if (!acquisizioneLetta)
                AggiungiErrore("D005", errori, ref valido);
        }

        /// <summary>
        /// Vuoto oppure da 1 a 5.
        /// </summary>
        public static void ControllaStatoCivileConfermato(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if ((valore ?? "").Trim().Length > 0 && !Cifra(valore, 1, 5))
                AggiungiErrore("D007", errori, ref valido);
        }

        /// <summary>
        /// Facoltativa, obbligatoria per decesso (4) ed espatrio (5); se presente non successiva
        /// alla presentazione.
        /// </summary>
        public static void ControllaDataEvento(string dataEvento, string dataPresentazione, string codiceDichiarazione, List<ErroreRed> errori, ref bool valido)
        {
            DateTime evento, presentazione;
            if ((dataEvento ?? "").Trim().Length == 0)
            {
                if (codiceDichiarazione == "4" || codiceDichiarazione == "5")
                    AggiungiErrore("S015", errori, ref valido);
                return;
            }
            if (!LeggiData(dataEvento, out evento) || (LeggiData(dataPresentazione, out presentazione) && evento > presentazione))
                AggiungiErrore("S015", errori, ref valido);
        }

        /// <summary>
        /// Facoltativa; se presente non successiva alla presentazione. Uno stato civile
        /// confermato diverso da quello della matricola vuole la data della variazione.
        /// </summary>
        public static void ControllaDataVariazioneStatoCivile(string dataVariazione, string dataPresentazione, string anniRichiesti, string codiceStatoCivile, string statoCivileConfermato, List<ErroreRed> errori, ref bool valido)
        {
            DateTime variazione, presentazione;
            string confermato = (statoCivileConfermato ?? "").Trim();
            if ((dataVariazione ?? "").Trim().Length == 0)
            {
                if (confermato.Length > 0 && confermato != (codiceStatoCivile ?? "").Trim())
                    AggiungiErrore("D038", errori, ref valido);
                return;
            }
            if (!LeggiData(dataVariazione, out variazione) || (LeggiData(dataPresentazione, out presentazione) && variazione > presentazione))
                AggiungiErrore("D038", errori, ref valido);
        }

        public static void ControllaCodiceRighi(string valore, List<ErroreRed> errori, ref bool valido)
        {
            int rigo;
            if (valore == null || valore.Trim().Length != 2 || !Int32.TryParse(valore, out rigo) || rigo < 1 || rigo > 49)
                AggiungiErrore("D036", errori, ref valido);
        }

        /// <summary>
        /// Vuoto, 0, 1 o 2.
        /// </summary>
        public static void ControllaConiugeDichiarato(string valore, List<ErroreRed> errori, ref bool valido)
        {
            if ((valore ?? "").Trim().Length > 0 && !Cifra(valore, 0, 2))
                AggiungiErrore("D003", errori, ref valido);
        }

        /// <summary>
        /// Vuoto oppure da 0 a 14 figli, come nella matricola.
        /// </summary>
        public static void ControllaConfermaNumeroFigli(string valore, MatricolaRed matricola, List<ErroreRed> errori, ref bool valido)
        {
            int figli;
            string numero = (valore ?? "").Trim();
            if (numero.Length > 0 && (!Int32.TryParse(numero, out figli) || figli < 0 || figli > 14))
                AggiungiErrore("D002", errori, ref valido);
        }

        /// <summary>
        /// A1 è il reddito da lavoro dipendente, A2 quello da lavoro autonomo: con il flag lavoro
        /// autonomo della matricola a 0 la dichiarazione normale non può avere un importo A2
        /// (S026).
        /// </summary>
        public static void ControllaLavoroDipendente(MatricolaRed matricola, string rigoA1, string rigoA2, string soggetto, string codiceDichiarazione, List<ErroreRed> errori, ref bool valido)
        {
            long importoA2;
            if (codiceDichiarazione == "1" && matricola.FlagLavoroAutonomo == "0" &&
                Int64.TryParse((rigoA2 ?? "").Trim(), out importoA2) && importoA2 != 0)
                AggiungiErrore("S026", errori, ref valido);
        }

        /// <summary>
        /// I record della stessa matricola devono avere il tipo dichiarazione del dichiarante; il
        /// coniuge può presentare la rinuncia (3), come in LeggiPacchettoTxt. Altrimenti D034
        /// sul record e l'insieme dei record non è valido.
        /// </summary>
        public static void ControllaCongruitaTipoDichiarazione(RecordInPacchetto recordInPacchetto)
        {
            Dictionary<string, string> tipoDichiarante = new Dictionary<string, string>();
            foreach (RecordRed record in recordInPacchetto.ListaRecord)
            {
                if (record.Soggetto == "T" && record.Matricola != null && !tipoDichiarante.ContainsKey(record.Matricola.ToString()))
                    tipoDichiarante.Add(record.Matricola.ToString(), record.CodiceDichiarazione);
            }
            foreach (RecordRed record in recordInPacchetto.ListaRecord)
            {
                string tipo;
                if (record.Soggetto == "T" || record.Matricola == null || !tipoDichiarante.TryGetValue(record.Matricola.ToString(), out tipo))
                    continue;
                if (record.CodiceDichiarazione != tipo && !(record.Soggetto == "C" && record.CodiceDichiarazione == "3"))
                {
                    bool recordValido = record.Valido;
                    AggiungiErrore("D034", record.ListaErrori, ref recordValido);
                    record.Valido = recordValido;
                    recordInPacchetto.RecordValidi = false;
                }
            }
        }

        /// <summary>
        /// Aggiunge l'errore con il testo della tabella degli esiti, lo accoda al messaggio del
        /// log (Program.Errori) e pone valido a false.
        /// </summary>
        internal static void AggiungiErrore(string codice, List<ErroreRed> errori, ref bool valido)
        {
            object testo = Program.ErroriEsiti.ListaEsiti[codice];
            errori.Add(new ErroreRed(codice, testo == null ? string.Empty : testo.ToString()));
            Program.Errori += " " + codice;
            valido = false;
        }

        /// <summary>
        /// Data del tracciato TXT, ggmmaaaa.
        /// </summary>
        private static bool LeggiData(string data, out DateTime risultato)
        {
            return DateTime.TryParseExact((data ?? "").Trim(), "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out risultato);
        }

        /// <summary>
        /// Una cifra nell'intervallo dato.
        /// </summary>
        private static bool Cifra(string valore, int minimo, int massimo)
        {
            string testo = (valore ?? "").Trim();
            return testo.Length == 1 && testo[0] >= (char)('0' + minimo) && testo[0] <= (char)('0' + massimo);
        }
    }
}
