/*
 * A user control that builds a declaration package for one campaign type and year and registers
 * it. inizializza must run first: it sets pathPacchetti, fills the campaign combo from the system
 * settings and checks the configured supplier. The create button then calls eseguiCreazione. That
 * method searches the declarations, writes the XML, updates the declarations, compresses and wraps
 * the file, and inserts a PACCHETTI row, advancing the progress bar once per step. Progress and
 * choices reach the registered listeners as a key plus a string; any failure shows a coded message
 * and returns null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessLogicLayer;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    /// <summary>
    /// Crea il pacchetto (.xml e .r3c) con le dichiarazioni acquisite di una campagna: ricerca, scrittura
    /// dell'XML, aggiornamento delle dichiarazioni (A diventa T), compressione e registrazione in
    /// PACCHETTI, gli stessi passi di frmCreazionePacchetto.
    /// </summary>
    public partial class CreaPacchetto : UserControl
    {
        /// <summary>
        /// Keys passed as the first argument of notifyUC_CreaPacchetto; the second argument is
        /// always a string (phase text, combo text or empty).
        /// </summary>
        public const string LBL_CURRENT_FASE = "LBL_CURRENT_FASE";
        public const string LBL_TIPO_CAMPAGNA = "LBL_TIPO_CAMPAGNA";
        public const string LBL_ANNO_CAMPAGNA = "LBL_ANNO_CAMPAGNA";
        public const string ESCI = "ESCI";

        /// <summary>
        /// Listeners are notified synchronously in registration order; there is no removal method
        /// here.
        /// </summary>
        List<UC_CreaPacchettoListener> listeners;

        /// <summary>
        /// Cartella dei pacchetti, con il separatore finale (vedi setSavePath).
        /// </summary>
        public string pathPacchetti = "";

        public string Descrizione
        {
            get { return "Creazione del Pacchetto"; }
        }

        public CreaPacchetto()
        {
            InitializeComponent();
            listeners = new List<UC_CreaPacchettoListener>();
        }

        private void CreaPacchetto_Load(object sender, EventArgs e)
        {
            // I pulsanti della finestra principale restano spenti finché il controllo è aperto.
            Program.Global_MainButtonForm.enableButton(false);
        }

        /// <summary>
        /// Contains uses the listener's equality, so adding the same instance twice leaves a single
        /// entry and a single notification.
        /// </summary>
        public void addUC_CreaPacchettoListener(UC_CreaPacchettoListener lis)
        {
            if (!listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }

        private void notifyAll(string tipo, object par)
        {
            foreach (UC_CreaPacchettoListener item in listeners)
            {
                item.notifyUC_CreaPacchetto(tipo, par);
            }
        }

        /// <summary>
        /// Carica le campagne presenti nelle impostazioni e controlla l'utente configurato: con un
        /// utente non valido la creazione resta disabilitata.
        /// </summary>
        public void inizializza()
        {
            // Must come first so pathPacchetti is ready before eseguiCreazione builds file names
            // from it.
            setSavePath();
            lstViewDichiarazioni.Items.Clear();
            lblTotDichiarazioniTrovate.Text = "0";
            lblTotDichiarazioniInserite.Text = "0";
            lblInfoNomePacchetto.Text = "";
            lblInfoErrore.Visible = false;
            pgbCreaPacchetto.Value = 0;

            cmbTipoCampagna.Items.Clear();
            if (Program.DATISISTEMA.Ordinaria.bPresente)
            {
                cmbTipoCampagna.Items.Add(FunzioniUC.undecodeTipoCampagna("1"));
            }
            if (Program.DATISISTEMA.Solleciti.bPresente)
            {
                cmbTipoCampagna.Items.Add(FunzioniUC.undecodeTipoCampagna("2"));
            }
            if (cmbTipoCampagna.Items.Count > 0)
            {
                cmbTipoCampagna.SelectedIndex = 0;
            }

            // The && short-circuits, so controllaDatiFornitore runs only when ControllaUtente
            // accepts the code; the CAF flag is the supplier type compared as text.
            bool utenteValido = Funzioni.ControllaUtente(Program.FORNITORE.CODICEFORNITORE, Program.FORNITORE.TIPOFORNITORE == "CAF", Program.FORNITORE.CODICEUFFICIOFORNITORE)
                                && Program.FORNITORE.controllaDatiFornitore();
            // Creation also needs at least one year, so a campaign type without configured years
            // keeps the button off.
            btnCreaPacchetto.Enabled = utenteValido && cmbAnnoCampagna.Items.Count > 0;
            if (!utenteValido)
            {
                MessageBox.Show("ATTENZIONE! Codice fiscale/Partita Iva utente non validi. Configurare correttamente l'utente nel pannello di configurazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                lblInfoErrore.Text = "Codice utente non valido. Impossibile creare i pacchetti.";
                lblInfoErrore.Visible = true;
            }

            notifyAll(LBL_CURRENT_FASE, "Seleziona la campagna delle dichiarazioni da inserire nel pacchetto");
        }

        private void setSavePath()
        {
            char[] pathCh = new char[] { '\\' };
            // TrimEnd removes every trailing backslash before one is added back, so "C:\P\\" and
            // "C:\P" both become "C:\P\".
            this.pathPacchetti = Properties.Settings.Default.PATHFILE.TrimEnd(pathCh) + "\\";
        }

        /// <summary>
        /// Gli anni offerti sono quelli delle impostazioni per il tipo scelto.
        /// </summary>
        private void cmbTipoCampagna_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbAnnoCampagna.Items.Clear();
            string tipo = FunzioniUC.decodeTipoCampagna(cmbTipoCampagna.Text);
            // Any code other than "1" selects the Solleciti settings.
            ImpostazioniGlobali impostazioni = tipo == "1" ? Program.DATISISTEMA.Ordinaria : Program.DATISISTEMA.Solleciti;
            foreach (EntitaImpostazioni anno in impostazioni.Figlio)
            {
                cmbAnnoCampagna.Items.Add(anno.Parametro.Valore.ToString());
            }
            if (cmbAnnoCampagna.Items.Count > 0)
            {
                cmbAnnoCampagna.SelectedIndex = 0;
            }
            // Setting the year index above already sent LBL_ANNO_CAMPAGNA, so listeners receive
            // the year before the type.
            notifyAll(LBL_TIPO_CAMPAGNA, cmbTipoCampagna.Text);
        }

        private void cmbAnnoCampagna_SelectedIndexChanged(object sender, EventArgs e)
        {
            notifyAll(LBL_ANNO_CAMPAGNA, cmbAnnoCampagna.Text);
        }

        private void btnCreaPacchetto_Click(object sender, EventArgs e)
        {
            string tipoCampagna = FunzioniUC.decodeTipoCampagna(cmbTipoCampagna.Text);
            string annoCampagna = cmbAnnoCampagna.Text;

            // The check uses the raw setting, not the normalized pathPacchetti.
            if (!Funzioni.CheckDirectoryPacchetti(Properties.Settings.Default.PATHFILE))
            {
                MessageBox.Show("La directory " + Properties.Settings.Default.PATHFILE + " non è raggiungibile o non esiste.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The search panel stays disabled during the run and is re-enabled after both success
            // and failure at the end of this method.
            panRicercaPacchetto.Enabled = false;
            lstViewDichiarazioni.Items.Clear();
            lblTotDichiarazioniTrovate.Text = "0";
            lblTotDichiarazioniInserite.Text = "0";
            lblInfoNomePacchetto.Text = "";
            pgbCreaPacchetto.Minimum = 0;
            // Five matches the five PerformStep calls in eseguiCreazione, so the bar is full only
            // when every step succeeded.
            pgbCreaPacchetto.Maximum = 5;
            pgbCreaPacchetto.Value = 0;
            pgbCreaPacchetto.Step = 1;

            string nomeFileCompresso = eseguiCreazione(tipoCampagna, annoCampagna);
            if (nomeFileCompresso != null)
            {
                lblInfoNomePacchetto.Text = nomeFileCompresso;
                notifyAll(LBL_CURRENT_FASE, "Pacchetto creato correttamente");
                MessageBox.Show("Creazione pacchetto effettuata con successo in: \n" + nomeFileCompresso, "Creazione pacchetto", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                notifyAll(LBL_CURRENT_FASE, "Creazione del pacchetto non riuscita");
            }
            panRicercaPacchetto.Enabled = true;
        }

        /// <summary>
        /// Ritorna il percorso del file .r3c creato, oppure null dopo aver mostrato il codice Z
        /// dell'errore.
        /// </summary>
        internal string eseguiCreazione(string tipoCampagna, string annoCampagna)
        {
            notifyAll(LBL_CURRENT_FASE, "Ricerca dichiarazioni");
            GestioneXML gestioneXML = new GestioneXML();
            gestioneXML.Pack = new PACCHETTO();
            gestioneXML.Pack.ANNOCAMPAGNA = annoCampagna;
            gestioneXML.Pack.TIPOCAMPAGNA = tipoCampagna;
            gestioneXML.ANNOCAMPAGNA = annoCampagna;
            gestioneXML.TIPOCAMPAGNA = tipoCampagna;
            // Senza estensione: i nomi .xml, .cmp e .r3c sono costruiti da questo.
            gestioneXML.NomeFileXML = pathPacchetti + Program.FORNITORE.DENOMINAZIONE + DateTime.Now.ToString("yyyyMMddhhmmssffff");

            // Returns the number found and fills DichiarazioniPacchetto, which the list view reads
            // next.
            int iContDich = gestioneXML.Pack.RicercaDichiarazioni();
            pgbCreaPacchetto.PerformStep();
            // With nothing found no file has been written yet, so returning is enough.
            if (iContDich == 0)
            {
                mostraErrore("Z004", MessageBoxIcon.Exclamation);
                return null;
            }
            lblTotDichiarazioniTrovate.Text = iContDich.ToString();
            popolaListaDichiarazioni(gestioneXML.Pack.DichiarazioniPacchetto);
            // Only informational: the run continues with the declarations this package accepts.
            if (iContDich >= PACCHETTO.TotaleRecordPacchetto)
            {
                // Avviso: le dichiarazioni oltre il massimo restano per il pacchetto successivo.
                mostraErrore("Z002", MessageBoxIcon.Information);
            }

            string sFileXML = gestioneXML.NomeFileXML + ".xml";
            string sFileCompresso = gestioneXML.NomeFileXML + ".cmp";
            string sFileCodificato = gestioneXML.NomeFileXML + ".r3c";
            try
            {
                notifyAll(LBL_CURRENT_FASE, "Creazione pacchetto");
                // The inserted-count label is handed in so the writer can display it; both a false
                // result and an exception end with Z006.
                if (!gestioneXML.CreaPacchetto(lblTotDichiarazioniInserite, null, null))
                {
                    mostraErrore("Z006", MessageBoxIcon.Hand);
                    return null;
                }
                pgbCreaPacchetto.PerformStep();
            }
            catch
            {
                mostraErrore("Z006", MessageBoxIcon.Hand);
                return null;
            }

            notifyAll(LBL_CURRENT_FASE, "Aggiornamento dichiarazioni");
            // On failure the .xml just written is deleted, so no package file is left whose
            // declarations were not updated.
            if (!gestioneXML.Pack.AggiornaDichiarazioniPAcchetto(gestioneXML.NomeFileXML))
            {
                File.Delete(sFileXML);
                mostraErrore("Z007", MessageBoxIcon.Hand);
                return null;
            }
            pgbCreaPacchetto.PerformStep();

            try
            {
                notifyAll(LBL_CURRENT_FASE, "Compressione pacchetto");
                // L'XML resta accanto al .r3c, per il controllo (Controlla) e l'importazione.
                GZipCompressor.Compress(sFileXML, sFileCompresso);
                HeadAndTailMaker.AddHeaderTailFileStream(sFileCompresso, sFileCodificato, "<###>", "<#+#>");
                // The .cmp is only an intermediate between compression and the wrapped .r3c.
                File.Delete(sFileCompresso);
                pgbCreaPacchetto.PerformStep();
            }
            catch
            {
                mostraErrore("Z006", MessageBoxIcon.Hand);
                return null;
            }

            notifyAll(LBL_CURRENT_FASE, "Registrazione pacchetto");
            // A fresh record is used for the table row, not gestioneXML.Pack, and only bare file
            // names are stored, without the folder.
            PACCHETTO oPacchetto = new PACCHETTO();
            oPacchetto.NOMEFILEXML = Path.GetFileName(sFileXML);
            oPacchetto.NOMEFILECOMPRESSO = Path.GetFileName(sFileCodificato);
            oPacchetto.FASE = "T";
            oPacchetto.NOTE = "Creazione file da dichiarazione reddituale";
            oPacchetto.SBLOCCATO = "N";
            // Version and income year come from the settings parameters of the chosen campaign
            // type and year.
            oPacchetto.VERSIONE = Program.DATISISTEMA.GetParametro(tipoCampagna, annoCampagna, "VERSIONE").Valore;
            oPacchetto.ANNOREDDITO = Program.DATISISTEMA.GetParametro(tipoCampagna, annoCampagna, "ANNORICHIESTA").Valore;
            oPacchetto.TIPOCAMPAGNA = tipoCampagna;
            // Records the number of declarations found by the search, not the inserted-count
            // label.
            oPacchetto.TOTALEDICHIARAZIONI = iContDich;
            if (!oPacchetto.InserisciInTabella())
            {
                mostraErrore("Z008", MessageBoxIcon.Hand);
                return null;
            }
            pgbCreaPacchetto.PerformStep();

            return sFileCodificato;
        }

        /// <summary>
        /// The message text is looked up by code in ListaEsiti and shown as "code: text".
        /// </summary>
        private void mostraErrore(string codice, MessageBoxIcon icona)
        {
            MessageBox.Show(codice + ": " + Program.ErroriEsiti.ListaEsiti[codice], "Attenzione", MessageBoxButtons.OK, icona);
        }

        private void popolaListaDichiarazioni(List<DichiarazioneReddituale> lista)
        {
            foreach (DichiarazioneReddituale dich in lista)
            {
                Soggetto titolare = dich.Nucleo.getTitolare();
                // Each column prefers the declaration's own field when non-empty, then the
                // household holder's value, then "". For example, an empty SOGGETTODICHIARANTE
                // with a holder shows the holder's CF_RIENTRATO.
                string codFisc = !string.IsNullOrEmpty(dich.SOGGETTODICHIARANTE) ? dich.SOGGETTODICHIARANTE : titolare != null ? titolare.CF_RIENTRATO : "";
                string nomeDich = !string.IsNullOrEmpty(dich.NOMEDICHIARANTE) ? dich.NOMEDICHIARANTE : titolare != null ? titolare.NOME : "";
                string cognomeDich = !string.IsNullOrEmpty(dich.COGNOMEDICHIARANTE) ? dich.COGNOMEDICHIARANTE : titolare != null ? titolare.COGNOME : "";
                lstViewDichiarazioni.Items.Add(new ListViewItem(new string[] { dich.MATRICOLA.MatricolaCompleta, codFisc, nomeDich, cognomeDich, dich.DATAPRESENTAZIONE }));
            }
        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            // The control does not close itself; listeners handling ESCI decide what happens.
            notifyAll(ESCI, "");
        }
    }
}
