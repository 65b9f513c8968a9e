using System;
using System.Windows.Forms;

using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    /// <summary>
    /// Finestra del menu contestuale per lo sblocco di un pacchetto: ospita il controllo
    /// SbloccaPacchetto, che fa tutto il lavoro.
    /// </summary>
    public partial class frmSbloccaPacchetti : Form, UC_SbloccaPacchettoListener
    {
        public frmSbloccaPacchetti()
        {
            InitializeComponent();
            uc_SbloccaPacchetto.addUC_SbloccaPacchettoListener(this);
        }

        /// <summary>
        /// La fase corrente va nel titolo; "CLOSE" chiude la finestra.
        /// </summary>
        public void notifyUC_SbloccaPacchetto(String tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case SbloccaPacchetto.LBL_CURRENT_FASE:
                        this.Text = uc_SbloccaPacchetto.Descrizione + " - " + (String)par;
                        break;
                    case SbloccaPacchetto.CLOSE:
                        Close();
                        break;
                }
            }
        }

        private void frmSbloccaPacchetti_Load(object sender, EventArgs e)
        {
            uc_SbloccaPacchetto.inizializza();
        }

        /// <summary>
        /// Il controllo spegne i pulsanti della finestra principale al caricamento.
        /// </summary>
        private void frmSbloccaPacchetti_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.Global_MainButtonForm.enableButton(true);
        }
    }
}
