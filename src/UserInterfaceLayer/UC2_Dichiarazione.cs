/*
 * Lets the user pick the declaration type (normal or one of three short ones), the event date for
 * short types, and, for a death declaration, who is declaring. inizializza resets the controls and
 * then refills them from DataPacket.DichiarazioneReddituale. validaEsalva checks the form and,
 * only if it passes, salva writes the choices back, rebuilds the household navigation when the
 * type changed, and saves. Declarations in state A, T or C count as locked throughout. Registered
 * listeners receive string-keyed notifications, and a new matricola from the first step clears the
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    /// <summary>
    /// UC2_Dichiarazione è una classe che implementa il secondo step del processo di inserimento di una dichiarazione, tramite il wizard. Specializza
    /// lo Step fornendo una sua implementazione grafica
    /// </summary>
    public partial class UC2_Dichiarazione : UC_Step, UC_MatricolaListener
    {
        /// <summary>
        /// Proprietà che ha il nome dello step del processo
        /// </summary>
        public override string NomeStep { get { return "Tipo di Dichiarazione"; } }

        /// <summary>
        /// Notification keys sent to listeners: LBL_STATUS carries the first validation error text,
        /// ABILITA_TASTI_FORM a bool that is false while validating and saving, and
        /// ENABLE_TASTO_STAMPA the locked state.
        /// </summary>
        public const string LBL_STATUS = "LBL_STATUS";
        public const string ABILITA_TASTI_FORM = "ABILITA_TASTI_FORM";
        public const string ENABLE_TASTO_STAMPA = "ENABLE_TASTO_STAMPA";

        /// <summary>
        /// Codici TIPODICHIARAZIONE nell'ordine delle voci di cmbTipoDichDichiarante.
        /// </summary>
        private static readonly string[] TIPI_DICHIARAZIONE = { TipoDichiarazione.NORMALE, TipoDichiarazione.BREVE_DI_RINUNCIA, TipoDichiarazione.BREVE_DI_DECESSO, TipoDichiarazione.BREVE_ESPATRIO };

        /// <summary>
        /// Codici TIPODICHIARANTE nell'ordine delle voci di cmbTipoSoggDichiarante.
        /// </summary>
        private static readonly string[] TIPI_DICHIARANTE = { "C", "F", "A" };

        /// <summary>
        /// Filled by addUC_DichiarazioneListener without duplicates; notifyAll calls them
        /// synchronously in registration order.
        /// </summary>
        private List<UC_DichiarazioneListener> listeners = new List<UC_DichiarazioneListener>();
        /// <summary>
        /// Holds "code + message" strings from the last validation; it is cleared at each
        /// validaEsalva and handed as-is to the ErroriUC dialog.
        /// </summary>
        private List<string> listaErroriUC = new List<string>();

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public UC2_Dichiarazione()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Costruttore di Inizializzazione
        /// </summary>
        /// <param name="dichiarazione">Reference della Dichiarazione</param>
        public UC2_Dichiarazione(DataPacket dataPacket)
        {
            InitializeComponent();
            // Loading, lock checks and saving all read DataPacket, so a control built with the
            // parameterless constructor needs it set before inizializza or validaEsalva.
            this.DataPacket = dataPacket;
        }
        /// <summary>
        /// RIedefinizione del metodo virtuale. Ok per questo step.
        /// </summary>
        public override bool validaEsalva(bool finestraErrori, TipoSalva tipoSalva)
        {
            // Declarations in state A, T or C are read-only here: nothing is checked or written.
            if (bloccata())
            {
                // Reporting success lets the wizard move on from a locked declaration without
                // saving anything.
                return (true);
            }
            // The form buttons stay disabled between this call and the re-enable below, for as
            // long as validation, dialogs and the save run.
            notifyAll(ABILITA_TASTI_FORM, false);
            listaErroriUC.Clear();
            // Short-circuit: salva runs only after validaMaschera passes, and salva indexes
            // TIPI_DICHIARAZIONE with the selected index, which validation guarantees is not -1.
            bool esito = validaMaschera(finestraErrori) && salva(tipoSalva);
            notifyAll(ABILITA_TASTI_FORM, true);
            return esito;
        }

        public override bool avanti()
        {
            // Only a chosen type is required to go forward; the death-specific fields are checked
            // at save time.
            return cmbTipoDichDichiarante.SelectedIndex >= 0;
        }

        public override void inizializza()
        {
            // clearField runs before caricaUC so the date picker falls back to today, because
            // caricaUC sets it only when the holder has a stored event date.
            abilitaTastoStampa();
            clearField();
            caricaUC();
        }

        public override void clearField()
        {
            // Setting -1 raises SelectedIndexChanged, whose handler also hides both panels; the
            // explicit hides below cover the case where the index was already -1 and no event
            // fires.
            cmbTipoDichDichiarante.SelectedIndex = -1;
            dtpDataEvento.Value = DateTime.Today;
            txtCFSoggDichiarante.Clear();
            cmbTipoSoggDichiarante.SelectedIndex = -1;
            txtAltro.Clear();
            panInfoDich.Visible = false;
            grbSoggDichiarante.Visible = false;
        }

        public override void abilitaControlli(bool abilitati)
        {
            cmbTipoDichDichiarante.Enabled = abilitati;
            dtpDataEvento.Enabled = abilitati;
            txtCFSoggDichiarante.Enabled = abilitati;
            cmbTipoSoggDichiarante.Enabled = abilitati;
            txtAltro.Enabled = abilitati;
        }

        protected override void caricaUC()
        {
            DichiarazioneReddituale dic = DataPacket.DichiarazioneReddituale;
            // Locked declarations are read-only unless ModificaDic is set; e.g. state "T" with
            // ModificaDic false disables every input.
            abilitaControlli(!bloccata() || dic.ModificaDic);
            // The cancellation group appears only for states T and C, not for A, although all
            // three count as locked.
            rendiVisibileAnnullamento(dic.FLAGSTATOLAVORAZIONE == "T" || dic.FLAGSTATOLAVORAZIONE == "C");

            // Array.IndexOf yields -1 for an unknown or empty code, leaving the combo blank; e.g.
            // BREVE_DI_DECESSO gives 2 and the change handler then shows the date and subject
            // panels.
            cmbTipoDichDichiarante.SelectedIndex = Array.IndexOf(TIPI_DICHIARAZIONE, dic.TIPODICHIARAZIONE);
            Soggetto titolare = dic.Nucleo.getTitolare();
            // The stored date is normalised to yyyyMMdd; "00010101" (DateTime.MinValue in that
            // format) is treated as no date and leaves the picker untouched.
            if (titolare != null && EseguiControlli.ImpostaData(titolare.DATAEVENTO, 2) != DateTime.MinValue.ToString("yyyyMMdd"))
            {
                dtpDataEvento.Value = DateTime.ParseExact(EseguiControlli.ImpostaData(titolare.DATAEVENTO, 2), "yyyyMMdd", CultureInfo.InvariantCulture);
            }
            txtCFSoggDichiarante.Text = dic.SOGGETTODICHIARANTE;
            // Codes map by position: "C" to 0, "F" to 1, "A" to 2; any other value leaves the
            // combo blank.
            cmbTipoSoggDichiarante.SelectedIndex = Array.IndexOf(TIPI_DICHIARANTE, dic.TIPODICHIARANTE);
            txtAltro.Text = dic.DSTIPODICHIARANTE;
        }

        private bool bloccata()
        {
            string stato = DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE;
            return stato == "A" || stato == "T" || stato == "C";
        }

        private void abilitaTastoStampa()
        {
            // Printing is enabled only for locked declarations.
            notifyAll(ENABLE_TASTO_STAMPA, bloccata());
        }

        private bool validaMaschera(bool finestraErrori)
        {
            // Every type passes once selected, except a death declaration, which also needs a
            // 16-character fiscal code accepted by ControllaCodiceFiscale, a subject type, and a
            // description when that type is Altro.
            if (cmbTipoDichDichiarante.SelectedIndex < 0)
            {
                listaErroriUC.Add("D009 " + Program.ErroriEsiti.ListaEsiti["D009"]);
            }
            else if (TIPI_DICHIARAZIONE[cmbTipoDichDichiarante.SelectedIndex] == TipoDichiarazione.BREVE_DI_DECESSO)
            {
                string cf = txtCFSoggDichiarante.Text.Trim();
                // The length test comes first, so ControllaCodiceFiscale is called only on
                // 16-character input.
                if (cf.Length != 16 || !EseguiControlli.ControllaCodiceFiscale(cf))
                    listaErroriUC.Add("D013 " + Program.ErroriEsiti.ListaEsiti["D013"]);
                if (cmbTipoSoggDichiarante.SelectedIndex < 0)
                    listaErroriUC.Add("D010 " + Program.ErroriEsiti.ListaEsiti["D010"]);
                else if (cmbTipoSoggDichiarante.SelectedIndex == 2 && txtAltro.Text.Trim().Length == 0)
                    listaErroriUC.Add("D039 " + Program.ErroriEsiti.ListaEsiti["D039"]);
            }

            if (listaErroriUC.Count == 0)
            {
                return true;
            }
            // The status line gets only the first error; the modal dialog, owned by this control,
            // lists them all.
            notifyAll(LBL_STATUS, listaErroriUC[0]);
            if (finestraErrori)
            {
                ErroriUC gE = new ErroriUC();
                gE.ListaErrori = listaErroriUC;
                gE.caricaErrori();
                if (gE.ShowDialog(this) == DialogResult.OK)
                {
                    gE.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the declaration type and its event into the declaration, builds the household
        /// from the navigation (ordinary campaign, or short declarations: holder only) and saves
        /// the DICHIARAZIONI row: inserted the first time (phase I), updated afterwards (phase M).
        /// </summary>
        private bool salva(TipoSalva tipoSalva)
        {
            DichiarazioneReddituale dic = DataPacket.DichiarazioneReddituale;
            GestoreAcquisizione nav = Program.GestoreNav_ACQ;
            string tipo = TIPI_DICHIARAZIONE[cmbTipoDichDichiarante.SelectedIndex];
            // breve covers all three short types; cambiato compares against the stored type, so
            // the navigation is rebuilt only when the type really changes.
            bool breve = tipo != TipoDichiarazione.NORMALE;
            bool cambiato = dic.TIPODICHIARAZIONE != tipo;

            // A short declaration keeps only the holder: the other members and their incomes go.
            if (breve && dic.Nucleo.COMPONENTIFAMIGLIA.Exists(s => s.TIPOSOGGETTO != "T"))
            {
                // Answering anything but Yes aborts before the declaration is touched.
                if (MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F006"].ToString(), "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
                foreach (Soggetto sog in dic.Nucleo.COMPONENTIFAMIGLIA)
                {
                    if (sog.TIPOSOGGETTO != "T")
                        sog.CancellaSoggetto();
                }
                dic.EliminaConiugeDaDichiarazione();
                dic.EliminaComponenteDaDichiarazione("F");
                // The spouse and children counters drop to "0" to match the holder-only household.
                dic.CON = "0";
                dic.FIGLI = "0";
            }

            dic.TIPODICHIARAZIONE = tipo;
            // The type is written both to the declaration and to the subject of
            // DataPacket.Dichiarazione's household.
            DataPacket.Dichiarazione.Nucleo.SOGGETTO.TIPODICHIARAZIONE = tipo;
            if (dic.TIPOCAMPAGNA == DichiarazioneReddituale.TIPO_CAMPAGNA_ORDINARIA_NUM || breve)
            {
                dic.TIT = DichiarazioneReddituale.TITOLARE_PRESENTE;
            }
            // The declaring-subject fields are emptied first, so moving away from a death
            // declaration clears them; e.g. Figlio at index 1 stores "F".
            dic.TIPODICHIARANTE = string.Empty;
            dic.SOGGETTODICHIARANTE = string.Empty;
            dic.DSTIPODICHIARANTE = string.Empty;
            if (tipo == TipoDichiarazione.BREVE_DI_DECESSO)
            {
                dic.SOGGETTODICHIARANTE = txtCFSoggDichiarante.Text.Trim().ToUpper();
                dic.TIPODICHIARANTE = TIPI_DICHIARANTE[cmbTipoSoggDichiarante.SelectedIndex];
                dic.DSTIPODICHIARANTE = txtAltro.Text.Trim();
            }

            // The household nodes follow the type: holder only for a short declaration, the
            // members of the matricola for an ordinary one (Imposta Nucleo sets them for a
            // reminder).
            if (cambiato)
            {
                // Short types get the holder-only navigation; a normal one empties the household
                // nodes and, in an ordinary campaign, adds the holder, then, unless the
                // FlagLavoroAutonomo key is "2", a spouse when CON is "1" or "2" and one child
                // node per FIGLI.
                if (breve)
                {
                    nav.impostaNavigazione(dic, GestoreAcquisizione.ImpostaNavMod.IMPOSTA_NAV_MOD_DIC_BREVE);
                }
                else
                {
                    nav.svuotaNucleoFamNav();
                    if (dic.TIPOCAMPAGNA == DichiarazioneReddituale.TIPO_CAMPAGNA_ORDINARIA_NUM)
                    {
                        nav.aggiungiSogToNav("T", false, false, GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX);
                        if (dic.MATRICOLA.FlagLavoroAutonomo.Key.ToString() != "2")
                        {
                            if (dic.CON == "1" || dic.CON == "2")
                                nav.aggiungiSogToNav("C", false, false, GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX);
                            // FIGLI must hold an integer string; "3" adds three F nodes.
                            for (int i = 0; i < Int32.Parse(dic.FIGLI); i++)
                                nav.aggiungiSogToNav("F", false, false, GestoreAcquisizione.IMG_LOCK_NODE_IMG_INDEX);
                        }
                        nav.ordinaNucleoFamNav();
                    }
                }
                // Imposta Nucleo (reminders) does not apply to a short declaration.
                Navigazione impostaNucleo = nav.getImpostaNucleoNav();
                if (impostaNucleo != null)
                {
                    // True for short types and false for a normal one, so switching back reopens
                    // Imposta Nucleo.
                    impostaNucleo.isBlocked = breve;
                }
                nav.impostaTreeViewDaNavigazione(nav.Tree, null, nav.ElencoNavigazione, true);
            }
            // If the household cannot be built from the nodes, the save stops with F003, but the
            // fields already set above stay changed in memory.
            if ((dic.TIPOCAMPAGNA == DichiarazioneReddituale.TIPO_CAMPAGNA_ORDINARIA_NUM || breve) && !nav.creaNucleoFromNav(dic))
            {
                MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F003"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The event is reset and then set from the type; its date is stored as dd/MM/yyyy only
            // for short types, and caricaUC reads it back through ImpostaData.
            Soggetto titolare = dic.Nucleo.getTitolare();
            if (titolare != null)
            {
                titolare.TIPODICHIARAZIONE = tipo;
                titolare.EVENTO = string.Empty;
                titolare.DATAEVENTO = string.Empty;
                if (tipo == TipoDichiarazione.BREVE_DI_RINUNCIA)
                    titolare.EVENTO = "RINUNCIA";
                else if (tipo == TipoDichiarazione.BREVE_DI_DECESSO)
                    titolare.EVENTO = "DECESSO";
                else if (tipo == TipoDichiarazione.BREVE_ESPATRIO)
                    titolare.EVENTO = "ESPATRIO";
                if (breve)
                    titolare.DATAEVENTO = dtpDataEvento.Value.ToString("dd/MM/yyyy");
            }

            int esito = dic.SalvaDichiarazione(dic.FASEDICHIARAZIONE);
            // Only a result of 1 is treated as failure.
            if (esito == 1)
            {
                MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F017"].ToString(), "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The success message appears only for an explicit save; other TipoSalva values save
            // silently.
            if (tipoSalva == TipoSalva.SALVA)
            {
                MessageBox.Show("Salvataggio Riuscito!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Every later save of this declaration uses the modify phase.
            dic.FASEDICHIARAZIONE = DichiarazioneReddituale.FASE_DICHIARAZIONE_MODIFICA;
            return true;
        }

        public void addUC_DichiarazioneListener(UC_DichiarazioneListener lis)
        {
            if (!listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }

        private void notifyAll(string tipo, object par)
        {
            foreach (UC_DichiarazioneListener lis in listeners)
            {
                lis.notifyUC_Dichiarazione(tipo, par);
            }
        }

        public void rendiVisibileAnnullamento(bool visibile)
        {
            grbAnnullaDich.Visible = visibile;
        }

        /// <summary>
        /// A new matricola empties the step; it is filled again from the packet when shown.
        /// </summary>
        public void notifyUC_Matricola(string tipo, object parametro)
        {
            if (tipo == UC1_Matricola.MATRICOLA)
            {
                clearField();
            }
        }

        private void cmbTipoDichDichiarante_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event date is asked for the short declarations, the declaring subject only for
            // the death of the holder.
            panInfoDich.Visible = cmbTipoDichDichiarante.SelectedIndex > 0;
            // Index 0 is NORMALE, so any short type shows the date; the >= 0 guard keeps -1 from
            // indexing the array.
            grbSoggDichiarante.Visible = cmbTipoDichDichiarante.SelectedIndex >= 0 && TIPI_DICHIARAZIONE[cmbTipoDichDichiarante.SelectedIndex] == TipoDichiarazione.BREVE_DI_DECESSO;
        }

        private void cmbTipoSoggDichiarante_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is "Altro", whose free-text description is mandatory.
            txtAltro.Visible = cmbTipoSoggDichiarante.SelectedIndex == 2;
        }
    }
}
