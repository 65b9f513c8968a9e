using System;
using System.Collections.Generic;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;

namespace DichiarazioniReddituali.ControlloPacchetti.UtilitaRed
{
    /// <summary>
    /// Controlli che riguardano più campi o più record di un pacchetto TXT.
    /// </summary>
    public static class ControlloreFormale
    {
        /// <summary>
        /// Avviso del record in corso: il record va scritto nel log anche se valido. RecordRed lo
        /// azzera alla fine di ogni record.
        /// </summary>
        public static bool bWarm;

        /// <summary>
        /// Nella stessa dichiarazione (stessa matricola) un codice fiscale non può ripetersi: D047
        /// su ogni record ripetuto.
        /// </summary>
        public static void ControllaCodiciFiscaliDuplicati(List<RecordRed> listaRecord, ref bool validi)
        {
            Dictionary<string, bool> visti = new Dictionary<string, bool>();
            foreach (RecordRed record in listaRecord)
            {
                string chiave = (record.Matricola == null ? "" : record.Matricola.ToString()) + "|" + (record.CodiceFiscale ?? "").Trim();
                if (visti.ContainsKey(chiave))
                {
                    bool recordValido = record.Valido;
                    ControlloreRecord.AggiungiErrore("D047", record.ListaErrori, ref recordValido);
                    record.Valido = recordValido;
                    validi = false;
                }
                else
                {
                    visti.Add(chiave, true);
                }
            }
        }

        /// <summary>
        /// Redditi del record (esclusi gli esteri H, come Soggetto.CalcolaTotaleImporti) oltre
        /// i 40.000 euro: avviso nel log, il record resta valido.
        /// </summary>
        public static void ControllaImportiMaggiori40000(RecordRed record)
        {
            string[] importi = { record.Reddito1RigoA1, record.Reddito2RigoA2, record.Reddito3RigoA3, record.Reddito4RigoA4,
                                 record.Reddito5RigoB1, record.Reddito6RigoB2, record.Reddito7RigoC1, record.Reddito8RigoD1,
                                 record.Reddito9RigoE1, record.Reddito10RigoE2, record.Reddito11RigoE3, record.Reddito12RigoF1,
                                 record.Reddito13RigoF2, record.Reddito14RigoF3, record.Reddito15RigoF4, record.Reddito16RigoG1,
                                 record.Reddito17RigoG2 };
            long totale = 0;
            foreach (string importo in importi)
            {
                long valore;
                if (Int64.TryParse((importo ?? "").Trim(), out valore))
                    totale += valore;
            }
            if (totale > 40000)
            {
                bWarm = true;
                Program.Errori += " Redditi del soggetto " + record.CodiceFiscale + " superano i 40.000 euro.";
            }
        }
    }
}
