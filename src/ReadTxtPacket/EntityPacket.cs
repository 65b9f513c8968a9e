/*
 * Groups the data of one packet entity: the supplier record, the list of declarations, a second
 * list of declarations marked wrong because of Matricola, several header strings, and an outcome
 * value whose type comes from LeggiPacchettoTxt.
 */
using System.Collections.Generic;
using DichiarazioniReddituali.BusinessEntityLayer;
using static DichiarazioniReddituali.ReadTxtPacket.LeggiPacchettoTxt;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    public class EntityPacket
    {
        public ANAGRAFICAFORNITORE AnagraficaFornitore { get; set; }
        public List<DichiarazioneReddituale> ListaDichiarazioni { get; set; }
        public EsitoCreazioneEntityPacket Esito { get; set; }
        public List<DichiarazioneReddituale> ListaDichiarazioniErrateCausaMatricola { get; set; }
        public string ProceduraAcquisizione { get; set; }
        public string Versione { get; set; }
        public string AnnoCampagna { get; set; }
        public string AnnoReddito { get; set; }
        public string TipoCampagna { get; set; }
        public string FlagPresaVisione { get; set; }

        /// <summary>
        /// Both lists start empty, so callers can append without null checks; the supplier record
        /// and the header strings stay null until assigned.
        /// </summary>
        public EntityPacket()
        {
            ListaDichiarazioni = new List<DichiarazioneReddituale>();
            // A new packet counts as OK until some step sets a different outcome.
            Esito = EsitoCreazioneEntityPacket.OK;
            ListaDichiarazioniErrateCausaMatricola = new List<DichiarazioneReddituale>();
        }
    }
}
