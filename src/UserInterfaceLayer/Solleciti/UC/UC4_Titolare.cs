/*
 * A WinForms step control that shows, validates and saves the data of the declaring holder
 * (titolare) of an income declaration kept in the shared DataPacket: tax code, name, civil status
 * with its start date, contacts, income amounts, expatriation and foreign address. inizializza
 * clears the controls and calls caricaUC, which fills them from the declaration and its holder
 * Soggetto. validaEsalva runs validaMaschera, which either lists coded errors and turns labels red
 * or writes the control values back, and then salva persists them. Registered listeners get
 * string-keyed notices that toggle host buttons. The spouse and nucleus helpers change both the
 * declaration and the shared navigation tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    /// <summary>
    /// Acts as a wizard step through UC_Step and also receives notices from the matricola step
    /// through UC_MatricolaListener.notifyUC_Matricola, which can overwrite the tax code fields,
    /// civil status and date limit, or clear this step entirely.
    /// </summary>
    public class UC4_Titolare : UC_Step, UC_MatricolaListener
    {
        /// <summary>
        /// Keys passed as the first argument of notifyAll to every UC_TitolareListener.
        /// ABILITA_TASTI_FORM goes out with false and then true around validaEsalva,
        /// ENABLE_TASTO_STAMPA comes from abilitaTastoStampa, and ABILITA_TASTO_RIMUOVI_FAM from
        /// abilitaTastoRimuoviFam.
        /// </summary>
        public const String LBL_STATUS = "LBL_STATUS";
        public const String ABILITA_TASTI_FORM = "ABILITA_TASTI_FORM";
        public const String ENABLE_TASTO_STAMPA = "ENABLE_TASTO_STAMPA";
        public const String ABILITA_TASTO_RIMUOVI_FAM = "ABILITA_TASTO_RIMUOVI_FAM";

        /// <summary>
        /// Container for designer components; Dispose releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpVariazioneStatoCivile;
        private System.Windows.Forms.ComboBox cmbStatoCivileDichiarante;
        private System.Windows.Forms.Label lblStatoCivile;
        private System.Windows.Forms.Label lblDecorrenzaStatoCivile;
        private System.Windows.Forms.TextBox txtNomeDichiarante;
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.TextBox txtCognomeDichiarante;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblcodicefiscaledichiarante;
        /// <summary>
        /// The tax code the user types; validaMaschera compares it with the issued code shown in
        /// lblcodicefiscaledichiarante to decide whether a variation type is required.
        /// </summary>
        private System.Windows.Forms.TextBox txtcfRientratoDichiarante;
        private System.Windows.Forms.Label lblTipoVarCf;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Its items are replaced at run time by CaricaTipiVariazione, so only indexes 0 and 1
        /// exist while the control is in use, and the chosen index is saved as TIPOVARCF.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTipoVarCf;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCellulare;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.TextBox txtPec;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCognome;
        private System.Windows.Forms.ComboBox cmbAnnoNascitaTitolare;
        private System.Windows.Forms.Label lblVarianzaTitolare;
        private System.Windows.Forms.ComboBox cmbVariazioneRedTitolare;
        private System.Windows.Forms.GroupBox grbAsseveratiTitolare;
        private System.Windows.Forms.RadioButton rdbTitolareAsseverati;
        private System.Windows.Forms.RadioButton rdbTitolareNonAsseverati;
        private System.Windows.Forms.DateTimePicker EsterodateTimePicker;
        private System.Windows.Forms.CheckBox EsterocheckBox;
        /// <summary>
        /// Shows only the day and month part of the birth date; on save it is joined with the year
        /// chosen in cmbAnnoNascitaTitolare to form DATANASCITA.
        /// </summary>
        private System.Windows.Forms.Label lblDataNascitaTitolare;
        private System.Windows.Forms.Label lblSessoTitolare;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grbImportiRedditi;
        private System.Windows.Forms.Panel panelRimuoviImporto;
        private System.Windows.Forms.PictureBox btnAzzeraImporto;
        private System.Windows.Forms.Label lblRimuoviImporto;
        private System.Windows.Forms.Panel panelAggiungiImporto;
        private System.Windows.Forms.PictureBox btnInserisciImporti;
        private System.Windows.Forms.Label lblAggiungiImporto;
        private System.Windows.Forms.TextBox txbDescrizioneImporto;
        private System.Windows.Forms.Label lblDescrizioneImporto;
        private System.Windows.Forms.ListView lstRedditi;
        private System.Windows.Forms.ColumnHeader clmTipoRigoRed;
        private System.Windows.Forms.ColumnHeader clmValoreRed;
        private System.Windows.Forms.GroupBox grpDatiEstero;
        private System.Windows.Forms.Label lblStato;
        private System.Windows.Forms.TextBox txtComuneEstero;
        private System.Windows.Forms.Label lblIndiEstero;
        private System.Windows.Forms.Label lblComuneEstero;
        private System.Windows.Forms.TextBox txtIndiEstero;
        private System.Windows.Forms.TextBox txtCapEstero;
        private System.Windows.Forms.Label lblNumCivic;
        private System.Windows.Forms.TextBox txtCivicoEstero;
        private System.Windows.Forms.Label lblCapEstero;
        /// <summary>
        /// Filled by ValorizzaComboStatiEsteri with items shaped "description (code)"; both loading
        /// and saving locate the country code by the text between the last '(' and ')'.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbStatiEsteri;

        /// <summary>
        /// Subscribers notified in registration order by notifyAll; addUC_TitolareListener never
        /// adds the same instance twice.
        /// </summary>
        private List<UC_TitolareListener> listeners;
        /// <summary>
        /// Error lines for the last validation, each starting with a four-digit code; validaEsalva
        /// clears it before each run and the error dialog shows it when requested.
        /// </summary>
        public List<String> listaErroriUC;
        /// <summary>
        /// Reset to false by inizializza and set to true in caricaUC just before the stored civil
        /// status is loaded.
        /// </summary>
        private bool caricamentoStatoCivile;

        /// <summary>
        /// Builds the controls only; DataPacket stays unset and the civil status and variation
        /// combos stay unfilled, so inizializza or caricaUC must not run on an instance made this
        /// way until DataPacket is set.
        /// </summary>
        public UC4_Titolare()
        {
            InitializeComponent();
            listeners = new List<UC_TitolareListener>();
            listaErroriUC = new List<string>();
        }

        /// <summary>
        /// Sets DataPacket before filling the combos. The civil status list must exist before
        /// caricaStatoCivile selects an index in it, and CaricaTipiVariazione replaces the
        /// designer's variation items.
        /// </summary>
        public UC4_Titolare(DataPacket dataPacket)
        {
            InitializeComponent();

            DataPacket = dataPacket;
            listeners = new List<UC_TitolareListener>();
            listaErroriUC = new List<string>();
            CaricaComboStatoCivile();
            CaricaTipiVariazione();
        }

        /// <summary>
        /// Standard designer disposal: frees the components container when disposing is true, then
        /// lets the base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Caps the civil status date at the last second of today. The date is read back from the
        /// culture's short date string with fixed positions (day 0-1, month 3-4, year 6-9), so it
        /// assumes a dd/MM/yyyy short date pattern; any other pattern breaks the parse.
        /// </summary>
        private void UC4_Titolare_Load(object sender, EventArgs e)
        {
            DateTime date = System.DateTime.Now;
            int YYYY = int.Parse(date.ToShortDateString().Substring(6, 4));
            int MM = int.Parse(date.ToShortDateString().Substring(3, 2));
            int DD = int.Parse(date.ToShortDateString().Substring(0, 2));
            this.dtpVariazioneStatoCivile.MaxDate = new DateTime(YYYY, MM, DD, 23, 59, 59);

            setToolTipMessage();
        }

        /// <summary>
        /// Duplicate registrations are ignored, so a listener is called at most once per notice.
        /// </summary>
        public void addUC_TitolareListener(UC_TitolareListener lis)
        {
            if (!listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }

        /// <summary>
        /// Sends the same key and payload to each listener synchronously, in the order they were
        /// added.
        /// </summary>
        private void notifyAll(String tipo, Object par)
        {
            foreach (UC_TitolareListener lis in listeners)
            {
                lis.notifyUC_Titolare(tipo, par);
            }
        }
       
        /// <summary>
        /// Title of this wizard step as shown by the host.
        /// </summary>
        public override String NomeStep
        {
            get
            {
                return "Inserimento Dati del Titolare";
            }
        }

        /// <summary>
        /// Last enable state chosen by caricaUC; caricaImpostazioniRed reads it to decide whether
        /// the income buttons may be turned back on. abilitaControlli does not update it itself.
        /// </summary>
        private Boolean abilitaControlliBool = true;
        /// <summary>
        /// Turns the editable holder fields on or off together. The income group depends on the
        /// declaration type: when enabling, both types show it with active buttons; when disabling,
        /// type "1" keeps it visible but with inactive buttons so the amounts stay readable, while
        /// other types hide it.
        /// </summary>
        public override void abilitaControlli(Boolean abilitati)
        {
            txtcfRientratoDichiarante.Enabled = abilitati;
            cmbTipoVarCf.Enabled = abilitati;
            txtCognomeDichiarante.Enabled = abilitati;
            txtNomeDichiarante.Enabled = abilitati;
            cmbAnnoNascitaTitolare.Enabled = abilitati;
            cmbStatoCivileDichiarante.Enabled = abilitati;
            dtpVariazioneStatoCivile.Enabled = abilitati;
            txtEmail.Enabled = abilitati;
            txtPec.Enabled = abilitati;
            txtTelefono.Enabled = abilitati;
            txtCellulare.Enabled = abilitati;
            cmbVariazioneRedTitolare.Enabled = abilitati;
            EsterocheckBox.Enabled = abilitati;
            EsterodateTimePicker.Enabled = abilitati;

            rdbTitolareAsseverati.Enabled = abilitati;
            rdbTitolareNonAsseverati.Enabled = abilitati;
            grpDatiEstero.Enabled = abilitati;

            if( DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE == "1" )
            {
                if (abilitati)
                {
                    abilitaTastiImporti(true);
                }
                else
                {
                    abilitaTastiImporti_bis(false);
                }
                
            }
            else
            {
                if (abilitati)
                {
                    abilitaTastiImporti(true);
                }
                else
                {
                    abilitaTastiImporti(false);
                }
                
            }
        }
        /// <summary>
        /// Declarations whose processing flag is "A", "T" or "C" skip validation and saving and
        /// count as passed. Otherwise the host buttons are disabled, validation runs, and salva is
        /// reached only when validation succeeds; the buttons are enabled again in both outcomes
        /// before the result is returned.
        /// </summary>
        public override Boolean validaEsalva(Boolean finestraErrori, TipoSalva tipoSalva)
        {
            if (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                return true;
            }
            else
            {
                notifyAll(ABILITA_TASTI_FORM, false);

                this.listaErroriUC.Clear();

                Boolean validato = true;
                if (!validaMaschera(finestraErrori))
                {
                    validato = false;
                }
                else if (!salva(tipoSalva))
                {
                    validato = false;
                }

                notifyAll(ABILITA_TASTI_FORM, true);

                return validato;
            }
        }

        /// <summary>
        /// The order matters: labels are reset to black and all fields cleared before caricaUC
        /// fills them, so nothing from a previously shown declaration survives. The two notify
        /// calls tell the host which buttons to enable for the current processing flag.
        /// </summary>
        public override void inizializza()
        {
            abilitaTastoRimuoviFam();
            caricamentoStatoCivile = false;

            setLabelColor(Color.Black);

            clearField();
            abilitaTastoStampa();
            caricaUC();
        }

        /// <summary>
        /// Clearing the expatriation checkbox fires EsterocheckBox_CheckedChanged, which hides the
        /// foreign address group when the box was checked. The income list is emptied here and
        /// rebuilt only by CaricaListaRed.
        /// </summary>
        public override void clearField()
        {
            txtCellulare.Clear();
            txtTelefono.Clear();
            txtEmail.Clear();
            txtPec.Clear();
            txtcfRientratoDichiarante.Clear();
            lblcodicefiscaledichiarante.Text = "";
            txtCognomeDichiarante.Clear();
            txtNomeDichiarante.Clear();
            EsterocheckBox.Checked = false;
            txbDescrizioneImporto.Clear();
            dtpVariazioneStatoCivile.Value = System.DateTime.Now;

            EsterodateTimePicker.Value = getMaxDateEstero();

            rdbTitolareNonAsseverati.Checked = true;
            rdbTitolareAsseverati.Checked = false;

            lstRedditi.Items.Clear();
        }

        /// <summary>
        /// Fills every control from the declaration. In processing states "A", "T" or "C" editing
        /// follows ModificaDic; otherwise editing is always allowed, and the choice is stored for
        /// caricaImpostazioniRed. Name and surname come from the holder, and when blank from the
        /// matricola, which is then also copied into the declaration's matricola.
        /// </summary>
        protected override void caricaUC()
        {

            if (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                abilitaControlli(DataPacket.DichiarazioneReddituale.ModificaDic);
                abilitaControlliBool = DataPacket.DichiarazioneReddituale.ModificaDic;
            }
            else
            {
                abilitaControlli(true);
                abilitaControlliBool = true;
            }
            Soggetto titolare = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare();

            lblcodicefiscaledichiarante.Text = titolare.CODICEFISCALE;

            if (titolare.NOME != null && titolare.NOME.Trim() != "")
            {
                txtNomeDichiarante.Text = titolare.NOME;
            }
            else
            {
                if (DataPacket.Dichiarazione.MATRICOLA.NOME != null
                    && DataPacket.Dichiarazione.MATRICOLA.NOME.Trim() != "")
                {
                    txtNomeDichiarante.Text = DataPacket.Dichiarazione.MATRICOLA.NOME;
                    DataPacket.DichiarazioneReddituale.MATRICOLA.NOME = DataPacket.Dichiarazione.MATRICOLA.NOME;
                }
            }

            if (titolare.COGNOME != null 
                && titolare.COGNOME.Trim() != "")
            {
                txtCognomeDichiarante.Text = titolare.COGNOME;
            }
            else
            {
                if (DataPacket.Dichiarazione.MATRICOLA.COGNOME != null
                    && DataPacket.Dichiarazione.MATRICOLA.COGNOME.Trim() != "")
                {
                    txtCognomeDichiarante.Text = DataPacket.Dichiarazione.MATRICOLA.COGNOME;
                    DataPacket.DichiarazioneReddituale.MATRICOLA.COGNOME = DataPacket.Dichiarazione.MATRICOLA.COGNOME;
                }
            }

            txtEmail.Text = DataPacket.DichiarazioneReddituale.EMAIL;
            txtTelefono.Text = DataPacket.DichiarazioneReddituale.TELEFONO;
            txtCellulare.Text = DataPacket.DichiarazioneReddituale.CELLULARE;
            txtPec.Text = DataPacket.DichiarazioneReddituale.PEC;

            // caricaEspatrio may check the expatriation box, whose handler empties the foreign
            // address text boxes and reloads the country list; that is why the address fields are
            // filled only after this sequence, otherwise they would be wiped.
            this.caricamentoStatoCivile = true;
            caricaStatoCivile(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare());
            caricaCFVariato(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare());
            caricaImpostazioniRed(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare(), cmbVariazioneRedTitolare, lblVarianzaTitolare);
            caricaEspatrio(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare());
            CaricaListaRed(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare());
            caricaAsseverati(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare());

            // Each foreign address field prefers the declaration-level value and falls back to the
            // holder's. Typographic apostrophes are turned back into plain ones, reversing the
            // swap made when validaMaschera saves the address.
            if (DataPacket.DichiarazioneReddituale.RE_Indirizzo != null
                && DataPacket.DichiarazioneReddituale.RE_Indirizzo != "")
            {
                txtIndiEstero.Text = DataPacket.DichiarazioneReddituale.RE_Indirizzo.Replace("’", "'");
            }
            else
            {
                if (DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Indirizzo != null
                    && DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Indirizzo != "")
                {
                    txtIndiEstero.Text = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Indirizzo.Replace("’", "'");
                }
            }
            if (DataPacket.DichiarazioneReddituale.RE_Comune != null
                && DataPacket.DichiarazioneReddituale.RE_Comune != "")
            {
                txtComuneEstero.Text = DataPacket.DichiarazioneReddituale.RE_Comune.Replace("’", "'");
            }
            else
            {
                if (DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Comune != null
                    && DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Comune != "")
                {
                    txtComuneEstero.Text = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Comune.Replace("’", "'");
                }
            }
            if (DataPacket.DichiarazioneReddituale.RE_CAP != null
                && DataPacket.DichiarazioneReddituale.RE_CAP != "")
            {
                txtCapEstero.Text = DataPacket.DichiarazioneReddituale.RE_CAP.Replace("’", "'");
            }
            else
            {
                if (DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_CAP != null
                    && DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_CAP != "")
                {
                    txtCapEstero.Text = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_CAP.Replace("’", "'");
                }
            }
            if (DataPacket.DichiarazioneReddituale.RE_NumeroCivico != null
                && DataPacket.DichiarazioneReddituale.RE_NumeroCivico != "")
            {
                txtCivicoEstero.Text = DataPacket.DichiarazioneReddituale.RE_NumeroCivico.Replace("’", "'");
            }
            else
            {
                if (DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_NumeroCivico != null
                    && DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_NumeroCivico != "")
                {
                    txtCivicoEstero.Text = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_NumeroCivico.Replace("’", "'");
                }
            }
            // The stored country code is wrapped in parentheses and matched against the combo
            // text, so code XX selects the first item containing "(XX)". With no match the combo
            // keeps the first item chosen by ValorizzaComboStatiEsteri.
            string re_stato = "";
            if (DataPacket.DichiarazioneReddituale.RE_Stato != null
                && DataPacket.DichiarazioneReddituale.RE_Stato != "")
            {
                re_stato = "(" + DataPacket.DichiarazioneReddituale.RE_Stato.Trim() + ")";

                for (int l = 0; l < cmbStatiEsteri.Items.Count; l++)
                {
                    if (cmbStatiEsteri.Items[l].ToString().Contains(re_stato))
                    {
                        cmbStatiEsteri.SelectedIndex = l;
                        break;
                    }
                }
            }
            else
            {
                if (DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Stato != null
                    && DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Stato != null)
                {
                    re_stato = "(" + DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().RE_Stato + ")";
                    for (int l = 0; l < cmbStatiEsteri.Items.Count; l++)
                    {
                        if (cmbStatiEsteri.Items[l].ToString().Contains(re_stato))
                        {
                            cmbStatiEsteri.SelectedIndex = l;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Blanks the tax code, name, contacts and civil status date on DataPacket.Dichiarazione
        /// and its nucleus subject; it does not touch DichiarazioneReddituale, which caricaUC and
        /// validaMaschera use.
        /// </summary>
        public override void clearFieldFromPacket()
        {
            DataPacket.Dichiarazione.Nucleo.SOGGETTO.CF_RIENTRATO = String.Empty;
            DataPacket.Dichiarazione.Nucleo.SOGGETTO.NOME = String.Empty;
            DataPacket.Dichiarazione.Nucleo.SOGGETTO.COGNOME = String.Empty;
            DataPacket.Dichiarazione.EMAIL = String.Empty;
            DataPacket.Dichiarazione.TELEFONO = String.Empty;
            DataPacket.Dichiarazione.CELLULARE = String.Empty;
            DataPacket.Dichiarazione.PEC = String.Empty;
            DataPacket.Dichiarazione.DATAVARSTATOCIVILE = "";
        }
        /// <summary>
        /// This step never blocks moving forward by itself; checks happen in validaEsalva.
        /// </summary>
        public override Boolean avanti()
        {
            return true;
        }

        /// <summary>
        /// Wired to the panel, picture and label of the Add button. The selected navigation node is
        /// marked as to be verified before the dialog opens. Row code "09" becomes "18" when the
        /// campaign year is "2015". The list is rebuilt only when the modal dialog returns OK.
        /// </summary>
        private void btnInserisciImporti_Click(object sender, EventArgs e)
        {
            Navigazione nav = Program.GestoreNav_ACQ.getSelectedNav();
            if (nav != null)
            {
                nav.image = ICONA.TOBE_VERIFIED;
                Program.GestoreNav_ACQ.aggiornaTreeView();
            }
            frmInsRedditiSolleciti frm = new frmInsRedditiSolleciti();
            frm.SoggettoImporti = "Titolare";
            frm.Text = "Redditi titolare";
            frm.DICH = DataPacket.DichiarazioneReddituale;
            string codTipoRigo = DataPacket.Dichiarazione.MATRICOLA.TipoRigo.Key.ToString().Trim().ToUpper();
            if (codTipoRigo == "09" && DataPacket.Dichiarazione.ANNOCAMPAGNA == "2015")
                codTipoRigo = "18";
            frm.TipoRigo = codTipoRigo;
            frm.Componente = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare();
            DialogResult r = frm.ShowDialog(this);
            if (r == DialogResult.OK)
            {
                this.CaricaListaRed(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare());
            }
        }
        /// <summary>
        /// Lists one row per income whose first amount slot is filled. The total from
        /// CalcolaTotaleReddito(false) is shown only when it is -1 or more, so a total of 0 is
        /// listed and negative totals are skipped. Amounts use the current culture's currency
        /// format.
        /// </summary>
        private void CaricaListaRed(Soggetto Soggetto)
        {
            lstRedditi.Items.Clear();
            ListViewItem itm;
            Int32 TotRed;
            foreach (TIPOREDDITO red in Soggetto.ElencoRedditi)
            {
                if (red.IMPORTIRED[0] != null)
                {
                    TotRed = red.CalcolaTotaleReddito(false);

                    if (TotRed > -1)
                    {
                        itm = new ListViewItem();
                        itm.Text = red.IDRIGO;
                        itm.SubItems.Add(String.Format("{0:C}", TotRed));
                        lstRedditi.Items.Add(itm);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores notices with a null payload or an empty key, so even CLEAR_UC4_TITOLARE needs a
        /// non-null payload. Each payload is cast to the type its key expects, and a wrong type
        /// throws InvalidCastException.
        /// </summary>
        public void notifyUC_Matricola(string tipo, object par)
        {
            if (par != null && !String.IsNullOrEmpty(tipo))
            {
                switch (tipo)
                {
                    case "LBL_CODICE_FISCALE_DICHIARANTE":
                        lblcodicefiscaledichiarante.Text = (String)par;
                        break;
                    case "TXT_CF_RIENTRATO_DICHIARANTE":
                        txtcfRientratoDichiarante.Text = (String)par;
                        break;
                    case "CLEAR_UC4_TITOLARE":
                        clearField();
                        clearFieldFromPacket();
                        break;
                    case "CMB_STATO_CIVILE_DICHIARANTE":
                        cmbStatoCivileDichiarante.SelectedIndex = (Int32)par;
                        break;
                    case "DTP_VARIAZIONE_STATO_CIVILE":
                        dtpVariazioneStatoCivile.MaxDate = (DateTime)par;
                        break;

                }
            }
        } 
        /// <summary>
        /// Item positions follow the row order of the global civil status table, and the rest of
        /// the control treats SelectedIndex as the civil status code, so row order must match the
        /// codes.
        /// </summary>
        private void CaricaComboStatoCivile()
        {
            cmbStatoCivileDichiarante.Items.Clear();
            foreach (DataRow dr in Program.Global_dsStatoCivile.Tables[0].Rows)
            {
                cmbStatoCivileDichiarante.Items.Add(dr["Descrizione"].ToString().Trim().ToUpper());
            }
        }
        
        /// <summary>
        /// Shows the description of the first filled income whose IDRIGO equals the selected row's
        /// text; an empty or multiple selection changes nothing.
        /// </summary>
        private void lstRedditi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstRedditi.SelectedItems.Count == 1)
            {
                ListViewItem lvItem;
                String TipoRigo;
                lvItem = lstRedditi.SelectedItems[0];
                foreach (TIPOREDDITO tipo in DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().ElencoRedditi)
                {
                    if (tipo.IMPORTIRED[0] != null)
                    {
                        TipoRigo = tipo.IDRIGO;
                        if (TipoRigo == lvItem.Text)
                        {
                            txbDescrizioneImporto.Text = tipo.DESCRIZIONE.Trim();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the navigation node as to be verified even when no row is selected. For the
        /// matching income the amounts are zeroed through AzzeraImporti(true) and the list is
        /// rebuilt, so the row stays only if the new total is still -1 or more.
        /// </summary>
        private void btnAzzeraImporto_Click(object sender, EventArgs e)
        {
            Navigazione nav = Program.GestoreNav_ACQ.getSelectedNav();
            if (nav != null)
            {
                nav.image = ICONA.TOBE_VERIFIED;
                Program.GestoreNav_ACQ.aggiornaTreeView();
            }

            if (lstRedditi.SelectedItems.Count == 1)
            {
                ListViewItem lvItem;
                String TipoRigo;
                lvItem = lstRedditi.SelectedItems[0];
                foreach (TIPOREDDITO red in DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().ElencoRedditi)
                {
                    if (red.IMPORTIRED[0] != null)
                    {
                        TipoRigo = red.IDRIGO;
                        if (TipoRigo == lvItem.Text)
                        {
                            red.AzzeraImporti(true);
                            lvItem.SubItems[1].Text = String.Format("{0:C}", 0);

                            this.CaricaListaRed(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare());
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the chosen status index is 0, whatever the matricola status is. When
        /// the date picker is hidden, any other index is valid. When it is shown, a date before 1
        /// January of the ANNORICHIESTA year is valid, a date after the presentation day is not,
        /// and otherwise the listed status pairs are rejected.
        /// </summary>
        private bool isStatoCivileValido()
        {
            bool valido = true;
            String AnnoCampagna = DataPacket.DichiarazioneReddituale.ANNOCAMPAGNA;
            String AnnoRichiesta = Program.DATISISTEMA.GetParametro(DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA, DataPacket.DichiarazioneReddituale.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
            int matricolaStatoCiv = Int32.Parse(DataPacket.DichiarazioneReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString());
            int nuovoStatoCiv = cmbStatoCivileDichiarante.SelectedIndex;
            int AC = Int32.Parse(AnnoCampagna);
            int AR = Int32.Parse(AnnoRichiesta);

            DateTime annoRichiesta = new DateTime(AR, 1, 1);
            int annoPresentazione = 0;
            int mesePresentazione = 0;
            int giornoPresentazione = 0;
            // DATAPRESENTAZIONE is read as yyyyMMdd when it is 8 characters long or contains 'T'
            // (year at 0-3, month 4-5, day 6-7); otherwise it is read as dd/MM/yyyy (day 0-1,
            // month 3-4, year 6-9).
            if (DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Length == 8 || DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.Contains('T'))
            {
                annoPresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(0, 4));
                mesePresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(4, 2));
                giornoPresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(6, 2));
            }
            else {
                annoPresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(6, 4));
                mesePresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(3, 2));
                giornoPresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(0, 2));        
            }

            DateTime dateUltimoGiornoPresentazione = new DateTime(annoPresentazione, mesePresentazione, giornoPresentazione, 23, 59, 59);
            
            // A combo with no selection has index -1, which is not 0, so it passes these first two
            // checks.
            if (matricolaStatoCiv != 0 && nuovoStatoCiv == 0)
                valido = false;
            else if (matricolaStatoCiv == 0 && nuovoStatoCiv == 0)
                valido = false;
            else if (dtpVariazioneStatoCivile.Visible)
            {
                // The checks run in order, so an early date wins before the transition table is
                // consulted. For example, matricola 1 to new 3 with an in-range date is rejected,
                // while 3 to 1 is accepted because that pair is not listed.
                if (dtpVariazioneStatoCivile.Value < annoRichiesta)
                    valido = true;
                else if (dtpVariazioneStatoCivile.Value > dateUltimoGiornoPresentazione)
                    valido = false;
                else if (matricolaStatoCiv == 1 && nuovoStatoCiv == 3 ||
                    matricolaStatoCiv == 1 && nuovoStatoCiv == 4 ||
                    matricolaStatoCiv == 1 && nuovoStatoCiv == 5 ||
                    matricolaStatoCiv == 3 && nuovoStatoCiv == 4 ||
                    matricolaStatoCiv == 3 && nuovoStatoCiv == 5 ||
                    matricolaStatoCiv == 2 && nuovoStatoCiv == 5 ||
                    matricolaStatoCiv == 4 && nuovoStatoCiv == 3 ||
                    matricolaStatoCiv == 5 && nuovoStatoCiv == 3 ||
                    matricolaStatoCiv == 5 && nuovoStatoCiv == 4)
                    valido = false;
            }
            return valido;
        }

        /// <summary>
        /// Validates the whole step and, only when everything passes, writes the controls into the
        /// holder Soggetto and the declaration. On failure nothing is written, matching labels turn
        /// red, coded messages are added to listaErroriUC, and the error dialog opens when
        /// finestraErrori is true. Returns whether validation passed.
        /// </summary>
        public Boolean validaMaschera(Boolean finestraErrori)
        {
            Boolean esito = true;
            setLabelColor(Color.Black);
            String cfRientrato = txtcfRientratoDichiarante.Text.Trim();
            String nome = txtNomeDichiarante.Text.Trim();
            String cognome = txtCognomeDichiarante.Text.Trim();
            String email = txtEmail.Text.Trim();
            String telefono = txtTelefono.Text.Trim();
            String cellulare = txtCellulare.Text.Trim();
            String pec = txtPec.Text.Trim();
            DateTime dataEspatrio = EsterodateTimePicker.Value;
            Boolean exEspatrio = EsterocheckBox.Checked;
            
            // A typed tax code must be exactly 16 characters and pass both the format check and
            // the name and surname congruity check. Both congruity flags come from the same call,
            // so a failure lists both 0010 and 0011.
            Boolean cfInPacket = cfRientrato.Length == 16 && EseguiControlli.ControllaCodiceFiscale(cfRientrato);
            String check = "";
            Boolean cfCongruoInPacket = cfRientrato.Length == 16 && Funzioni.CheckCongruitaCodiceFiscale(cfRientrato, cognome, nome, ref check);
            Boolean nomeInPacket = cfRientrato.Length == 16 && Funzioni.CheckCongruitaCodiceFiscale(cfRientrato, cognome, nome, ref check);

            Boolean emailCompilata = !String.IsNullOrEmpty(email);
            Boolean telefonoCompilato = !String.IsNullOrEmpty(telefono);
            Boolean cellulareCompilato = !String.IsNullOrEmpty(cellulare);
            Boolean pecCompilata = !String.IsNullOrEmpty(pec);
            Boolean emailValida = EseguiControlli.ControllaEmail(email);
            Boolean telefonoValido = Funzioni.ControllaNumerico(telefono);
            Boolean cellulareValido = Funzioni.ControllaNumerico(cellulare);
            Boolean pecValida = EseguiControlli.ControllaEmail(pec);
            
            // A variation type is required only when a full 16-character typed code differs from
            // the issued one; index 0 of cmbTipoVarCf is the placeholder and does not count.
            Boolean cfDiversi = (lblcodicefiscaledichiarante.Text != txtcfRientratoDichiarante.Text.Trim()
                && txtcfRientratoDichiarante.Text.Length == 16);
            Boolean cmbCompilata = cmbTipoVarCf.SelectedIndex > 0;

            bool statocivValido = this.isStatoCivileValido();
            Boolean indirizzoEsteroInPacket = true;
            Boolean estero1 = true;
            Boolean estero2 = true;
            Boolean estero3 = true;
            Boolean estero4 = true;
            bool errEspatrio = false;

            List<Entry> ListaEsitoImporti = new List<Entry>();

            // Income amounts are checked only for declaration type "1". Any exception from that
            // check becomes a single Z014 entry instead of failing the whole validation.
            Program.Errori = string.Empty;
            try
            {
                String TIPODICHIARAZIONE = FunzioniUC.getTipoDichiarazione(DataPacket.DichiarazioneReddituale);
                if (TIPODICHIARAZIONE == "1")
                {
                    EseguiControlli.ControllaDichiarazione_NEW.controllaImportiSoggetto(ListaEsitoImporti, DataPacket.DichiarazioneReddituale.Nucleo.getTitolare(), DataPacket.DichiarazioneReddituale);               
                }
            }
            catch
            {
                ListaEsitoImporti.Add(new Entry() { Valore = "Z014", err = Program.ErroriEsiti.ListaEsiti["Z014"].ToString() });
            }

            // Foreign address checks run only when expatriation is ticked. All five parts must be
            // present before each text part is checked with its own kind argument (1 address, 2
            // civic number, 4 CAP, 3 town).
            if (EsterocheckBox.Checked)
            {
                if (txtIndiEstero.Text.Trim().Length == 0 ||
                    txtCivicoEstero.Text.Trim().Length == 0 ||
                    txtCapEstero.Text.Trim().Length == 0 ||
                    cmbStatiEsteri.SelectedIndex == -1 ||
                    txtComuneEstero.Text.Trim().Length == 0)
                {
                    indirizzoEsteroInPacket = false;
                    grpDatiEstero.ForeColor = Color.Red;
                }
                if (indirizzoEsteroInPacket)
                {
                    estero1 = EseguiControlli.ControllaIndirizzoEstero(txtIndiEstero.Text.Trim(), 1);
                    estero2 = EseguiControlli.ControllaIndirizzoEstero(txtCivicoEstero.Text.Trim(), 2);
                    estero3 = EseguiControlli.ControllaIndirizzoEstero(txtCapEstero.Text.Trim(), 4);
                    estero4 = EseguiControlli.ControllaIndirizzoEstero(txtComuneEstero.Text.Trim(), 3);
                    if (!estero1 || !estero2 || !estero3 || !estero4)
                    {
                        indirizzoEsteroInPacket = false;
                    }
                }
                // For type "1" declarations in campaign "2015" the expatriation date, read as a
                // yyyyMMdd integer, must fall inside the calendar year the code compares against,
                // otherwise error 0046 is added.
                if (this.DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE == "1" && this.DataPacket.DichiarazioneReddituale.ANNOCAMPAGNA == "2015")
                {
                    if (Convert.ToInt32(EsterodateTimePicker.Value.ToString("yyyyMMdd")) < 20150101 || Convert.ToInt32(EsterodateTimePicker.Value.ToString("yyyyMMdd")) > 20151231)                   
                    {
                        errEspatrio = true;
                    }
                }
            }

            // Any single failure sends control to the error branch. The contact rule here fails
            // only when all four contact fields are empty; campiOpzionaliValidi adds the rule that
            // every filled contact must be well formed.
            if (!cfInPacket ||
                !cfCongruoInPacket ||
                !nomeInPacket ||
                (!emailCompilata && !telefonoCompilato && !cellulareCompilato && !pecCompilata) ||
                (cfDiversi && !cmbCompilata) ||
                !campiOpzionaliValidi() ||
                !indirizzoEsteroInPacket ||
                errEspatrio ||
                ListaEsitoImporti.Count > 0 ||
                !statocivValido)
            {
                if (errEspatrio)
                {
                    this.listaErroriUC.Add("0046 Lo data di espatrio deve essere nell'anno corrente.");
                }

                if (!cfInPacket)
                {
                    label14.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0009 Non è stato inserito il CF rientrato, oppure non è corretto.");
                }

                if (!cfCongruoInPacket)
                {
                    lblNome.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0010 Il nome del Titolare non trova riscontro nel Codice Fiscale.");
                }

                if (!nomeInPacket)
                {
                    lblCognome.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0011 Il cognome del Titolare non trova riscontro nel Codice Fiscale.");
                }

                // This message depends on none of the four contacts passing its format check, not
                // on them being empty, so it also appears when the branch was entered for an
                // unrelated error and every contact is empty.
                if (!emailValida && !telefonoValido && !cellulareValido && !pecValida)
                {
                    label3.ForeColor = Color.Red;
                    label4.ForeColor = Color.Red;
                    label6.ForeColor = Color.Red;
                    label5.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0012 È necessario almeno un numero di telefono o un indirizzo email corretto.");
                }

                if (cfDiversi && !cmbCompilata)
                {
                    lblTipoVarCf.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0013 Selezionare un tipo di variazione del Codice Fiscale.");
                }

                if (ListaEsitoImporti.Count > 0)
                {
                    grbImportiRedditi.ForeColor = Color.Red;
                    foreach (Entry ValoreEsito in ListaEsitoImporti)
                    {
                        String Val = ValoreEsito.Valore;
                        String Msg = ValoreEsito.err;
                        // Import check codes are left-padded with '0' to four characters to match
                        // the other messages.
                        this.listaErroriUC.Add(Val.PadLeft(4, '0') + " " + Msg);
                    }
                }

                if (emailCompilata && !emailValida)
                {
                    label3.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0021 L'email inserita non è formalmente corretta.");
                }

                if (pecCompilata && !pecValida)
                {
                    label4.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0022 L'email PEC inserita non è formalmente corretta.");
                }

                if (telefonoCompilato && !telefonoValido)
                {
                    label6.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0024 Il numero di telefono inserito non è formalmente corretto.");
                }

                if (cellulareCompilato && !cellulareValido)
                {
                    label5.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0023 Il numero di cellulare inserito non è formalmente corretto.");
                }

                if (!statocivValido)
                {
                    lblStatoCivile.ForeColor = Color.Red;
                    this.listaErroriUC.Add("0045 Lo stato civile selezionato non è valido rispetto a quello definito nella matricola.");
                }

                // Only the first failing format check among address, civic number, CAP and town is
                // reported. The final else covers the missing-field case, where all five labels
                // turn red and each empty part gets its own message.
                if (!indirizzoEsteroInPacket)
                {
                    grpDatiEstero.ForeColor = Color.Red;
                    if (!estero1)
                    {
                        lblIndiEstero.ForeColor = Color.Red;
                        this.listaErroriUC.Add("0054 Attenzione l'indirizzo estero del dichiarante non è corretto.");
                    }
                    else if (!estero2)
                    {
                        lblNumCivic.ForeColor = Color.Red;
                        this.listaErroriUC.Add("0055 Attenzione il numero civico dell'indirizzo estero per il dichiarante non è corretto.");
                    }
                    else if (!estero3)
                    {
                        lblCapEstero.ForeColor = Color.Red;
                        this.listaErroriUC.Add("0058 Attenzione il CAP dell'indirizzo estero per il dichiarante non è corretto.");
                    }
                    else if (!estero4)
                    {
                        lblComuneEstero.ForeColor = Color.Red;
                        this.listaErroriUC.Add("0056 Attenzione il comune dell'indirizzo estero per il dichiarante non è corretto.");
                    }
                    else
                    {
                        lblIndiEstero.ForeColor = Color.Red;
                        lblNumCivic.ForeColor = Color.Red;
                        lblCapEstero.ForeColor = Color.Red;
                        lblStato.ForeColor = Color.Red;
                        lblComuneEstero.ForeColor = Color.Red;
                        if (txtIndiEstero.Text.Trim().Length == 0)
                        {
                            this.listaErroriUC.Add("0047 Attenzione Inserire il nuovo indirizzo estero per il dichiarante.");
                        }
                        if (txtCivicoEstero.Text.Trim().Length == 0)
                        {
                            this.listaErroriUC.Add("0048 Attenzione Inserire il numero civico dell'indirizzo estero per il dichiarante.");
                        }
                        if (txtCapEstero.Text.Trim().Length == 0)
                        {
                            this.listaErroriUC.Add("0049 Attenzione Inserire il CAP dell'indirizzo estero per il dichiarante.");
                        }
                        if (cmbStatiEsteri.SelectedIndex == -1)
                        {
                            this.listaErroriUC.Add("0050 Attenzione Selezionare lo stato dell'indirizzo estero per il dichiarante.");
                        }
                        if (txtComuneEstero.Text.Trim().Length == 0)
                        {
                            this.listaErroriUC.Add("0051 Attenzione Inserire il comune dell'indirizzo estero per il dichiarante.");
                        }
                    }
                }

                esito = false;

                // The dialog opens only when requested and there is at least one message; esito is
                // false either way.
                if (finestraErrori && listaErroriUC.Count > 0)
                {
                    ErroriUC gE = new ErroriUC();
                    gE.ListaErrori = this.listaErroriUC;
                    gE.caricaErrori();
                    if (gE.ShowDialog(this) == DialogResult.OK)
                    {
                        gE.Close();
                    }
                }
            }
            else
            {
                Soggetto Titolare = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare();
                Titolare.TIPODICHIARAZIONE = DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE;
                Titolare.CF_RIENTRATO = cfRientrato;
                Titolare.NOME = nome;
                Titolare.COGNOME = cognome;

                // Birth date is the label's day and month prefix plus the selected year. TIPOVARCF
                // is the chosen variation index only when the typed code differs from the issued
                // one, otherwise "0". Civil status is saved as the combo index.
                Titolare.DATANASCITA = lblDataNascitaTitolare.Text + cmbAnnoNascitaTitolare.SelectedItem.ToString();
                Titolare.TIPOVARCF = (cfRientrato != lblcodicefiscaledichiarante.Text.Trim()) ? cmbTipoVarCf.SelectedIndex.ToString() : "0";
                Titolare.SESSO = lblSessoTitolare.Text;
                Titolare.STATOCIVILE = cmbStatoCivileDichiarante.SelectedIndex.ToString();
                Titolare.RE_CAP = txtCapEstero.Text.Trim();
                Titolare.RE_Comune = txtComuneEstero.Text.Trim().Replace("'", "’");
                Titolare.RE_Indirizzo = txtIndiEstero.Text.Trim().Replace("'", "’");
                Titolare.RE_NumeroCivico = txtCivicoEstero.Text.Trim();
                // The group is visible only while expatriation is ticked, and validation then
                // guarantees a selected country. For an item "ALPHA (AB)", splitting on '(' gives
                // "ALPHA " and "AB)"; the last part minus ')' and trimmed gives "AB", and the long
                // description is the item with "AB)" replaced by a space.
                if (grpDatiEstero.Visible)
                {
                    String[] a_sNazione = cmbStatiEsteri.Items[cmbStatiEsteri.SelectedIndex].ToString().Split(new char[] { '(' });
                    Titolare.RE_Stato = a_sNazione[a_sNazione.Length - 1].ToString().Replace(')', ' ').Trim();
                    Titolare.RE_DescEstesaStato = cmbStatiEsteri.Items[cmbStatiEsteri.SelectedIndex].ToString().Replace(a_sNazione[a_sNazione.Length - 1].ToString(), " ");
                    Titolare.IndirizzoCombo_RE_Stato = cmbStatiEsteri.SelectedIndex;
                }
                else
                {
                    Titolare.RE_Stato = "";
                    Titolare.RE_DescEstesaStato = "";
                }

                if (DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE == "1")
                    Titolare.VARIAZIONERED = "0"; 
                else
                    Titolare.VARIAZIONERED = "";

                // Only the ticked case writes EVENTO and DATAEVENTO; otherwise the picker is moved
                // to its minimum date.
                if (exEspatrio)
                {
                    Titolare.EVENTO = "ESPATRIO";
                    Titolare.DATAEVENTO = dataEspatrio.ToShortDateString();
                }
                else
                {
                    EsterodateTimePicker.Value = EsterodateTimePicker.MinDate;
                }

                // The change date is stored only when the saved status differs from the matricola
                // code, on both the holder and the declaration; otherwise both are emptied.
                if (!String.IsNullOrEmpty(Titolare.STATOCIVILE) && Titolare.STATOCIVILE != DataPacket.DichiarazioneReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString().Trim())
                {
                    Titolare.DATAVARSTATOCIVILE = dtpVariazioneStatoCivile.Value.ToShortDateString();
                    DataPacket.DichiarazioneReddituale.DATAVARSTATOCIVILE= Titolare.DATAVARSTATOCIVILE;
                }
                else
                {
                    Titolare.DATAVARSTATOCIVILE = "";
                    DataPacket.DichiarazioneReddituale.DATAVARSTATOCIVILE = Titolare.DATAVARSTATOCIVILE;
                }

                // Runs after the civil status is saved because the nucleus rules read the new
                // status and the change date picker; only campaigns "1" and "2" adjust the spouse.
                if (DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1" || DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
                    ImpostaNucleoFamiliareOrdinariaESolleciti(Titolare.STATOCIVILE);

                if (rdbTitolareAsseverati.Checked) Titolare.DOCUMENTATO = "1";
                else Titolare.DOCUMENTATO = "0";

                DataPacket.DichiarazioneReddituale.STATOCIVILERIENTRATO = Convert.ToString(cmbStatoCivileDichiarante.SelectedIndex);
                DataPacket.DichiarazioneReddituale.EMAIL = email;
                DataPacket.DichiarazioneReddituale.TELEFONO = telefono;
                DataPacket.DichiarazioneReddituale.CELLULARE = cellulare;
                DataPacket.DichiarazioneReddituale.PEC = pec;

                // Writes the expatriation event again through getTitolare(), this time with the
                // date in an explicit dd/MM/yyyy pattern instead of the culture's short date.
                if (EsterocheckBox.Checked)
                {
                    DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().EVENTO = "ESPATRIO";
                    DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().DATAEVENTO = EsterodateTimePicker.Value.ToString("dd/MM/yyyy");
                }
            }

            return esito;
            
        }

        /// <summary>
        /// True only when at least one of e-mail, PEC, phone and mobile is filled and every filled
        /// one is well formed; all four empty gives false.
        /// </summary>
        private Boolean campiOpzionaliValidi()
        {
            Boolean esito = true;

            String email = txtEmail.Text.Trim();
            String telefono = txtTelefono.Text.Trim();
            String cellulare = txtCellulare.Text.Trim();
            String pec = txtPec.Text.Trim();
            bool cVEmail = !String.IsNullOrEmpty(email);
            bool cVTel = !String.IsNullOrEmpty(telefono);
            bool cVCel = !String.IsNullOrEmpty(cellulare);
            bool cVPec = !String.IsNullOrEmpty(pec);
            Boolean EmailValido = EseguiControlli.ControllaEmail(email);
            Boolean TelValido = Funzioni.ControllaNumerico(telefono);
            Boolean CelValido = Funzioni.ControllaNumerico(cellulare);
            Boolean PecValido = EseguiControlli.ControllaEmail(pec);

            if ((cVEmail || cVTel || cVCel || cVPec))
            {
                if (cVEmail && !EmailValido) esito = false;
                if (cVPec && !PecValido) esito = false;

                if (cVTel && !TelValido) esito = false;
                if (cVCel && !CelValido) esito = false;

            }
            else
            {
                esito &= false;
            }
            
            return esito;
        }

        /// <summary>
        /// Saves the declaration with the holder and its incomes. A result of 1 shows the F017
        /// message and returns false; any other result counts as success, shows a confirmation only
        /// for TipoSalva.SALVA, and moves both holder and declaration to phase "M".
        /// </summary>
        public Boolean salva(TipoSalva tipoSalva)
        {
            Boolean esito = true;
            Soggetto Titolare = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare();
            int res = DataPacket.DichiarazioneReddituale.SalvaDichiarazioneConSoggettoERedditi(Titolare, true);
            if(res != 1){
                if (tipoSalva == TipoSalva.SALVA)
                {
                    MessageBox.Show("Salvataggio Riuscito!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                Titolare.FASESOGGETTO = "M";
                DataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE = "M";
            }
            else
            {
                MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F017"].ToString(), "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                esito = false;
            }
            return esito;
        }

        /// <summary>
        /// Shows the change date only when the chosen index differs from the matricola civil status
        /// code, and resets it to now each time it appears. Because this also fires when code
        /// selects an index, a stored date must be assigned after the index.
        /// </summary>
        private void cmbStatoCivileDichiarante_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStatoCivileDichiarante.SelectedIndex == ((int)DataPacket.DichiarazioneReddituale.MATRICOLA.CodiceStatoCivile.Key))
            {
                dtpVariazioneStatoCivile.Visible = false;
                lblDecorrenzaStatoCivile.Visible = false;
            }
            else //non sono uguali
            {
                dtpVariazioneStatoCivile.Visible = true;
                dtpVariazioneStatoCivile.Value = DateTime.Now;
                lblDecorrenzaStatoCivile.Visible = true;
            }       
        }


        /// <summary>
        /// Shows the variation type controls only for a valid 16-character code that differs from
        /// the issued one, ignoring case, and then derives birth date and sex from the typed code;
        /// in every other case they come from the issued code.
        /// </summary>
        private void txtcfRientratoDichiarante_TextChanged(object sender, EventArgs e)
        {
            if (txtcfRientratoDichiarante.Text.Length == 16 && EseguiControlli.ControllaCodiceFiscale(txtcfRientratoDichiarante.Text.Trim()))
            {
                if (txtcfRientratoDichiarante.Text.ToUpper().Trim() != lblcodicefiscaledichiarante.Text.ToUpper())
                {
                    lblTipoVarCf.Visible = true;
                    cmbTipoVarCf.Visible = true;
                    FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(txtcfRientratoDichiarante.Text.Trim(),
                            lblDataNascitaTitolare, cmbAnnoNascitaTitolare, lblSessoTitolare);
                }
                else
                {
                    lblTipoVarCf.Visible = false;
                    cmbTipoVarCf.Visible = false;
                    FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(lblcodicefiscaledichiarante.Text,
                            lblDataNascitaTitolare, cmbAnnoNascitaTitolare, lblSessoTitolare);
                }
            }
            else
            {
                lblTipoVarCf.Visible = false;
                cmbTipoVarCf.Visible = false;
                FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(lblcodicefiscaledichiarante.Text,
                        lblDataNascitaTitolare, cmbAnnoNascitaTitolare, lblSessoTitolare);
            }
        }

        private void cmbTipoVarCf_SelectedIndexChanged(object sender, EventArgs e)
        {
            String val = (String)cmbTipoVarCf.SelectedItem;
            if (val.Contains("Non"))
            {
                cmbTipoVarCf.SelectedIndex = 0;
            }
        }

        private void cmbTipoVarCf_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            String itemVal = ((ComboBox)sender).Items[e.Index].ToString();
            Brush br;
            if (itemVal.Contains("Non"))
            {
                br = Brushes.Gray;
            }
            else
            {
                br = Brushes.Black;
            }
            e.Graphics.DrawString(itemVal, ((Control)sender).Font, br, e.Bounds.X, e.Bounds.Y);
        }

        /// <summary>
        /// A stored status different from the matricola is selected first and its date assigned
        /// afterwards, because selecting the index fires the handler that resets the date to now.
        /// An 8-character yyyyMMdd date is rebuilt as dd/MM/yyyy before parsing; other strings are
        /// parsed as they are.
        /// </summary>
        private void caricaStatoCivile(Soggetto sog)
        {
            if (sog.STATOCIVILE != DataPacket.DichiarazioneReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString().Trim())
            {
                if (!String.IsNullOrEmpty(sog.STATOCIVILE))
                {
                    cmbStatoCivileDichiarante.SelectedIndex = int.Parse(sog.STATOCIVILE);
                    dtpVariazioneStatoCivile.Visible = true;
                    lblDecorrenzaStatoCivile.Visible = true;
                    if (sog.DATAVARSTATOCIVILE.Trim().Length == 8)
                        dtpVariazioneStatoCivile.Value = DateTime.Parse(sog.DATAVARSTATOCIVILE.Substring(6, 2) + "/" + sog.DATAVARSTATOCIVILE.Substring(4, 2) + "/" + sog.DATAVARSTATOCIVILE.Substring(0, 4));
                    else
                        dtpVariazioneStatoCivile.Value = DateTime.Parse(sog.DATAVARSTATOCIVILE);
                    DataPacket.DichiarazioneReddituale.DATAVARSTATOCIVILE = sog.DATAVARSTATOCIVILE;
                    DataPacket.DichiarazioneReddituale.STATOCIVILERIENTRATO = sog.STATOCIVILE;
                }
                else
                {
                    // With no stored status the matricola code is selected and no date is shown.
                    cmbStatoCivileDichiarante.SelectedIndex = Convert.ToInt32(DataPacket.DichiarazioneReddituale.MATRICOLA.CodiceStatoCivile.Key);
                    dtpVariazioneStatoCivile.Visible = false;
                    lblDecorrenzaStatoCivile.Visible = false;
                }
            }
            else
            {
                cmbStatoCivileDichiarante.SelectedIndex = Convert.ToInt32(DataPacket.DichiarazioneReddituale.MATRICOLA.CodiceStatoCivile.Key);
                dtpVariazioneStatoCivile.Visible = false;
                lblDecorrenzaStatoCivile.Visible = false;
                DataPacket.DichiarazioneReddituale.STATOCIVILERIENTRATO = Convert.ToString(DataPacket.DichiarazioneReddituale.MATRICOLA.CodiceStatoCivile.Key);
            }
        }

        /// <summary>
        /// Assigning Text already fires txtcfRientratoDichiarante_TextChanged; the branches then
        /// set visibility and birth data directly. A stored code equal to the issued one, or none
        /// at all, puts the issued code in the text box and selects the placeholder variation.
        /// </summary>
        private void caricaCFVariato(Soggetto sog)
        {
            txtcfRientratoDichiarante.Text = sog.CF_RIENTRATO;
            if (!String.IsNullOrEmpty(sog.CF_RIENTRATO))
            {
                if (sog.CF_RIENTRATO != lblcodicefiscaledichiarante.Text)
                {
                    lblTipoVarCf.Visible = true;
                    cmbTipoVarCf.Visible = true;
                    // An unparsable TIPOVARCF, or an index beyond the two run-time items, is
                    // caught and falls back to the placeholder 0.
                    try
                    {
                        cmbTipoVarCf.SelectedIndex = int.Parse(sog.TIPOVARCF);
                    }
                    catch
                    {
                        cmbTipoVarCf.SelectedIndex = 0;
                    }
                    FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(sog.CF_RIENTRATO,
                            lblDataNascitaTitolare, cmbAnnoNascitaTitolare, lblSessoTitolare);
                }
                else
                {
                    lblTipoVarCf.Visible = false;
                    cmbTipoVarCf.Visible = false;
                    cmbTipoVarCf.SelectedIndex = 0;
                    txtcfRientratoDichiarante.Text = lblcodicefiscaledichiarante.Text;
                    FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(lblcodicefiscaledichiarante.Text,
                            lblDataNascitaTitolare, cmbAnnoNascitaTitolare, lblSessoTitolare);
                }
            }
            else
            {
                lblTipoVarCf.Visible = false;
                cmbTipoVarCf.Visible = false;
                cmbTipoVarCf.SelectedIndex = 0;
                txtcfRientratoDichiarante.Text = lblcodicefiscaledichiarante.Text;
                FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(lblcodicefiscaledichiarante.Text,
                        lblDataNascitaTitolare, cmbAnnoNascitaTitolare, lblSessoTitolare);
            }
            //datianagrafici del dichiarante dal cf rientrato
            FunzioniUC.carcaAnnoNascitaCorretto(sog, cmbAnnoNascitaTitolare);
        }

        /// <summary>
        /// The variation combo and its label stay hidden for every type. Type "1" shows the
        /// asseverati choice, enables the income buttons only if caricaUC allowed editing, and
        /// selects the stored VARIAZIONERED index, or none when it is empty. Other types hide both
        /// groups.
        /// </summary>
        public void caricaImpostazioniRed(Soggetto sog, ComboBox varRed, Label varLBL){
            if (DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE == "1")
            {
                varLBL.Visible = false;
                varRed.Visible = false;
                grbAsseveratiTitolare.Visible = true;
                if (this.abilitaControlliBool)
                {
                    abilitaTastiImporti(true);
                }
                if (!String.IsNullOrEmpty(sog.VARIAZIONERED))
                {
                    varRed.SelectedIndex = int.Parse(sog.VARIAZIONERED);
                }
                else
                {
                    varRed.SelectedIndex = -1;
                }
            }//TIPODICHIARAZIONE == 1
            else // 2,4,5
            {
                varLBL.Visible = false;
                varRed.Visible = false;
                grbAsseveratiTitolare.Visible = false;
                abilitaTastiImporti(false);
            }

           
        }

        /// <summary>
        /// Non-type-"1" declarations hide the expatriation controls and stop here. Ticking the box
        /// fires EsterocheckBox_CheckedChanged, which sets the date range and moves the value to
        /// its maximum, so the stored date is assigned afterwards and replaces it.
        /// </summary>
        public void caricaEspatrio(Soggetto sog){
            if(DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE != "1"){
                EsterocheckBox.Visible = false;
                EsterodateTimePicker.Visible = false;
                return;
            }
            EsterocheckBox.Visible = true;
            if (!String.IsNullOrEmpty(sog.EVENTO) && sog.EVENTO == "ESPATRIO")
            {
                EsterocheckBox.Checked = true;
                // A date 8 characters long, or containing 'T', is rebuilt from positions 6-7, 4-5
                // and 0-3 as dd/MM/yyyy; anything else is parsed directly.
                if (sog.DATAEVENTO.Trim().Length == 8 || sog.DATAEVENTO.Contains('T'))
                    EsterodateTimePicker.Value = (DateTime.Parse(sog.DATAEVENTO.Substring(6, 2) + "/" + sog.DATAEVENTO.Substring(4, 2) + "/" + sog.DATAEVENTO.Substring(0, 4)));
                else
                    EsterodateTimePicker.Value = DateTime.Parse(sog.DATAEVENTO);
            }
            // Repeats the same load using the holder taken from the declaration's nucleus rather
            // than the argument.
            if (!String.IsNullOrEmpty(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().EVENTO) && DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().EVENTO == "ESPATRIO")
            {
                EsterocheckBox.Checked = true;
                if (DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().DATAEVENTO.Trim().Length == 8 || DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().DATAEVENTO.Contains('T'))
                    EsterodateTimePicker.Value = (DateTime.Parse(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().DATAEVENTO.Substring(6, 2) + "/" + DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().DATAEVENTO.Substring(4, 2) + "/" + DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().DATAEVENTO.Substring(0, 4)));
                else
                    EsterodateTimePicker.Value = DateTime.Parse(DataPacket.DichiarazioneReddituale.Nucleo.getTitolare().DATAEVENTO);
            }
        }

        /// <summary>
        /// Covers every label and group that validaMaschera may turn red, so one call with black
        /// clears all error marks.
        /// </summary>
        public void setLabelColor(Color color)
        {
            label14.ForeColor = color;
            lblTipoVarCf.ForeColor = color;
            lblCognome.ForeColor = color;
            label10.ForeColor = color;
            lblNome.ForeColor = color;
            label9.ForeColor = color;
            lblStatoCivile.ForeColor = color;
            lblDecorrenzaStatoCivile.ForeColor = color;
            label3.ForeColor = color;
            label4.ForeColor = color;
            label6.ForeColor = color;
            label5.ForeColor = color;
            lblVarianzaTitolare.ForeColor = color;
            EsterocheckBox.ForeColor = color;
            grbImportiRedditi.ForeColor = color;
            lblIndiEstero.ForeColor = color;
            lblNumCivic.ForeColor = color;
            lblCapEstero.ForeColor = color;
            lblStato.ForeColor = color;
            lblComuneEstero.ForeColor = color;
            grpDatiEstero.ForeColor = color;
        }

        /// <summary>
        /// Ticking clears the foreign address fields, limits the date from 1 January of the
        /// ANNORICHIESTA year to the end of the presentation day, moves the date to that end, shows
        /// the address group and reloads the country list. Unticking only hides the group and keeps
        /// the typed values.
        /// </summary>
        private void EsterocheckBox_CheckedChanged(object sender, EventArgs e)
        {
            EsterodateTimePicker.Visible = EsterocheckBox.Checked;
            if (EsterocheckBox.Checked)
            {
                PulisciEditStatiEsteri();

                int annoRichiesta = Convert.ToInt16(Program.DATISISTEMA.GetParametro(DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA, DataPacket.DichiarazioneReddituale.ANNOCAMPAGNA, "ANNORICHIESTA").Valore);
                EsterodateTimePicker.MinDate = new DateTime(annoRichiesta, 1, 1);
                EsterodateTimePicker.MaxDate = getMaxDateEstero();
                EsterodateTimePicker.Value = EsterodateTimePicker.MaxDate;
                grpDatiEstero.Visible = true;
                ValorizzaComboStatiEsteri();

            }
            else
            {
                grpDatiEstero.Visible = false;
            }
        }

        public void PulisciEditStatiEsteri()
        {
            txtIndiEstero.Clear();
            txtCapEstero.Clear();
            txtCivicoEstero.Clear();
            txtComuneEstero.Clear();
        }

        /// <summary>
        /// Each item joins the country description and its code in parentheses, ordered by
        /// description. When the query returns a data set the list is rebuilt and the first item is
        /// selected; a null result leaves the combo untouched.
        /// </summary>
        public void ValorizzaComboStatiEsteri()
        {
            GestioneQuery ge = new GestioneQuery();
            String sQuery = "SELECT IdNazione,(descrizione+' ('+Sigla+')')as Nazione FROM RedNazioni order by descrizione ";
            DataSet dt = ge.EseguiRicerca(sQuery);
            if (dt != null)
            {
                cmbStatiEsteri.Items.Clear();
                foreach (DataRow row in dt.Tables[0].Rows)
                {
                    cmbStatiEsteri.Items.Add(row["Nazione"].ToString());
                }
                cmbStatiEsteri.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Uses the same two DATAPRESENTAZIONE layouts as isStatoCivileValido and returns 23:59:59
        /// of that day, so the whole presentation day can be picked.
        /// </summary>
        private DateTime getMaxDateEstero()
        {
            int annoPresentazione = 0;
            int mesePresentazione = 0;
            int giornoPresentazione = 0;
            if (DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Length == 8 || DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.Contains('T'))
            {
                annoPresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(0, 4));
                mesePresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(4, 2));
                giornoPresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(6, 2));
            }
            else
            {
                annoPresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(6, 4));
                mesePresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(3, 2));
                giornoPresentazione = int.Parse(DataPacket.DichiarazioneReddituale.DATAPRESENTAZIONE.ToString().Substring(0, 2));
            }

            return new DateTime(annoPresentazione, mesePresentazione, giornoPresentazione, 23, 59, 59);
        }

        /// <summary>
        /// Enabling also shows the income group and disabling hides it, so a disabled group cannot
        /// be seen.
        /// </summary>
        private void abilitaTastiImporti(Boolean abilita)
        {
            btnInserisciImporti.Enabled = abilita;
            lblAggiungiImporto.Enabled = abilita;
            panelAggiungiImporto.Enabled = abilita;
            btnAzzeraImporto.Enabled = abilita;
            lblRimuoviImporto.Enabled = abilita;
            panelRimuoviImporto.Enabled = abilita;
            grbImportiRedditi.Visible = abilita;
        }

        /// <summary>
        /// Disables every income button but keeps the group visible, whatever value is passed, so
        /// amounts stay readable in read-only declarations.
        /// </summary>
        private void abilitaTastiImporti_bis(Boolean abilita)
        {
            btnInserisciImporti.Enabled = false;
            lblAggiungiImporto.Enabled = false;
            panelAggiungiImporto.Enabled = false;
            btnAzzeraImporto.Enabled = false;
            lblRimuoviImporto.Enabled = false;
            panelRimuoviImporto.Enabled = false;
            grbImportiRedditi.Visible = true;
        }

        /// <summary>
        /// The print button is offered only for processing flags "A", "T" and "C", the same states
        /// in which validaEsalva skips validation.
        /// </summary>
        private void abilitaTastoStampa()
        {
            if (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                notifyAll(ENABLE_TASTO_STAMPA, true);
            }
            else
            {
                notifyAll(ENABLE_TASTO_STAMPA, false);
            }
        }

        /// <summary>
        /// Only DOCUMENTATO "1" selects asseverati; empty or any other value selects non
        /// asseverati.
        /// </summary>
        private void caricaAsseverati(Soggetto titolare)
        {
            if (!String.IsNullOrEmpty(titolare.DOCUMENTATO) && titolare.DOCUMENTATO == "1")
            {
                rdbTitolareAsseverati.Checked = true;
            }
            else
            {
                rdbTitolareNonAsseverati.Checked = true;
            }
        }

        #region metodi gestione coniuge 
        /// <summary>
        /// Adds a "C" node to navigation and rebuilds the nucleus when no spouse node exists, or
        /// rebuilds the nucleus only when the node exists but the nucleus lacks a spouse. The tree
        /// is always redrawn. On success CON becomes "1", and campaign "2" shows a notice only when
        /// CON was "0".
        /// </summary>
        public bool addConiuge()
        {
            Boolean esito = true;

            Navigazione coniugeNavig = Program.GestoreNav_ACQ.getConiugeNav();
            if (coniugeNavig == null)
            {
                esito &= Program.GestoreNav_ACQ.aggiungiSogToNav("C", true, true, 0);
                esito &= Program.GestoreNav_ACQ.creaNucleoFromNav(DataPacket.DichiarazioneReddituale);               
            }
            else
            {
                if (!DataPacket.DichiarazioneReddituale.Nucleo.isConiugePresente())
                {
                    esito &= Program.GestoreNav_ACQ.creaNucleoFromNav(DataPacket.DichiarazioneReddituale);
                }
            }
            Program.GestoreNav_ACQ.impostaTreeViewDaNavigazione(Program.GestoreNav_ACQ.Tree, null, Program.GestoreNav_ACQ.ElencoNavigazione, true);

            if (esito)
            {
                //messagebox solleciti
                if (DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2" && DataPacket.DichiarazioneReddituale.CON == "0")
                {
                    MessageBox.Show("Il coniuge è stato aggiunto ai soggetti sollecitati.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                DataPacket.DichiarazioneReddituale.CON = "1";
            }
            return esito;
        }

        /// <summary>
        /// Cancels the spouse subject if the nucleus has one, removes it from the declaration and
        /// from navigation, and redraws the tree. On success CON becomes "0"; campaign "2" shows a
        /// notice only when CON was "1" or "2", so calls with no spouse stay silent.
        /// </summary>
        public bool removeConiuge()
        {
            Boolean esito = true;

            Soggetto sogConiuge = DataPacket.DichiarazioneReddituale.Nucleo.getConiuge();
            if (sogConiuge != null)
            {
                sogConiuge.CancellaSoggetto();
            }
            DataPacket.DichiarazioneReddituale.EliminaConiugeDaDichiarazione();
            
            esito &= Program.GestoreNav_ACQ.rimuoviSogFromNav("C", false);
            Program.GestoreNav_ACQ.impostaTreeViewDaNavigazione(Program.GestoreNav_ACQ.Tree, null, Program.GestoreNav_ACQ.ElencoNavigazione, true);

            if (esito)
            {
                //messagebox solleciti
                if (DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
                {
                    if (DataPacket.DichiarazioneReddituale.CON == "1" || DataPacket.DichiarazioneReddituale.CON == "2")
                    {
                        MessageBox.Show("Il coniuge è stato rimosso dai soggetti sollecitati.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                DataPacket.DichiarazioneReddituale.CON = "0";
            }
            return esito;
        }

        #endregion

        /// <summary>
        /// Adds or removes the spouse after a save, for type "1" declarations with a matricola
        /// only. Campaign "1" self-employed matricole (flag "2") have every non-holder member
        /// removed when there are any, and then return. Otherwise the rule depends on the
        /// matricola's spouse relevance code, its civil status code, the new status and the change
        /// date compared with the ANNORICHIESTA year.
        /// </summary>
        private void ImpostaNucleoFamiliareOrdinariaESolleciti(String _sNuovoStatoCivile)
        {
            DichiarazioneReddituale dichReddituale = this.DataPacket.DichiarazioneReddituale;
            if (dichReddituale.TIPODICHIARAZIONE != "1")
            {
                return;
            }
            if (dichReddituale.MATRICOLA == null)
            {
                return;
            }

            if (dichReddituale.TIPOCAMPAGNA == "1" && dichReddituale.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2")
            {
                // Matricola di lavoro autonomo: i componenti del nucleo non vengono caricati
                if (dichReddituale.TotaleComponentiDichiarazione() > 0)
                {
                    foreach (Soggetto sog in dichReddituale.Nucleo.COMPONENTIFAMIGLIA)
                    {
                        if (sog.TIPOSOGGETTO != "T")
                            sog.CancellaSoggetto();
                    }
                    dichReddituale.EliminaConiugeDaDichiarazione();
                    dichReddituale.EliminaComponenteDaDichiarazione("F");

                    Program.GestoreNav_ACQ.rimuoviSogFromNav("C", false);
                    Program.GestoreNav_ACQ.rimuoviSogFromNav("F", false);
                    Program.GestoreNav_ACQ.impostaTreeViewDaNavigazione(Program.GestoreNav_ACQ.Tree, null, Program.GestoreNav_ACQ.ElencoNavigazione, true);
                    dichReddituale.CON = "0";
                    dichReddituale.FIGLI = "0";
                }
                return;
            }
            else
            {
                // Year bounds run from 00:00:00 on 1 January to 23:59:59 on 31 December of the
                // ANNORICHIESTA parameter year.
                DateTime dateInizioAnno = new DateTime(int.Parse(Program.DATISISTEMA.GetParametro(dichReddituale.TIPOCAMPAGNA, dichReddituale.ANNOCAMPAGNA, "ANNORICHIESTA").Valore), 1, 1, 0, 0, 0);
                DateTime dateFineAnno = new DateTime(int.Parse(Program.DATISISTEMA.GetParametro(dichReddituale.TIPOCAMPAGNA, dichReddituale.ANNOCAMPAGNA, "ANNORICHIESTA").Valore), 12, 31, 23, 59, 59);
                bool giafatto = false;

                // giafatto records whether a case decided; relevance 0 and 2 always decide,
                // relevance 1 decides only for the pairs listed, and other codes decide nothing.
                switch (int.Parse(dichReddituale.MATRICOLA.CodiceRilevanzaConiuge.Key.ToString()))
                {
                    case 0: //Non rilevante
                        removeConiuge();
                        giafatto = true;
                        break;
                    case 1: //Rilevante con variazione dello stato civile
                        // Da Spazio a Coniugato
                        if (int.Parse(dichReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString()) == 2
                            && _sNuovoStatoCivile != "2")
                        {
                            if (dtpVariazioneStatoCivile.Value >= dateInizioAnno) { addConiuge(); }
                            else { removeConiuge(); }

                            giafatto = true;
                        }
                        // Da Coniugato a Separato
                        else if (int.Parse(dichReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString()) != 2
                            && _sNuovoStatoCivile == "2")
                        {
                            // A spouse added after a change to status 2 is marked with TIPOVARCF
                            // "3" right after addConiuge, which requires the nucleus to hold the
                            // spouse by then.
                            if (dtpVariazioneStatoCivile.Value <= dateFineAnno) { addConiuge(); dichReddituale.Nucleo.getConiuge().TIPOVARCF = "3"; }
                            else { removeConiuge(); }

                            giafatto = true;
                        }
                        else if (int.Parse(dichReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString()) == 0
                            && (_sNuovoStatoCivile == "3" || _sNuovoStatoCivile == "4"))
                        {
                            // Here the date must be strictly after the start of the year, unlike
                            // the other cases which accept the start itself.
                            if (dtpVariazioneStatoCivile.Value > dateInizioAnno) { addConiuge(); }
                            else { removeConiuge(); }

                            giafatto = true;
                        }
                        else if (int.Parse(dichReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString()) == 0
                            && (_sNuovoStatoCivile == "1" || _sNuovoStatoCivile == "5"))
                        {
                            removeConiuge();

                            giafatto = true;
                        }
                        else if (int.Parse(dichReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString()) == 4
                            && _sNuovoStatoCivile == "5")
                        {
                            removeConiuge();

                            giafatto = true;
                        }
                        break;

                    case 2:
                        // For relevance 2, only matricola status 0 or 2 moving to 3 can keep a
                        // spouse, and only with a date from the start of the year; every other
                        // combination removes it.
                        if (int.Parse(dichReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString()) == 0 || int.Parse(dichReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString()) == 2)
                        {
                            if (_sNuovoStatoCivile == "3")
                            {
                                if (dtpVariazioneStatoCivile.Value >= dateInizioAnno) { addConiuge(); dichReddituale.Nucleo.getConiuge().TIPOVARCF = "3"; }
                                else { removeConiuge(); }
                                
                                giafatto = true;
                            }
                            else
                            {
                                removeConiuge();

                                giafatto = true;
                            }
                        }
                        else
                        {
                            removeConiuge();

                            giafatto = true;
                        }
                        break;
                    default:
                        break;
                }

                // Used when no case decided, only in campaign "1" for non-self-employed matricole:
                // the matricola alone decides. For example relevance 1, matricola status 1, new
                // status 1 matches no case, so status 1 not being 2 removes the spouse.
                if (!giafatto && dichReddituale.TIPOCAMPAGNA == "1" && dichReddituale.TIPODICHIARAZIONE == "1" && dichReddituale.MATRICOLA.FlagLavoroAutonomo.Key.ToString() != "2")
                {
                    //faccio riferimento a matricola
                    if (int.Parse(dichReddituale.MATRICOLA.CodiceStatoCivile.Key.ToString()) == 2 && int.Parse(dichReddituale.MATRICOLA.CodiceRilevanzaConiuge.Key.ToString()) == 1)
                    {
                        addConiuge();
                    }
                    else
                    {
                        removeConiuge();
                    }
                }
            }
        }

        /// <summary>
        /// Sends false for processing flags "A", "T" and "C" and true in every other case.
        /// </summary>
        private void abilitaTastoRimuoviFam()
        {
            Boolean esito = true;
            DichiarazioneReddituale dichReddituale = this.DataPacket.DichiarazioneReddituale;
            if (dichReddituale.FLAGSTATOLAVORAZIONE == "A" || dichReddituale.FLAGSTATOLAVORAZIONE == "T" || dichReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                esito = false;
            }
            else if (dichReddituale.TIPOCAMPAGNA == "1")
            {
                esito = true;
            }
            else if (dichReddituale.TIPOCAMPAGNA == "2")
            {
                esito = true;
            }
            notifyAll(ABILITA_TASTO_RIMUOVI_FAM, esito);
        }

        /// <summary>
        /// Replaces the designer's four items with two, so index 0 is the placeholder and 1 the
        /// only variation; validaMaschera requires an index above 0 and saves that index.
        /// </summary>
        private void CaricaTipiVariazione()
        {
            this.cmbTipoVarCf.Items.Clear();
            this.cmbTipoVarCf.Items.Add("Seleziona un valore");
            this.cmbTipoVarCf.Items.Add("Variato, ma stesso soggetto");
            this.cmbTipoVarCf.SelectedIndex = 0;
        }

        /// <summary>
        /// The same tip goes on the panel, label and picture of each button because all three are
        /// wired to the same click handler. A new ToolTip is made on each Load.
        /// </summary>
        private void setToolTipMessage()
        {
            ToolTip tlp = new ToolTip();
            //LBL-IMPORTI
            String normalMsg = "Inserisci gli importi per i redditi";
            tlp.SetToolTip(this.panelAggiungiImporto, normalMsg);
            tlp.SetToolTip(this.lblAggiungiImporto, normalMsg);
            tlp.SetToolTip(this.btnInserisciImporti, normalMsg);

            String pulsMsg = "Azzera l'importo per il reddito selezionato";
            tlp.SetToolTip(this.panelRimuoviImporto, pulsMsg);
            tlp.SetToolTip(this.lblRimuoviImporto, pulsMsg);
            tlp.SetToolTip(this.btnAzzeraImporto, pulsMsg);
        }

        private void txtIndiEstero_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtComuneEstero_TextChanged(object sender, EventArgs e)
        {
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout. The foreign address group, civil status date, expatriation date
        /// and variation type controls start hidden and are shown by the handlers above. The typed
        /// tax code box is limited to 16 upper-case characters, and the Add and Zero buttons react
        /// to clicks on panel, picture and label alike.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC4_Titolare));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpDatiEstero = new System.Windows.Forms.GroupBox();
            this.lblStato = new System.Windows.Forms.Label();
            this.txtComuneEstero = new System.Windows.Forms.TextBox();
            this.lblIndiEstero = new System.Windows.Forms.Label();
            this.lblComuneEstero = new System.Windows.Forms.Label();
            this.txtIndiEstero = new System.Windows.Forms.TextBox();
            this.txtCapEstero = new System.Windows.Forms.TextBox();
            this.lblNumCivic = new System.Windows.Forms.Label();
            this.txtCivicoEstero = new System.Windows.Forms.TextBox();
            this.lblCapEstero = new System.Windows.Forms.Label();
            this.cmbStatiEsteri = new System.Windows.Forms.ComboBox();
            this.grbImportiRedditi = new System.Windows.Forms.GroupBox();
            this.panelRimuoviImporto = new System.Windows.Forms.Panel();
            this.btnAzzeraImporto = new System.Windows.Forms.PictureBox();
            this.lblRimuoviImporto = new System.Windows.Forms.Label();
            this.panelAggiungiImporto = new System.Windows.Forms.Panel();
            this.btnInserisciImporti = new System.Windows.Forms.PictureBox();
            this.lblAggiungiImporto = new System.Windows.Forms.Label();
            this.txbDescrizioneImporto = new System.Windows.Forms.TextBox();
            this.lblDescrizioneImporto = new System.Windows.Forms.Label();
            this.lstRedditi = new System.Windows.Forms.ListView();
            this.clmTipoRigoRed = new System.Windows.Forms.ColumnHeader();
            this.clmValoreRed = new System.Windows.Forms.ColumnHeader();
            this.cmbAnnoNascitaTitolare = new System.Windows.Forms.ComboBox();
            this.lblVarianzaTitolare = new System.Windows.Forms.Label();
            this.cmbVariazioneRedTitolare = new System.Windows.Forms.ComboBox();
            this.grbAsseveratiTitolare = new System.Windows.Forms.GroupBox();
            this.rdbTitolareAsseverati = new System.Windows.Forms.RadioButton();
            this.rdbTitolareNonAsseverati = new System.Windows.Forms.RadioButton();
            this.EsterodateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.EsterocheckBox = new System.Windows.Forms.CheckBox();
            this.lblDataNascitaTitolare = new System.Windows.Forms.Label();
            this.lblSessoTitolare = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpVariazioneStatoCivile = new System.Windows.Forms.DateTimePicker();
            this.cmbStatoCivileDichiarante = new System.Windows.Forms.ComboBox();
            this.lblStatoCivile = new System.Windows.Forms.Label();
            this.lblDecorrenzaStatoCivile = new System.Windows.Forms.Label();
            this.txtNomeDichiarante = new System.Windows.Forms.TextBox();
            this.lblNome = new System.Windows.Forms.Label();
            this.txtCognomeDichiarante = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblcodicefiscaledichiarante = new System.Windows.Forms.Label();
            this.txtcfRientratoDichiarante = new System.Windows.Forms.TextBox();
            this.lblTipoVarCf = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbTipoVarCf = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCellulare = new System.Windows.Forms.TextBox();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.txtPec = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCognome = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grpDatiEstero.SuspendLayout();
            this.grbImportiRedditi.SuspendLayout();
            this.panelRimuoviImporto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAzzeraImporto)).BeginInit();
            this.panelAggiungiImporto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnInserisciImporti)).BeginInit();
            this.grbAsseveratiTitolare.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.Controls.Add(this.grpDatiEstero);
            this.panel1.Controls.Add(this.grbImportiRedditi);
            this.panel1.Controls.Add(this.cmbAnnoNascitaTitolare);
            this.panel1.Controls.Add(this.lblVarianzaTitolare);
            this.panel1.Controls.Add(this.cmbVariazioneRedTitolare);
            this.panel1.Controls.Add(this.grbAsseveratiTitolare);
            this.panel1.Controls.Add(this.EsterodateTimePicker);
            this.panel1.Controls.Add(this.EsterocheckBox);
            this.panel1.Controls.Add(this.lblDataNascitaTitolare);
            this.panel1.Controls.Add(this.lblSessoTitolare);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.dtpVariazioneStatoCivile);
            this.panel1.Controls.Add(this.cmbStatoCivileDichiarante);
            this.panel1.Controls.Add(this.lblStatoCivile);
            this.panel1.Controls.Add(this.lblDecorrenzaStatoCivile);
            this.panel1.Controls.Add(this.txtNomeDichiarante);
            this.panel1.Controls.Add(this.lblNome);
            this.panel1.Controls.Add(this.txtCognomeDichiarante);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.lblCognome);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 542);
            this.panel1.TabIndex = 0;
            // 
            // grpDatiEstero
            // 
            this.grpDatiEstero.Controls.Add(this.lblStato);
            this.grpDatiEstero.Controls.Add(this.txtComuneEstero);
            this.grpDatiEstero.Controls.Add(this.lblIndiEstero);
            this.grpDatiEstero.Controls.Add(this.lblComuneEstero);
            this.grpDatiEstero.Controls.Add(this.txtIndiEstero);
            this.grpDatiEstero.Controls.Add(this.txtCapEstero);
            this.grpDatiEstero.Controls.Add(this.lblNumCivic);
            this.grpDatiEstero.Controls.Add(this.txtCivicoEstero);
            this.grpDatiEstero.Controls.Add(this.lblCapEstero);
            this.grpDatiEstero.Controls.Add(this.cmbStatiEsteri);
            this.grpDatiEstero.Location = new System.Drawing.Point(12, 404);
            this.grpDatiEstero.Name = "grpDatiEstero";
            this.grpDatiEstero.Size = new System.Drawing.Size(752, 124);
            this.grpDatiEstero.TabIndex = 159;
            this.grpDatiEstero.TabStop = false;
            this.grpDatiEstero.Text = "Indirizzo Estero";
            this.grpDatiEstero.Visible = false;
            // 
            // lblStato
            // 
            this.lblStato.AutoSize = true;
            this.lblStato.Location = new System.Drawing.Point(6, 89);
            this.lblStato.Name = "lblStato";
            this.lblStato.Size = new System.Drawing.Size(98, 17);
            this.lblStato.TabIndex = 4;
            this.lblStato.Text = "Stato Estero";
            // 
            // txtComuneEstero
            // 
            this.txtComuneEstero.Location = new System.Drawing.Point(308, 51);
            this.txtComuneEstero.MaxLength = 36;
            this.txtComuneEstero.Name = "txtComuneEstero";
            this.txtComuneEstero.Size = new System.Drawing.Size(269, 24);
            this.txtComuneEstero.TabIndex = 9;
            this.txtComuneEstero.TextChanged += new System.EventHandler(this.txtComuneEstero_TextChanged);
            // 
            // lblIndiEstero
            // 
            this.lblIndiEstero.AutoSize = true;
            this.lblIndiEstero.Location = new System.Drawing.Point(6, 27);
            this.lblIndiEstero.Name = "lblIndiEstero";
            this.lblIndiEstero.Size = new System.Drawing.Size(68, 17);
            this.lblIndiEstero.TabIndex = 0;
            this.lblIndiEstero.Text = "Indirizzo";
            // 
            // lblComuneEstero
            // 
            this.lblComuneEstero.AutoSize = true;
            this.lblComuneEstero.Location = new System.Drawing.Point(185, 58);
            this.lblComuneEstero.Name = "lblComuneEstero";
            this.lblComuneEstero.Size = new System.Drawing.Size(117, 17);
            this.lblComuneEstero.TabIndex = 8;
            this.lblComuneEstero.Text = "Comune Estero";
            // 
            // txtIndiEstero
            // 
            this.txtIndiEstero.Location = new System.Drawing.Point(80, 20);
            this.txtIndiEstero.MaxLength = 52;
            this.txtIndiEstero.Name = "txtIndiEstero";
            this.txtIndiEstero.Size = new System.Drawing.Size(466, 24);
            this.txtIndiEstero.TabIndex = 1;
            this.txtIndiEstero.TextChanged += new System.EventHandler(this.txtIndiEstero_TextChanged);
            // 
            // txtCapEstero
            // 
            this.txtCapEstero.Location = new System.Drawing.Point(79, 51);
            this.txtCapEstero.MaxLength = 9;
            this.txtCapEstero.Name = "txtCapEstero";
            this.txtCapEstero.Size = new System.Drawing.Size(100, 24);
            this.txtCapEstero.TabIndex = 7;
            // 
            // lblNumCivic
            // 
            this.lblNumCivic.AutoSize = true;
            this.lblNumCivic.Location = new System.Drawing.Point(548, 27);
            this.lblNumCivic.Name = "lblNumCivic";
            this.lblNumCivic.Size = new System.Drawing.Size(70, 17);
            this.lblNumCivic.TabIndex = 2;
            this.lblNumCivic.Text = "n° Civico";
            // 
            // txtCivicoEstero
            // 
            this.txtCivicoEstero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCivicoEstero.Location = new System.Drawing.Point(623, 20);
            this.txtCivicoEstero.MaxLength = 18;
            this.txtCivicoEstero.Name = "txtCivicoEstero";
            this.txtCivicoEstero.Size = new System.Drawing.Size(123, 24);
            this.txtCivicoEstero.TabIndex = 3;
            // 
            // lblCapEstero
            // 
            this.lblCapEstero.AutoSize = true;
            this.lblCapEstero.Location = new System.Drawing.Point(37, 58);
            this.lblCapEstero.Name = "lblCapEstero";
            this.lblCapEstero.Size = new System.Drawing.Size(36, 17);
            this.lblCapEstero.TabIndex = 6;
            this.lblCapEstero.Text = "CAP";
            // 
            // cmbStatiEsteri
            // 
            this.cmbStatiEsteri.FormattingEnabled = true;
            this.cmbStatiEsteri.Location = new System.Drawing.Point(110, 82);
            this.cmbStatiEsteri.Name = "cmbStatiEsteri";
            this.cmbStatiEsteri.Size = new System.Drawing.Size(387, 24);
            this.cmbStatiEsteri.TabIndex = 5;
            // 
            // grbImportiRedditi
            // 
            this.grbImportiRedditi.Controls.Add(this.panelRimuoviImporto);
            this.grbImportiRedditi.Controls.Add(this.panelAggiungiImporto);
            this.grbImportiRedditi.Controls.Add(this.txbDescrizioneImporto);
            this.grbImportiRedditi.Controls.Add(this.lblDescrizioneImporto);
            this.grbImportiRedditi.Controls.Add(this.lstRedditi);
            this.grbImportiRedditi.Location = new System.Drawing.Point(781, 13);
            this.grbImportiRedditi.Name = "grbImportiRedditi";
            this.grbImportiRedditi.Size = new System.Drawing.Size(257, 515);
            this.grbImportiRedditi.TabIndex = 158;
            this.grbImportiRedditi.TabStop = false;
            this.grbImportiRedditi.Text = "Importi Redditi";
            // 
            // panelRimuoviImporto
            // 
            this.panelRimuoviImporto.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelRimuoviImporto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRimuoviImporto.Controls.Add(this.btnAzzeraImporto);
            this.panelRimuoviImporto.Controls.Add(this.lblRimuoviImporto);
            this.panelRimuoviImporto.Location = new System.Drawing.Point(130, 31);
            this.panelRimuoviImporto.Name = "panelRimuoviImporto";
            this.panelRimuoviImporto.Size = new System.Drawing.Size(109, 31);
            this.panelRimuoviImporto.TabIndex = 118;
            this.panelRimuoviImporto.Click += new System.EventHandler(this.btnAzzeraImporto_Click);
            // 
            // btnAzzeraImporto
            // 
            this.btnAzzeraImporto.Image = ((System.Drawing.Image)(resources.GetObject("btnAzzeraImporto.Image")));
            this.btnAzzeraImporto.Location = new System.Drawing.Point(1, 2);
            this.btnAzzeraImporto.Name = "btnAzzeraImporto";
            this.btnAzzeraImporto.Size = new System.Drawing.Size(24, 24);
            this.btnAzzeraImporto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAzzeraImporto.TabIndex = 119;
            this.btnAzzeraImporto.TabStop = false;
            this.btnAzzeraImporto.Tag = "1";
            this.btnAzzeraImporto.Click += new System.EventHandler(this.btnAzzeraImporto_Click);
            // 
            // lblRimuoviImporto
            // 
            this.lblRimuoviImporto.BackColor = System.Drawing.Color.Transparent;
            this.lblRimuoviImporto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRimuoviImporto.Location = new System.Drawing.Point(25, 4);
            this.lblRimuoviImporto.Name = "lblRimuoviImporto";
            this.lblRimuoviImporto.Size = new System.Drawing.Size(68, 20);
            this.lblRimuoviImporto.TabIndex = 121;
            this.lblRimuoviImporto.Text = "Azzera";
            this.lblRimuoviImporto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRimuoviImporto.Click += new System.EventHandler(this.btnAzzeraImporto_Click);
            // 
            // panelAggiungiImporto
            // 
            this.panelAggiungiImporto.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelAggiungiImporto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAggiungiImporto.Controls.Add(this.btnInserisciImporti);
            this.panelAggiungiImporto.Controls.Add(this.lblAggiungiImporto);
            this.panelAggiungiImporto.Location = new System.Drawing.Point(21, 31);
            this.panelAggiungiImporto.Name = "panelAggiungiImporto";
            this.panelAggiungiImporto.Size = new System.Drawing.Size(109, 31);
            this.panelAggiungiImporto.TabIndex = 117;
            this.panelAggiungiImporto.Click += new System.EventHandler(this.btnInserisciImporti_Click);
            // 
            // btnInserisciImporti
            // 
            this.btnInserisciImporti.Image = ((System.Drawing.Image)(resources.GetObject("btnInserisciImporti.Image")));
            this.btnInserisciImporti.Location = new System.Drawing.Point(1, 2);
            this.btnInserisciImporti.Name = "btnInserisciImporti";
            this.btnInserisciImporti.Size = new System.Drawing.Size(24, 24);
            this.btnInserisciImporti.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnInserisciImporti.TabIndex = 118;
            this.btnInserisciImporti.TabStop = false;
            this.btnInserisciImporti.Tag = "1";
            this.btnInserisciImporti.Click += new System.EventHandler(this.btnInserisciImporti_Click);
            // 
            // lblAggiungiImporto
            // 
            this.lblAggiungiImporto.BackColor = System.Drawing.Color.Transparent;
            this.lblAggiungiImporto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAggiungiImporto.Location = new System.Drawing.Point(24, 3);
            this.lblAggiungiImporto.Name = "lblAggiungiImporto";
            this.lblAggiungiImporto.Size = new System.Drawing.Size(74, 20);
            this.lblAggiungiImporto.TabIndex = 120;
            this.lblAggiungiImporto.Text = "Aggiungi";
            this.lblAggiungiImporto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAggiungiImporto.Click += new System.EventHandler(this.btnInserisciImporti_Click);
            // 
            // txbDescrizioneImporto
            // 
            this.txbDescrizioneImporto.Location = new System.Drawing.Point(23, 353);
            this.txbDescrizioneImporto.Multiline = true;
            this.txbDescrizioneImporto.Name = "txbDescrizioneImporto";
            this.txbDescrizioneImporto.ReadOnly = true;
            this.txbDescrizioneImporto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbDescrizioneImporto.Size = new System.Drawing.Size(217, 156);
            this.txbDescrizioneImporto.TabIndex = 117;
            // 
            // lblDescrizioneImporto
            // 
            this.lblDescrizioneImporto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescrizioneImporto.Location = new System.Drawing.Point(83, 334);
            this.lblDescrizioneImporto.Name = "lblDescrizioneImporto";
            this.lblDescrizioneImporto.Size = new System.Drawing.Size(92, 22);
            this.lblDescrizioneImporto.TabIndex = 116;
            this.lblDescrizioneImporto.Text = "Descrizione";
            // 
            // lstRedditi
            // 
            this.lstRedditi.BackColor = System.Drawing.Color.White;
            this.lstRedditi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmTipoRigoRed,
            this.clmValoreRed});
            this.lstRedditi.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstRedditi.FullRowSelect = true;
            this.lstRedditi.GridLines = true;
            this.lstRedditi.HideSelection = false;
            this.lstRedditi.Location = new System.Drawing.Point(21, 62);
            this.lstRedditi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lstRedditi.MultiSelect = false;
            this.lstRedditi.Name = "lstRedditi";
            this.lstRedditi.Size = new System.Drawing.Size(218, 261);
            this.lstRedditi.TabIndex = 114;
            this.lstRedditi.UseCompatibleStateImageBehavior = false;
            this.lstRedditi.View = System.Windows.Forms.View.Details;
            this.lstRedditi.SelectedIndexChanged += new System.EventHandler(this.lstRedditi_SelectedIndexChanged);
            // 
            // clmTipoRigoRed
            // 
            this.clmTipoRigoRed.Text = "Tipo";
            // 
            // clmValoreRed
            // 
            this.clmValoreRed.Text = "Importo euro";
            this.clmValoreRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmValoreRed.Width = 124;
            // 
            // cmbAnnoNascitaTitolare
            // 
            this.cmbAnnoNascitaTitolare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnnoNascitaTitolare.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAnnoNascitaTitolare.FormattingEnabled = true;
            this.cmbAnnoNascitaTitolare.Location = new System.Drawing.Point(594, 89);
            this.cmbAnnoNascitaTitolare.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbAnnoNascitaTitolare.Name = "cmbAnnoNascitaTitolare";
            this.cmbAnnoNascitaTitolare.Size = new System.Drawing.Size(76, 24);
            this.cmbAnnoNascitaTitolare.TabIndex = 6;
            this.cmbAnnoNascitaTitolare.Tag = "cmbVarCfConiuge";
            // 
            // lblVarianzaTitolare
            // 
            this.lblVarianzaTitolare.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVarianzaTitolare.Location = new System.Drawing.Point(14, 352);
            this.lblVarianzaTitolare.Name = "lblVarianzaTitolare";
            this.lblVarianzaTitolare.Size = new System.Drawing.Size(398, 21);
            this.lblVarianzaTitolare.TabIndex = 108;
            this.lblVarianzaTitolare.Text = "Dichiarazione variata/invariata rispetto all'anno precedente";
            this.lblVarianzaTitolare.Visible = false;
            // 
            // cmbVariazioneRedTitolare
            // 
            this.cmbVariazioneRedTitolare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVariazioneRedTitolare.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVariazioneRedTitolare.FormattingEnabled = true;
            this.cmbVariazioneRedTitolare.Items.AddRange(new object[] {
            "Non variata",
            "Variata",
            "Non rilevabile"});
            this.cmbVariazioneRedTitolare.Location = new System.Drawing.Point(416, 349);
            this.cmbVariazioneRedTitolare.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVariazioneRedTitolare.Name = "cmbVariazioneRedTitolare";
            this.cmbVariazioneRedTitolare.Size = new System.Drawing.Size(180, 24);
            this.cmbVariazioneRedTitolare.TabIndex = 80;
            this.cmbVariazioneRedTitolare.TabStop = false;
            this.cmbVariazioneRedTitolare.Tag = "cmbVarCfConiuge";
            this.cmbVariazioneRedTitolare.Visible = false;
            // 
            // grbAsseveratiTitolare
            // 
            this.grbAsseveratiTitolare.Controls.Add(this.rdbTitolareAsseverati);
            this.grbAsseveratiTitolare.Controls.Add(this.rdbTitolareNonAsseverati);
            this.grbAsseveratiTitolare.Location = new System.Drawing.Point(12, 297);
            this.grbAsseveratiTitolare.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbAsseveratiTitolare.Name = "grbAsseveratiTitolare";
            this.grbAsseveratiTitolare.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbAsseveratiTitolare.Size = new System.Drawing.Size(355, 51);
            this.grbAsseveratiTitolare.TabIndex = 106;
            this.grbAsseveratiTitolare.TabStop = false;
            this.grbAsseveratiTitolare.Text = "Redditi";
            // 
            // rdbTitolareAsseverati
            // 
            this.rdbTitolareAsseverati.AutoSize = true;
            this.rdbTitolareAsseverati.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbTitolareAsseverati.Location = new System.Drawing.Point(37, 19);
            this.rdbTitolareAsseverati.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbTitolareAsseverati.Name = "rdbTitolareAsseverati";
            this.rdbTitolareAsseverati.Size = new System.Drawing.Size(104, 20);
            this.rdbTitolareAsseverati.TabIndex = 90;
            this.rdbTitolareAsseverati.Text = "Asseverati";
            this.rdbTitolareAsseverati.UseVisualStyleBackColor = true;
            // 
            // rdbTitolareNonAsseverati
            // 
            this.rdbTitolareNonAsseverati.AutoSize = true;
            this.rdbTitolareNonAsseverati.Checked = true;
            this.rdbTitolareNonAsseverati.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbTitolareNonAsseverati.Location = new System.Drawing.Point(204, 19);
            this.rdbTitolareNonAsseverati.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbTitolareNonAsseverati.Name = "rdbTitolareNonAsseverati";
            this.rdbTitolareNonAsseverati.Size = new System.Drawing.Size(135, 20);
            this.rdbTitolareNonAsseverati.TabIndex = 91;
            this.rdbTitolareNonAsseverati.TabStop = true;
            this.rdbTitolareNonAsseverati.Text = "Non asseverati";
            this.rdbTitolareNonAsseverati.UseVisualStyleBackColor = true;
            // 
            // EsterodateTimePicker
            // 
            this.EsterodateTimePicker.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EsterodateTimePicker.Location = new System.Drawing.Point(354, 373);
            this.EsterodateTimePicker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EsterodateTimePicker.Name = "EsterodateTimePicker";
            this.EsterodateTimePicker.Size = new System.Drawing.Size(237, 23);
            this.EsterodateTimePicker.TabIndex = 95;
            this.EsterodateTimePicker.TabStop = false;
            this.EsterodateTimePicker.Visible = false;
            // 
            // EsterocheckBox
            // 
            this.EsterocheckBox.AutoSize = true;
            this.EsterocheckBox.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EsterocheckBox.Location = new System.Drawing.Point(12, 377);
            this.EsterocheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EsterocheckBox.Name = "EsterocheckBox";
            this.EsterocheckBox.Size = new System.Drawing.Size(336, 20);
            this.EsterocheckBox.TabIndex = 92;
            this.EsterocheckBox.TabStop = false;
            this.EsterocheckBox.Text = "Segnalazione di Espatrio nell'anno in corso";
            this.EsterocheckBox.UseVisualStyleBackColor = true;
            this.EsterocheckBox.CheckedChanged += new System.EventHandler(this.EsterocheckBox_CheckedChanged);
            // 
            // lblDataNascitaTitolare
            // 
            this.lblDataNascitaTitolare.AutoSize = true;
            this.lblDataNascitaTitolare.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataNascitaTitolare.Location = new System.Drawing.Point(547, 93);
            this.lblDataNascitaTitolare.Name = "lblDataNascitaTitolare";
            this.lblDataNascitaTitolare.Size = new System.Drawing.Size(52, 16);
            this.lblDataNascitaTitolare.TabIndex = 103;
            this.lblDataNascitaTitolare.Text = "__/__/";
            // 
            // lblSessoTitolare
            // 
            this.lblSessoTitolare.AutoSize = true;
            this.lblSessoTitolare.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSessoTitolare.Location = new System.Drawing.Point(508, 117);
            this.lblSessoTitolare.Name = "lblSessoTitolare";
            this.lblSessoTitolare.Size = new System.Drawing.Size(24, 16);
            this.lblSessoTitolare.TabIndex = 102;
            this.lblSessoTitolare.Text = "__";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(455, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 16);
            this.label9.TabIndex = 101;
            this.label9.Text = "Sesso";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(455, 93);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 16);
            this.label10.TabIndex = 100;
            this.label10.Text = "Data nascita";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(9, 280);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(403, 13);
            this.label16.TabIndex = 99;
            this.label16.Text = "* valorizzare almeno un campo nel riquadro prima di procedere oltre";
            // 
            // dtpVariazioneStatoCivile
            // 
            this.dtpVariazioneStatoCivile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpVariazioneStatoCivile.Location = new System.Drawing.Point(458, 150);
            this.dtpVariazioneStatoCivile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpVariazioneStatoCivile.Name = "dtpVariazioneStatoCivile";
            this.dtpVariazioneStatoCivile.Size = new System.Drawing.Size(231, 23);
            this.dtpVariazioneStatoCivile.TabIndex = 70;
            this.dtpVariazioneStatoCivile.TabStop = false;
            this.dtpVariazioneStatoCivile.Visible = false;
            // 
            // cmbStatoCivileDichiarante
            // 
            this.cmbStatoCivileDichiarante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatoCivileDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatoCivileDichiarante.FormattingEnabled = true;
            this.cmbStatoCivileDichiarante.Location = new System.Drawing.Point(129, 149);
            this.cmbStatoCivileDichiarante.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStatoCivileDichiarante.Name = "cmbStatoCivileDichiarante";
            this.cmbStatoCivileDichiarante.Size = new System.Drawing.Size(235, 24);
            this.cmbStatoCivileDichiarante.TabIndex = 7;
            this.cmbStatoCivileDichiarante.SelectedIndexChanged += new System.EventHandler(this.cmbStatoCivileDichiarante_SelectedIndexChanged);
            // 
            // lblStatoCivile
            // 
            this.lblStatoCivile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatoCivile.Location = new System.Drawing.Point(31, 152);
            this.lblStatoCivile.Name = "lblStatoCivile";
            this.lblStatoCivile.Size = new System.Drawing.Size(83, 16);
            this.lblStatoCivile.TabIndex = 95;
            this.lblStatoCivile.Text = "Stato civile";
            this.lblStatoCivile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDecorrenzaStatoCivile
            // 
            this.lblDecorrenzaStatoCivile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDecorrenzaStatoCivile.Location = new System.Drawing.Point(370, 155);
            this.lblDecorrenzaStatoCivile.Name = "lblDecorrenzaStatoCivile";
            this.lblDecorrenzaStatoCivile.Size = new System.Drawing.Size(82, 16);
            this.lblDecorrenzaStatoCivile.TabIndex = 96;
            this.lblDecorrenzaStatoCivile.Text = "Decorrenza";
            this.lblDecorrenzaStatoCivile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDecorrenzaStatoCivile.Visible = false;
            // 
            // txtNomeDichiarante
            // 
            this.txtNomeDichiarante.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeDichiarante.Location = new System.Drawing.Point(129, 117);
            this.txtNomeDichiarante.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNomeDichiarante.MaxLength = 50;
            this.txtNomeDichiarante.Name = "txtNomeDichiarante";
            this.txtNomeDichiarante.Size = new System.Drawing.Size(287, 23);
            this.txtNomeDichiarante.TabIndex = 5;
            // 
            // lblNome
            // 
            this.lblNome.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNome.Location = new System.Drawing.Point(66, 120);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(44, 16);
            this.lblNome.TabIndex = 90;
            this.lblNome.Text = "Nome";
            this.lblNome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCognomeDichiarante
            // 
            this.txtCognomeDichiarante.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCognomeDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCognomeDichiarante.Location = new System.Drawing.Point(129, 90);
            this.txtCognomeDichiarante.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCognomeDichiarante.MaxLength = 50;
            this.txtCognomeDichiarante.Name = "txtCognomeDichiarante";
            this.txtCognomeDichiarante.Size = new System.Drawing.Size(287, 23);
            this.txtCognomeDichiarante.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblcodicefiscaledichiarante);
            this.groupBox3.Controls.Add(this.txtcfRientratoDichiarante);
            this.groupBox3.Controls.Add(this.lblTipoVarCf);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.cmbTipoVarCf);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(12, 13);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(752, 71);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Codice fiscale";
            // 
            // lblcodicefiscaledichiarante
            // 
            this.lblcodicefiscaledichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcodicefiscaledichiarante.Location = new System.Drawing.Point(114, 20);
            this.lblcodicefiscaledichiarante.Name = "lblcodicefiscaledichiarante";
            this.lblcodicefiscaledichiarante.Size = new System.Drawing.Size(300, 16);
            this.lblcodicefiscaledichiarante.TabIndex = 84;
            this.lblcodicefiscaledichiarante.Text = "Emesso";
            this.lblcodicefiscaledichiarante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtcfRientratoDichiarante
            // 
            this.txtcfRientratoDichiarante.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcfRientratoDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcfRientratoDichiarante.Location = new System.Drawing.Point(117, 40);
            this.txtcfRientratoDichiarante.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtcfRientratoDichiarante.MaxLength = 16;
            this.txtcfRientratoDichiarante.Name = "txtcfRientratoDichiarante";
            this.txtcfRientratoDichiarante.Size = new System.Drawing.Size(287, 23);
            this.txtcfRientratoDichiarante.TabIndex = 2;
            this.txtcfRientratoDichiarante.TextChanged += new System.EventHandler(this.txtcfRientratoDichiarante_TextChanged);
            // 
            // lblTipoVarCf
            // 
            this.lblTipoVarCf.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoVarCf.Location = new System.Drawing.Point(413, 43);
            this.lblTipoVarCf.Name = "lblTipoVarCf";
            this.lblTipoVarCf.Size = new System.Drawing.Size(107, 16);
            this.lblTipoVarCf.TabIndex = 55;
            this.lblTipoVarCf.Text = "Tipo variazione";
            this.lblTipoVarCf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTipoVarCf.Visible = false;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(16, 47);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(86, 16);
            this.label14.TabIndex = 81;
            this.label14.Text = "In possesso";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTipoVarCf
            // 
            this.cmbTipoVarCf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoVarCf.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoVarCf.FormattingEnabled = true;
            this.cmbTipoVarCf.Items.AddRange(new object[] {
            "Seleziona un valore",
            "Non variato",
            "Variato, ma stesso soggetto",
            "Variato, ma soggetto diverso"});
            this.cmbTipoVarCf.Location = new System.Drawing.Point(526, 39);
            this.cmbTipoVarCf.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTipoVarCf.Name = "cmbTipoVarCf";
            this.cmbTipoVarCf.Size = new System.Drawing.Size(220, 24);
            this.cmbTipoVarCf.TabIndex = 3;
            this.cmbTipoVarCf.Visible = false;
            this.cmbTipoVarCf.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbTipoVarCf_DrawItem);
            this.cmbTipoVarCf.SelectedIndexChanged += new System.EventHandler(this.cmbTipoVarCf_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(45, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 16);
            this.label17.TabIndex = 77;
            this.label17.Text = "Emesso";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtCellulare);
            this.groupBox4.Controls.Add(this.txtTelefono);
            this.groupBox4.Controls.Add(this.txtPec);
            this.groupBox4.Controls.Add(this.txtEmail);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox4.Location = new System.Drawing.Point(10, 173);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(754, 104);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Contatti *";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(379, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 16);
            this.label5.TabIndex = 62;
            this.label5.Text = "Cellulare";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(39, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 16);
            this.label6.TabIndex = 61;
            this.label6.Text = "Telefono";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(71, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 16);
            this.label4.TabIndex = 60;
            this.label4.Text = "PEC";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCellulare
            // 
            this.txtCellulare.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCellulare.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellulare.Location = new System.Drawing.Point(448, 75);
            this.txtCellulare.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCellulare.MaxLength = 20;
            this.txtCellulare.Name = "txtCellulare";
            this.txtCellulare.Size = new System.Drawing.Size(231, 23);
            this.txtCellulare.TabIndex = 12;
            // 
            // txtTelefono
            // 
            this.txtTelefono.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelefono.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelefono.Location = new System.Drawing.Point(117, 75);
            this.txtTelefono.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTelefono.MaxLength = 20;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(237, 23);
            this.txtTelefono.TabIndex = 11;
            // 
            // txtPec
            // 
            this.txtPec.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPec.Location = new System.Drawing.Point(117, 47);
            this.txtPec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPec.MaxLength = 100;
            this.txtPec.Name = "txtPec";
            this.txtPec.Size = new System.Drawing.Size(405, 23);
            this.txtPec.TabIndex = 10;
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(117, 19);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(405, 23);
            this.txtEmail.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(56, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 16);
            this.label3.TabIndex = 59;
            this.label3.Text = "E-Mail";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCognome
            // 
            this.lblCognome.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCognome.Location = new System.Drawing.Point(46, 93);
            this.lblCognome.Name = "lblCognome";
            this.lblCognome.Size = new System.Drawing.Size(68, 16);
            this.lblCognome.TabIndex = 88;
            this.lblCognome.Text = "Cognome";
            this.lblCognome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UC4_Titolare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC4_Titolare";
            this.Size = new System.Drawing.Size(1100, 542);
            this.Load += new System.EventHandler(this.UC4_Titolare_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpDatiEstero.ResumeLayout(false);
            this.grpDatiEstero.PerformLayout();
            this.grbImportiRedditi.ResumeLayout(false);
            this.grbImportiRedditi.PerformLayout();
            this.panelRimuoviImporto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnAzzeraImporto)).EndInit();
            this.panelAggiungiImporto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnInserisciImporti)).EndInit();
            this.grbAsseveratiTitolare.ResumeLayout(false);
            this.grbAsseveratiTitolare.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
