using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    public partial class CreaPacchetto : UserControl
    {
        public string Descrizione { get { return "Crea Pacchetto"; } }

        public void addUC_CreaPacchettoListener(UC_CreaPacchettoListener listener)
        {
        }

        public void inizializza()
        {
        }
    }
}
