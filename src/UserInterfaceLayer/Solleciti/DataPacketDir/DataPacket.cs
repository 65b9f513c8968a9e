/*
 * Bundles a declaration, its common data, its DatiScatenati data and its income declaration into
 * one container with settable parts, and offers a static factory that builds a blank container
 * tied to one matricola, so both declarations start with the same identifier.
 */
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Linq.Expressions;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir
{
    public class DataPacket
    {
        public global::DichiarazioniReddituali.BusinessEntityLayer.Dichiarazione Dichiarazione
        {
            get;
            set;
        }

        /// <summary>
        ///     Informazioni comuni alla collezione di dichiarazioni
        /// </summary>
        public DatiComuni DatiComuni
        {
            get;
            set;
        }

        public DatiScatenati DatiScatenati
        {
            get;
            set;
        }

        public global::DichiarazioniReddituali.BusinessEntityLayer.DichiarazioneReddituale DichiarazioneReddituale 
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves all four parts null; callers must set each part before reading through it.
        /// </summary>
        public DataPacket()
        {}

        /// <summary>
        /// Stores the four given references as they are, with no null checks, so any null argument
        /// stays null in the packet.
        /// </summary>
        public DataPacket(global::DichiarazioniReddituali.BusinessEntityLayer.Dichiarazione dichiarazione, DatiComuni datiComuni, DatiScatenati datiScatenati, global::DichiarazioniReddituali.BusinessEntityLayer.DichiarazioneReddituale dichiarazioneReddituale)
        {
            this.Dichiarazione = dichiarazione;
            this.DatiComuni = datiComuni;
            this.DatiScatenati = datiScatenati;
            this.DichiarazioneReddituale = dichiarazioneReddituale;

        }

        /// <summary>
        /// A new packet for the given matricola: both declarations carry it, every other part is
        /// empty. Null when no matricola is given.
        /// </summary>
        public static DataPacket creaDatapacketConMatricola(string matricola)
        {
            if (string.IsNullOrEmpty(matricola))
            {
                return null;
            }
            DataPacket dataPacket = new DataPacket(new global::DichiarazioniReddituali.BusinessEntityLayer.Dichiarazione(), new DatiComuni(), new DatiScatenati(), new global::DichiarazioniReddituali.BusinessEntityLayer.DichiarazioneReddituale());
            // Writing through MATRICOLA depends on a newly built Dichiarazione already holding a
            // MATRICOLA object.
            dataPacket.Dichiarazione.MATRICOLA.MatricolaCompleta = matricola;
            dataPacket.DichiarazioneReddituale.MATRICOLA = dataPacket.Dichiarazione.MATRICOLA;
            return dataPacket;
        }
    }
}
