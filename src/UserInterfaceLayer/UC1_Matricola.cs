/*
 * Runs the first step of the acquisition wizard: the user picks an active campaign, types a
 * 28-character matricola, then sets the presentation date and gives consent. Each complete code
 * rebuilds the shared Dichiarazione and DichiarazioneReddituale in the DataPacket and fills the
 * list with the matricola's fields. It then tries to load an existing declaration, and the result
 * decides the navigation tree and whether the controls stay editable. The global
 * Program.GestoreNav_ACQ holds that navigation. The host form learns of every change only through
 * notifyAll, which passes a key constant and a value to each registered UC_MatricolaListener.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    public partial class UC1_Matricola : UC_Step
    {
        /// <summary>
        /// The step title the wizard shows for this control.
        /// </summary>
        public override string NomeStep
        {
            get
            {
                return "Inserimento Matricola";
            }
        }

        public Form form { get; set; }

        /// <summary>
        /// These are the receivers of notifyAll. addUC_MatricolaListener keeps each one at most
        /// once, and they are called in the order they were added.
        /// </summary>
        private List<UC_MatricolaListener> listeners;
        /// <summary>
        /// These are the keys passed as the first argument of notifyAll, and they tell a listener
        /// which label or button the value is for. ENABLE_TASTO_AVANTI carries the text "True" or
        /// "False", while the other ENABLE_ keys carry a bool.
        /// </summary>
        public const string MATRICOLA = "MATRICOLA";
        public const string MATRICOLA_ERRATA = "MATRICOLA_ERRATA";
        public const string LBL_FASE = "LBL_FASE";
        public const string LBL_VALORE_TIPO_CAMPAGNA = "LBL_VALORE_TIPO_CAMPAGNA";
        public const string NOME_TASTO_MODIFICA = "NOME_TASTO_MODIFICA";
        public const string ENABLE_TASTO_AVANTI = "ENABLE_TASTO_AVANTI";
        public const string ENABLE_TASTO_MODIFICA = "ENABLE_TASTO_MODIFICA";
        public const string ENABLE_TASTO_CANCELLA = "ENABLE_TASTO_CANCELLA";
        public const string ENABLE_TASTO_STAMPA = "ENABLE_TASTO_STAMPA";
        public const string LBL_CODICE_FISCALE_DICHIARANTE = "LBL_CODICE_FISCALE_DICHIARANTE";

        /// <summary>
        /// Campagne attive offerte nella combo, nello stesso ordine delle voci: { TIPOCAMPAGNA, ANNOCAMPAGNA }.
        /// </summary>
        private List<string[]> campagne = new List<string[]>();
        
        public UC1_Matricola()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The wizard uses this constructor: it binds the step to the DataPacket whose two
        /// declaration objects every step reads and writes.
        /// </summary>
        public UC1_Matricola(DataPacket dataPacket)
            : this()
        {
            this.DataPacket = dataPacket;
            this.form = form;
            // The list starts empty, and the host registers itself afterwards through
            // addUC_MatricolaListener.
            listeners = new List<UC_MatricolaListener>();
        }

        /// <summary>
        /// La dichiarazione del pacchetto dati condiviso dagli step.
        /// </summary>
        private Dichiarazione Dichiarazione
        {
            get { return DataPacket.Dichiarazione; }
            set { DataPacket.Dichiarazione = value; }
        }

        /// <summary>
        /// Nuova matricola: svuota il pacchetto dati, la maschera e la navigazione.
        /// </summary>
        public void resetDichiarazione()
        {
            cleanDataPacket();
            txtMatricola.ReadOnly = false;
            // Emptying a code that was typed fires txtMatricola_TextChanged, which disables the
            // consent box and refreshes the forward button before the rest of the reset runs.
            txtMatricola.Text = string.Empty;
            lstViewMatricola.Items.Clear();
            chk_Acquisizione.Checked = false;
            txtdatapresentazione.Text = string.Empty;
            btnAzzera.Enabled = false;
            cmbCampagna.Enabled = true;
            // abilitaControlli(true) turns the consent box, the today button and the calendar icon
            // back on, undoing the disable caused by the text change.
            abilitaControlli(true);
            // The combo itself is not reset, so the default tree is rebuilt for whichever campaign
            // is still selected.
            impostaNavigazioneDefault();

            // These notifications return the host to the state of a new acquisition: no campaign
            // label, the acquisition phase, the standard edit caption, and edit, delete and print
            // disabled.
            notifyAll(UC1_Matricola.LBL_VALORE_TIPO_CAMPAGNA, string.Empty);
            notifyAll(UC1_Matricola.LBL_FASE, frmSollecitoTree.ACQUISIZIONE_DICHIARAZIONE);
            notifyAll(UC1_Matricola.NOME_TASTO_MODIFICA, frmSollecitoTree.NOME_TASTO_MODIFICA);
            notifyAll(UC1_Matricola.ENABLE_TASTO_MODIFICA, false);
            notifyAll(UC1_Matricola.ENABLE_TASTO_CANCELLA, false);
            notifyAll(UC1_Matricola.ENABLE_TASTO_STAMPA, false);
            abilitaAvanti();
        }

        /// <summary>
        /// Apre la dichiarazione scelta altrove (ricerca, pacchetti): seleziona la sua campagna e
        /// ne scrive la matricola, che viene controllata e caricata come una digitata.
        /// </summary>
        public void impostaDicDaRicerca(string matricola, string tipoCampagna, string annoCampagna)
        {
            // A campaign must match on both type and year, the same pair stored in campagne. If no
            // active campaign matches, listeners get the M012 message and neither the combo nor
            // the code changes.
            int indice = campagne.FindIndex(c => c[0] == tipoCampagna && c[1] == annoCampagna);
            if (indice < 0)
            {
                notifyAll(UC1_Matricola.MATRICOLA_ERRATA, Program.ErroriEsiti.ListaEsiti["M012"].ToString());
                return;
            }
            // The campaign is selected before the code is written. Writing the text then fires
            // txtMatricola_TextChanged, which runs CheckMatricola against that campaign when the
            // code has 28 characters.
            cmbCampagna.SelectedIndex = indice;
            txtMatricola.Text = matricola;
        }

        /// <summary>
        /// This runs each time the step is shown. Campaigns load only on the first call, and the
        /// default navigation is built only when none exists, so a declaration that is already open
        /// keeps its tree.
        /// </summary>
        public override void inizializza()
        {
            if (cmbCampagna.Items.Count == 0)
            {
                caricaCampagne();
            }
            if (Program.GestoreNav_ACQ.ElencoNavigazione.Count == 0)
            {
                impostaNavigazioneDefault();
            }
            abilitaAvanti();
        }

        /// <summary>
        /// Step 1 is complete with a valid matricola, the presentation date and the acquisition
        /// consent; only then does Salva e continua move on.
        /// </summary>
        public override bool avanti()
        {
            // txtdatapresentazione stays empty until impostaDataPresentazione or a loaded
            // declaration fills it.
            return matricolaValida() && chk_Acquisizione.Checked && txtdatapresentazione.Text.Length > 0;
        }

        /// <summary>
        /// Only these three controls are toggled here. The code box and the campaign combo are
        /// handled through ReadOnly and Enabled in CheckMatricola and resetDichiarazione.
        /// </summary>
        public override void abilitaControlli(bool abilitati)
        {
            chk_Acquisizione.Enabled = abilitati;
            btnOggi.Enabled = abilitati;
            imgPresentazione.Enabled = abilitati;
        }

        private bool matricolaValida()
        {
            // The check reads the matricola stored on the DataPacket, not the text box, so it
            // reflects the last code passed to CheckMatricola.
            Matricola mat = DataPacket.DichiarazioneReddituale.MATRICOLA;
            return mat.MatricolaCompleta.Length > 0 && mat.fMatricolaValida;
        }

        private void abilitaAvanti()
        {
            // Listeners receive the result as the text "True" or "False", not as a bool.
            notifyAll(UC1_Matricola.ENABLE_TASTO_AVANTI, avanti().ToString());
        }

        /// <summary>
        /// Le campagne attive caricate all'avvio (Program.DATISISTEMA), ordinarie e solleciti.
        /// </summary>
        private void caricaCampagne()
        {
            // The combo entries are added in the same order as campagne, so
            // cmbCampagna.SelectedIndex doubles as the index into this list. Each entry is the
            // decoded type followed by the year.
            campagne = Program.DATISISTEMA.CampagneAttive();
            cmbCampagna.Items.Clear();
            foreach (string[] campagna in campagne)
            {
                cmbCampagna.Items.Add(FunzioniUC.undecodeTipoCampagna(campagna[0]) + " " + campagna[1]);
            }
            if (cmbCampagna.Items.Count > 0)
            {
                // Selecting the first entry raises cmbCampagna_SelectedIndexChanged, which builds
                // that campaign's default navigation when no full code is typed.
                cmbCampagna.SelectedIndex = 0;
            }
        }

        private string[] campagnaSelezionata()
        {
            // With nothing selected, for example when there are no active campaigns, both type and
            // year come back empty, so callers can index [0] and [1] without a check.
            return cmbCampagna.SelectedIndex < 0 ? new string[] { string.Empty, string.Empty } : campagne[cmbCampagna.SelectedIndex];
        }

        private void impostaNavigazioneDefault()
        {
            // The global navigation is reset from the campaign type alone, and the tree view is
            // redrawn from the resulting list.
            Program.GestoreNav_ACQ.impostaNavigazioneDefault(campagnaSelezionata()[0]);
            Program.GestoreNav_ACQ.impostaTreeViewDaNavigazione(Program.GestoreNav_ACQ.Tree, null, Program.GestoreNav_ACQ.ElencoNavigazione, true);
        }

        public void addUC_MatricolaListener(UC_MatricolaListener lis)
        {
            if (!listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }

        /// <summary>
        /// Listeners run synchronously in registration order, and par is whatever that key needs: a
        /// message string or a bool.
        /// </summary>
        void notifyAll(string tipo, object par)
        {
            foreach (UC_MatricolaListener lis in listeners)
            {
                lis.notifyUC_Matricola(tipo, par);
            }
        }

        /// <summary>
        /// Metodo di validazione della matricola.
        /// </summary>
        /// <returns>Ritorna valore sempre vero, solo allo scopo di implementare il template pattern.</returns>
        /// <remarks>La validazione risulta superflua, in quanto la procedura di check della matricola viene scatenata da evento TextChanged della textbox stessa.</remarks>
        public override bool validaEsalva(bool finestraErrori, TipoSalva tipoSalva)
        {
            return true;
        }

        private void txtMatricola_TextChanged(object sender, EventArgs e)
        {
            // 28 is the full code length and matches the box's MaxLength, so the check runs once
            // the code is complete. Because CharacterCasing is Upper, the text is already in
            // capitals.
            if (txtMatricola.Text.Length == 28)
            {
                CheckMatricola();
            }
            else
            {
                // Any shorter text disables the consent box, so consent can only be given for a
                // code that has been checked.
                chk_Acquisizione.Enabled = false;
                // A code no longer complete leaves no declaration to go on with.
                if (matricolaValida())
                {
                    cleanDichiarazioneReddituale();
                    lstViewMatricola.Items.Clear();
                    impostaNavigazioneDefault();
                }
                abilitaAvanti();
            }
        }

        public void CheckMatricola()
        {
            // Layout stays suspended while the list and the packet are rebuilt. Both exit paths
            // resume it, including the early return for an invalid code.
            this.SuspendLayout();
            lstViewMatricola.Items.Clear();
            // Each check starts from a new Dichiarazione and a cleared DichiarazioneReddituale, so
            // nothing from a previous code survives. Both objects then receive the same campaign
            // type and year.
            Dichiarazione = new Dichiarazione();
            cleanDichiarazioneReddituale();
            DichiarazioneReddituale dic = DataPacket.DichiarazioneReddituale;
            string[] campagna = campagnaSelezionata();
            Dichiarazione.TIPOCAMPAGNA = dic.TIPOCAMPAGNA = campagna[0];
            Dichiarazione.ANNOCAMPAGNA = dic.ANNOCAMPAGNA = campagna[1];
            // The Matricola built from the typed code and the campaign supplies every field read
            // below, fMatricolaValida included. The same instance is then shared by both
            // declaration objects.
            Dichiarazione.MATRICOLA = new Matricola(txtMatricola.Text, new ParametriMatricola { TIPOCAMPAGNA = campagna[0], ANNOCAMPAGNA = campagna[1] });
            dic.MATRICOLA = Dichiarazione.MATRICOLA;
            // The navigation starts again from the default tree of the chosen campaign.
            impostaNavigazioneDefault();
            // The household's subject gets the full code and the type T.
            Dichiarazione.Nucleo.SOGGETTO.MATRICOLA = Dichiarazione.MATRICOLA.MatricolaCompleta;
            Dichiarazione.Nucleo.SOGGETTO.TIPOSOGGETTO = "T";

            // ID_RIGHI is set before the validity test, so it is filled even when the code fails.
            Dichiarazione.ID_RIGHI = Dichiarazione.MATRICOLA.TipoRigo.Key.ToString();

            if (!Dichiarazione.MATRICOLA.fMatricolaValida)
            {
                this.ResumeLayout();
                string chiave = Dichiarazione.MATRICOLA.ChiaveErroreMatricola();
                // When ChiaveErroreMatricola returns an empty key, the message falls back to F001.
                // The text shown is the key, a space, then the ListaEsiti message for that key.
                string messaggio = (chiave == "" ? "F001" : chiave) + " " + Program.ErroriEsiti.ListaEsiti[chiave == "" ? "F001" : chiave];
                chk_Acquisizione.Enabled = false;
                abilitaAvanti();
                notifyAll(UC1_Matricola.MATRICOLA_ERRATA, messaggio);
                MessageBox.Show(this, messaggio, "Attenzione",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each field becomes one list row, and ScriviInfoMatricola shows the field's error in
            // place of its value when the field has one.
            ScriviInfoMatricola("Codice fiscale", Dichiarazione.MATRICOLA.CodiceFiscale);
            ScriviInfoMatricola("Emissione", Dichiarazione.MATRICOLA.Emissione);
            ScriviInfoMatricola("Anni richiesti", Dichiarazione.MATRICOLA.AnniRichiesti);
            ScriviInfoMatricola("Stato civile", Dichiarazione.MATRICOLA.CodiceStatoCivile);
            ScriviInfoMatricola("Rilevanza coniuge", Dichiarazione.MATRICOLA.CodiceRilevanzaConiuge);
            ScriviInfoMatricola("Numero figli", Dichiarazione.MATRICOLA.NumeroFigli);
            ScriviInfoMatricola("Tipo rigo", Dichiarazione.MATRICOLA.TipoRigo);
            ScriviInfoMatricola("Lavoro dipendente", Dichiarazione.MATRICOLA.FlagLavoroDipendente);
            ScriviInfoMatricola("Lavoro autonomo", Dichiarazione.MATRICOLA.FlagLavoroAutonomo);
            ScriviInfoMatricola("Pensione estera", Dichiarazione.MATRICOLA.FlagPensioniEstere);

            // The child count and the row key and value are copied from the matricola into both
            // declaration objects so that the two agree.
            Dichiarazione.FIGLI = Dichiarazione.MATRICOLA.NumeroFigli.Key.ToString();
            Dichiarazione.RIGHI = Dichiarazione.MATRICOLA.TipoRigo.Valore;
            dic.ID_RIGHI = Dichiarazione.ID_RIGHI;
            dic.RIGHI = Dichiarazione.RIGHI;
            dic.FIGLI = Dichiarazione.FIGLI;

            // The code is valid at this point, so it can be reset and consent can be given.
            btnAzzera.Enabled = true;
            chk_Acquisizione.Enabled = true;

            notifyAll(UC1_Matricola.MATRICOLA, "MATRICOLA : " + Dichiarazione.MATRICOLA.MatricolaCompleta);
            // An empty MATRICOLA_ERRATA clears any error the host still shows from a previous
            // code.
            notifyAll(UC1_Matricola.MATRICOLA_ERRATA, string.Empty);
            notifyAll(UC1_Matricola.LBL_VALORE_TIPO_CAMPAGNA, cmbCampagna.Text);
            notifyAll(UC1_Matricola.LBL_CODICE_FISCALE_DICHIARANTE, Dichiarazione.MATRICOLA.CodiceFiscale.Valore);

            //Tento il caricamento della dichiarazione
            if (!dic.CaricaDichiarazione())
            {
                // CaricaDichiarazione returned false, so this is a new declaration. CON is "1"
                // only when the spouse relevance code is 1, and OBBLIGORED starts at "0". The
                // acquirer's details and the date in the box are stamped on it before the
                // navigation is set for a code not in the database.
                if (Dichiarazione.MATRICOLA.CodiceRilevanzaConiuge.Key.ToString() == "1")
                {
                    Dichiarazione.CON = "1";
                }
                else
                {
                    Dichiarazione.CON = "0";
                }
                Dichiarazione.OBBLIGORED = "0";
                dic.CON = Dichiarazione.CON;
                dic.OBBLIGORED = Dichiarazione.OBBLIGORED;
                dic.COGNOMEACQ = Program.ACQUISITORE.Cognome;
                dic.NOMEACQ = Program.ACQUISITORE.Nome;
                dic.CFACQ = Program.ACQUISITORE.CF;
                dic.DATANASCITAACQ = Program.ACQUISITORE.DataNascita;
                dic.DATAPRESENTAZIONE = txtdatapresentazione.Text;
                Program.GestoreNav_ACQ.impostaNavigazione(dic, GestoreAcquisizione.ImpostaNavMod.IMPOSTA_NAV_MOD_MAT_NON_IN_DB);

                notifyAll(UC1_Matricola.MATRICOLA, "Matricola: " + txtMatricola.Text);
                // Campaign type "2" selects the ACQUISIZIONE_SOLLECITO label, and any other type
                // selects ACQUISIZIONE_DICHIARAZIONE.
                notifyAll(UC1_Matricola.LBL_FASE, dic.TIPOCAMPAGNA == "2" ? frmSollecitoTree.ACQUISIZIONE_SOLLECITO : frmSollecitoTree.ACQUISIZIONE_DICHIARAZIONE);
                
            }
            else
            {
                // A loaded declaration pins the code and the campaign so they cannot change under
                // the loaded data. Only Nuova matricola, through resetDichiarazione, unlocks them
                // again.
                txtMatricola.ReadOnly = true;
                cmbCampagna.Enabled = false;
                // The row exists: later saves update it, and the consent was given when it was
                // acquired.
                dic.FASEDICHIARAZIONE = DichiarazioneReddituale.FASE_DICHIARAZIONE_MODIFICA;
                chk_Acquisizione.Checked = true;
                // The ImpostaData result is read as year in characters 0-3, month in 4-5 and day
                // in 6-7, turning yyyyMMdd into the dd/MM/yyyy form that impostaDataPresentazione
                // also writes. A blank stored date leaves the box empty, which keeps avanti false.
                string data = EseguiControlli.ImpostaData(dic.DATAPRESENTAZIONE, 3);
                txtdatapresentazione.Text = dic.DATAPRESENTAZIONE.Trim().Length == 0 ? string.Empty : data.Substring(6, 2) + "/" + data.Substring(4, 2) + "/" + data.Substring(0, 4);
                Program.GestoreNav_ACQ.impostaNavigazione(dic, GestoreAcquisizione.ImpostaNavMod.IMPOSTA_NAV_MOD_MAT_IN_DB);
                // Members the navigation shows but the database does not hold yet (declaration
                // saved before its subjects) are created, so their steps have a subject to load.
                Program.GestoreNav_ACQ.creaNucleoFromNav(dic);

                // States A, T and C lock the declaration: its controls stay disabled unless
                // dic.ModificaDic is set, edit and print are enabled, and T or C turn the edit
                // button into the unlock one. Delete is enabled for every loaded declaration. Any
                // other state is an editable modification, and its label follows the campaign type
                // as in the new-declaration branch.
                bool bloccata = dic.FLAGSTATOLAVORAZIONE == "A" || dic.FLAGSTATOLAVORAZIONE == "T" || dic.FLAGSTATOLAVORAZIONE == "C";
                abilitaControlli(!bloccata || dic.ModificaDic);
                if (dic.FLAGSTATOLAVORAZIONE == "A")
                    notifyAll(UC1_Matricola.LBL_FASE, "Dichiarazione Acquisita");
                else if (bloccata)
                    notifyAll(UC1_Matricola.LBL_FASE, "Dichiarazione Trasmessa");
                else
                    notifyAll(UC1_Matricola.LBL_FASE, dic.TIPOCAMPAGNA == "2" ? frmSollecitoTree.MODIFICA_SOLLECITO : frmSollecitoTree.MODIFICA_DICHIARAZIONE);
                notifyAll(UC1_Matricola.NOME_TASTO_MODIFICA, dic.FLAGSTATOLAVORAZIONE == "T" || dic.FLAGSTATOLAVORAZIONE == "C" ? frmSollecitoTree.NOME_TASTO_SBLOCCA : frmSollecitoTree.NOME_TASTO_MODIFICA);
                notifyAll(UC1_Matricola.ENABLE_TASTO_MODIFICA, bloccata);
                notifyAll(UC1_Matricola.ENABLE_TASTO_CANCELLA, true);
                notifyAll(UC1_Matricola.ENABLE_TASTO_STAMPA, bloccata);
            }
            // Both branches end by redrawing the tree from the navigation just set and refreshing
            // the forward button. DoEvents then lets the list and the tree repaint before control
            // returns.
            Program.GestoreNav_ACQ.impostaTreeViewDaNavigazione(Program.GestoreNav_ACQ.Tree, null, Program.GestoreNav_ACQ.ElencoNavigazione, true);
            abilitaAvanti();
            this.ResumeLayout();
            Application.DoEvents();
        }

        private void cmbCampagna_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A code typed for another campaign is checked again against the chosen one.
            if (txtMatricola.Text.Length == 28)
            {
                CheckMatricola();
            }
            else
            {
                // With an incomplete code, only the default navigation follows the new campaign,
                // and the list and the packet are left as they are.
                impostaNavigazioneDefault();
            }
        }

        private void btnAzzera_Click(object sender, EventArgs e)
        {
            // This asks for confirmation with message F005. On Yes the whole step is reset and the
            // host's code label is cleared.
            if (MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F005"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                resetDichiarazione();
                notifyAll(UC1_Matricola.MATRICOLA, "Matricola: ");
            }
        }

        private void btnOggi_Click(object sender, EventArgs e)
        {
            // The date box is read-only, so only this button and the calendar can set the date.
            impostaDataPresentazione(DateTime.Today);
        }

        private void imgPresentazione_Click(object sender, EventArgs e)
        {
            // The calendar stays hidden until the icon is clicked. BringToFront keeps it above the
            // panel controls it overlaps, such as the date box.
            dtpPresentasione.Visible = !dtpPresentasione.Visible;
            dtpPresentasione.BringToFront();
        }

        private void dtpPresentasione_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Picking a day closes the calendar and uses the start of the selected range.
            dtpPresentasione.Visible = false;
            impostaDataPresentazione(e.Start);
        }

        private void impostaDataPresentazione(DateTime data)
        {
            // The same dd/MM/yyyy text goes into the box and into both declaration objects, so the
            // saved date matches what the user sees.
            txtdatapresentazione.Text = data.ToString("dd/MM/yyyy");
            DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE = txtdatapresentazione.Text;
            Dichiarazione.DATAPRESENTAZIONE = txtdatapresentazione.Text;
            abilitaAvanti();
        }

        private void chk_Acquisizione_CheckedChanged(object sender, EventArgs e)
        {
            // Consent is one of the three conditions in avanti, so each toggle refreshes the
            // forward button.
            abilitaAvanti();
        }

        private void ScriviInfoMatricola(string nomecampo1, Entry entry1)
        {
            // Each row leaves its first cell, the Test column, empty, uses StateImageIndex 0 for a
            // field in error and 1 for a good one, and puts the field name in the second cell. The
            // third cell holds the error text or the value.
            ListViewItem item = new ListViewItem();
            if (entry1.err != string.Empty)
            {
                item.StateImageIndex = 0;
                item.SubItems.Add(nomecampo1);
                item.SubItems.Add(entry1.err);
            }
            else
            {
                item.StateImageIndex = 1;
                item.SubItems.Add(nomecampo1);
                item.SubItems.Add(entry1.Valore);
                // A Lavoro autonomo value that contains "Presente " adds a fourth cell under Note
                // with the reminder about self-employment periods.
                if ((nomecampo1 == "Lavoro autonomo") && (entry1.Valore.Contains("Presente ")))
                {
                    item.SubItems.Add("Obbligatorio dichiarare i periodi di lavoro autonomo, per i redditi aA2, A3 e A4.");
                }
            }
            lstViewMatricola.Items.Add(item);
        }
    }
}
