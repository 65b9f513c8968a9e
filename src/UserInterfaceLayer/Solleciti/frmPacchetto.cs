/*
 * Hosts four package workflows (create, check, import, unlock) inside the body panel of a
 * maximized window and mirrors their progress in the header labels. The constructor builds the
 * designer controls, then creates one instance of each user control and registers the form as its
 * listener, so the controls can report back through the notify methods, each keyed by a string tag
 * with an object payload. A side-menu button docks its control into the body panel, shows that
 * control's description as the current operation, clears the phase label and calls inizializza.
 * Import and unlock can close the whole form through chiudiForm, while create can restore the
 * start picture with "ESCI". Every close re-enables the main menu button through
 * Program.Global_MainButtonForm.
 */
using System;
using System.Windows.Forms;

using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public partial class frmPacchetto : Form, UC_CreaPacchettoListener, UC_ControllaPacchettoListener, UC_ImportaPacchettoListener, UC_SbloccaPacchettoListener
    {
        #region COSTANTI

        /// <summary>
        /// Default text of the current-operation label, shown at load and again whenever the create
        /// control sends "ESCI".
        /// </summary>
        public const String GESTIONE_PACCHETTI = "Gestione dei Pacchetti";

        #endregion COSTANTI

        #region COSTRUTTORI

        public frmPacchetto()
        {
            InitializeComponent();
            // The uc_ fields are declared in the designer file but not created by
            // InitializeComponent, so they must be created here.
            instanziaUC();
            // Must follow instanziaUC: the setUC methods dereference the uc_ fields, and calling
            // them first would throw a NullReferenceException.
            setUC_Lis();
        }

        #endregion COSTRUTTORI

        #region METODI RELATIVI ALLE LISTENER

        /// <summary>
        /// A message with a null payload or an empty tag is dropped, and an unknown tag falls
        /// through the switch with no effect. The payload is cast to String, so a non-string
        /// payload for a label tag throws InvalidCastException.
        /// </summary>
        public void notifyUC_ControllaPacchetto(String tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    // Accepted but changes nothing on the form.
                    case "LBL_DATI_PAC":
                        {
                            break;
                        }
                    case "LBL_CURRENT_FASE":
                        {
                            lblFaseCorrente.Text = (String)par;
                            break;
                        }
                    case "LBL_TIPO_CAMPAGNA":
                        {
                            lblTipoCampagnaValorePacchetto.Text = (String)par;
                            break;
                        }
                    case "LBL_ANNO_CAMPAGNA":
                        {
                            lblAnnoCampagnaValorePacchetto.Text = (String)par;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Only this listener handles "ESCI". Because of the null check, even "ESCI" needs a
        /// non-null payload to take effect.
        /// </summary>
        public void notifyUC_CreaPacchetto(String tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "ESCI":
                        {
                            // Clearing removes the docked create control. Re-adding
                            // tableLayoutPanel2 and docking it to Fill brings back the centred
                            // picture shown at start. The header then returns to the default
                            // operation text with an empty phase.
                            panel_body.Controls.Clear();
                            panel_body.Controls.Add(tableLayoutPanel2);
                            tableLayoutPanel2.Dock = DockStyle.Fill;
                            lblCurrentState.Text = GESTIONE_PACCHETTI;
                            lblFaseCorrente.Text = String.Empty;
                            break;
                        }
                    case "LBL_CURRENT_FASE":
                        {
                            lblFaseCorrente.Text = (String)par;
                            break;
                        }
                    case "LBL_TIPO_CAMPAGNA":
                        {
                            lblTipoCampagnaValorePacchetto.Text = (String)par;
                            break;
                        }
                    case "LBL_ANNO_CAMPAGNA":
                        {
                            lblAnnoCampagnaValorePacchetto.Text = (String)par;
                            break;
                        }
                }
            }
        }

        public void notifyUC_ImportaPacchetto(String tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    // Accepted but ignored, so the current-operation label keeps the description
                    // set by btnImporta_Click.
                    case "LBL_CURRENT_STATE":
                        {
                            break;
                        }
                    case "LBL_CURRENT_FASE":
                        {
                            lblFaseCorrente.Text = (String)par;
                            break;
                        }
                    // Closes the whole form, not just the import control, and so also re-enables
                    // the main menu button through FormClosed.
                    case "CLOSE":
                        {
                            chiudiForm();
                            break;
                        }
                    case "LBL_TIPO_CAMPAGNA":
                        {
                            lblTipoCampagnaValorePacchetto.Text = (String)par;
                            break;
                        }
                    case "LBL_ANNO_CAMPAGNA":
                        {
                            lblAnnoCampagnaValorePacchetto.Text = (String)par;
                            break;
                        }
                }
            }
        }

        public void notifyUC_SbloccaPacchetto(String tipo, Object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "LBL_CURRENT_FASE":
                        {
                            lblFaseCorrente.Text = (String)par;
                            break;
                        }
                    // Same as the import control: the unlock control can close the form outright.
                    case "CLOSE":
                        {
                            chiudiForm();
                            break;
                        }
                    case "LBL_TIPO_CAMPAGNA":
                        {
                            lblTipoCampagnaValorePacchetto.Text = (String)par;
                            break;
                        }
                    case "LBL_ANNO_CAMPAGNA":
                        {
                            lblAnnoCampagnaValorePacchetto.Text = (String)par;
                            break;
                        }
                }
            }
        }

        #endregion METODI RELATIVI ALLE LISTENER

        #region METODI PRIVATI

        /// <summary>
        /// Each control is created once per form and reused. Every later button click docks the
        /// same instance again and calls its inizializza.
        /// </summary>
        private void instanziaUC()
        {
            uc_CreaPacchetto = new CreaPacchetto();
            uc_ControllaPacchetto = new ControllaPacchetto();
            uc_ImportaPacchetto = new ImportaPacchetto();
            uc_SbloccaPacchetto = new SbloccaPacchetto();
        }

        private void setUC_Lis()
        {
            setUC_CreaPacchetto_Listeners();
            setUC_ControllaPacchetto_Listeners();
            setUC_ImportaPacchetto_Listeners();
            setUC_SbloccaPacchetto_Listeners();
        }

        private void setUC_CreaPacchetto_Listeners()
        {
            uc_CreaPacchetto.addUC_CreaPacchettoListener(this);
        }

        private void setUC_ControllaPacchetto_Listeners()
        {
            uc_ControllaPacchetto.addUC_ControllaPacchettoListener(this);
        }

        private void setUC_ImportaPacchetto_Listeners()
        {
            uc_ImportaPacchetto.addUC_ImportaPacchettoListener(this);
        }

        private void setUC_SbloccaPacchetto_Listeners()
        {
            uc_SbloccaPacchetto.addUC_SbloccaPacchettoListener(this);
        }

        #endregion METODI PRIVATI

        #region EVENTI

        #region EVENTI LIFECICLE FORM

        private void frmPacchetto_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, whether from the home button or from a "CLOSE"
            // notification.
            Program.Global_MainButtonForm.enableButton(true);
        }

        private void frmPacchetto_Load(object sender, EventArgs e)
        {
            // The designer size of 984x662 is only the starting size. The body panel's
            // AutoScrollMinSize of 1100x642 adds scrollbars whenever the maximized client area is
            // smaller.
            WindowState = FormWindowState.Maximized;
            lblCurrentState.Text = GESTIONE_PACCHETTI;
            setToolTipMessage();
            // Appends the configured version, so a title "Pacchetto" becomes "Pacchetto-Versione "
            // followed by the VERSIONE_NEW setting.
            this.Text = this.Text + "-Versione " + Properties.Settings.Default.VERSIONE_NEW;
        }

        #endregion EVENTI LIFECICLE FORM

        #region EVENTI PER I PULSANTI DELLA FORM

        /// <summary>
        /// The phase label is cleared before inizializza, so a phase the control reports during
        /// initialization through "LBL_CURRENT_FASE" is not overwritten afterwards.
        /// </summary>
        private void btnCreaPacchetto_Click(object sender, EventArgs e)
        {
            panel_body.DockControl(uc_CreaPacchetto);
            lblCurrentState.Text = uc_CreaPacchetto.Descrizione;
            lblFaseCorrente.Text = String.Empty;
            uc_CreaPacchetto.inizializza();
        }

        private void btnControlla_Click(object sender, EventArgs e)
        {
            panel_body.DockControl(uc_ControllaPacchetto);
            lblCurrentState.Text = uc_ControllaPacchetto.Descrizione;
            lblFaseCorrente.Text = String.Empty;
            uc_ControllaPacchetto.inizializza();
        }

        private void btnImporta_Click(object sender, EventArgs e)
        {
            panel_body.DockControl(uc_ImportaPacchetto);
            lblCurrentState.Text = uc_ImportaPacchetto.Descrizione;
            lblFaseCorrente.Text = String.Empty;
            uc_ImportaPacchetto.inizializza();
        }

        private void btnSblocca_Click(object sender, EventArgs e)
        {
            panel_body.DockControl(uc_SbloccaPacchetto);
            lblCurrentState.Text = uc_SbloccaPacchetto.Descrizione;
            lblFaseCorrente.Text = String.Empty;
            uc_SbloccaPacchetto.inizializza();
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Only Yes closes the form; No leaves the current workflow docked as it was.
            if (MessageBox.Show("Sei sicuro di voler chiudere?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                chiudiForm();
            }
        }

        #endregion EVENTI PER I PULSANTI DELLA FORM

        #endregion EVENTI

        #region METODI

        /// <summary>
        /// Close raises FormClosed, which re-enables the main menu button. This is the single close
        /// routine shared by the home button and the "CLOSE" notifications.
        /// </summary>
        private void chiudiForm()
        {
            Hide();
            Close();
        }

        private void setToolTipMessage()
        {
            // A new ToolTip is created at each call. The method is called only from Load, so this
            // happens once per form.
            ToolTip toolTip1 = new ToolTip();

            toolTip1.SetToolTip(btnHome, "Torna al menu' iniziale");
            toolTip1.SetToolTip(btnCreaPacchetto, "Crea un Pacchetto con le Dichiarazioni presenti sul DB");
            toolTip1.SetToolTip(btnControlla, "Controlla un Pacchetto");
            toolTip1.SetToolTip(btnImporta, "Importa un Pacchetto");
            toolTip1.SetToolTip(btnSblocca, "Sblocca un Pacchetto per modificarne le Dichiarazioni");
        }

        #endregion METODI
    }
}
