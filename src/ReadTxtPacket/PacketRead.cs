using System.Collections.Generic;
using DichiarazioniReddituali.ReadTxtPacket;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    /// <summary>
    /// Questa classe e' il risultato finale della lettura del pacchetto
    /// e contiene gli oggetti risultanti dalla lettura della Riga 
    /// Fornitore e i soggetti di interesse
    /// </summary>
   public class PacketRead
    {
        /// <summary>
        /// Result of reading a whole packet: the supplier record, every subject row, the rows with
        /// errors, counters per subject type and declaration model, and maps from identifier to
        /// rows.
        /// </summary>
        public FornitoreRigaScompattata RigaFornitore { get; set; }
        public List<SoggettoRigaScompattata> ListaRigheSoggetti { get; set; }
        public LeggiPacchettoTxt.EsitoLetturaPacchettoTXT Esito { get; set; } 
       
        // controllo errori in elementi per tutte le tipologie di soggetti previsti
        public bool ErroreInCampoRiga { get; set; }
        /// <summary>
        /// Holds the subset of ListaRigheSoggetti whose rows have at least one field error.
        /// ErroreInCampoRiga flags that the list is not empty.
        /// </summary>
        public List<SoggettoRigaScompattata> RigheSoggettiErrati { get; set; }
        public bool PresenzaTipoRecordSconosciuto { get; set; }

        // contatori soggetti
        public int NumeroTitolari { get; set; }        
        public int NumeroConiugi { get; set; }        
        public int NumeroFamiliari { get; set; }
        public int NumeroSoggettiSconosciuti { get; set; }

        // contatore per modello di dichiarazione ( E' presente un campo nella richiesta ma bisogna
        //determinare se nel pacchetto c'e' un solo tipo modello o piu')
        public int NumeroSoggettiOrdinaria { get; set; }
        /// <summary>
        /// NumeroSoggettiOrdinaria and this counter help tell whether the packet mixes both
        /// declaration models or contains only one.
        /// </summary>
        public int NumeroSoggettiSolleciti { get; set; }
        // Dizionario con matricola e modello di dichiarazione ordinaria (il dic puo' contenerne piu' di una)
        public Dictionary<string, List<SoggettoRigaScompattata>> MappaOrdinarie { get; set; } 
        // Dizionario con matricola e modello di dichiarazione sollecitata (il dic puo' contenerne piu' di una)
        public Dictionary<string, List<SoggettoRigaScompattata>> MappaSolleciti { get; set; } 

      
        public int NumeroDicOrdinarie { get; set; }
        public int NumeroDicSolleciti { get; set; }

      

        public string ProceduraAcquisizione { get; set; }
        public string Versione { get; set; }
        public string AnnoCampagna { get; set; }
        public string AnnoReddito { get; set; }
        public string TipoCampagna { get; set; }
        public string FlagPresaVisione { get; set; }

        public PacketRead()
        {
            RigaFornitore = new FornitoreRigaScompattata();
            ListaRigheSoggetti = new List<SoggettoRigaScompattata>();
            // The result starts out as a successful read and stays that way unless the reading
            // step changes Esito.
            Esito = LeggiPacchettoTxt.EsitoLetturaPacchettoTXT.OK_LETTURA_RIGHE ;
            RigheSoggettiErrati = new List<SoggettoRigaScompattata>();
            ErroreInCampoRiga = false;
            PresenzaTipoRecordSconosciuto = false;

            // The map values are lists because one identifier can carry more than one declaration
            // of the same model.
            MappaOrdinarie = new Dictionary<string, List<SoggettoRigaScompattata>>();
            MappaSolleciti = new Dictionary<string, List<SoggettoRigaScompattata>>();
            // Fixed default request parameters. Readers that do not overwrite them send these
            // values unchanged.
            ProceduraAcquisizione = "N";
            Versione = "4";
            AnnoCampagna = "2012";
            AnnoReddito = "2011";
            TipoCampagna = "2";
            FlagPresaVisione = "1";

        }
    }
}
