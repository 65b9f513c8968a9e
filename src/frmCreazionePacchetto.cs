/*
 * Splits a campaign's pending declarations into batches and writes each batch as a .r3c file in
 * the PATHFILE folder. Avvia walks the loaded campaigns and sets the campaign fields, which
 * ContaNumeroPacchetti and CreaPacchettiCampagna both read, so they must be set before either
 * runs. For each batch, CreaPacchettiCampagna loads declarations into a fresh PACCHETTO and has
 * GestioneXML write them. It then updates the declarations against the file name and turns the
 * .xml into a gzip file wrapped in a header and a tail. Last, it adds a PACCHETTI row for the
 * batch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Xml.Schema;
using System.Xml.Serialization;
using DichiarazioniReddituali.BusinessEntityLayer;
using System.Data.SqlServerCe;
using static DichiarazioniReddituali.Funzioni;

namespace DichiarazioniReddituali
{
    /// <summary>
    /// Form that splits the pending declarations into batches and writes each batch as a file. Load
    /// disables the main form's buttons and FormClosed re-enables them, so the two handlers must
    /// stay paired.
    /// </summary>
    public class frmCreazionePacchetto : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar prgBarPacchetti;
        private System.Windows.Forms.Label lblInfoPacchetti;
        private System.Windows.Forms.Panel panRecordPerPacchetto;
        private System.Windows.Forms.Panel panOpzioni;
        private System.Windows.Forms.Button btnAvvia;
        private System.Windows.Forms.Button btnEsci;
        private System.Windows.Forms.Button btnStopProcess;
        private System.Windows.Forms.Label lblInfoErrore;
        private System.Windows.Forms.Label lblinfodesc;
        private System.Windows.Forms.Label lblinfo;
        private System.Windows.Forms.Label lbltotDichiarazioni;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Batch count of the campaign in progress. CreaPacchettiCampagna sets it from
        /// ContaNumeroPacchetti, and it serves as both the loop bound and, plus one, the progress
        /// bar maximum.
        /// </summary>
        public int TotPacchettiPerInvio;
        /// <summary>
        /// Records per batch, used as the divisor in ContaNumeroPacchetti: as many as one package
        /// takes (PACCHETTO.RicercaDichiarazioni). It must stay above zero, or the decimal division
        /// there throws.
        /// </summary>
        private int _iRecordPerPacchetto=PACCHETTO.TotaleRecordPacchetto;
        public string sPrefissoFileName = string.Empty;
        /// <summary>
        /// Campagna dei pacchetti in creazione, impostata da btnAvvia_Click per ogni campagna.
        /// </summary>
        private string sAnnoCampagna, sTipoCampagna;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top panel with the progress bar and status labels, and a filling bottom panel
        /// with Avvia, Esci and the hidden Stop button. The form is fixed at 550x230, and Load and
        /// FormClosed are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreazionePacchetto));
            this.prgBarPacchetti = new System.Windows.Forms.ProgressBar();
            this.lblInfoPacchetti = new System.Windows.Forms.Label();
            this.panRecordPerPacchetto = new System.Windows.Forms.Panel();
            this.lbltotDichiarazioni = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblinfodesc = new System.Windows.Forms.Label();
            this.lblinfo = new System.Windows.Forms.Label();
            this.lblInfoErrore = new System.Windows.Forms.Label();
            this.panOpzioni = new System.Windows.Forms.Panel();
            this.btnStopProcess = new System.Windows.Forms.Button();
            this.btnEsci = new System.Windows.Forms.Button();
            this.btnAvvia = new System.Windows.Forms.Button();
            this.panRecordPerPacchetto.SuspendLayout();
            this.panOpzioni.SuspendLayout();
            this.SuspendLayout();
            // 
            // prgBarPacchetti
            // 
            this.prgBarPacchetti.Location = new System.Drawing.Point(21, 26);
            this.prgBarPacchetti.Margin = new System.Windows.Forms.Padding(4);
            this.prgBarPacchetti.Name = "prgBarPacchetti";
            this.prgBarPacchetti.Size = new System.Drawing.Size(507, 28);
            this.prgBarPacchetti.TabIndex = 1;
            // 
            // lblInfoPacchetti
            // 
            this.lblInfoPacchetti.AutoSize = true;
            this.lblInfoPacchetti.Location = new System.Drawing.Point(17, 6);
            this.lblInfoPacchetti.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoPacchetti.Name = "lblInfoPacchetti";
            this.lblInfoPacchetti.Size = new System.Drawing.Size(76, 16);
            this.lblInfoPacchetti.TabIndex = 0;
            this.lblInfoPacchetti.Text = "Pacchetto";
            // 
            // panRecordPerPacchetto
            // 
            this.panRecordPerPacchetto.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panRecordPerPacchetto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panRecordPerPacchetto.Controls.Add(this.lbltotDichiarazioni);
            this.panRecordPerPacchetto.Controls.Add(this.label2);
            this.panRecordPerPacchetto.Controls.Add(this.lblinfodesc);
            this.panRecordPerPacchetto.Controls.Add(this.lblinfo);
            this.panRecordPerPacchetto.Controls.Add(this.lblInfoErrore);
            this.panRecordPerPacchetto.Controls.Add(this.prgBarPacchetti);
            this.panRecordPerPacchetto.Controls.Add(this.lblInfoPacchetti);
            this.panRecordPerPacchetto.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRecordPerPacchetto.Location = new System.Drawing.Point(0, 0);
            this.panRecordPerPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.panRecordPerPacchetto.Name = "panRecordPerPacchetto";
            this.panRecordPerPacchetto.Size = new System.Drawing.Size(544, 158);
            this.panRecordPerPacchetto.TabIndex = 1;
            // 
            // lbltotDichiarazioni
            // 
            this.lbltotDichiarazioni.AutoSize = true;
            this.lbltotDichiarazioni.Location = new System.Drawing.Point(170, 99);
            this.lbltotDichiarazioni.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbltotDichiarazioni.Name = "lbltotDichiarazioni";
            this.lbltotDichiarazioni.Size = new System.Drawing.Size(16, 16);
            this.lbltotDichiarazioni.TabIndex = 6;
            this.lbltotDichiarazioni.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 99);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Dichiarazioni lavorate";
            // 
            // lblinfodesc
            // 
            this.lblinfodesc.AutoSize = true;
            this.lblinfodesc.Location = new System.Drawing.Point(168, 73);
            this.lblinfodesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblinfodesc.Name = "lblinfodesc";
            this.lblinfodesc.Size = new System.Drawing.Size(16, 16);
            this.lblinfodesc.TabIndex = 4;
            this.lblinfodesc.Text = "0";
            // 
            // lblinfo
            // 
            this.lblinfo.AutoSize = true;
            this.lblinfo.Location = new System.Drawing.Point(16, 73);
            this.lblinfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(120, 16);
            this.lblinfo.TabIndex = 3;
            this.lblinfo.Text = "Attività in corso:";
            // 
            // lblInfoErrore
            // 
            this.lblInfoErrore.AutoSize = true;
            this.lblInfoErrore.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoErrore.ForeColor = System.Drawing.Color.Red;
            this.lblInfoErrore.Location = new System.Drawing.Point(17, 128);
            this.lblInfoErrore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoErrore.Name = "lblInfoErrore";
            this.lblInfoErrore.Size = new System.Drawing.Size(53, 16);
            this.lblInfoErrore.TabIndex = 2;
            this.lblInfoErrore.Text = "Errore";
            this.lblInfoErrore.Visible = false;
            // 
            // panOpzioni
            // 
            this.panOpzioni.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panOpzioni.Controls.Add(this.btnStopProcess);
            this.panOpzioni.Controls.Add(this.btnEsci);
            this.panOpzioni.Controls.Add(this.btnAvvia);
            this.panOpzioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOpzioni.Location = new System.Drawing.Point(0, 158);
            this.panOpzioni.Margin = new System.Windows.Forms.Padding(4);
            this.panOpzioni.Name = "panOpzioni";
            this.panOpzioni.Size = new System.Drawing.Size(544, 48);
            this.panOpzioni.TabIndex = 2;
            // 
            // btnStopProcess
            // 
            this.btnStopProcess.Location = new System.Drawing.Point(261, 7);
            this.btnStopProcess.Margin = new System.Windows.Forms.Padding(4);
            this.btnStopProcess.Name = "btnStopProcess";
            this.btnStopProcess.Size = new System.Drawing.Size(100, 28);
            this.btnStopProcess.TabIndex = 2;
            this.btnStopProcess.Text = "Stop";
            this.btnStopProcess.UseVisualStyleBackColor = true;
            this.btnStopProcess.Visible = false;
            this.btnStopProcess.Click += new System.EventHandler(this.btnStopProcess_Click);
            // 
            // btnEsci
            // 
            this.btnEsci.Location = new System.Drawing.Point(129, 7);
            this.btnEsci.Margin = new System.Windows.Forms.Padding(4);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(100, 28);
            this.btnEsci.TabIndex = 1;
            this.btnEsci.Text = "Esci";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // btnAvvia
            // 
            this.btnAvvia.Location = new System.Drawing.Point(21, 7);
            this.btnAvvia.Margin = new System.Windows.Forms.Padding(4);
            this.btnAvvia.Name = "btnAvvia";
            this.btnAvvia.Size = new System.Drawing.Size(100, 28);
            this.btnAvvia.TabIndex = 0;
            this.btnAvvia.Text = "Avvia";
            this.btnAvvia.UseVisualStyleBackColor = true;
            this.btnAvvia.Click += new System.EventHandler(this.btnAvvia_Click);
            // 
            // frmCreazionePacchetto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 206);
            this.Controls.Add(this.panOpzioni);
            this.Controls.Add(this.panRecordPerPacchetto);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(550, 230);
            this.MinimumSize = new System.Drawing.Size(550, 230);
            this.Name = "frmCreazionePacchetto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Creazione pacchetti";
            this.Load += new System.EventHandler(this.frmCreazionePacchetto_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCreazionePacchetto_FormClosed);
            this.panRecordPerPacchetto.ResumeLayout(false);
            this.panRecordPerPacchetto.PerformLayout();
            this.panOpzioni.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public frmCreazionePacchetto()
        {
            this.InitializeComponent();
        }

        private void frmCreazionePacchetto_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Program.Global_MainButtonForm.enableButton(true);
        }

        private void frmCreazionePacchetto_Load(object sender, System.EventArgs e)
        {
            Program.Global_MainButtonForm.enableButton(false);
            // If the supplier code fails the check, the whole options panel is disabled, so Avvia,
            // Esci and Stop are all unusable and the form can only be closed from its title bar.
            if (!Funzioni.ControllaUtente(Program.FORNITORE.CODICEFORNITORE, Program.FORNITORE.TIPOFORNITORE == "0", Program.FORNITORE.CODICEUFFICIOFORNITORE))
            {
                MessageBox.Show("ATTENZIONE! Codice fiscale/Partita Iva utente non validi. Configurare correttamente l'utente nel pannello di configurazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.lblInfoErrore.Text = "Codice utente non valido. Impossibile creare i pacchetti.";
                this.lblInfoErrore.Visible = true;
                this.panOpzioni.Enabled = false;
            }

            // DoEvents lets the cleared status label repaint before the form waits for input.
            this.WindowState = FormWindowState.Normal;
            this.lblinfodesc.Text = "";
            Application.DoEvents();
          
        }


        /// <summary>
        /// Returns the number of batches, 0 when nothing is pending, or int.MinValue when the query
        /// fails, because the catch swallows the error.
        /// </summary>
        private int ContaNumeroPacchetti()
        {
            // int.MinValue is the sentinel for "no count". It is kept when the query throws and
            // also when the reader returns no row.
            int iNumPacchetti = int.MinValue;
            string sSQL = string.Empty;
                                     
            // Counts the campaign's rows with status A, M or S, plus rows flagged as cancelled
            // whose status is not C.
            sSQL = "SELECT COUNT(*) AS TOT FROM DICHIARAZIONI WHERE ";
            sSQL += " (FLAGSTATOLAVORAZIONE IN( 'A','M','S') OR (FLAGANNULLATA = 'S' AND FLAGSTATOLAVORAZIONE != 'C'))";
            sSQL += " AND ANNOCAMPAGNA = @ANNO AND TIPOCAMPAGNA = @TIPO";

            using (SqlCeConnection cn = new SqlCeConnection(Program.Global_ConnectionString))
            {
                using (SqlCeCommand cmd = new SqlCeCommand(sSQL, cn))
                {
                    // Both values come from the fields that btnAvvia_Click sets, so a call before
                    // any campaign is chosen binds null parameters.
                    cmd.Parameters.AddWithValue("@ANNO", this.sAnnoCampagna);
                    cmd.Parameters.AddWithValue("@TIPO", this.sTipoCampagna);
                    SqlCeDataReader dr = null;
                    try
                    {
                        cn.Open();
                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            iNumPacchetti = int.Parse(dr["TOT"].ToString());
                        }

                    }
                    catch
                    {
                    }
                    finally
                    {
                        cn.Close();
                        if (dr != null)
                        {
                            dr.Close();
                        }
                    }                
                }
            }

            // The batch count is the ceiling of count / _iRecordPerPacchetto. For example, 7001
            // records give 2.33, so 3 batches, while 6000 records give exactly 2.
            if (iNumPacchetti != int.MinValue)
            {
                if (iNumPacchetti == 0)
                {
                    return 0;
                }
                else
                {
                    decimal d = (decimal)iNumPacchetti / (decimal)_iRecordPerPacchetto;
                    int i = (int)d;
                    // d is above its truncation only when a remainder exists, which is what makes
                    // the result a ceiling rather than a floor.
                    if (d > i)
                    {
                        return i + 1;
                    }
                    else
                    {
                        return i;
                    }
                }
            }
            else
            {
                // A failed query gives a negative number, so callers that test "> 0" or "<= 0"
                // treat it like an empty campaign.
                return iNumPacchetti;
            }
        }

        /// <summary>
        /// Il form non sceglie la campagna: crea i pacchetti di ogni campagna caricata che ha
        /// dichiarazioni da inviare.
        /// </summary>
        private void btnAvvia_Click(object sender, System.EventArgs e)
        {
            bool bTrovate = false;
            // Index 0 of each entry is stored as the campaign type and index 1 as the year.
            foreach (string[] campagna in Program.DATISISTEMA.CampagneAttive())
            {
                this.sTipoCampagna = campagna[0];
                this.sAnnoCampagna = campagna[1];
                // A campaign with no pending rows, or with a failed count, is skipped. When
                // CreaPacchettiCampagna returns early on an error, the loop still goes on to the
                // next campaign.
                if (this.ContaNumeroPacchetti() > 0)
                {
                    bTrovate = true;
                    this.CreaPacchettiCampagna();
                }
            }
            // Shown only when no campaign had anything to send. Each campaign that was processed
            // shows its own result message instead.
            if (!bTrovate)
            {
                MessageBox.Show("Non ci sono dichiarazioni per la creazione dei pacchetti .", "Attenzione! ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void CreaPacchettiCampagna()
        {
            // The declaration counter restarts for each campaign. The label is handed to
            // gestioneXML.CreaPacchetto below.
            this.lbltotDichiarazioni.Text = "0";

            // Counted again here rather than passed in, so the loop bound matches the rows as they
            // are now.
            this.TotPacchettiPerInvio = this.ContaNumeroPacchetti();

            // Zero, or the negative count of a failed query, stops here.
            if (this.TotPacchettiPerInvio <= 0)
            {
                MessageBox.Show("Non ci sono dichiarazioni per la creazione dei pacchetti .", "Attenzione! ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Nothing is written unless the package folder check passes. Otherwise only the
            // message at the end of this method appears.
            if (Funzioni.CheckDirectoryPacchetti(Properties.Settings.Default.PATHFILE))
            {
                int iContDich = 0;
                this.lblinfo.Text = "Attività in corso: ";
                this.lblinfodesc.Text = "Ricerca dichiarazioni";

                this.prgBarPacchetti.Minimum = 0;
                // One extra step covers the search phase (the first PerformStep below), plus one
                // step per batch.
                this.prgBarPacchetti.Maximum = (this.TotPacchettiPerInvio + 1);
                this.prgBarPacchetti.Value = 0;
                this.prgBarPacchetti.Step = 1;

                // Stays true unless a PACCHETTI insert fails. One failure turns the closing
                // message into the warning branch.
                bool bRisultato = true;
                string sFileCompresso = string.Empty;
                string sFileCodificato = string.Empty;
                string sFileNonRegistrato = string.Empty;
                string sFileXML = string.Empty;                                               
                
                this.prgBarPacchetti.PerformStep();
                this.prgBarPacchetti.Update();
                Application.DoEvents();
                // Any return inside the loop leaves the files and database rows of earlier batches
                // in place, and does not reset the labels or the progress bar.
                for (int i = 0; i < this.TotPacchettiPerInvio; i++)
                {                    
                    lblinfodesc.Text = "creazione pacchetto " + (i + 1).ToString() + " di " + this.TotPacchettiPerInvio.ToString();

                    // A new GestioneXML and PACCHETTO are built for each batch, so no declarations
                    // or names carry over from the previous one.
                    GestioneXML gestioneXML = new GestioneXML();
                    gestioneXML.Pack = new PACCHETTO();
                    gestioneXML.Pack.ANNOCAMPAGNA = gestioneXML.ANNOCAMPAGNA = this.sAnnoCampagna;
                    gestioneXML.Pack.TIPOCAMPAGNA = gestioneXML.TIPOCAMPAGNA = this.sTipoCampagna;
                    // The file name is the supplier's name plus a timestamp down to
                    // ten-thousandths of a second.
                    string sNomeFile = Program.FORNITORE.DENOMINAZIONE + System.DateTime.Now.ToString("yyyyMMddhhmmssffff");
                    // NomeFileXML has no extension. The .xml, .cmp and .r3c names below are all
                    // built from it.
                    gestioneXML.NomeFileXML = Properties.Settings.Default.PATHFILE + "\\" + sNomeFile;

                    // Loads at most TotaleRecordPacchetto declarations of the campaign. Later
                    // iterations find other declarations only because the update below marks this
                    // batch's ones: with one record per batch and two pending, the tests get two
                    // PACCHETTI rows.
                    iContDich = gestioneXML.Pack.RicercaDichiarazioni();
                                        
                    // Returning here skips the two-second pause and the closing message.
                    if (iContDich == 0)
                    {
                        MessageBox.Show("Non sono state trovate dichiarazioni da inserire nel pacchetto per il tipo di trasmissione selezionato", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Only the counter label is passed; the other two arguments are null.
                    if(!gestioneXML.CreaPacchetto(this.lbltotDichiarazioni, null, null))
                    {
                        MessageBox.Show("Si è verificato un errore durante la creazione del pacchetto.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // This runs before the XML file is compressed, so the declarations are
                    // recorded against the batch even if a later file step throws.
                    if(!gestioneXML.Pack.AggiornaDichiarazioniPAcchetto(gestioneXML.NomeFileXML))
                    {
                        MessageBox.Show("Si è verificato un errore durante l'aggiornamento delle dichiarazioni inserite nel pacchetto.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    
                    // All three names share NomeFileXML as their base, e.g. PATHFILE\NAME +
                    // ".xml", ".cmp" and ".r3c".
                    sFileCompresso = gestioneXML.NomeFileXML + ".cmp";
                    sFileCodificato = gestioneXML.NomeFileXML + ".r3c";
                    sFileXML = gestioneXML.NomeFileXML + ".xml";

                    // Each intermediate file is deleted only after the next one has been written
                    // from it, so after these steps only the .r3c file remains.
                    GZipCompressor.Compress(sFileXML, sFileCompresso);
                    File.Delete(sFileXML);

                    // Wraps the gzip bytes in the "<###>" header and the "<#+#>" tail. The tests
                    // read each marker back as 10 UTF-16 bytes.
                    HeadAndTailMaker.AddHeaderTailFileStream(sFileCompresso, sFileCodificato, "<###>", "<#+#>");
                    File.Delete(sFileCompresso);

                    // One step per finished batch. With 3 batches the maximum is 4: one step for
                    // the search and 3 for the batches, so the bar is full after the last batch.
                    this.prgBarPacchetti.PerformStep();

                    PACCHETTO oPacchetto = new PACCHETTO();
                    // NOMEFILEXML records the name of the .xml, which by now is deleted.
                    // NOMEFILECOMPRESSO holds the .r3c that stays on disk.
                    oPacchetto.NOMEFILEXML = Path.GetFileName(sFileXML);
                    oPacchetto.NOMEFILECOMPRESSO = Path.GetFileName(sFileCodificato);
                    oPacchetto.FASE = "T";
                    oPacchetto.NOTE = "Creazione file da dichiarazione reddituale";
                    oPacchetto.SBLOCCATO = "N";
                    oPacchetto.VERSIONE = Properties.Settings.Default.VERSIONE;
                    oPacchetto.TOTALEDICHIARAZIONI = iContDich;

                    // Every batch is recorded, also after a failed insert; the .r3c of the last
                    // batch that could not be recorded is the one removed below.
                    if(!oPacchetto.InserisciInTabella())
                    {
                        bRisultato = false;
                        // Each failed insert overwrites this name, so only the latest unrecorded
                        // file is remembered.
                        sFileNonRegistrato = sFileCodificato;
                    }                                        
                }
                this.lblinfodesc.Text = "";
                // This blocks the UI thread, so the form does not respond for two seconds.
                System.Threading.Thread.Sleep(2000);
                // The success message is shown once for each campaign processed, not once per
                // click.
                if (bRisultato)
                {
                    MessageBox.Show("Creazione pacchetto effettuata con successo.", "Creazione pacchetto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.lblinfo.Visible = true;
                    this.lblinfo.Text = "Creazione pacchetto effettuate con successo.";
                }
                else
                {
                    // Only the .r3c file of the last batch not recorded is removed. Files from
                    // earlier batches stay on disk.
                    if (File.Exists(sFileNonRegistrato))
                    {
                        File.Delete(sFileNonRegistrato);
                    }
                    MessageBox.Show("La creazione del pacchetto si è conclusa con successo, ma non è stato possibile effettuare il salvataggio dell'operazione nel database. .", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.lblinfo.Visible = true;
                    this.lblinfo.Text = "Errore durante la creazione del pacchetto";
                }
            }
            else
            {
                // Shown for each campaign whose folder check fails, with PATHFILE in the text.
                MessageBox.Show("La directory " + Properties.Settings.Default.PATHFILE + " non è raggiungibile o non esiste.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                this.lblinfo.Visible = true;
                this.lblinfo.Text = "Errore durante la creazione del pacchetto";
            }

        }

        private void CreaPacchetto(string FileName)
        {
        }

        private void btnEsci_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosed, which turns the main form's buttons back on.
            this.Close();
        }

        private void btnStopProcess_Click(object sender, System.EventArgs e)
        {
          
           Application.DoEvents();
        }
    }
}
