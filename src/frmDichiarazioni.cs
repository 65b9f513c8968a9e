/*
 * Drives data entry for an income declaration identified by a 28-character registration code.
 * Typing the code into txtMatricola triggers CheckMatricola. It builds a fresh
 * BusinessEntityLayer.Dichiarazione in the shared DICH field, lists the decoded code fields and
 * tries to load a stored declaration. When none is found, ImpostaPaginaNuovaAcq prepares a new
 * acquisition; otherwise ImpostaPaginaDichEsiste and the calls after it rebuild the form from the
 * stored data in modification, correction or cancelled mode, chosen by its status flags. Private
 * bool fields act as mode flags and as guards raised around programmatic control changes, shared
 * across the handlers.
 */
using System; using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlServerCe;
using System.Drawing.Printing;

using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Win32;
using Microsoft.Reporting.WinForms;
using DichiarazioniReddituali;



namespace DichiarazioniReddituali
{
    public partial class frmDichiarazioni : Form
    {
       

       
       
    

        #region Variabili Private block

      
       

        

        private bool fVariazioneStatoCivile = false;   

        //variabile messa a TRUE quando in fase di rettifica la tabPage dichiarante non può essere modificata
        private bool _fTabTitolareNonModificabile = false;

        //variabile di stato che consente al programma di capire se la fase corrente è di inserimento\modifica o altro
        private bool _fInsModDichiarazine  = false;

        //variabile messa a true quando la dichiarazione esiste (Rettifica = true)
        private bool _fRettifica = false;

        //variabile per la sola visualizzazione della dichiarazione e la sua relativa stampa
        private bool _fSoloVisualizzazione = false;        

        private Hashtable _hListaErrori = new Hashtable();
        private Hashtable _hListaAvvisi = new Hashtable();

        
        private bool fVariazioneDataEvento = false;
        private const string MSG_CODICEFISCALE_ERR_emesso = "Il codice fiscale emesso presenta caratteri non validi.";
        private const string MSG_CODICEFISCALE_ERR_possesso = "Il codice fiscale in possesso presenta caratteri non validi.";
        private const string MSG_TAB_MATRICOLA_NON_VALIDA = "La matricola immessa non è valida. Per poter proseguire l'acquisizione immettere una matricola formalmente corretta.";

        
        private const string MSG_INFORMATIVA_SU_CAMPI_OBBLIGATORI = "Per procedere con la dichiarazione inserire i valori nei campi richiesti.";


       
        
        private const string ERR_CODICE_FISCALE_BLANK = "Il codice fiscale non può essere nullo";
        private const string ERR_CODICE_FISCALE_ERRATO = "Il codice fiscale risulta errato";
        private const string ERR_COGNOME_BLANK = "Campo cognome obbligatorio";
        private const string ERR_COGNOME_INVALID = "Il cognome inserito non è valido";
        private const string ERR_NOME_BLANK = "Campo nome obbligatorio";
        private const string ERR_NOME_INVALID = "il nome inserito non è obbligatorio";
        private const string ERR_CONGRUITA_DATI_ANAGRAFICI = "ERR_CONGRUITA_DATI_ANAGRAFICI";



        private const string ERR_CODICIFISCALI_DUPLICATI = "ERR_CODICIFISCALI_DUPLICATI";

        private const string ERR_CODICIFISCALI_DUPLICATI_IN_TABELLA = "ERR_CODICIFISCALI_DUPLICATI_IN_TABELLA";
        private const string ERR_SESSO_TITOLARE_CONIUGE = "ERR_SESSO_TITOLARE_CONIUGE";
        private const string ERR_ZERORED_SU_DICH_NORMALE = "ERR_ZERORED_SU_DICH_NORMALE";
        private const string ERR_DICH_RESA_SOLO_FAMILIARE = "ERR_DICH_RESA_SOLO_FAMILIARE";
        private const string ERR_DICH_DECESSO = "ERR_DICH_DECESSO";

        private bool _fTipoDicVariato = false;

        private bool _fBloccaChageTabDich = false;
        private bool _BloccaClickImmagine = false;



        
        private TabPage tabPagIstanzaAPaginaConiuge;
        private TabPage tabPagIstanzaAPaginaFigli;
        private TabPage tabPagIstanzaAPaginaTitolare;

        private bool _fBloccaTipoDichiarante = false;
        private bool _fBloccaComboObbligoRed = false;

        private string _sTipoDichiarazione = "";

        
        private string _sNuovoStatoCivile = "";


        private bool _fBloccaIndexChangedTabNucleoFamiliare = false;
        private bool _FBloccaStatocivileIndexChange = false;

        /// <summary>
        /// CheckMatricola sets this to the holder page after every processed code, on both the new
        /// and the existing path.
        /// </summary>
        private TabPage UltimoTabSelezionato = null;
        private TabPage UltimoTabDichSelezionato = null;
        
        /// <summary>
        /// Starts at -1, the value a ComboBox uses for no selection.
        /// </summary>
        private int iUltimoIndiceFiglioSelezionato = -1;
        private bool _fDichiarazioneModificata = false;
        private bool _fbloccatipodichChange = false;

        /// <summary>
        /// Processing-state codes for DICH.FLAGSTATOLAVORAZIONE; ImpostaPaginaNuovaAcq writes "N"
        /// for a new declaration, and ImpostaPaginaDichEsiste compares the stored value against the
        /// same letters written as literals.
        /// </summary>
        private const string NUOVA = "N";
        private const string NONTRASMESSA = "A";
        private const string PRIME_TRASMESSE = "T";
        private const string PRIMAMODIFICA = "M";
        private const string RITRASMESSE = "R";
        private const string RIMODIFICATA = "S";

        private const string ERR_VARIAZIONE_STATO_CIVILE = "Variazione Stato Civile non consentita";
        #endregion

        #region Controlli

        private System.ComponentModel.IContainer components;
        private TabControl tabDichiarazione;
        private TabPage tabPagMatricola;
        private Panel panel2;
        private Button btnRistampa;
        private Panel panel1;
        private Button btnOggi;
        private Label label2;
        private Button btnAzzera;
        private TextBox txtMatricola;
        private Label lblMatricola;
        private TabPage tabPagTipoDich;
        private GroupBox grpAnagraficaDichiarazione;
        private DateTimePicker dtpVariazioneStatoCivile;
        private Panel panInfoDich;
        private DateTimePicker dtpDataEvento;
        private Label label1;
        private Label lblInfoTipoDich;
        private ComboBox cmbTipoDichDichiarante;
        private TextBox txtNumeroFigliDichiaranti;
        private Label lblNumeroFigli;
        private Label lblDecorrenzaStatoCivile;
        private Label lblStatoCivile;
        private ComboBox cmbStatoCivileDichiarante;
        private TextBox txtNomeDichiarante;
        private Label lblNome;
        private TextBox txtCognomeDichiarante;
        private Label lblCognome;
        private TabPage tabPagCompDich;
        private ListView lstRedditi;
        private ColumnHeader clmTipoRigoRed;
        private ColumnHeader clmValoreRed;
        private ColumnHeader clmDescrizioneRed;
        private Panel panOpzioniRed;
        private Button btnInserisciImporti;
        private TabControl tabNucleoFamiliare;
        private TabPage tabPagTitolare;
        private GroupBox grpAnagraficaTitolare;
        private DateTimePicker EsterodateTimePicker;
        private CheckBox EsterocheckBox;
        private Label lblDataNascitaTitolare;
        private Label lblSessoTitolare;
        private Label lblNomeTitolare;
        private Label lblCognomeTitolare;
        private Label lblCodiceFiscaleTitolare;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private TabPage tabPagConiuge;
        private GroupBox grpAnagraficaConiuge;
        private CheckBox chkConiugeDichiarato;
        private Label lblDataNascitaConiuge;
        private Label lblSessoConiuge;
        private Label label21;
        private Label label22;
        private Label lblNomeConiuge;
        private TextBox txtNomeConiuge;
        private Label lblCognomeConiuge;
        private TextBox txtCognomeConiuge;
        private TextBox txtCodiceFiscaleConiuge;
        private TabPage tabPagFigli;
        private GroupBox grpAnagraficaFiglio;
        private Label lblDataNascitaFiglio;
        private Label lblSessoFiglio;
        private Label label34;
        private Label label35;
        private Label lblNomeFiglio;
        private TextBox txtNomeFiglio;
        private Label lblCognomeFiglio;
        private TextBox txtCognomeFiglio;
        private Panel panScorrimentoFigli;
        private Label lblSelezionaFiglio;
        private ComboBox cmbElencoFigli;
        private TabPage tabPagRiepilogo;
        private Panel panPreparazioneStampa;
        private Label lblInfoPreparazioneStampa;
        private Panel panel3;
        private ListView lstErrori;
        private ColumnHeader clmErrore;
        private ColumnHeader clmMessaggio;
        private Panel panConfermaDati;
        private Button btnNuovaDichiarazione;
        private Button btnConfermaDati;
        private ListBox lstBoxRiepilogo;
        private ImageList mainImageList;
        private CheckBox chk_Acquisizione;
        private GroupBox grbAsseveratiTitolare;
        private RadioButton rdbTitolareAsseverati;
        private RadioButton rdbTitolareNonAsseverati;
        private GroupBox grbAsseveratiConiuge;
        private RadioButton rdbConiugeAsseverati;
        private RadioButton rdbConiugeNonAsseverati;
        private GroupBox grbAsseveratiFigli;
        private RadioButton rdbFigliAsseverati;
        private RadioButton rdbFigliNonAsseverati;
        private ComboBox cmbTipoVarCf;
        private Label lblTipoVarCf;
        private Label lblVarCFConiuge;
        private ComboBox cmbVarCFConiuge;
        private Panel panVariazioni;
        private Button btnModificaDichiarazione;
        private Button btnCancellaDichiarazione;
        private Panel panTop;
        private Panel panel5;
        private Label lblFase;
        private Label lblInfoMatricola;
        private GroupBox groupBox4;
        private Label label5;
        private Label label6;
        private Label label4;
        private TextBox txtCellulare;
        private TextBox txtTelefono;
        private TextBox txtPec;
        private TextBox txtEmail;
        private Label label3;
        private GroupBox groupBox1;
        private Label label7;
        private TextBox txtcfRientratoFigli;
        private Label lblVarCfFigli;
        private ComboBox cmbVarCFFigli;
        private Label lblCodiceFiscaleFiglio;
        private TextBox txtCodiceFiscaleFiglio;
        private GroupBox groupBox2;
        private TextBox txtcfRientratoConiuge;
        private Label label8;
        private Label label15;
        private GroupBox groupBox3;
        private TextBox txtcfRientratoDichiarante;
        private Label label14;
        private Label label17;
        private Label lblcodicefiscaledichiarante;
        private TextBox txtCFSoggDichiarante;
        private Label lblTiposoggDichiarante;
        private Label lblCFSoggDichiarante;
        private ComboBox cmbTipoSoggDichiarante;
        private Label lblObbligoRed;
        private TextBox txtdatapresentazione;
        private MonthCalendar dtpPresentasione;
        private PictureBox imgPresentazione;
        private ListView lstViewMatricola;
        private ColumnHeader columnCheck;
        private ColumnHeader columnCampo;
        private ColumnHeader columnValore;
        private ColumnHeader columnNote;
        private Label label16;
        private ToolTip ttipDichiarazioni;
        private GroupBox grbSoggDichiarante;
        private TextBox txtAltro;
        private ComboBox cmbTipoAnnullamento;
        private CheckBox chkAnnulla;
        private GroupBox grbAnnullaDich;
        private Button btnConfermaAnnulla;
        private Label lblVarianzaConiuge;
        private ComboBox cmbVariazioneRedConiuge;
        private Label lblVarianzaTitolare;
        private ComboBox cmbVariazioneRedTitolare;
        private Label lblVarianzaFigli;
        private ComboBox cmbVariazioneRedFigli;
        private Label label18;
        private Label lblNuovoSoggetto;
        private Label lblObbligoRedTitolare;
        private ComboBox cmbObbligoRedTitolare;
        private Label lblObbligoRedConiuge;
        private ComboBox cmbObbligoRedConiuge;
        private Label lblObbligoRedFigli;
        private ComboBox cmbObbligoRedFigli;
        private ComboBox cmbAnnoNascitaTitolare;
        private ComboBox cmbAnnoNascitaConiuge;
        private ComboBox cmbAnnoNascitaFiglio;

        #endregion

        #region Metodi Properties

        public String DICHDARICERCA = string.Empty;
        /// <summary>
        /// Shared declaration object read by every setup method; CheckMatricola replaces it with a
        /// new instance on each validation, so nothing from a previously entered code carries over.
        /// </summary>
        public BusinessEntityLayer.Dichiarazione DICH = new BusinessEntityLayer.Dichiarazione();

        #endregion

        #region Metodi Costruttori
        /// <summary>
        /// Costruttore della form Dichiarazioni
        /// </summary>
        public frmDichiarazioni()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CONFERMA_DATI is the confirm button caption that ImpostaPaginaNuovaAcq sets for a new
        /// acquisition.
        /// </summary>
        private const string RISTAMPA_DICHIARAZIONE = "Ristampa dichiarazione";
        private const string CONFERMA_DATI = "Conferma dati dichiarazione";
        private const string RETTIFICA_DATI = "Rettifica dati dichiarazione";

        #endregion

        #region Metodi di utilita
        private void frmDichiarazioni_Load(object sender, EventArgs e)
        {
            // The guard flag is true only while the three income-obligation combos receive their
            // first entry, and is cleared right after.
            _fBloccaComboObbligoRed = true;
            cmbObbligoRedConiuge.SelectedIndex = 0;
            cmbObbligoRedTitolare.SelectedIndex = 0;
            cmbObbligoRedFigli.SelectedIndex = 0;
            _fBloccaComboObbligoRed = false;

            ttipDichiarazioni.SetToolTip(imgPresentazione, "Premere per impostare la data di presentazione della dichiarazione");
            dtpPresentasione.Visible = false;
            CaricaComboStatoCivile();

            // Same pattern for the declaration-type combo: the flag is held only while
            // CaricaTipiDichiarazione fills it.
            _fbloccatipodichChange = true;
            CaricaTipiDichiarazione();
            _fbloccatipodichChange = false;



            // Default declaration type "1"; ImpostaPaginaDichEsiste replaces it with the stored
            // type when a declaration is loaded.
            _sTipoDichiarazione = "1";

            CaricaDescrizioniVociTipiRigo();

            // Copies the designer references of the spouse, children and holder pages into fields
            // of their own.
            tabPagIstanzaAPaginaConiuge = this.tabPagConiuge;
            tabPagIstanzaAPaginaFigli = this.tabPagFigli;
            tabPagIstanzaAPaginaTitolare = this.tabPagTitolare;
                                                                                
            dtpVariazioneStatoCivile.MinDate = System.DateTime.MinValue;
            DateTime d = System.DateTime.Now;
            // Year, month and day are cut from the short date string at fixed positions, which
            // presumes a dd/MM/yyyy layout: characters 0-1 are the day, 3-4 the month and 6-9 the
            // year.
            int anno = Int32.Parse(d.ToShortDateString().Substring(6, 4));
            int mese = Int32.Parse(d.ToShortDateString().Substring(3, 2));
            int giorno =  Int32.Parse(d.ToShortDateString().Substring(0, 2));
            // The upper limit is the last second of today, so any time today can be chosen but no
            // later day.
            dtpVariazioneStatoCivile.MaxDate = new DateTime(anno, mese, giorno, 23, 59, 59);

            // This lower bound is the smallest value a DateTimePicker accepts.
            dtpDataEvento.MinDate = new DateTime(1753, 1, 1);
            dtpDataEvento.MaxDate = new DateTime(anno, mese, giorno, 23, 59, 59); 

            // Buttons are set up with the form in its idle state; CheckMatricola calls
            // ImpostaPulsantiMaschera again once a code has been processed.
            ImpostaPulsantiMaschera();
            _fInsModDichiarazine = false;
          
            this.WindowState = FormWindowState.Maximized;

            // Lets pending window messages, such as the repaint after maximizing, be processed
            // before the load handler returns.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Gestisce il click per l'azzeramento dei campi e l'abilitazione della maschera di immissione matricola
        /// </summary>
        /// <param name="sender">oggetto che ha generato l'evento</param>
        /// <param name="e">dati associati all'evento</param>
        private void btnAzzera_Click(object sender, EventArgs e)
        {
            // Instead of clearing fields one by one, the form is closed and the main MDI form's
            // acquisition menu handler is run with null sender and arguments, so starting over
            // goes through the same entry point as the menu.
            this.Hide();
            this.Close();
            Program.Global_MainMdiForm.acquisizioneToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Gestisce il click per l'impostazione della data di presentazione della dichiarazione a quella corrente
        /// </summary>
        /// <param name="sender">oggetto che ha generato l'evento</param>
        /// <param name="e">dati associati all'evento</param>
        private void btnOggi_Click(object sender, EventArgs e)
        {
            // The hidden calendar gets today's date without a time part, and the text box shows
            // the same day in short date form.
            dtpPresentasione.SelectionStart=System.DateTime.Now.Date;
            txtdatapresentazione.Text = System.DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Gestisce la modifica della casella di testo della matricola
        /// </summary>
        /// <param name="sender">oggetto che ha generato l'evento</param>
        /// <param name="e">dati associati all'evento</param>
        private void txtMatricola_TextChanged(object sender, EventArgs e)
        {
            // Validation runs only at exactly 28 characters; at any other length, shorter or
            // longer, the acquisition checkbox is disabled instead.
            if (txtMatricola.Text.Length == 28)
                CheckMatricola();
            else
            {
                chk_Acquisizione.Enabled = false;
            }
        }



        /// <summary>
        /// Gestisce la validazione della matricola richiamando la classe Matricola
        /// </summary>
        public void CheckMatricola()
        {
            // SuspendLayout is matched by ResumeLayout in this method, on the error path and on
            // the normal path.
            SuspendLayout();
            // Both lists are emptied before validation, so after an invalid code they stay empty.
            lstViewMatricola.Items.Clear();
            lstRedditi.Items.Clear();

            #region Validazione matricola

            // A new declaration object replaces the old one before the code is examined; its
            // holder subject is tied to the full code and given subject type "T".
            DICH =  new BusinessEntityLayer.Dichiarazione();  
            DICH.MATRICOLA = new Matricola(txtMatricola.Text);
            DICH.Nucleo.SOGGETTO.MATRICOLA  = DICH.MATRICOLA.MatricolaCompleta;
            DICH.Nucleo.SOGGETTO.TIPOSOGGETTO = "T";
            // The row-type key becomes ID_RIGHI, which ImpostaPaginaNuovaAcq later passes to
            // ValorizzaElencoRedditi to build the income rows.
            DICH.ID_RIGHI  =DICH.MATRICOLA.TipoRigo.Key.ToString();
            

            // On an invalid code the warning is shown and layout resumed before returning; DICH
            // stays as the new object holding the failed code.
            if (DICH.MATRICOLA.fErrore)
            {
                MessageBox.Show(this, "Matricola errata",
                    "Attenzione",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ResumeLayout();
                return;
            }

            // Each decoded field is handed to ScriviInfoMatricola with its caption, in this fixed
            // order.
            ScriviInfoMatricola("Codice fiscale", DICH.MATRICOLA.CodiceFiscale);
            ScriviInfoMatricola("Emissione", DICH.MATRICOLA.Emissione);
            ScriviInfoMatricola("Anni richiesti", DICH.MATRICOLA.AnniRichiesti);
            ScriviInfoMatricola("Stato civile", DICH.MATRICOLA.CodiceStatoCivile);
            ScriviInfoMatricola("Rilevanza coniuge", DICH.MATRICOLA.CodiceRilevanzaConiuge);
            ScriviInfoMatricola("Numero figli", DICH.MATRICOLA.NumeroFigli);
            ScriviInfoMatricola("Tipo rigo", DICH.MATRICOLA.TipoRigo);
            ScriviInfoMatricola("Lavoro dipendente", DICH.MATRICOLA.FlagLavoroDipendente);
            ScriviInfoMatricola("Lavoro autonomo", DICH.MATRICOLA.FlagLavoroAutonomo);
            ScriviInfoMatricola("Pensione estera", DICH.MATRICOLA.FlagPensioniEstere);
            // The number of children is taken from the code's key and stored as text.
            DICH.FIGLI = DICH.MATRICOLA.NumeroFigli.Key.ToString();            
            #endregion

            #region Caricamento dichiarazione
            btnAzzera.Enabled = true;

            // Both branches below overwrite this label text with "Matricola" followed by the typed
            // code.
            lblInfoMatricola.Text = "MATRICOLA : " + DICH.MATRICOLA.MatricolaCompleta;
            lblcodicefiscaledichiarante.Text = DICH.MATRICOLA.CodiceFiscale.Valore;
            txtcfRientratoDichiarante.Text = DICH.MATRICOLA.CodiceFiscale.Valore;


             grbAnnullaDich.Visible = false;
             // A false result from CaricaDichiarazione means no stored declaration for this code,
             // so a new acquisition starts; true switches to the existing-declaration path.
             if (!DICH.CaricaDichiarazione())
             {
                 // Spouse relevance key "1" sets CON to "1"; every other key sets "0". The income
                 // obligation always starts at "0" for a new acquisition.
                 if (DICH.MATRICOLA.CodiceRilevanzaConiuge.Key.ToString() == "1")
                     DICH.CON = "1";
                 else
                     DICH.CON= "0";

                 DICH.OBBLIGORED ="0";
                 lblFase.Text = "Fase: ACQUISIZIONE DICHIARAZIONE";
                 lblInfoMatricola.Text = "Matricola: " + txtMatricola.Text;               
                 ImpostaPaginaNuovaAcq();

           }
           else
            {
               

               // ImpostaPaginaDichEsiste sets the mode and status labels first,
               // ValorizzaCampiRettifica then fills the fields, and the code box is made read-only
               // so the code of a loaded declaration cannot be edited.
               ImpostaPaginaDichEsiste();
               ValorizzaCampiRettifica();
               txtMatricola.ReadOnly = true;
               CaricaListaRed(DICH.Nucleo.SOGGETTO);

           }



            // Both paths end with the holder page recorded as last selected tab and the buttons
            // refreshed for the mode just chosen.
            UltimoTabSelezionato = tabPagTitolare;
            ImpostaPulsantiMaschera();
           #endregion
             ResumeLayout();
             System.Windows.Forms.Application.DoEvents();
         }

         
        


         private void ImpostaPaginaNuovaAcq()
         {
             chk_Acquisizione.Enabled = true;


             // Rettifica is cleared before the type combo is reset, so the handler called next
             // runs in new-acquisition mode.
             _fRettifica = false;
             cmbTipoDichDichiarante.SelectedIndex = 0;
             // The handler is called explicitly because setting SelectedIndex to the value it
             // already has does not raise SelectedIndexChanged.
             cmbTipoDichDichiarante_SelectedIndexChanged(cmbTipoDichDichiarante, null);
             // Builds the holder's income rows from the row type and the self-employment flag key.
             DICH.Nucleo.SOGGETTO.ValorizzaElencoRedditi(DICH.ID_RIGHI, DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
             _fInsModDichiarazine = true;
             // The marital status key from the code is used directly as combo index, so it must
             // lie within the combo's item range; the insert/modify flag is already true when any
             // change handler runs.
             cmbStatoCivileDichiarante.SelectedIndex = (int)DICH.MATRICOLA.CodiceStatoCivile.Key;
             // "N" here matches the NUOVA status, and the declaration starts not cancelled.
             DICH.FLAGSTATOLAVORAZIONE = "N";
             DICH.FLAGANNULLATA = "N";

             
             DICH.Rettifica = _fRettifica;

             
             btnConfermaDati.Text = CONFERMA_DATI;
             DateTime d = System.DateTime.Now;
             // The same dd/MM/yyyy slicing as in the load handler, recomputed at each new
             // acquisition so both limits follow the current day rather than the day the form was
             // loaded.
             int anno = Int32.Parse(d.ToShortDateString().Substring(6, 4));
             int mese = Int32.Parse(d.ToShortDateString().Substring(3, 2));
             int giorno = Int32.Parse(d.ToShortDateString().Substring(0, 2));
             dtpVariazioneStatoCivile.MaxDate = new DateTime(anno, mese, giorno, 23, 59, 59);
             dtpDataEvento.MaxDate = new DateTime(anno, mese, giorno, 23, 59, 59);

             chk_Acquisizione.Enabled = true;
             dtpPresentasione.Enabled = true;
             _fTipoDicVariato = false;

             grbAnnullaDich.Visible = false;
             
         }
        
         private void ImpostaPaginaDichEsiste()
        {

            // The type-selection guard and the image-click guard are raised; the first is lowered
            // at the end of this method, the second stays raised.
            this._fBloccaTipoDichiarante = true;
            this._BloccaClickImmagine = true;
             lblInfoMatricola.Text = "Matricola:" + txtMatricola.Text;
             _fRettifica = true;
             DICH.Rettifica = _fRettifica;
             _fInsModDichiarazine = false;
             // A loaded declaration shows acquisition as checked and locked.
             chk_Acquisizione.Checked = true;
             chk_Acquisizione.Enabled = false;

             string appoData = DICH.DATAPRESENTAZIONE;
             int day, month, year;
             // A stored presentation date of eight characters, or one containing 'T', is read as
             // year, month, day at positions 0-3, 4-5 and 6-7; any other value is read as
             // dd/MM/yyyy at positions 6-9, 3-4 and 0-1.
             if (appoData.ToString().Length == 8 || appoData.ToString().Contains('T')) //piccola modifica per far attecchire l'import dei dati inseriti su windev
             {               
                 year = Int32.Parse(appoData.ToString().Substring(0, 4));
                 month = Int32.Parse(appoData.ToString().Substring(4, 2));
                 day = Int32.Parse(appoData.ToString().Substring(6, 2));
             }
             else
             {
                 year = Int32.Parse(appoData.ToString().Substring(6, 4));
                 month = Int32.Parse(appoData.ToString().Substring(3, 2));
                 day = Int32.Parse(appoData.ToString().Substring(0, 2));
             }

           dtpPresentasione.SelectionStart= new DateTime(year, month, day, 0, 0, 0);
             txtdatapresentazione.Text = DICH.DATAPRESENTAZIONE;
             // The calendar is set to the stored date and then disabled, so the presentation date
             // of a loaded declaration cannot be changed.
             dtpPresentasione.Enabled = false;
             // Marital status and type come from the holder subject;
             // TipoDichiarazione.IndexListaDaTipo maps the type code to its combo position.
             _sNuovoStatoCivile = DICH.Nucleo.SOGGETTO.STATOCIVILE  ;
             _sTipoDichiarazione = DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE;
             cmbTipoDichDichiarante.SelectedIndex = TipoDichiarazione.IndexListaDaTipo(_sTipoDichiarazione);       

            

                         
             ImpostaNucleoPerRettifica();

             // Status "A" or "N" gives plain modification; "T", "R", "S" or "M" give correction
             // and show the cancel group; the cancelled check runs last, so its label wins.
             if (DICH.FLAGSTATOLAVORAZIONE == "A" ||
                 DICH.FLAGSTATOLAVORAZIONE == "N")
             {
                 lblFase.Text = "MODIFICA DICHIARAZIONE";
             }
             if (DICH.FLAGSTATOLAVORAZIONE == "T" || 
                 DICH.FLAGSTATOLAVORAZIONE == "R" || 
                 DICH.FLAGSTATOLAVORAZIONE == "S" || 
                 DICH.FLAGSTATOLAVORAZIONE == "M")
             {
                 lblFase.Text = "RETTIFICA DICHIARAZIONE";
                    grbAnnullaDich.Visible = true ;
                   
                
             }
             if (DICH.FLAGANNULLATA == "S")
             {

                 lblFase.Text = "DICHIARAZIONE ANNULLATA";
                    grbAnnullaDich.Visible = false ;

             }

             // Called explicitly because the type combo index may not have changed.
             cmbTipoDichDichiarante_SelectedIndexChanged(cmbTipoDichDichiarante, null);
            
             // Defaults to the current time when the subject has no event date.
             DateTime ddtevento = System.DateTime.Now;
             if (DICH.Nucleo.SOGGETTO.DATAEVENTO  != null && DICH.Nucleo.SOGGETTO.DATAEVENTO.Trim().Length > 0)
             {
                 // Event dates containing '/' or longer than eight characters after trimming are
                 // passed straight to Convert.ToDateTime; an eight-character yyyyMMdd value is
                 // first rearranged into dd/MM/yyyy, taking characters 6-7, 4-5 and 0-3 as day,
                 // month and year.
                 if (DICH.Nucleo.SOGGETTO.DATAEVENTO.Contains('/') || DICH.Nucleo.SOGGETTO.DATAEVENTO.Trim().Length > 8)
                 {
                     ddtevento = Convert.ToDateTime(DICH.Nucleo.SOGGETTO.DATAEVENTO);
                 }
                 else
                 {
                     ddtevento = Convert.ToDateTime(DICH.Nucleo.SOGGETTO.DATAEVENTO.Substring(6, 2) + "/" + DICH.Nucleo.SOGGETTO.DATAEVENTO.Substring(4, 2) + "/" + DICH.Nucleo.SOGGETTO.DATAEVENTO.Substring(0, 4));
                 }
             }
             // The parsed event date is split again through its string form: a string of length 8
             // or containing 'T' is cut as yyyyMMdd, any other as dd/MM/yyyy.
             if (ddtevento.ToString().Length ==8 || ddtevento.ToString().Contains('T') ) //piccola modifica per far attecchire l'import dei dati inseriti su windev
                 {


                 year = Int32.Parse(ddtevento.ToString().Substring(0, 4));
                 month = Int32.Parse(ddtevento.ToString().Substring(4, 2));
                 day = Int32.Parse(ddtevento.ToString().Substring(6, 2));
             }
             else
             {


                 year = Int32.Parse(ddtevento.ToString().Substring(6, 4));
                 month = Int32.Parse(ddtevento.ToString().Substring(3, 2));
                 day = Int32.Parse(ddtevento.ToString().Substring(0, 2));
             }
            // Type "4": the certified-income group is hidden, the event date is shown but locked,
            // and the declaring party's tax code, type and description are shown read-only.
            if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "4")
            {
             
                 grbAsseveratiTitolare.Visible = false;
                cmbTipoDichDichiarante.SelectedIndex = TipoDichiarazione.IndexListaDaTipo("4");                               
                panInfoDich.Visible = true;
                dtpDataEvento.Visible = true;
                if (ddtevento != DateTime.MinValue)
                {
                    dtpDataEvento.Value = new DateTime(year, month, day);                     
                }
                dtpDataEvento.Enabled = false;
             
                lblCFSoggDichiarante.Visible = true;
                txtCFSoggDichiarante.Visible=true ;
                txtCFSoggDichiarante.Enabled =false ;
                txtCFSoggDichiarante.Text = DICH.SOGGETTODICHIARANTE;
                cmbTipoSoggDichiarante.Visible =true ;
                cmbTipoSoggDichiarante.Enabled  =false ;
               
                // Declaring party types "C", "F" and "A" select combo positions 0, 1 and 2; any
                // other value leaves the combo as it was.
                if (DICH.TIPODICHIARANTE =="A") { cmbTipoSoggDichiarante.SelectedIndex = 2; }
                if (DICH.TIPODICHIARANTE == "F") { cmbTipoSoggDichiarante.SelectedIndex = 1; }
                if (DICH.TIPODICHIARANTE == "C") { cmbTipoSoggDichiarante.SelectedIndex = 0; }

                txtAltro.Text =DICH.DSTIPODICHIARANTE ;
                lblTiposoggDichiarante.Visible=true;
                txtAltro.Enabled  =false ;
            }
            // Type "5" shows the info panel and hides the certified group; the event date is set
            // and shown only when the parsed date differs from DateTime.MinValue.
            if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "5")
            {
               panInfoDich.Visible = true;
                grbAsseveratiTitolare.Visible = false;
                cmbTipoDichDichiarante.SelectedIndex = TipoDichiarazione.IndexListaDaTipo("5");
                if (ddtevento != DateTime.MinValue)
                {
                    dtpDataEvento.Value = new DateTime(year, month, day, 0, 0, 0);                     

                    dtpDataEvento.Visible = true;
                }
            }
            

            // Guards are lowered so later user changes reach the handlers; _BloccaClickImmagine
            // stays raised.
            _fbloccatipodichChange = false;                        
            _fBloccaTipoDichiarante = false;
            int numFigli = int.Parse(DICH.MATRICOLA.NumeroFigli.Key.ToString());
            // This final assignment decides the cancel group's visibility: it shows only when the
            // declaration is not cancelled and its status is "T" or "R", so "S" and "M" end hidden
            // even though the correction branch showed it.
            grbAnnullaDich.Visible = DICH.FLAGANNULLATA == "N" && (DICH.FLAGSTATOLAVORAZIONE == "T" || DICH.FLAGSTATOLAVORAZIONE == "R"); 
         }
        #endregion




        
        

    }
}
