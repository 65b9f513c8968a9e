/*
 * Holds the records of one package and a validity flag that starts true. ValidaRecord lowers the
 * flag if any record is invalid, then passes the list and the flag by reference to
 * ControlloreFormale and this object to ControlloreRecord, and either may change it.
 */
using System.Collections.Generic;
using System.Linq;

namespace DichiarazioniReddituali.ControlloPacchetti.EntityLayer
{
    public class RecordInPacchetto
    {
        private bool recordValidi;
        private List<RecordRed> listaRecord;

        public RecordInPacchetto()
        {
            listaRecord = new List<RecordRed>();
            recordValidi = true;
        }

        #region Property

        public List<RecordRed> ListaRecord
        {
            get { return listaRecord; }
        }

        public bool RecordValidi
        {
            get { return recordValidi; }
            set { recordValidi = value; }
        }

        #endregion

        public void ValidaRecord()
        {
            // This line never sets the flag back to true, so an earlier failure persists across
            // repeated calls.
            if (listaRecord.Where(r => !r.Valido).ToList().Count > 0)
                RecordValidi = false;

            UtilitaRed.ControlloreFormale.ControllaCodiciFiscaliDuplicati(this.listaRecord, ref recordValidi);
            UtilitaRed.ControlloreRecord.ControllaCongruitaTipoDichiarazione(this);            
        }
    }
}
