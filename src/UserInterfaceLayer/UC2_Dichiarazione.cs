using System.Windows.Forms;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    /// <summary>
    /// UC2_Dichiarazione è una classe che implementa il secondo step del processo di inserimento di una dichiarazione, tramite il wizard. Specializza
    /// lo Step fornendo una sua implementazione grafica
    /// </summary>
    public partial class UC2_Dichiarazione : UC_Step, UC_MatricolaListener
    {
        /// <summary>
        /// Proprietà che ha il nome dello step del processo
        /// </summary>
        public override string NomeStep { get { return "Tipo di Dichiarazione"; } }

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public UC2_Dichiarazione()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Costruttore di Inizializzazione
        /// </summary>
        /// <param name="dichiarazione">Reference della Dichiarazione</param>
        public UC2_Dichiarazione(DataPacket dataPacket)
        {
            InitializeComponent();
            this.DataPacket = dataPacket;
        }
        /// <summary>
        /// RIedefinizione del metodo virtuale. Ok per questo step.
        /// </summary>
        public override bool validaEsalva(bool finestraErrori, TipoSalva tipoSalva)
        {
            // Always true, whatever the user enters: none of this step's controls is read or
            // checked here.
            return (true);            
        }
        public void addUC_DichiarazioneListener(UC_DichiarazioneListener lis)
        {
        }

        public void rendiVisibileAnnullamento(bool visibile)
        {
        }

        public void notifyUC_Matricola(string tipo, object parametro)
        {
        }
    }
}
