/*
 * Serves as the application's main menu: six buttons and a right-click package menu each open a
 * child form under the same MDI parent as this form. On load, the title gets the version setting,
 * and the PRIMAISTANZA setting and the supplier code decide whether the buttons start enabled or
 * the user is first sent to configuration. Opening a form from a button disables all six buttons
 * through enableButton; the context menu items leave them as they are. Package, search, statistics
 * and most package menu actions first pass ControllaConnessione, which shows a warning and opens
 * nothing when the database check fails.
 */
using System;
using System.Windows.Forms;


namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public partial class frmMainButton : Form
    {
        public frmMainButton()
        {
            InitializeComponent();
        }

        private void frmMainButton_Load(object sender, EventArgs e)
        {
            // The version text is appended on every Load, so the title reads "Dichiarazioni
            // reddituali-Versione " followed by VERSIONE_NEW.
            this.Text = this.Text + "-Versione " + DichiarazioniReddituali.Properties.Settings.Default.VERSIONE_NEW;

            if (Properties.Settings.Default.PRIMAISTANZA == "9") //errore nella connessione al db
            {
                // The "9" case is tested first, so the supplier code is not read at all when the
                // connection has already failed.
                enableButton(false);
                System.Windows.Forms.MessageBox.Show("ATTENZIONE! Connessione al database NON RIUSCITA. ", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Opens the configuration form directly; button2_Click uses neither argument, so
                // passing null for the event data is harmless.
                this.button2_Click(this, null);
            }
            else
                if (Properties.Settings.Default.PRIMAISTANZA == "0" || Program.FORNITORE.CODICEFORNITORE.Trim().Length == 0)//nessuna prima istanza o codice fornitore non definito
                {
                    // Reached when PRIMAISTANZA is "0" or the trimmed supplier code is empty (e.g.
                    // "   " trims to length 0), and the user is forced into configuration.
                    enableButton(false);
                    System.Windows.Forms.MessageBox.Show("Non è stato trovato nessun utente configurato. Prima di procedere verrà richiesta la configurazione dell'utente.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.button2_Click(this, null);
                }
                else
                    //prima istanza e fornitore settati
                    enableButton(true);

            // Tooltips are set in every branch, including the two where the buttons start
            // disabled.
            setToolTipMessage();
        }

        private void setToolTipMessage()
        {
            // A single ToolTip instance holds the hover texts for all six buttons.
            ToolTip tip = new ToolTip();

            tip.SetToolTip(this.btnAcquisizione, "Acquisisci Dichiarazioni");
            tip.SetToolTip(this.btnFornitore, "Configura i dati del Fornitore");
            tip.SetToolTip(this.btnRicerca, "Ricerca le Dichiarazioni");
            tip.SetToolTip(this.btnStat, "Visualizza Statistiche sulle Dichiarazioni");
            tip.SetToolTip(this.btnPacchetto, "Gestisci Pacchetti");
            tip.SetToolTip(this.btnEsci, "Esci dall'applicazione");
        }

        public void btnAcquisizione_Click(object sender, EventArgs e)
        {
            // Acquisition opens without ControllaConnessione, unlike package, search and
            // statistics.
            frmAcquisitore formAcquisitore = new frmAcquisitore();
            // Copying this form's MdiParent makes the child a sibling window in the same MDI
            // container; if this form has no MDI parent, the child is a normal top-level window.
            formAcquisitore.MdiParent = this.MdiParent;
            // Disables every button, including Esci, and no code in this form turns them back on
            // after Load; enableButton is public so it can be called from outside.
            enableButton(false);
            formAcquisitore.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Configuration opens with no database check, so it stays reachable when the
            // connection is broken and the path must be fixed.
            frmConfigurazione frmForn = new frmConfigurazione();
            frmForn.MdiParent = this.MdiParent;
            enableButton(false);
            frmForn.Show();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (ControllaConnessione())
            {
                frmPacchetto frmF = new frmPacchetto();
                enableButton(false);
                frmF.MdiParent = this.MdiParent;
                frmF.Show();
            }
        }

        private void btnRicerca_Click(object sender, EventArgs e)
        {
            if (ControllaConnessione())
            {
                frmRicerca formRicerca = new frmRicerca();
                formRicerca.MdiParent = this.MdiParent;
                enableButton(false);
                formRicerca.Show();
            }
        }

        private void btnStat_Click(object sender, EventArgs e)
        {
            if (ControllaConnessione())
            {
                frmStatistiche formStat = new frmStatistiche();
                formStat.MdiParent = this.MdiParent;
                enableButton(false);
                formStat.Show();
            }
        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Controlla la connessione al database e ritorna TRUE se la connessione è 
        /// riuscita, FALSE altrimenti
        /// </summary>
        /// <returns></returns>
        private bool ControllaConnessione()
        {
            // The check uses the PATHDB setting as it is at the moment of the click, so a path
            // changed in configuration takes effect on the next attempt.
            if (Funzioni.CheckConnessioneDb(DichiarazioniReddituali.Properties.Settings.Default.PATHDB))
                return true;
            else
            {
                System.Windows.Forms.MessageBox.Show("ATTENZIONE! Controllare la connessione al database. Connessione al database NON RIUSCITA. Per impostare la connessione scegliere 'Imposta percorso database' dal menù 'Modifica->Configura dati utente'", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }   

        /// <summary>
        /// void tsiControllaPacchetto_Click
        /// Apre il form per il controllo dei pacchetti singoli
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsiControllaPacchetto_Click(object sender, EventArgs e)
        {
                // Unlike the other three menu items, this one opens its form without checking the
                // database connection.
                frmControlloPacchetti control = new frmControlloPacchetti();
                control.MdiParent = this.MdiParent;
                control.Show();
        }

        private void tsiCreaPacchetto_Click(object sender, EventArgs e)
        {
            if (ControllaConnessione())
            {
                frmCreazionePacchetto frmCrea = new frmCreazionePacchetto();
                frmCrea.MdiParent = this.MdiParent;
                frmCrea.Show();
            }
        }

        private void tsiSbloccaPacchetto_Click(object sender, EventArgs e)
        {
            if (ControllaConnessione())
            {
                frmSbloccaPacchetti control = new frmSbloccaPacchetti();
                control.MdiParent = this.MdiParent;
                control.Show();
            }
        }

        private void tsiImportaPacchetto_Click(object sender, EventArgs e)
        {
            if (ControllaConnessione())
            {
                frmImportaPacchetto control = new frmImportaPacchetto();
                control.MdiParent = this.MdiParent;
                control.Show();
            }
        }

        /// <summary>
        /// Abilita oppure disabilita tutti i bottoni del Form
        /// </summary>
        /// <param name="enable"></param>
        public void enableButton(Boolean enable)
        {
            // The six assignments cover every button on the form; the labels and context menu
            // items keep their state.
            this.btnAcquisizione.Enabled = enable;
            this.btnFornitore.Enabled = enable;
            this.btnRicerca.Enabled = enable;
            this.btnStat.Enabled = enable;
            this.btnPacchetto.Enabled = enable;
            this.btnEsci.Enabled = enable;
        }

        private void lblAcquisizione_Click(object sender, EventArgs e)
        {
        }
    }
}
