/*
 * Lets the user pick a declarations package, reads it into a GestioneXML instance and then saves
 * each declaration it holds. The "..." button only selects the file. btnApriPacchetto_Click calls
 * leggiPacchetto, which turns a .r3c file into a temp XML file (any other file is read as XML
 * directly), fills gestFile.Pack, and lists the member numbers in listaMatricole and the list box.
 * btnImportaPacchetto_Click then walks the same gestFile.Pack, saving each declaration and
 * collecting failures in listaErrori, so a successful read must come first. While the form is
 * open, the main window's buttons are disabled.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali
{
    public partial class frmImportaPacchetto : Form
    {
        private const string NOME_DIRECTORY_PACCHETTI_SBLOCCATI ="Pacchetti sbloccati";
        private const string TEMP ="temp"; 
        private const string PRIME_TRASMESSE = "A2"; 
        private const string RITRASMISSIONI = "R2";
        /// <summary>
        /// Keys and values are both the full member number of each declaration in the last package
        /// read. It serves as the duplicate check, the progress bar maximum and the total in the
        /// result messages.
        /// </summary>
        private Hashtable listaMatricole = new Hashtable();        
        /// <summary>
        /// Maps a full member number to the error text of its failed save. Keys cannot clash,
        /// because a package with repeated member numbers is rejected before import.
        /// </summary>
        private Hashtable listaErrori = new Hashtable();
        /// <summary>
        /// Shared between reading and importing: Pack keeps the declarations loaded by
        /// decomprimiPacchetto, which btnImportaPacchetto_Click later saves.
        /// </summary>
        private GestioneXML gestFile = new GestioneXML();

        public frmImportaPacchetto()
        {
            InitializeComponent();
        }
        
        private void btnApri_Click(object sender, EventArgs e)
        {
            //nascondo l'elenco delle dichiarazioni        
            panInformazioniTestata.Visible = false;
            lstListaDichiarazioni.Items.Clear();
            // The open button is re-enabled only when the dialog returns OK, so cancelling leaves
            // it disabled with the list cleared.
            btnApriPacchetto.Enabled = false;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "r3c file (*.r3c;*.xml)|*.r3c;*.xml|All files (*.*)|*.*";
            openFileDialog1.InitialDirectory = Properties.Settings.Default.PATHFILE;
            openFileDialog1.Title = "Seleziona il pacchetto";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtPathPacchetto.Text = openFileDialog1.FileName;
                btnApriPacchetto.Enabled = true;
            }           
        }

        private void leggiPacchetto(string nomePacchetto)
        {
            decomprimiPacchetto(nomePacchetto);            
        }

        private void decomprimiPacchetto(string nomePacchetto)
        {
            // Cleared first so that, on every early return below, listaMatricole is empty and
            // btnApriPacchetto_Click keeps the import button disabled.
            listaMatricole.Clear();
            btnImportaPacchetto.Enabled = false;
            // Paths are built by plain concatenation, so PATHFILE is expected to end with a path
            // separator.
            if (!Directory.Exists(Properties.Settings.Default.PATHFILE + TEMP))
            {
                Directory.CreateDirectory(Properties.Settings.Default.PATHFILE + TEMP);
            }

            // Both temp names depend only on the current day (format ddMMyyyy), so packages opened
            // on the same day reuse and overwrite the same two files.
            string nomeFileCmp = Properties.Settings.Default.PATHFILE + TEMP + "\\File_" + System.DateTime.Now.ToString("ddMMyyyy") + ".cmp";
            string nomeFileXml = Properties.Settings.Default.PATHFILE + TEMP + "\\File_" + System.DateTime.Now.ToString("ddMMyyyy") + ".xml";
            
            FileInfo fInfo = new FileInfo(nomePacchetto);

            // The comparison ignores case through ToUpper, so "pack.r3c" and "PACK.R3C" both take
            // this path; any other extension, such as .xml, is read as plain XML.
            if (fInfo.Extension.ToUpper() == ".R3C")
            {
                try
                {
                    // Strips the wrapper delimited by the two markers into the .cmp file, then
                    // gunzips that into the .xml file; the order matters because decompression
                    // reads the stripped output.
                    HeadAndTailMaker.RemoveHeaderTailFileStream(nomePacchetto, nomeFileCmp, "<###>", "<#+#>");
                    GZipCompressor.Decompress(nomeFileCmp, nomeFileXml);
                }
                catch
                {
                    // A damaged package cannot be unwrapped or decompressed.
                    MessageBox.Show("X002: " + Program.ErroriEsiti.ListaEsiti["X002"], "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                // The chosen file itself is read, and it is not deleted afterwards.
                nomeFileXml = nomePacchetto;
            }

            // Package record for the import phase: FASE "I" and SBLOCCATO "S". NOMEFILECOMPRESSO
            // keeps only the file name, while NOMEFILEXML holds the full path that is read.
            PACCHETTO packInterno = new PACCHETTO();
            packInterno.pathFile = nomeFileXml;
            packInterno.ANNOCAMPAGNA = Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI;
            packInterno.FASE = "I";
            packInterno.NOMEFILECOMPRESSO = Path.GetFileName(nomePacchetto);
            packInterno.NOMEFILEXML = packInterno.pathFile;
            packInterno.SBLOCCATO = "S";
            packInterno.VERSIONE = Program.IMPOSTAZIONI.VERSIONE;
            gestFile.Pack = packInterno;
            gestFile.NomeFileXML = packInterno.NOMEFILEXML;
            // The reader checks the incomes against the campaign written in the package header.
            ParametriMatricola parCampagna = gestFile.getAnnoCampagnaTipoCampagnaFromPacket(nomeFileXml);
            gestFile.ANNOCAMPAGNA = parCampagna.ANNOCAMPAGNA;
            gestFile.TIPOCAMPAGNA = parCampagna.TIPOCAMPAGNA;
            // Fills gestFile.Pack from the XML, including the DichiarazioniPacchetto and
            // ListaErrori collections checked just below.
            gestFile.ValorizzaClasseDaXML();

            if (gestFile.Pack.ListaErrori.Count > 0)
            {
                this.lstListaDichiarazioni.Items.Add("ERRORI DURANTE LA LETTURA DEL PACCHETTO ");
                for (int i = 0; i < this.gestFile.Pack.ListaErrori.Count; i++)
                {
                    this.lstListaDichiarazioni.Items.Add(this.gestFile.Pack.ListaErrori[i].Valore.ToString());
                }
                // Returns before the temp files are deleted; the import button stays disabled.
                return;
            }
            else
            {
                // An empty package is refused here, which also guarantees that index 0 exists for
                // the send-type check below and in btnImportaPacchetto_Click.
                if (this.gestFile.Pack.DichiarazioniPacchetto.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Non sono state trovate dichiarazioni all'interno del pacchetto. Impossibile proseguire con lo sblocco.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                this.lstListaDichiarazioni.Items.Clear();
                panInformazioniTestata.Visible = true;
                // Only the first declaration decides the send type: a flag of "A" or "N" shows
                // first transmission, and any other value shows retransmission.
                if (this.gestFile.Pack.DichiarazioniPacchetto[0].FLAGSTATOLAVORAZIONE == "A" || this.gestFile.Pack.DichiarazioniPacchetto[0].FLAGSTATOLAVORAZIONE == "N")
                {
                    lblInfoTipoInvio.Text = "Prima trasmissione";
                }
                else
                {
                    lblInfoTipoInvio.Text = "Ritrasmissione";
                }

                lblInfoNumeroDichiarazioni.Text = this.gestFile.Pack.DichiarazioniPacchetto.Count.ToString();
                foreach (DichiarazioneReddituale dich in gestFile.Pack.DichiarazioniPacchetto)
                {
                    // A package listing the same member number twice is not read: the list and
                    // listaMatricole are emptied and the import button stays disabled.
                    if (listaMatricole.ContainsKey(dich.MATRICOLA.MatricolaCompleta))
                    {
                        listaMatricole.Clear();
                        lstListaDichiarazioni.Items.Clear();
                        panInformazioniTestata.Visible = false;
                        System.Windows.Forms.MessageBox.Show("Matricola duplicata nel pacchetto: " + dich.MATRICOLA.MatricolaCompleta + ". Impossibile proseguire con lo sblocco.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    listaMatricole.Add(dich.MATRICOLA.MatricolaCompleta, dich.MATRICOLA.MatricolaCompleta);
                    lstListaDichiarazioni.Items.Add(dich.MATRICOLA.MatricolaCompleta);
                }
                // True on every path that reaches here, since an empty package returned earlier
                // and each loop pass adds one item.
                btnImportaPacchetto.Enabled = lstListaDichiarazioni.Items.Count > 0;

                // Temp files are removed only on this success path; the failure paths above leave
                // them in the temp folder.
                if (fInfo.Extension.ToUpper() == ".R3C")
                {
                    File.Delete(nomeFileCmp);
                    File.Delete(nomeFileXml);
                }
            }
            
            // Reached only after a successful read, since every failure path returns earlier.
            if (!Directory.Exists(Properties.Settings.Default.PATHFILE + NOME_DIRECTORY_PACCHETTI_SBLOCCATI))
            {
                Directory.CreateDirectory(Properties.Settings.Default.PATHFILE + NOME_DIRECTORY_PACCHETTI_SBLOCCATI);
            }
            
        }

        private void btnApriPacchetto_Click(object sender, EventArgs e)
        {
            // Load puts PATHFILE in the box, which is used elsewhere as a folder prefix, so this
            // check normally fails until a file is picked.
            if (System.IO.File.Exists(txtPathPacchetto.Text))
            {
                leggiPacchetto(txtPathPacchetto.Text);
                // listaMatricole is filled only by a complete, duplicate-free read, so an empty
                // table means the read failed and both buttons keep their state.
                if (listaMatricole.Count > 0)
                {
                    btnImportaPacchetto.Enabled = true;
                    btnApriPacchetto.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show("Selezionare un file valido", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }           
        }

        private void btnImportaPacchetto_Click(object sender, EventArgs e)
        {
            this.listaErrori.Clear();
            // The progress bar shares panOpzioni with the import button and is shown only while
            // importing; it advances one step per declaration, up to listaMatricole.Count.
            pgbImportaPacchetti.Minimum = 0;
            pgbImportaPacchetti.Maximum = listaMatricole.Count;
            pgbImportaPacchetti.Value = 0;
            pgbImportaPacchetti.Step = 1;
            pgbImportaPacchetti.Visible = true;

            panInformazioniTestata.Visible = true;
            lblInfoNumeroDichiarazioni.Text = listaMatricole.Count.ToString();            
            string statoLavorazione = string.Empty;

            // Uses the same rule as decomprimiPacchetto. The chosen state, "A" for first
            // transmission or "T" for retransmission, overwrites the flag of every declaration
            // before it is saved.
            if (this.gestFile.Pack.DichiarazioniPacchetto[0].FLAGSTATOLAVORAZIONE == "A" || this.gestFile.Pack.DichiarazioniPacchetto[0].FLAGSTATOLAVORAZIONE == "N")
            {
                lblInfoTipoInvio.Text = "Prima trasmissione";
                statoLavorazione = "A";
            }
            else
            {
                lblInfoTipoInvio.Text = "Ritrasmissione";
                statoLavorazione = "T";
            }
            lblInfoDataInvio.Text = this.gestFile.Pack.DATACREAZIONE;
            string dichSalvata = string.Empty;
            
            foreach (DichiarazioneReddituale dich in gestFile.Pack.DichiarazioniPacchetto)
            {
                pgbImportaPacchetti.PerformStep();
                dich.FLAGSTATOLAVORAZIONE = statoLavorazione;
                // A positive result is an error code for the declaration itself; zero or less lets
                // its subjects be saved next.
                int salvata = dich.SalvaDichiarazione("I");
                // The subjects and their incomes are saved with the declaration: 2 for the titolare, 4 for a familiare.
                foreach (Soggetto sogg in dich.Nucleo.COMPONENTIFAMIGLIA)
                    if (salvata <= 0 && dich.SalvaDichiarazioneConSoggettoERedditi(sogg, true) != 0)
                        salvata = sogg.TIPOSOGGETTO == "T" ? 2 : 4;
                // Once salvata turns positive, later subjects are skipped because the check on
                // salvata comes first. If one subject fails, the rest of COMPONENTIFAMIGLIA is not
                // saved.
                if (salvata > 0)
                {
                    dichSalvata = string.Empty;
                    // Codes 1, 3 and 5 can come here only from SalvaDichiarazione. Any code above
                    // 5 still counts as a failure, but with an empty message.
                    switch (salvata)
                    {
                        case 1:
                            dichSalvata = "Errore salvataggio dati dichiarazione " + dich.MATRICOLA.MatricolaCompleta;
                            break;
                        case 2:
                            dichSalvata = "Errore salvataggio dati Titolare dichiarazione " + dich.MATRICOLA.MatricolaCompleta;
                            break;
                        case 3:
                            dichSalvata = "Errore salvataggio dati Importi titolare dichiarazione " + dich.MATRICOLA.MatricolaCompleta;
                            break;
                        case 4:
                            dichSalvata = "Errore salvataggio dati Familiare dichiarazione " + dich.MATRICOLA.MatricolaCompleta;
                            break;
                        case 5:
                            dichSalvata = "Errore salvataggio dati Importi familiare dichiarazione " + dich.MATRICOLA.MatricolaCompleta;
                            break;
                    }

                    this.listaErrori.Add(dich.MATRICOLA.MatricolaCompleta, dichSalvata);
                }
            }

            lblScarti.Text = this.listaErrori.Count.ToString();

            // The package record is inserted whatever the outcome; its result is reported only
            // when every declaration was saved.
            bool packSalvato = gestFile.Pack.InserisciInTabella();

            // Both buttons stay disabled after an import, so another package must first be chosen
            // with the "..." button.
            btnImportaPacchetto.Enabled = false;
            btnApriPacchetto.Enabled = false;
            pgbImportaPacchetti.Visible = false;

            if (this.listaErrori.Count > 0)
            {
                // With 10 member numbers and 3 errors, the else branch reports 7 of 10 imported;
                // only when all 10 fail is "none imported" shown.
                if (this.listaMatricole.Count == this.listaErrori.Count)
                {
                    System.Windows.Forms.MessageBox.Show("Nessuna dichiarazione importata.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Non è stato possibile importare tutte le dichiarazioni presenti nel pacchetto! Dichiarazioni importate : " + (listaMatricole.Count - listaErrori.Count).ToString() + " su " + listaMatricole.Count.ToString() + ".",
                    "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                if (packSalvato)
                {
                    System.Windows.Forms.MessageBox.Show("Pacchetto importato e sbloccato con successo", "Import pacchetto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Le dichiarazioni nel pacchetto sono state importate e sbloccate con successo ma non è stato possibile inserire nel database le informazioni del pacchetto.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
            }
        }

        private void frmImportaPacchetto_Load(object sender, EventArgs e)
        {
            // The main window's buttons stay disabled while this form is open;
            // frmImportaPacchetto_FormClosed re-enables them.
            Program.Global_MainButtonForm.enableButton(false);
            this.txtPathPacchetto.Text = Properties.Settings.Default.PATHFILE;
        }

        private void frmImportaPacchetto_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose(true);
            Program.Global_MainButtonForm.enableButton(true);
        }

        private void lblNumeroDichiarazioni_Click(object sender, EventArgs e)
        {

        }

        private void lblInfoNumeroDichiarazioni_Click(object sender, EventArgs e)
        {

        }
    }
}
