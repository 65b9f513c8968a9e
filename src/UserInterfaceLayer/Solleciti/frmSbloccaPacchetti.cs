using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public partial class frmSbloccaPacchetti : Form
    {
    }
}
