/*
 * Drives the confirmation step of a wizard: it shows a summary of the declaration and its family
 * members, runs formal checks, and on confirmation saves the declaration with state "A" and
 * triggers printing. It never touches host buttons directly; instead it raises string-keyed events
 * through notifyAll to the registered UC_ConfermaListener objects, which enable or disable
 * controls. The usual order is inizializza (print button, then summary), then controllaDic
 * (section and formal checks, enabling convalida on success), then validaEsalva (save). State is
 * shared through DataPacket.DichiarazioneReddituale, whose FLAGSTATOLAVORAZIONE value drives most
 * branches.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using static DichiarazioniReddituali.BusinessEntityLayer.EseguiControlli;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    public partial class UC5_Conferma : UC_Step
    {
        #region Azioni sui Listener
        /// <summary>
        /// Event keys passed as the tipo argument of notifyUC_Conferma; the code below pairs the
        /// ABILITA_ and ENABLE_ keys with a bool, LBL_FASE with label text and STAMPA_DIC with an
        /// empty string.
        /// </summary>
        public const string LBL_STATUS = "LBL_STATUS";
        public const string ABILITA_TASTI_FORM = "ABILITA_TASTI_FORM";
        public const string ABILITA_TASTO_CONVALIDA = "ABILITA_TASTO_CONVALIDA";
        public const string ABILITA_TASTO_CONTROLLA = "ABILITA_TASTO_CONTROLLA";
        public const string ENABLE_TASTO_STAMPA = "ENABLE_TASTO_STAMPA";
        public const string LBL_FASE = "LBL_FASE";
        public const string STAMPA_DIC = "STAMPA_DIC";
        public const string ENABLE_RIMUOVI_FAM = "ENABLE_RIMUOVI_FAM";
        #endregion

        /// <summary>
        /// Receivers of notifyAll, kept in registration order; both constructors create the list,
        /// so events raised before any registration simply reach no one.
        /// </summary>
        private List<UC_ConfermaListener> listeners;

        /// <summary>
        /// This constructor leaves DataPacket unassigned, yet every step method reads
        /// DataPacket.DichiarazioneReddituale, so the packet must be set before inizializza,
        /// controllaDic or validaEsalva runs.
        /// </summary>
        public UC5_Conferma() {
            InitializeComponent();
            listeners = new List<UC_ConfermaListener>();
        }
        public UC5_Conferma(DataPacketDir.DataPacket dataPacket)
        {
            InitializeComponent();
            this.DataPacket = dataPacket;
            listeners = new List<UC_ConfermaListener>();
        }

        //----------------------------------------------------------------------------------------------
        public override string NomeStep
        {
            get { return "Conferma"; }
        }

        //---------------------------------------------------------------------
        public void addUC_ConfermaListener(UC_ConfermaListener lis) {
            // Duplicate registrations are ignored, so each listener receives each event only once.
            if (!listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }
        //---------------------------------------------------------------------
        private void notifyAll(string tipo, object par) {
            // Listeners are called synchronously in registration order, and an exception from one
            // stops delivery to those after it.
            foreach (UC_ConfermaListener list in listeners) {
                list.notifyUC_Conferma(tipo, par);
            }
        }
        //-----------------------------------------------------------------------------------------------------------------------------
        public override bool validaEsalva(bool finestraErrori, TipoSalva tipoSalva)
        {
            // A declaration already in state "A" is accepted as it is: nothing is saved, no
            // message is shown and none of the button notifications below are sent.
            if (this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A")
            {
                return true;
            }
            // Form buttons stay disabled for the whole operation and are re-enabled at the end on
            // every path past the early return, whether the save succeeds or fails.
            notifyAll(ABILITA_TASTI_FORM, false);
            bool ret = true;

            // State "T" only shows the F013 message; nothing is saved and ret stays true.
            if (this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T")
            {
                if (MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F013"].ToString(), "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                { }
            }
            else
            {
                // The state is set to "A" before saving and the previous state and date are
                // restored in memory if the save fails.
                var statoPrecedente = this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE;
                var dataPrecedente = this.DataPacket.DichiarazioneReddituale.DATAACQUISIZIONE;
                this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE = "A";
                // The acquisition date is stored as text in the current culture's default DateTime
                // format.
                this.DataPacket.DichiarazioneReddituale.DATAACQUISIZIONE = DateTime.Now.ToString();
                // ret starts as true, so this line just takes the result of salva.
                ret &= salva(tipoSalva);
                if (ret)
                {
                    // Clearing ModificaDic makes caricaUC keep the controls locked for this
                    // declaration, which is now in state "A".
                    this.DataPacket.DichiarazioneReddituale.ModificaDic = false;
                    notifyAll(LBL_FASE, "Dichiarazione Acquisita");
                    //simula la preparazione della stampa oltretutto non è previsto nessun ritorno su questa
                    panPreparazioneStampa.Left = panPreparazioneStampa.Parent.Width / 2 - panPreparazioneStampa.Width / 2;
                    // With the designer sizes, the parent panel1 is 808x542 and this panel is
                    // 569x57, so integer division gives Left 404-284=120 (previous line) and Top
                    // 271-28=243.
                    panPreparazioneStampa.Top = panPreparazioneStampa.Parent.Height / 2 - panPreparazioneStampa.Height / 2;
                    panPreparazioneStampa.Visible = true;

                    // Listeners handle STAMPA_DIC synchronously, so the panel is visible only
                    // while their handlers run and is hidden as soon as notifyAll returns.
                    notifyAll(STAMPA_DIC, "");
                    panPreparazioneStampa.Visible = false;
                }
                else
                {
                    this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE = statoPrecedente;
                    this.DataPacket.DichiarazioneReddituale.DATAACQUISIZIONE = dataPrecedente;
                }
            }
            // The convalida button is disabled after every attempt, so controllaDic must run again
            // before the next confirmation.
            notifyAll(ABILITA_TASTO_CONVALIDA, false);
            notifyAll(ABILITA_TASTI_FORM, true);

            return ret;
        }
        //---------------------------------------------------------------------------------------------
        public override bool avanti()
        {
            // This step never blocks moving forward.
            return true;
        }
        //---------------------------------------------------------------------------------------------------------------------
        public override void clearField()
        {
        }
        //---------------------------------------------------------------------
        public override void abilitaControlli(bool abilitati)
        {
        }

        //-------------------------------------------------------------------
        protected override void caricaUC() {
            // In states "A", "T" and "C" the controls are locked unless ModificaDic is set; in any
            // other state they are unlocked only when ModificaDic is set and otherwise left as
            // they are.
            if (this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A" || this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                //Solo se non si desidera modificare la dichiarazione in questa situazione non vengono abilitati i campi
                if (!this.DataPacket.DichiarazioneReddituale.ModificaDic)
                    this.abilitaControlli(false);
            }
            else
            { 
                //Se non è stata ancora confermata e si vuole modificare vengono abilitati i campi
                if(this.DataPacket.DichiarazioneReddituale.ModificaDic)
                    this.abilitaControlli(true); }
            // The summary is rebuilt on every load, whichever branch ran above.
            CaricaRiepilogo();
        }
        //---------------------------------------------------------------------------------------------
        public override void inizializza()
        {
            // The print button is set from the current state before the summary is built;
            // CaricaRiepilogo may then also toggle the controlla button.
            abilitaTastoStampa();
            caricaUC();
        }

        //---------------------------------------------------------------------
        public bool controllaDic()
        {
            notifyAll(ABILITA_TASTI_FORM, false);
            bool ret = true;
            
            // A null result or a node tagged "CNF" counts as all required sections being
            // validated; any other node is reported by its trimmed Nome, and the formal checks are
            // skipped.
            Navigazione navMancanti = Program.GestoreNav_ACQ.controllaNavValide();
            if (navMancanti == null || navMancanti.TAGNODO == "CNF")
            {
                // The convalida button is enabled only when controllaDati returns true.
                if (controllaDati())
                    notifyAll(ABILITA_TASTO_CONVALIDA, true);
                else
                {
                    MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F014"].ToString(), "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ret = false;
                }
            }
            else
            {
                string nomeSezMan = navMancanti.Nome.Trim();
                string messaggioSezMan = "La scheda " + nomeSezMan + " NON è stata validata!";
                MessageBox.Show(messaggioSezMan, "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = false;
            }
            
            notifyAll(ABILITA_TASTI_FORM, true);
            // Removing family members is disabled after every check, whatever its outcome.
            notifyAll(ENABLE_RIMUOVI_FAM, false);

            if (!ret)
            {
                notifyAll(ABILITA_TASTO_CONVALIDA, false);
            }

            return ret;
        }

        //---------------------------------------------------------------------
        private bool controllaDati()
        {
            bool ret = true;

            // Earlier rows and the global Program.Errori text are cleared before each run, so the
            // list shows only this run's results.
            this.lstErrori.Items.Clear();
            Program.Errori = "";

            //per i controlli formali viene utilizzata stessa procedura dell'invio elettronico
            List<Entry> listecontrolli = new List<Entry>();

            Soggetto coniuge = DataPacket.DichiarazioneReddituale.Nucleo.getConiuge();
            // Because && short-circuits, the F016 question is asked only for a type "1"
            // declaration whose spouse has type "C" and declaration type "3"; any answer other
            // than Yes returns false before any check runs, leaving the error list empty.
            if (DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE == "1" &&
                coniuge != null && coniuge.TIPOSOGGETTO == "C" &&
                coniuge.TIPODICHIARAZIONE == "3" && 
                MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F016"].ToString(), "ATTENZIONE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;

            // The "VERSIONE" parameter for the declaration's campaign type and year is passed to
            // the checker as the campaign version.
            string campagnaCorrente = Program.DATISISTEMA.GetParametro(DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA, DataPacket.DichiarazioneReddituale.ANNOCAMPAGNA, "VERSIONE").Valore;

            //una volta eseguito i controlli viene passato l'errore_fatale = true
            ControllaDichiarazione_NEW.controlloFormanleDichiarazione(listecontrolli, DataPacket.DichiarazioneReddituale,
                            campagnaCorrente,
                            true, "XML");

            // Each entry becomes one row whose first, 24-pixel column holds only ImageIndex 0
            // while the Messaggio column holds "Valore - err"; a single entry is enough to fail
            // the check.
            if (listecontrolli.Count > 0)
            {
                for (int i = 0; i < listecontrolli.Count; i++)
                {
                    ListViewItem Item = new ListViewItem();
                    Item.ImageIndex = 0;
                    Item.SubItems.Add(listecontrolli[i].Valore + " - " + listecontrolli[i].err);
                    lstErrori.Items.Add(Item);
                }
                return false; //stare attenti perchè non tutti i messaggi di errore vengono ritoranti
            }
            else
                MessageBox.Show("Dichiarazione corretta!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Information);

            //controllo di tipo 'A' - Avviso ma lo scarta tranquillamente
            DataPacket.DichiarazioneReddituale.ControllaAvvisiNucleo();
            // Warnings from ControllaAvvisiNucleo are listed after the success message but never
            // change ret, so a declaration with only warnings still passes.
            for (int i = 0; i < DataPacket.DichiarazioneReddituale._listaAvvisi.Count; i++)
            {
                ListViewItem Item = new ListViewItem();
                Item.ImageIndex = 0;
                Item.SubItems.Add(DataPacket.DichiarazioneReddituale._listaAvvisi[i].err);
                lstErrori.Items.Add(Item);
            }

            return ret;
        }

        //------------------------------------------------------------------------
        private void CaricaRiepilogo()
        {
            lstBoxRiepilogo.Items.Clear();

            // An annulled declaration (FLAGANNULLATA "S") gets a single summary line and a
            // disabled controlla button, and no further summary is built.
            if (this.DataPacket.DichiarazioneReddituale.FLAGANNULLATA == "S")
            {
                lstBoxRiepilogo.Items.Add("La dichiarazione è stata annullata.");
                notifyAll(ABILITA_TASTO_CONTROLLA, false);
                return;
            }
            else
            {
                notifyAll(ABILITA_TASTO_CONTROLLA, true);
            }
            
            string tipoDic = DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE;
            string info = "Tipo dichiarazione: " + TipoDichiarazione.DecodificaTipoDichiarazione(tipoDic).ToLower();

            if (tipoDic == "4" || tipoDic == "5")
            {
                //solo se il tipo dichiarazione è ISEEp (minorenne o imprnditore agricolo) viene aggiunta la data evento dopo il tipo di dichiarazione
                Soggetto titolareIsee = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare();
                string dataeventoIsee = titolareIsee.DATAEVENTO;
                if (!string.IsNullOrEmpty(dataeventoIsee))
                {
                    //viene convertita la data evento
                    int anno = 0, mese = 0, giorno = 0;
                    // Strings of 8 characters or containing 'T' are read as year at positions 0-3,
                    // month at 4-5 and day at 6-7; any other string is read as day at 0-1, month
                    // at 3-4 and year at 6-9, skipping the separators.
                    if (dataeventoIsee.Length == 8 || dataeventoIsee.Contains('T'))
                    {
                        //è stato effettuato il parsing dei campi in FHService e come formato restituisce sia T sia 8 carratteri a secodna dalla loro provenuienza
                        anno = Int32.Parse(dataeventoIsee.Substring(0, 4));
                        mese = Int32.Parse(dataeventoIsee.Substring(4, 2));
                        giorno = Int32.Parse(dataeventoIsee.Substring(6, 2));
                    }
                    else
                    { 	//10 caratteri
                        anno = Int32.Parse(dataeventoIsee.Substring(6, 4));
                        mese = Int32.Parse(dataeventoIsee.Substring(3, 2));
                        giorno = Int32.Parse(dataeventoIsee.Substring(0, 2));
                    }

                    // The parts are rebuilt into a DateTime, round-tripped through ToString and
                    // Parse in the current culture, and then shown as dd/MM/yyyy with the
                    // installed UI culture.
                    dataeventoIsee = new DateTime(anno, mese, giorno).ToString();
                    DateTime data = DateTime.Parse(dataeventoIsee);

                    info += " - Data evento: " + data.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InstalledUICulture);

                }
            }

            /*TOTALE COMPONENTI DICHIARAZIONE*/
            lstBoxRiepilogo.Items.Add(info);
            // The component count is listed only for declaration type "1".
            if (DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE == "1")
            {
                lstBoxRiepilogo.Items.Add("Totale componenti dichiarazione: " + Convert.ToString(DataPacket.DichiarazioneReddituale.TotaleComponentiDichiarazione()));
            }

            string redditi = string.Empty;
            string asseverati = "Non asseverati";
            // indice counts only children (type "F"), so the first child gets description index 0
            // and the second gets 1, even when the holder or spouse come between them in the list.
            int indice = 0;
            foreach (Soggetto itSog in DataPacket.DichiarazioneReddituale.Nucleo.COMPONENTIFAMIGLIA)
            {
                redditi = string.Empty;
                // asseverati is reset from DOCUMENTATO for every member, so one member's status
                // never carries over to the next.
                if (itSog.DOCUMENTATO == "1")
                {
                    asseverati = "Asseverati";
                }
                else
                {
                    asseverati = "Non asseverati";
                }

                if (itSog.ESCLUSODICHIARAZIONE)
                    redditi = " -- Componente escluso dalla dichiarazione ";

                // Members whose TIPOSOGGETTO is not "T", "C" or "F" get no summary line.
                if (itSog.TIPOSOGGETTO == "T")
                {
                    // The holder line never gets the exclusion suffix, and its total is listed for
                    // declaration type "1" whether or not the holder is excluded.
                    lstBoxRiepilogo.Items.Add(" - titolare: " + itSog.CODICEFISCALE);
                    if (itSog.TIPODICHIARAZIONE == "1")
                    {
                        if (itSog.DOCUMENTATO == "1")
                        {
                            asseverati = "asseverati";
                        }
                        // The total adds CalcolaTotaleImporti(false) and CalcolaTotaleEsteri and
                        // uses the "n" format, so 1234.5 prints as 1,234.50 under an en-US
                        // culture.
                        lstBoxRiepilogo.Items.Add("     - Totale redditi dichiarati: " + String.Format("{0:n}", itSog.CalcolaTotaleImporti(false) + itSog.CalcolaTotaleEsteri()) + " - "+asseverati);
                    }
                }
                else if (itSog.TIPOSOGGETTO == "C")
                {
                    lstBoxRiepilogo.Items.Add(" - Coniuge : " + itSog.CODICEFISCALE + redditi);
                    // Spouse and children show a total only when their declaration type is "1" and
                    // they are not excluded.
                    if (itSog.TIPODICHIARAZIONE == "1" && !itSog.ESCLUSODICHIARAZIONE)
                    {
                        lstBoxRiepilogo.Items.Add("     - Totale redditi dichiarati: " + String.Format("{0:n}", itSog.CalcolaTotaleImporti(false) + itSog.CalcolaTotaleEsteri())+ " - " + asseverati);
                    }
                }
                else if (itSog.TIPOSOGGETTO == "F")
                {
                    lstBoxRiepilogo.Items.Add(" - " + TipoSoggetto.GetDescFiglioInBaseAIndice(indice) + " : " + itSog.CODICEFISCALE + redditi);
                    if (itSog.TIPODICHIARAZIONE == "1" && !itSog.ESCLUSODICHIARAZIONE)
                    {
                        lstBoxRiepilogo.Items.Add("     - Totale redditi dichiarati: " + String.Format("{0:n}", itSog.CalcolaTotaleImporti(false) + itSog.CalcolaTotaleEsteri()) + " - " + asseverati);
                    }
                    indice++;
                }
            }
        }

        //-------------------------------------------------------------------
        private void abilitaTastoStampa()
        {

            // Printing is allowed only in states "A", "T" or "C", the same set that locks the
            // controls in caricaUC.
            if ( this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A" || this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || this.DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                notifyAll(ENABLE_TASTO_STAMPA, true);
            }
            else
            {
                notifyAll(ENABLE_TASTO_STAMPA, false);
            }
        }

        //------------------------------------------------------------------------------------
        private bool salva(TipoSalva tipoSalva)
        {
            bool ret = true;
            // SalvaDichiarazione receives the phase that was in effect before this save; a result
            // of 1 counts as failure and any other value as success.
            int esitoSave = this.DataPacket.DichiarazioneReddituale.SalvaDichiarazione(this.DataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE);
            if (esitoSave != 1) {
                // The success message appears only for TipoSalva.SALVA, so other kinds of save
                // succeed silently.
                if (tipoSalva == TipoSalva.SALVA)
                {
                    MessageBox.Show("Salvataggio Riuscito!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                //solo dopo aver salvato viene impostata la fase di modifica
                this.DataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE = "M";
            }
            else
            {
                // On failure FASEDICHIARAZIONE is left unchanged and the caller gets false, which
                // makes validaEsalva restore the previous state and date.
                MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F017"].ToString(), "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = false;
            }
            return ret;
        }
    }
} 
