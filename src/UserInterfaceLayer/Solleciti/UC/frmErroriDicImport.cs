/*
 * Shows the error list of the declaration in DICH as a grid of code and description. The caller
 * must assign DICH before calling caricaErrori, which clears the list and rebuilds it from
 * _listaErroricontrolli each time.
 */
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    public partial class frmErroriDicImport : Form
    {
        public frmErroriDicImport()
        {
            InitializeComponent();
            CenterToScreen();
        }

        public void caricaErrori()
        {
            listErroriDicImport.Items.Clear();
            string col1, col2;
            foreach (Entry e in DICH._listaErroricontrolli)
            {
                col1 = e.Valore;
                col2 = e.err;
                listErroriDicImport.Items.Add(new ListViewItem(new string[] { col1, col2 }));
            }
        }

        public DichiarazioneReddituale DICH { get; set; }
    }
}
