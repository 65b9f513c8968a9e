/*
 * Handles the wizard step where the user sets which family members (holder, spouse, number of
 * children) are part of a reminder's household, working on the DataPacket's
 * DichiarazioneReddituale and the program-wide navigation manager. inizializza clears the fields,
 * notifies listeners about the print button and calls caricaUC, which fills the children combo,
 * ticks the boxes from the declaration and lists the members already in the household.
 * validaEsalva runs validaMaschera, which adds missing members at once, asks for confirmation
 * before removing any, then reorders and redraws the navigation tree; only if that succeeds does
 * salva write the declaration. When the work-state flag is A, T or C the step skips validation and
 * saving, and its controls stay disabled unless ModificaDic is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using DichiarazioniReddituali.UserInterfaceLayer;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    public partial class UC3_ImpostaNucleo : UC_Step
    {
        // LABEL STATUS
        public const string LBL_STATUS = "LBL_STATUS";
        // ABILITA TASTI FORM
        public const string ABILITA_TASTI_FORM = "ABILITA_TASTI_FORM";

        // ABILITA TASTO STAMPA
        public const string ENABLE_TASTO_STAMPA = "ENABLE_TASTO_STAMPA";

        // Listener del uc
        List<UC_ImpostaNucleoListener> listeners;

        // Lista errori,
        public List<string> listaErroriUC;
        /// <summary>
        /// Red hint label built in InitializeComponent with Visible set to false.
        /// </summary>
        private Label lblModificheEffettive;

        // Visualizza nome step
        public override string NomeStep { get { return "Impostazione del Nucleo Familiare"; } }

        // Costruttore semplice
        public UC3_ImpostaNucleo()
        {
            // Builds the controls first, because the listener and error lists below are
            // independent of them, but every later method relies on the controls existing.
            InitializeComponent();

            // This overload does not assign DataPacket, so it must be set before inizializza,
            // caricaUC or validaEsalva run, since every one of them reads it.
            this.listeners = new List<UC_ImpostaNucleoListener>();
            listaErroriUC = new System.Collections.Generic.List<string>();
        }

        // Costruttore semplice
        public UC3_ImpostaNucleo(Solleciti.DataPacketDir.DataPacket dataPacket)
        {
            InitializeComponent();
            // Stores the packet whose DichiarazioneReddituale every method of the step reads and
            // changes.
            DataPacket = dataPacket;

            this.listeners = new List<UC_ImpostaNucleoListener>();
            listaErroriUC = new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// Attached to Load by the designer but empty; the data is loaded by inizializza through
        /// caricaUC.
        /// </summary>
        private void UC3_ImpostaNucleo_Load(object sender, EventArgs e)
        {
            
        }


        //---------------------------------------------------------LISTENER START -----------------------------------------------------------------------

        // Questo metodo serve per aggiungere il listener della form a cui il controller deve comunicare eventi
        public void addUC_ImpostaNucleoListener(UC_ImpostaNucleoListener lis)
        {
            // Contains compares by the listener's equality, so registering the same listener twice
            // keeps one entry and it is notified once.
            if (!this.listeners.Contains(lis))
                this.listeners.Add(lis);
        }

        // Metodo per notificare i vari listener.
        private void notifyAll(string tipo, Object par)
        {
            // Calls each listener synchronously, so code after notifyAll runs only after every
            // listener has handled the notification.
            foreach (UC_ImpostaNucleoListener controller in this.listeners)
            {
                controller.notifyUC_ImpostaNucleo(tipo, par);
            }
        }

        //---------------------------------------------------------LISTENER END -------------------------------------------------------------------------



        // Imposta voci testo "Spiegazione Impostazione Nucleo".
        private void impostaSpiegazioneImpostazioneNucleo()
        {
            lblSpiegazioneImpostazioneNucleo.Text = "";
            // TIPOCAMPAGNA picks the closing words: "1" appends the declaration wording, "2" the
            // reminder wording, and any other value leaves the base text alone.
            string tipoC = DataPacket.Dichiarazione.TIPOCAMPAGNA;

            string spiegazione = "In questa pagina si deve impostare il nucleo familiare coinvolto nel sollecito. Il titolare può essere presente o meno. " +
                "Specificare l’esistenza del coniuge e indicare il numero dei figli presenti.";

            if (tipoC == "1")
                spiegazione += "nella dichiarazione.";
            else if (tipoC == "2")
                spiegazione += "nel sollecito.";

            lblSpiegazioneImpostazioneNucleo.Text = spiegazione;
        }

        // Metodo chiamato per l' abilitazione o meno dei controlli.
        public override void abilitaControlli(bool abilitati)
        {
           cbPresenzaTitolare.Enabled = abilitati;
           cbPresenzaConiuge.Enabled = abilitati;

           cmbNumeroFigli.Enabled = abilitati;
        }

        // questo metodo mi permette di eseguire la validazione dei dati all' interno del form e salvare i dati.
        public override bool validaEsalva(bool finestraErrori, UC_Step.TipoSalva tipoSalva)
        {
            // Validation and saving run only outside work states A, T and C; in those states the
            // method returns true without touching data, so navigation can go on.
            if ((DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE != "A") && (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE != "T") &&
                (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE != "C"))
            {
                // Form buttons are disabled through the listeners while validation and saving run,
                // and re-enabled afterwards whatever the outcome.
                notifyAll(UC3_ImpostaNucleo.ABILITA_TASTI_FORM, false);

                listaErroriUC.Clear();

                bool ritorno = true;

                // Validazione dati.
                if (!validaMaschera(finestraErrori))
                {
                    // salva is skipped when validation fails, so a failed validation never writes
                    // the declaration.
                    ritorno = false;
                }
                // Blocco 'else' per evitare il salvataggio altrimenti la finestra errori viene riaperta senza motivo.
                else
                {
                    // Salvataggio dati.
                    if (!salva(tipoSalva))
                        ritorno = false;
                }

                notifyAll(UC3_ImpostaNucleo.ABILITA_TASTI_FORM, true);

                return ritorno;
            }
            else
            {
                return true;
            }
        }

        // metodo che permette di pulire tutti i campi del form.
        public override void clearField()
        {
            cbPresenzaTitolare.Checked = false;
            cbPresenzaConiuge.Checked = false;

            // Index -1 leaves the combo with no selection; validaMaschera then counts no children
            // and skips the children branch.
            cmbNumeroFigli.SelectedIndex = -1;
        }

        // In questo metodo andranno caricati i dati nei campi del form.
        protected override void caricaUC()
        {
            // Abilitazione controlli in base allo stato di lavorazione.
            if ((DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A") || (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T") ||
                (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C"))
            {
                // In states A, T and C the controls are disabled unless ModificaDic allows
                // editing; when it does, their enabled state is left unchanged.
                if (!DataPacket.DichiarazioneReddituale.ModificaDic)
                {
                    abilitaControlli(false);
                }
            }
            else
            {
                // Outside A, T and C everything is enabled here, though inizializza may then
                // disable the spouse box again through coniugeToccabile.
                abilitaControlli(true);
            }

            impostaSpiegazioneImpostazioneNucleo();

            #region POPOLA CMB
            int figli = 0;
            // An empty NumeroFigli yields a combo with only "0"; a non-numeric value would make
            // Int32.Parse throw FormatException.
            if(!string.IsNullOrEmpty(DataPacket.DichiarazioneReddituale.MATRICOLA.NumeroFigli.Valore))
                figli = Int32.Parse(DataPacket.DichiarazioneReddituale.MATRICOLA.NumeroFigli.Valore);

            // Must run before settaFigli, which sets SelectedIndex and needs the items to exist
            // already.
            popolaCmbNumeroFigli(figli);
            #endregion

            #region SETTAGGIO SOGGETTI
            // Setting Checked here can raise CheckedChanged; for the holder box that calls
            // cbPresenzaTitolare_CheckedChanged.
            settaConiuge();

            settaTitolare();

            settaFigli();
            #endregion

            // Popola Lista Familiari Presenti
            popolaListaFamiliariPresenti();
        }

        // in questo metodo andranno inizializzati andranno impostate le cose comuni a tutti gli uc.
        public override void inizializza()
        {
            // Setta colore label
            setLabelColor(Color.Black);
            // Pulisce campi
            clearField();

            // Cntrlla e parametrizza tasto stampa
            abilitaTastoStampa();

            // Carica dati step 1.
            caricaUC();

            // Abilita/Disabilita checkbox coniuge in base ai confini del soggetto selezionato
            if ((DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A") || (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T") ||
                (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C"))
            {

            }
            else
            {
                // After caricaUC has enabled the controls, the spouse box is re-enabled only if
                // coniugeToccabile allows it, so this line overrides abilitaControlli(true) for
                // that box.
                cbPresenzaConiuge.Enabled = DichiarazioniReddituali.BusinessLogicLayer.FunzioniUC.coniugeToccabile(DataPacket.DichiarazioneReddituale);
            }
        }

        // chiamato quando si va avanti, bisogna impostare i visibili del tabcontrol a false o true
        public override bool avanti()
        {
            // Always allows moving on; the checks and saving happen in validaEsalva.
            return true;
        }

        // Setta valore figli
        private void settaFigli()
        {
            // A positive count of children already in the household overwrites FIGLI; with zero,
            // FIGLI keeps its stored value.
            int figli = DataPacket.DichiarazioneReddituale.TotaleFigliDichiarazione();
            if (figli > 0)
            {
                DataPacket.DichiarazioneReddituale.FIGLI = "" + figli;
            }
            if (!string.IsNullOrEmpty(DataPacket.DichiarazioneReddituale.FIGLI))
            {
                // The combo holds "0".."N" at indexes 0..N, so the index equals the number: FIGLI
                // "2" selects item "2". FIGLI must not exceed the items from popolaCmbNumeroFigli,
                // or setting SelectedIndex throws ArgumentOutOfRangeException.
                cmbNumeroFigli.SelectedIndex = Int32.Parse(DataPacket.DichiarazioneReddituale.FIGLI);
            }
            else
            {
                cmbNumeroFigli.SelectedIndex = 0;
            }
        }

        // Setta valore coniuge
        private void settaConiuge()
        {
            // When a spouse is in the household, CON is normalised: "2" stays "2", while any other
            // value, empty included, becomes "1".
            if (DataPacket.DichiarazioneReddituale.EsisteConuige())
            {
                if (DataPacket.DichiarazioneReddituale.CON == "2")
                    DataPacket.DichiarazioneReddituale.CON = "2";
                else if (DataPacket.DichiarazioneReddituale.CON == "1")
                    DataPacket.DichiarazioneReddituale.CON = "1";
                else
                    DataPacket.DichiarazioneReddituale.CON = "1";
            }

            // The box is only ever ticked here, never unticked, so the unchecked state comes from
            // clearField having run first.
            if (!string.IsNullOrEmpty(DataPacket.DichiarazioneReddituale.CON))
            {
                if ((DataPacket.DichiarazioneReddituale.CON == "1") || (DataPacket.DichiarazioneReddituale.CON == "2"))
                {
                    cbPresenzaConiuge.Checked = true;
                }
            }
        }

        // Setta valore Titolare
        private void settaTitolare()
        {
            // An existing holder forces TIT to "S"; without one, TIT keeps whatever the
            // declaration already holds.
            if (DataPacket.DichiarazioneReddituale.EsisteTitolare())
            {
                DataPacket.DichiarazioneReddituale.TIT = "S";
            }

            if (!string.IsNullOrEmpty(DataPacket.DichiarazioneReddituale.TIT))
            {
                if (DataPacket.DichiarazioneReddituale.TIT == "S")
                {
                    cbPresenzaTitolare.Checked = true;
                }
            }
        }

        // Popola numero figli.
        private void popolaCmbNumeroFigli(int maxFigli)
        {
            // Items are rebuilt from scratch: maxFigli 3 gives "0","1","2","3", so each item's
            // index equals its value.
            cmbNumeroFigli.Items.Clear();

            cmbNumeroFigli.Items.Add("0");

            for (int i = 1; i <= maxFigli; i++)
            {
                cmbNumeroFigli.Items.Add("" + i);
            }

            // Visualizza numero componenti.
            if (!string.IsNullOrEmpty(DataPacket.DichiarazioneReddituale.FIGLI))
            {
                // Same rule as in settaFigli: FIGLI is used directly as the index, so it must be a
                // number no higher than maxFigli.
                cmbNumeroFigli.SelectedIndex = Int32.Parse(DataPacket.DichiarazioneReddituale.FIGLI);
            }
            else
            {
                cmbNumeroFigli.SelectedIndex = 0;
            }
        }

        // Popola lista figli,conuge,titolare
        private void popolaListaFamiliariPresenti()
        {
            // The list is cleared first so repeated calls, such as the one at the end of
            // validaMaschera, do not add duplicate rows.
            lstFamiliariGiaPresenti.Items.Clear();

            foreach (DichiarazioniReddituali.BusinessEntityLayer.Soggetto soggetto in DataPacket.DichiarazioneReddituale.Nucleo.COMPONENTIFAMIGLIA)
            {
                // Members with an empty surname are left out of the list.
                if (!string.IsNullOrEmpty(soggetto.COGNOME))
                {
                    // Cell order matches the designer's columns: type, first name, surname, tax
                    // code, campaign type.
                    lstFamiliariGiaPresenti.Items.Add(new ListViewItem(new string[] { codSoggetto2TipoSoggetto(soggetto.TIPOSOGGETTO),
                                                                                  soggetto.NOME,
                                                                                  soggetto.COGNOME,
                                                                                  soggetto.CODICEFISCALE,
                                                                                  soggetto.TIPOCAMPAGNA }));
                }
            }
        }

        // Passa dal codice di tipo soggetto, di va in chiaro
        private string codSoggetto2TipoSoggetto(string codiceSoggetto)
        {
            // Codes other than C, F and T map to an empty string, so their Type column cell stays
            // blank.
            string tipo = "";

            if (codiceSoggetto == "C")
                tipo = "CONIUGE";
            else if (codiceSoggetto == "F")
                tipo = "FIGLIO";
            else if (codiceSoggetto == "T")
                tipo = "TITOLARE";

            return tipo;
        }

        /// <summary>
        /// Attached by the designer and empty; a change of selection only matters when
        /// validaMaschera reads the combo.
        /// </summary>
        private void cmbNumeroFigli_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        // Valida maschera.
        private bool validaMaschera(bool finestraErrori)
        {
            // Works out the wanted household from the controls, adds missing members at once, asks
            // before removing any, then updates the navigation tree; it returns validazione, while
            // persistenza tracks whether every add or remove call succeeded.
            bool validazione = true;

            // Resetta colore labels.
            setLabelColor(Color.Black);

            bool titolare = cbPresenzaTitolare.Checked;
            bool coniuge = cbPresenzaConiuge.Checked;
            bool figli = false;
            if (cmbNumeroFigli.SelectedIndex != -1)
            {
                // Items are digit strings, so the parse succeeds; only a selection above "0"
                // counts as having children.
                if (int.Parse(cmbNumeroFigli.SelectedItem.ToString()) > 0)
                {
                    figli = true;
                }
            }

            bool persistenza = true;

            // Se non ci sono titolare, coniuge né figli la validazione fallisce.
            if ((!titolare) && (!coniuge) && (!figli))
            {
                if (!titolare)
                {
                    cbPresenzaTitolare.ForeColor = Color.Red;
                }
                if (!coniuge)
                {
                    cbPresenzaConiuge.ForeColor = Color.Red;
                }
                if (!figli)
                {
                    lblNumeroFigli.ForeColor = Color.Red;
                }

                listaErroriUC.Add("0008 Si deve selezionare almeno un soggetto.");
                validazione = false;
                persistenza = false;

                // Apri finestra errori.
                if (finestraErrori)
                {
                    if (listaErroriUC.Count > 0)
                    {
                        // The error window shows the whole listaErroriUC and is modal, so the
                        // method waits until the user closes it.
                        ErroriUC error = new ErroriUC();

                        error.ListaErrori = listaErroriUC;
                        error.caricaErrori();
                        if (error.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            error.Close();
                    }
                }
            }

            #region TITOLARE, CONIUGE, FIGLI

            // Positive after the children check means children to add, negative means fewer
            // children were chosen than exist; removals are only gathered into messaggio here and
            // carried out after confirmation.
            int figliToDelete = 0;
            string messaggio = "";
            bool deleteTitolare = false;
            bool deleteConiuge = false;
            if (validazione)
            {

                // Titolare check
                if (titolare)
                {
                    // TIT is set to "S" whenever the box is ticked; a new holder record is built
                    // only if none exists yet.
                    DataPacket.DichiarazioneReddituale.TIT = "S";

                    if (!DataPacket.DichiarazioneReddituale.EsisteTitolare())
                    {
                        Soggetto soggetto = new Soggetto();

                        soggetto.MATRICOLA = DataPacket.DichiarazioneReddituale.MATRICOLA.MatricolaCompleta;
                        soggetto.TIPOSOGGETTO = "T";
                        soggetto.ANNOCAMPAGNA = DataPacket.DichiarazioneReddituale.ANNOCAMPAGNA;
                        soggetto.TIPOCAMPAGNA = DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA;
                        soggetto.CODICEFISCALE = DataPacket.DichiarazioneReddituale.MATRICOLA.CodiceFiscale.Valore;

                        // The new member gets its income list from ID_RIGHI, filtered by the
                        // self-employment flag of the MATRICOLA.
                        DataSet ds = DichiarazioniReddituali.BusinessEntityLayer.Soggetto.recuperaElencoRedditi(DataPacket.DichiarazioneReddituale.ID_RIGHI);
                        soggetto.ValorizzaElencoRedditi(ds, DataPacket.DichiarazioneReddituale.MATRICOLA.FlagLavoroAutonomo.Key.ToString());

                        // Se anche solo un salvataggio non va a buon fine il booleano è false
                        if (!DataPacket.DichiarazioneReddituale.AggiungiComponenteANucleo(soggetto, false))
                        {
                            persistenza = false;
                            validazione = false;
                        }

                        if (persistenza)
                        {
                            // The navigation node is added only if the household add succeeded; a
                            // failed nav add clears persistenza but not validazione.
                            persistenza &= Program.GestoreNav_ACQ.aggiungiSogToNav("T", false,true,0); 
                        }
                    }
                }
                else if (!titolare)
                {
                    // An unticked box with an existing holder only schedules removal; TIT becomes
                    // "N" at once, even before the user confirms.
                    if (DataPacket.DichiarazioneReddituale.EsisteTitolare() == true)
                    {
                        deleteTitolare = true;
                        messaggio += "-Titolare\n";
                    }

                    DataPacket.DichiarazioneReddituale.TIT = "N";
                }

                // Coniuge check
                if ((coniuge) && (validazione != false))
                {
                    // Keeps "2" and sets any other value to "1"; this block is skipped once a
                    // holder add has failed.
                    if (DataPacket.DichiarazioneReddituale.CON == "2")
                        DataPacket.DichiarazioneReddituale.CON = "2";
                    else
                        DataPacket.DichiarazioneReddituale.CON = "1";

                    if (!DataPacket.DichiarazioneReddituale.EsisteConuige())
                    {
                        Soggetto soggetto = new Soggetto();

                        soggetto.MATRICOLA = DataPacket.DichiarazioneReddituale.MATRICOLA.MatricolaCompleta;
                        soggetto.TIPOSOGGETTO = "C";
                        soggetto.ANNOCAMPAGNA = DataPacket.DichiarazioneReddituale.ANNOCAMPAGNA;
                        soggetto.TIPOCAMPAGNA = DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA;

                        DataSet ds = DichiarazioniReddituali.BusinessEntityLayer.Soggetto.recuperaElencoRedditi(DataPacket.DichiarazioneReddituale.ID_RIGHI);
                        soggetto.ValorizzaElencoRedditi(ds, DataPacket.DichiarazioneReddituale.MATRICOLA.FlagLavoroAutonomo.Key.ToString());

                        // Se anche solo un salvataggio non va a buon fine il booleano è false
                        if (!DataPacket.DichiarazioneReddituale.AggiungiComponenteANucleo(soggetto, false))
                        {
                            persistenza = false;
                            validazione = false;
                        }

                        if (persistenza)
                        {
                            persistenza &= Program.GestoreNav_ACQ.aggiungiSogToNav("C", false,true,0);
                        }
                    }
                }
                else if (!coniuge)
                {
                    // Without the spouse, CON becomes "0" and an existing spouse is scheduled for
                    // removal, but only while validation still holds.
                    if (validazione)
                    {
                        if (DataPacket.DichiarazioneReddituale.EsisteConuige() == true)
                        {
                            deleteConiuge = true;
                            messaggio += "-Coniuge\n";
                        }

                        DataPacket.DichiarazioneReddituale.CON = "0";
                    }
                }

                // Figli check.

                if (cmbNumeroFigli.SelectedIndex != -1)
                {
                    if (validazione)
                    {
                        // FIGLI takes the selected number before any children are added or
                        // removed.
                        DataPacket.DichiarazioneReddituale.FIGLI = cmbNumeroFigli.SelectedItem.ToString();

                        int figliDaInserire = Int32.Parse(cmbNumeroFigli.SelectedItem.ToString());
                        // Figli nel nucleo
                        int figliNelNucleo = DataPacket.DichiarazioneReddituale.TotaleFigliDichiarazione();

                        // Example: 3 selected with 1 in the household gives 2, so two child
                        // records are created and added; 2 selected with 3 present gives -1 and
                        // appends the F010 message for the confirmation popup.
                        figliToDelete = figliDaInserire - figliNelNucleo;
                        if (figliToDelete > 0)
                        {
                            // Each child added runs its own income query and nav add; one failure
                            // clears persistenza, so later iterations still add to the household
                            // but skip the nav add.
                            for (int i = 0; i < figliToDelete; i++)
                            {
                                Soggetto soggetto = new Soggetto();

                                soggetto.MATRICOLA = DataPacket.DichiarazioneReddituale.MATRICOLA.MatricolaCompleta;
                                soggetto.TIPOSOGGETTO = "F";
                                soggetto.ANNOCAMPAGNA = DataPacket.DichiarazioneReddituale.ANNOCAMPAGNA;
                                soggetto.TIPOCAMPAGNA = DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA;

                                DataSet ds = DichiarazioniReddituali.BusinessEntityLayer.Soggetto.recuperaElencoRedditi(DataPacket.DichiarazioneReddituale.ID_RIGHI);
                                soggetto.ValorizzaElencoRedditi(ds, DataPacket.DichiarazioneReddituale.MATRICOLA.FlagLavoroAutonomo.Key.ToString());

                                // Se anche solo un salvataggio non va a buon fine il booleano è false
                                if (!DataPacket.DichiarazioneReddituale.AggiungiComponenteANucleo(soggetto, false))
                                {
                                    persistenza = false;
                                    validazione = false;
                                }

                                if (persistenza)
                                {
                                    persistenza &= Program.GestoreNav_ACQ.aggiungiSogToNav("F", false,true,0);
                                }
                            }
                        }
                        else if (figliToDelete < 0)
                        {
                            messaggio += Program.ErroriEsiti.ListaEsiti["F010"].ToString();
                        }
                    }
                }

                // The confirmation popup appears only if something is to be removed and nothing
                // has failed so far; additions made above are not undone if the user answers No.
                if (deleteTitolare || deleteConiuge || figliToDelete < 0)
                {
                    if (validazione)
                    {
                        // popup
                        string messaggioPopUp = "Attenzione i seguenti componenti saranno rimossi:\n" +
                                                messaggio +
                                                "Procedere?";

                        if (MessageBox.Show(messaggioPopUp, "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (deleteTitolare)
                            {
                                Soggetto titolareRemove = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare();

                                if (titolareRemove != null)
                                {
                                    // Removing the holder also removes the declaration's contacts;
                                    // validazione is then set to the combined result of both
                                    // calls.
                                    persistenza &= titolareRemove.CancellaSoggetto();

                                    // Rimuovi contatti
                                    persistenza &= DichiarazioniReddituali.BusinessLogicLayer.FunzioniUC.rimuoviContatti(DataPacket.DichiarazioneReddituale);

                                    validazione = persistenza;
                                }

                                // The declaration is updated and the nav node removed even when
                                // getTitolare returns null.
                                DataPacket.DichiarazioneReddituale.TIT = "N";
                                DataPacket.DichiarazioneReddituale.EliminaTitolareDaDichiarazione();

                                if (!Program.GestoreNav_ACQ.rimuoviSogFromNav("T", false))
                                {
                                    persistenza = false;
                                    validazione = false;
                                }
                            }
                            if (deleteConiuge)
                            {
                                Soggetto coniugeRemove = DataPacket.DichiarazioneReddituale.Nucleo.getConiuge();

                                if (coniugeRemove != null)
                                {
                                    persistenza &= coniugeRemove.CancellaSoggetto();
                                    validazione = persistenza;
                                }

                                DataPacket.DichiarazioneReddituale.CON = "0";
                                DataPacket.DichiarazioneReddituale.EliminaConiugeDaDichiarazione();

                                if (!Program.GestoreNav_ACQ.rimuoviSogFromNav("C", false))
                                {
                                    persistenza = false;
                                    validazione = false;
                                }
                            }
                            if (figliToDelete < 0)
                            {
                                // With fewer children chosen, every member of type F is cancelled,
                                // not just the surplus: 2 chosen out of 3 removes all three.
                                foreach (Soggetto soggetto in DataPacket.DichiarazioneReddituale.Nucleo.COMPONENTIFAMIGLIA)
                                {
                                    if (soggetto.TIPOSOGGETTO == "F")
                                    {
                                        persistenza &= soggetto.CancellaSoggetto();
                                        validazione &= persistenza;
                                    }
                                }
                                DataPacket.DichiarazioneReddituale.EliminaComponenteDaDichiarazione("F");

                                // After a successful nav removal the count goes back to zero, so
                                // the user picks the number again and the next run adds the
                                // children anew.
                                if (Program.GestoreNav_ACQ.rimuoviSogFromNav("F", false))
                                {
                                    DataPacket.DichiarazioneReddituale.FIGLI = "0";
                                    cmbNumeroFigli.SelectedIndex = 0;
                                }
                                else
                                {
                                    persistenza = false;
                                    validazione = false;
                                }
                            }
                        }
                        else
                        {
                            // Answering No leaves the removals undone and fails both flags, so the
                            // step does not advance.
                            persistenza = false;
                            validazione = false;
                        }
                    }
                }
            }
            #endregion

            if (!persistenza)
            {
                // The generic 0801 message is shown only when no specific error was recorded, so
                // the 0008 case does not produce two messages.
                if (listaErroriUC.Count == 0)
                {
                    MessageBox.Show("Nucleo non impostato correttamente. (Codice 0801)", "ATTENZIONE",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Arrivato qui la gestione deltanav navigabile è completata o dovrebbe esserlo :)
            
            // Ordinare albero
            DataPacket.DichiarazioneReddituale.Nucleo.OrdinaComponenti();
            // Ordinare navigazione
            Program.GestoreNav_ACQ.ordinaNucleoFamNav();

            // Colora anche il nucleo familiare a seconda del booleano persistenza raggiunto fin qui.
            Navigazione navNucleo = Program.GestoreNav_ACQ.getNucleoFamNav();
            // Reached on both success and failure: the household is reordered and every member
            // node is made navigable or not according to persistenza.
            if (navNucleo != null)
            {
                foreach (Navigazione currNav in navNucleo.Figlio)
                {
                    // Abilita/disabilita il nodo
                    if (!persistenza)
                    {
                        currNav.IsNavigabile = false;
                    }
                    else if (persistenza)
                    {
                        currNav.IsNavigabile = true;
                    }
                    

                    // Child nodes with image value 2 are set to 0 on every run, whatever
                    // persistenza is.
                    if (currNav.image == 2)
                    {
                        currNav.image = 0;
                    }
                }
            }

            // ImpostaTreeView
            Program.GestoreNav_ACQ.impostaTreeViewDaNavigazione(Program.GestoreNav_ACQ.Tree, null, Program.GestoreNav_ACQ.ElencoNavigazione, true);

            // Ripopola lista items familiari
            popolaListaFamiliariPresenti();

            return validazione;
        }

        // Metodo per il salvataggio dei dati all' interno del form
        private bool salva(TipoSalva tipoSalva)
        {
            // SalvaDichiarazione is called with the current FASEDICHIARAZIONE; a result of 1 leads
            // to the F017 error and false, while any other value counts as success.
            bool ritorno = true;

            // salva dichiarazione reddituale
            int esitodb = DataPacket.DichiarazioneReddituale.SalvaDichiarazione(DataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE);
            if (esitodb != 1)
            {
                // The success message appears only for an explicit save; other TipoSalva values
                // save without a message.
                if (tipoSalva == TipoSalva.SALVA)
                {
                    MessageBox.Show("Salvataggio Riuscito!", "ATTENZIONE",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Setta fase su menu
                DataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE = "M";
            }
            else
            {
                MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F017"].ToString() ,"ATTENZIONE",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                ritorno = false;
            }

            return ritorno;
        }

        // Metodo per cambiare colore delle labels.
        public void setLabelColor(Color color)
        {
            // Resets, or marks red, the three captions that validaMaschera highlights when nobody
            // is selected.
            this.cbPresenzaTitolare.ForeColor = color;
            this.cbPresenzaConiuge.ForeColor = color;
            this.lblNumeroFigli.ForeColor = color;
        }

        private void abilitaTastoStampa()
        { 
            // The print button is enabled through the listeners in states A, T and C and disabled
            // otherwise; no button is touched directly here.
            if ((DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A") || (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T") ||
                (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C"))
            {
                notifyAll(ENABLE_TASTO_STAMPA, true);
            }
            else
            {
                notifyAll(ENABLE_TASTO_STAMPA, false);
            }
        }

        /// <summary>
        /// Evento cbPresenzaTitolare : se il titolare viene deselezionato, l'abilitazione del coniuge
        /// dipende dalla possibilità di modificare il coniuge nella dichiarazione.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPresenzaTitolare_CheckedChanged(object sender, EventArgs e)
        {
            // Only unticking matters here: ticking the holder again leaves the spouse box as it
            // is, and in states A, T and C nothing changes.
            if ((DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE != "A") && (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE != "T") &&
                (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE != "C"))
            {
                if (!cbPresenzaTitolare.Checked)
                {
                    cbPresenzaConiuge.Enabled = DichiarazioniReddituali.BusinessLogicLayer.FunzioniUC.coniugeToccabile(DataPacket.DichiarazioneReddituale);
                }
            }
        }
    }
}
