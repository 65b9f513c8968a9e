/*
 * Shows a "Rimuovi il Familiare ?" prompt with SI and NO buttons.
 */
using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public partial class frmRimuoviFamiliare : Form
    {
       public frmRimuoviFamiliare()
        {
            InitializeComponent();
        }
    }
}
