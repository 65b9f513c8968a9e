using System;
using System.Windows.Forms;

namespace DichiarazioniReddituali
{
    /// <summary>
    /// Vecchia finestra MDI (Program.Global_MainMdiForm). Nessuno la crea più: la finestra
    /// principale è frmMainButton. Restano i membri che la vecchia frmDichiarazioni chiama.
    /// </summary>
    public class frmMain : Form
    {
        public void AbilitaMenu()
        {
        }

        public void acquisizioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
