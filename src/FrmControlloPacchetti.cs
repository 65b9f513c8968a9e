/*
 * Checks an income-declaration XML package chosen by the user and shows the results on the form.
 * Controlla loads the file into the shared GestioneXML instance gest, runs the package-level
 * checks, then the supplier check, and only if both pass runs the formal check on every
 * declaration, listing each one with a green or red icon. The filter combo, the list selection,
 * Salva and Genera all work on whatever package gest last loaded, so they only make sense after a
 * Controlla run. Genera compresses and wraps the checked file for sending, and Salva writes all
 * collected errors to a text file. Load and FormClosed disable and re-enable the main form's
 * buttons as a pair.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using DichiarazioniReddituali.BusinessEntityLayer;
using System.Xml.Serialization;
using static DichiarazioniReddituali.BusinessEntityLayer.EseguiControlli;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;
using DichiarazioniReddituali.ControlloPacchetti;
using Microsoft.Reporting.WinForms;
using iTextSharp.text.pdf;

namespace DichiarazioniReddituali
{
    public partial class frmControlloPacchetti : Form
    {

        // defnisco le costanti massimo numero di record di testata e dichiarati
        private const int maxRecordAX = 12000;
        private const int maxRecordRX = 1000;
        private RecordInPacchetto recordInPacchetto;
        int lunghezzaRecord;
        int lunghezzaTestata;

        public frmControlloPacchetti()
        {
            this.lunghezzaRecord = 358;
            this.lunghezzaTestata = 267;
            InitializeComponent();
        }

        #region Variabili

        /// <summary>
        /// Contains uses exact string equality, so "a.xml" and "a.XML" pass while "a.Xml" is
        /// rejected with estensioneNonValidaMsg.
        /// </summary>
        ArrayList estensioniValide = new ArrayList { ".xml", ".XML" };

        //errori
        string estensioneNonValidaMsg = "Attenzione: Estensione file non valida!\nEstensioni valide: *.xml";
        string estensioneNonValidaCpt = "Estensione file non valida";
        /// <summary>
        /// Each ...Cpt string is a MessageBox caption and the matching ...Msg string is its body
        /// text.
        /// </summary>
        string scegliFileMsg = "Attenzione: Immettere un percorso file!\nVolete cercare un file su filesystem?";
        string scegliFileCpt = "Immettere percorso file";
        string testataNonValidaCpt = "Testata record non valida";
        string testataNonValidaMsg = "Attenzione: Testata record non valida!\nImpossibile procedere con l'acquisizione!";
        string recordNonValidiCpt = "Record non validi";
        string recordNonValidiMsg = "Attenzione: Record non validi!\nImpossibile procedere con l'acquisizione!";
        string lunghezzaRecordNonValidaCpt = "Lunghezza record non valida";
        string lunghezzaRecordNonValidaMsg = "Attenzione: Alcuni record sul file di origine hanno lunghezza non valida!\nImpossibile procedere con l'acquisizione!";
        string lunghezzaTestataNonValidaCpt = "Lunghezza testata non valida";
        string TestataNonValorizzataCpt = "Testata non Valorizzata";
        string lunghezzaTestataNonValidaMsg = "Attenzione: Lunghezza testata non valida!\nImpossibile procedere con l'acquisizione!";
        string TestataNonValorizzataMsg = "Attenzione: Testata non valorizzata!\nImpossibile procedere con l'acquisizione!";

        //avvisi
        string recordAvvisiCpt = "Avvisi su record";
        string recordAvvisiMsg = "Attenzione: Avvisi su record!\nE' comunque possibile procedere!";

        /// <summary>
        /// Replaced by a fresh instance at every Controlla run; the filter, selection, Salva and
        /// Genera handlers all read the package it holds.
        /// </summary>
        GestioneXML gest = new GestioneXML();

        #endregion

        #region Eventi_Bottoni
        private void btnSfoglia_Click(object sender, EventArgs e)
        {
            OpenFileDialog sfogliaFile = new OpenFileDialog();
            sfogliaFile.Title = "Scegli Pacchetto Red";
            sfogliaFile.InitialDirectory = @"c:\";
            sfogliaFile.Filter = "Inps Red files (*.xml)|*.xml";
            sfogliaFile.FilterIndex = 2;
            sfogliaFile.RestoreDirectory = true;
            if (sfogliaFile.ShowDialog() == DialogResult.OK)
            {
                // Only fills the path; the check itself starts when Controlla is pressed.
                this.txtFile.Text = sfogliaFile.FileName;
            }
        }

        



        /// <summary>
        /// Runs the whole check in stages, returning at the first stage that fails, so later stages
        /// never run on a package or supplier already found in error.
        /// </summary>
        private void btnAcquisisci_Click(object sender, EventArgs e)
        {

            // Lists and buttons are reset before any early return, so a run that stops on a bad
            // path or format leaves both lists empty and Salva and Genera disabled.
            Program.Errori = string.Empty;
            lsvControllati.Enabled = true;
            lsvControllati.Items.Clear();
            lsvErrori.Items.Clear();
            btnSalva.Enabled = false;
            btnGenera.Enabled = false;
            

            //controllo se il path esiste
            if (txtFile.Text.Equals(string.Empty))
            {
                DialogResult risp = MessageBox.Show(scegliFileMsg, scegliFileCpt, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                //cerca file
                if (risp == DialogResult.Yes)
                {
                    // After browsing, the method still returns; the user must press Controlla
                    // again to check the chosen file.
                    btnSfoglia_Click(sender, e);
                }
                return;
            }



            if (!(File.Exists(txtFile.Text)))
            {
                MessageBox.Show(txtFile.Text + " non trovato!", "File non trovato", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //controllo estensione del file
            string ext = Path.GetExtension(txtFile.Text);
            if (!estensioniValide.Contains(ext))
            {
                MessageBox.Show(this, estensioneNonValidaMsg, estensioneNonValidaCpt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // The range 0..1 is a placeholder; Maximum is set to the declaration count once the
            // package-level checks pass.
            prgBarLoad.Minimum = 0;
            prgBarLoad.Maximum = 1;
            prgBarLoad.Step = 1;
            prgBarLoad.Value = 0;
            prgBarLoad.Visible = true;

            // Carico deserializzo il file in un obj Pacchetto per poterlo elaborare successivamente dalla classe di controllo
            gest = new GestioneXML();
            gest.NomeFileXML = txtFile.Text;
            // The reader checks the incomes against the campaign written in the package header.
            ParametriMatricola parCampagna = gest.getAnnoCampagnaTipoCampagnaFromPacket(txtFile.Text);
            gest.ANNOCAMPAGNA = parCampagna.ANNOCAMPAGNA;
            gest.TIPOCAMPAGNA = parCampagna.TIPOCAMPAGNA;
            // When deserialization fails, the error row is written with an empty code and the
            // method returns with the progress bar still visible.
            if (!gest.ValorizzaClasseDaXML())
            {
                MessageBox.Show("Il formato del file XML che si sta controllando non è conforme con XSD rilasciato dall'istituto.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ScrivitemErrore("", "File XML " + txtFile.Text + " non conforme con XSD rilasciato dall'istituto.");
                return;

            }


            //I primi controlli effettuati riguardano il Pacchetto.

           int raesultControllaAnnoCampagna =
            ControllaPacchetto.ControllaAnnoCampagna(gest.Pack.ANNOCAMPAGNA);

            int resultControllaVersione = ControllaPacchetto.ControllaVersione(gest.Pack.VERSIONE);

            // Joins the first and last declaration's full matricola; with a single declaration,
            // the same matricola appears twice, e.g. "A" gives "AA".
            string codiceFscale = gest.Pack.DichiarazioniPacchetto[0].MATRICOLA.MatricolaCompleta +
                                  gest.Pack.DichiarazioniPacchetto[gest.Pack.DichiarazioniPacchetto.Count - 1].MATRICOLA.MatricolaCompleta;

            int res =
            ControllaPacchetto.ControllaProceduraAcquisizione(gest.Pack.PROCEDURAACQUISIZIONE,
                                                              codiceFscale);

            int resultControllaAnnoRed = ControllaPacchetto.ControllaAnnoRed(gest.Pack.ANNOREDDITO);

            int resultControllaTipoCampagna =
                ControllaPacchetto.ControllaTipoCampagna(gest.Pack.TIPOCAMPAGNA);

            // Results 1, 2 and 3 each add one K005 entry; 0 or any other value adds nothing. The
            // entry text is looked up in Program.ErroriEsiti.ListaEsiti by its code.
            switch (raesultControllaAnnoCampagna)
            {
                case 1:
                    Entry er = new Entry();
                    er.Valore="K005";
                    er.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    gest.Pack.ListaErrori.Add(er);
                    break;
                case 2:
                    Entry er1 = new Entry();
                    er1.Valore = "K005";
                    er1.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    gest.Pack.ListaErrori.Add(er1);
                    break;
                case 3:
                     Entry er2 = new Entry();
                     er2.Valore = "K005";
                     er2.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                     gest.Pack.ListaErrori.Add(er2);
                    break;

            }

            // Only result 1 adds a K004 entry; every other value is a pass.
            switch (res)
            {
                case 1:
                    Entry er = new Entry();
                    er.Valore = "K004";
                    er.err = Program.ErroriEsiti.ListaEsiti["K004"].ToString();
                    gest.Pack.ListaErrori.Add(er);
                    break;
                    
            }

            // Results 1 and 2 each add a K003 entry; any other value adds nothing.
            switch (resultControllaVersione)
            {
                case 1: 
                    Entry er = new Entry();
                    er.Valore = "K003";
                    er.err = Program.ErroriEsiti.ListaEsiti["K003"].ToString();
                    gest.Pack.ListaErrori.Add(er); 
                    break; 
                case 2:
                    Entry er1 = new Entry();
                    er1.Valore = "K003";
                    er1.err = Program.ErroriEsiti.ListaEsiti["K003"].ToString();
                    gest.Pack.ListaErrori.Add(er1);
                    break; 
                
            }

            // Results 1 and 2 each add a K006 entry.
            switch (resultControllaAnnoRed)
            {
                case 1:
                    Entry er = new Entry();
                    er.Valore = "K006";
                    er.err = Program.ErroriEsiti.ListaEsiti["K006"].ToString();
                    gest.Pack.ListaErrori.Add(er);
                    break;
                case 2:
                    Entry er1 = new Entry();
                    er1.Valore = "K006";
                    er1.err = Program.ErroriEsiti.ListaEsiti["K006"].ToString();
                    gest.Pack.ListaErrori.Add(er1);
                    break;
                
            }

            // Results 1 and 2 each add a K007 entry.
            switch (resultControllaTipoCampagna)
            {
                case 1: 
                    Entry er = new Entry();
                    er.Valore = "K007";
                    er.err = Program.ErroriEsiti.ListaEsiti["K007"].ToString();
                    gest.Pack.ListaErrori.Add(er); 
                    break; 
                case 2:
                    Entry er1 = new Entry();
                    er1.Valore = "K007";
                    er1.err = Program.ErroriEsiti.ListaEsiti["K007"].ToString();
                    gest.Pack.ListaErrori.Add(er1);
                    break; 
            }

            // Controllo se ci sono errori accertati.
            if (gest.Pack.ListaErrori.Count > 0)
            {
                // Any package-level entry discards the whole package, e.g. a version result of 2
                // alone adds one K003 and stops here. The declarations are never checked, and
                // lsvControllati is disabled so no selection can replace the errors shown.
                gest.Pack.ScartaPacchetto = true; // scarto automaticamente il pacchetto.
                MessageBox.Show("Il pacchetto non è valido. Controllare la lista degli erroi.",
                                "ATTENZIONE", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                btnSalva.Enabled = true;
                lsvControllati.Enabled = false;
                foreach (Entry  x in gest.Pack.ListaErrori)
                {
                    
                    ScrivitemErrore(x.Valore, x.err);

                }
                return;
            }


            // One step per declaration, matching the PerformStep call in the loop below.
            prgBarLoad.Maximum = gest.Pack.DichiarazioniPacchetto.Count;

            // INIZIO CONTROLLI



            #region Controllo del fornitore.
            //Test - Fornitore.
            bool check = true; // variabile di stato dei controlli.
            // Supplier errors are appended to the same ListaErrori, which is empty at this point
            // because any package error returned above, so everything listed on failure comes from
            // this check.
            ControllaFornitore.Controlla(gest.Pack.Fornitore, gest.Pack.ListaErrori, ref check);
            // Cleared before the result is read so Salva can tell whether this run stopped on the
            // supplier.
            gest.Pack.FornitoreErrato = false;
            if (!check)
            {
                
                MessageBox.Show("Il fonritore non è valido. Controllare la lista degli erroi.",
                               "ATTENZIONE", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                btnSalva.Enabled = true;
                lsvControllati.Enabled = false;
                gest.Pack.FornitoreErrato = true;
                foreach (Entry x in gest.Pack.ListaErrori)
                {

                    ScrivitemErrore(x.Valore, x.err);

                }
                return;

            }

            //se trovo errori scarto il pacchetto!
            #endregion

            popolaTestata(gest.Pack.Fornitore);

            foreach (DichiarazioneReddituale Dichiarazione in gest.Pack.DichiarazioniPacchetto)
            {
                // Reset for each declaration before its check.
                Program.Errori = "";
                // Each declaration collects its own entries in _listaErroricontrolli; the row
                // count and the error list shown on selection both come from that list.
                ControllaDichiarazione_NEW.controlloFormanleDichiarazione(Dichiarazione._listaErroricontrolli, Dichiarazione, gest.Pack.VERSIONE.Trim(), false, "XML");



                // The row icon depends only on that list's count: 0 gives green, any other value
                // gives red.
                ScriviInfoMatricolaControllata(Dichiarazione.MATRICOLA.MatricolaCompleta, Dichiarazione._listaErroricontrolli.Count);

                prgBarLoad.PerformStep(); 

            }

            // Salva is enabled even when no errors were found; in that case it only reports that
            // there is nothing to save.
            btnSalva.Enabled = true;
            // As in the package check of the wizard, Genera only when no declaration is in error.
            btnGenera.Enabled = gest.Pack.DichiarazioniPacchetto.TrueForAll(d => d.dichiarazioneValida);
            cmbFiltro.Visible = true;
            cmbFiltro.Enabled = true;
            // When this changes the selection, cmbFiltro_SelectedIndexChanged clears and rebuilds
            // lsvControllati from gest.
            cmbFiltro.SelectedIndex = 0;
            lblFiltra.Visible = true;

        }



       // scrivo i dati del fornitore nella testata
        private void popolaTestata(ANAGRAFICAFORNITORE Fornitore)
        { 

            // Most fields are upper-cased, while MAIL, CAP, PEC, TELEFONO and CELLULARE are shown
            // as read; every field that is upper-cased must be non-null or ToUpper throws.
            txtCodiceFiscale.Text = Fornitore.CODICEFORNITORE.ToUpper();
            txtCognome.Text = Fornitore.COGNOME.ToUpper();
            txtComune.Text = Fornitore.COMUNE.ToUpper();
            txtDenominazione.Text = Fornitore.DENOMINAZIONE.ToUpper();
            txtDomiciliazione.Text = Fornitore.DOMICILIAZIONE.ToString();
            txtEmail.Text = Fornitore.MAIL;
            txtIndirizzo.Text = Fornitore.INDIRIZZO.ToUpper();
            txtNome.Text = Fornitore.NOME.ToUpper();
            txtTipoFornitore.Text = Fornitore.TIPOFORNITORE.ToUpper();
            txtCap.Text = Fornitore.CAP;
            txtProvincia.Text = Fornitore.PROVINCIA.ToUpper();
            txtPEC.Text = Fornitore.PEC;
            txtTelefono.Text = Fornitore.TELEFONO;
            txtCellulare.Text = Fornitore.CELLULARE;

        }

        /// <summary>
        /// The value is assigned directly to ReadOnly, so passing true makes every TextBox in
        /// grpTestata read-only and false makes them editable.
        /// </summary>
        private void setTextboxReadonly(bool writeable)
        {
            foreach (Control ctr in grpTestata.Controls)
            {
                if (ctr is TextBox)
                {
                    ((TextBox)ctr).ReadOnly = writeable; 
                }
            }
        }




        /// <summary>
        /// Replaces the designer's "Tutti"/"Solo Errati" items with a binding to
        /// TabelleServizio.TipiErrore, showing Descrizione and returning Codice.
        /// </summary>
        private void popolaComboFiltro()
        {
            cmbFiltro.Enabled = true;
            TabelleServizio ts = new TabelleServizio();
            cmbFiltro.DataSource = ts.TipiErrore;
            cmbFiltro.ValueMember = "Codice";
            cmbFiltro.DisplayMember = "Descrizione";
        }

        #endregion

        /// <summary>
        /// Rebuilds the list from gest rather than filtering existing rows, and clears lsvErrori
        /// because no row is selected after the rebuild.
        /// </summary>
        private void cmbFiltro_SelectedIndexChanged(object sender, EventArgs e)
        {
            lsvControllati.Items.Clear();
            lsvErrori.Items.Clear();

            foreach (DichiarazioneReddituale dichiarazione in gest.Pack.DichiarazioniPacchetto)
            {
                // Index 0 ("Tutti") lists every declaration, and any other index lists only those
                // whose dichiarazioneValida is false. The icon, by contrast, comes from the entry
                // count, so a declaration with entries that still counts as valid shows red under
                // Tutti but is hidden here.
                if (cmbFiltro.SelectedIndex != 0) //se scelgo solo quelli errati senza vedere l'intera elaborazione devo visualizzare solo le righe in errore
                {
                    if (!dichiarazione.dichiarazioneValida)
                    {
                        ScriviInfoMatricolaControllata(dichiarazione.MATRICOLA.MatricolaCompleta, dichiarazione._listaErroricontrolli.Count);
                    }
                }
                else
                {
                    ScriviInfoMatricolaControllata(dichiarazione.MATRICOLA.MatricolaCompleta, dichiarazione._listaErroricontrolli.Count);
                }
            }

        }
        /// <summary>
        /// Evento gestione della generazione del file compresso e con intestazione per l'invio 
        ///telematico.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenera_Click(object sender, EventArgs e)
        {
            // The file generated is the one checked last (gest), even if another has since been
            // chosen in txtFile.
            if (!(File.Exists(gest.NomeFileXML)))
            {
                // Also reached on a second click, because a successful run deletes the source XML
                // below.
                MessageBox.Show(gest.NomeFileXML + " non trovato!", "File non trovato", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string source;
            string destCompress;
            string destCompressAndHeader;
            try
            {
                ////Comprimo e ottengo il "Pack" del pacchetto da  inviare per telematico.
                string fileName=
                    System.DateTime.Now.ToString("ddMMyyyy_hhmmss");
                // Both outputs share one timestamp in the form day, month, year, underscore, hour,
                // minute, second, so the .cmp and .r3c names differ only by extension.
                destCompress = Properties.Settings.Default.PATHFILE + @"\" +
                               fileName + ".cmp";
                        
                destCompressAndHeader =Properties.Settings.Default.PATHFILE + @"\"+
                    fileName+".r3c";
                source = gest.NomeFileXML;
                // The source XML is deleted right after compression, before wrapping, so if the
                // header/tail step throws, only the .cmp file remains.
                GZipCompressor.Compress(source, destCompress);

                //Cancello il File di origine xml dopo averlo compresso.
                File.Delete(source);

                //Creo il file contenente l'header e il tail.
                HeadAndTailMaker.AddHeaderTailFileStream(destCompress, destCompressAndHeader, "<###>", "<#+#>");
                // Only the .r3c file, with the "<###>" and "<#+#>" markers added around the
                // compressed data, is kept.
                File.Delete(destCompress);
                MessageBox.Show("Pacchetto generato correttamente in: \n" + Path.GetDirectoryName(Properties.Settings.Default.PATHFILE)
, "Pacchetto generato", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure in naming, compressing, deleting or wrapping ends up here as a
                // message; files already written or deleted stay as they are.
                MessageBox.Show(ex.Message, "Eccezione non gestita", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        private void frmControlloPacchetti_Load(object sender, EventArgs e)
        {
            // Paired with FormClosed, which calls enableButton(true).
            Program.Global_MainButtonForm.enableButton(false);
            this.Text = "Red Controllo Pacchetti " + Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI + " versione " + Program.IMPOSTAZIONI.VERSIONE;
        }


        private void dgvRecord_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns past index 17 are parsed as whole numbers and shown with "{0:n}", e.g.
            // "1500" becomes "1.500,00" under an Italian culture and is right-aligned. A value
            // that does not parse is left as it was, because the empty catch swallows the
            // exception.
            if (e.ColumnIndex > 17)
            {
                try
                {
                    e.Value = string.Format("{0:n}", int.Parse(e.Value.ToString()));
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                catch
                {
                }

            }
        }

        private void prgBarLoad_Click(object sender, EventArgs e)
        {

        }

        // Scrive riga del record acquisito
        private void ScriviInfoMatricolaControllata(string nomecampo1, int NumErrore)
        {
            // The item text stays empty, so the Valida column shows only the icon; SubItems[1]
            // holds the matricola that lsvControllati_ItemSelectionChanged uses to find the
            // declaration again.
            ListViewItem entry = new ListViewItem();
            if (NumErrore == 0)
            {
                // Image index 0 is keyed "SemaforoVerde.png" and index 1 "SemaforoRosso.png" in
                // mainImageList.
                entry.StateImageIndex = 0;
                entry.SubItems.Add(nomecampo1);
                entry.SubItems.Add(NumErrore.ToString());
            }
            else
            {
                entry.StateImageIndex = 1;
                entry.SubItems.Add(nomecampo1);
                entry.SubItems.Add(NumErrore.ToString());
            }
           
            lsvControllati.Items.Add(entry);

        }

        private void ScrivitemErrore(string Coderr, string Errore) {
            // The empty item text fills the 4-pixel first column, so the code lands under Codice
            // and the text under Descrizione.
            ListViewItem entry = new ListViewItem();
           
               
           
                    entry.SubItems.Add(Coderr);
                    entry.SubItems.Add(Errore);
                    
            
            lsvErrori.Items.Add(entry);
        }
        #region Popolo Data grid sel'elemento selezionato della lista genertata in fase di check del cprocesso di acquisizione del file
        /// <summary>
        /// Popolo la lista errori per ogni elemento checkato nalla lista 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvControllati_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged fires for deselection as well as selection, and either way the
            // errors of e.Item's declaration are shown.
            lsvErrori.Items.Clear();

            // Looks the declaration up in gest by the matricola text of the row.
            DichiarazioneReddituale checkdick = gest.Pack.ricercadichiazione(e.Item.SubItems[1].Text);
            if (checkdick != null)
            {
                if (checkdick._listaErroricontrolli.Count > 0)
                {
                    // Salva follows the selection: it is enabled only while the selected
                    // declaration has entries, overriding the state set at the end of Controlla.
                    btnSalva.Enabled = true;
                    foreach (Entry te in checkdick._listaErroricontrolli)
                    {
                        ScrivitemErrore(te.Valore, te.err);
                    }
                }
                else { btnSalva.Enabled = false; return; }
            }
            else
            {
                btnSalva.Enabled = false;
            }
        }
        #endregion

        private void btnSalva_Click_1(object sender, EventArgs e)
        {
            string fileName;

            try
            {
                // For "pacchetto.xml" the log is named with the timestamp, an underscore and
                // "pacchetto.txt". The name comes from txtFile, not from the file gest loaded.
                string dataOra = System.DateTime.Now.ToString("ddMMyyyy_hhmmss");
                fileName = dataOra + "_" + Path.GetFileNameWithoutExtension(txtFile.Text) + ".txt";

                // CreateDirectory does nothing if Esito already exists.
                System.IO.Directory.CreateDirectory(Application.StartupPath + @"\Esito\");

                // Stored on the shared Controlla class, then passed back to scriviFileLog for
                // every line.
                Controlla.nomeFileLog = Application.StartupPath + @"\Esito\" + fileName;


                string errori = "";
                bool trovato = false;

                //////// se il pacchetto è da scartare riporto solo l'errore che ha impedito la validazione.
                if (gest.Pack.ScartaPacchetto || gest.Pack.FornitoreErrato)
                {
                    // Package or supplier errors come first as "code ( description ) ", and the
                    // declaration loop below still runs afterwards.
                    for (int t = 0; t < gest.Pack.ListaErrori.Count; t++)
                    {
                         errori = gest.Pack.ListaErrori[t].Valore + " ( " + gest.Pack.ListaErrori[t].err + " ) ";
                         Controlla.scriviFileLog(Controlla.nomeFileLog, errori);
                        trovato = true;
                    }

                }
                for (int i = 0; i < gest.Pack.DichiarazioniPacchetto.Count; i++)
                {
                    for (int j = 0; j < gest.Pack.DichiarazioniPacchetto[i]._listaErroricontrolli.Count; j++)
                    {
                        errori = "";
                        // Each declaration entry becomes "matricola - code ( description ) ", one
                        // line per entry.
                        errori = gest.Pack.DichiarazioniPacchetto[i].MATRICOLA.MatricolaCompleta + " - " + gest.Pack.DichiarazioniPacchetto[i]._listaErroricontrolli[j].Valore + " ( " + gest.Pack.DichiarazioniPacchetto[i]._listaErroricontrolli[j].err + " ) ";
                        Controlla.scriviFileLog(Controlla.nomeFileLog, errori);
                        trovato = true;
                    }

                }
                // trovato stays false only when neither the package nor any declaration has
                // entries, so a success message always means at least one line was written.
                if (!trovato)
                {
                    MessageBox.Show("Non sono stati rilevati errori nel controllo del pacchetto. ", "ATTENZIONE", MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("File salvato con successo : " + Controlla.nomeFileLog, "ATTENZIONE", MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
                }

              
            }
            catch (Exception ex)
            {
                MessageBox.Show("Si sono verificati dei problemi imprevisti. Non è stato possibile salvare la lista degli errori. "+ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmControlloPacchetti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enables the main form's buttons disabled in frmControlloPacchetti_Load.
            Program.Global_MainButtonForm.enableButton(true);
        }




    }
}
