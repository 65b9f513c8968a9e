/*
 * Builds a wizard step, derived from UC_Step, that shows the spouse's data: tax codes, surname,
 * name, birth date, sex, income attestation, RED obligation and variation choices, and an income
 * list with an insert button. Each constructor first calls InitializeComponent to create and place
 * every control. The second constructor then stores the given Dichiarazione in the inherited
 * property.
 */
namespace DichiarazioniReddituali.UserInterfaceLayer
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DichiarazioniReddituali.BusinessEntityLayer;

    /// <summary>
    /// I dati nell'istanza di questa classe sono valorizzati solo se 
    /// lo status civile del capo famiglia è "CONIUGATO/A"
    /// </summary>
    public class UC4_Familiare : UC_Step
    {
        /// <summary>
        /// Nothing in InitializeComponent assigns this field, so it stays null.
        /// </summary>
        private IContainer components;
        private GroupBox grpAnagraficaConiuge;
        private ComboBox cmbAnnoNascitaConiuge;
        private Label lblObbligoRedConiuge;
        private ComboBox cmbObbligoRedConiuge;
        private Label lblVarianzaConiuge;
        private ComboBox cmbVariazioneRedConiuge;
        private GroupBox groupBox2;
        private Label lblNuovoSoggetto;
        /// <summary>
        /// Like the first tax code box, it allows at most 16 characters and turns typed letters to
        /// upper case.
        /// </summary>
        private TextBox txtcfRientratoConiuge;
        private Label label8;
        private Label lblVarCFConiuge;
        private Label label15;
        /// <summary>
        /// Starts hidden, as do its label and lblNuovoSoggetto. Its first item is a prompt, not a
        /// real choice.
        /// </summary>
        private ComboBox cmbVarCFConiuge;
        private TextBox txtCodiceFiscaleConiuge;
        private GroupBox grbAsseveratiConiuge;
        private RadioButton rdbConiugeAsseverati;
        /// <summary>
        /// Checked at start, so the income group opens on "Non asseverati".
        /// </summary>
        private RadioButton rdbConiugeNonAsseverati;
        private CheckBox chkConiugeDichiarato;
        private Label lblDataNascitaConiuge;
        private Label lblSessoConiuge;
        private Label label21;
        private Label label22;
        private Label lblNomeConiuge;
        private TextBox txtNomeConiuge;
        private Label lblCognomeConiuge;
        private TextBox txtCognomeConiuge;
        private ListView lstRedditi;
        private ColumnHeader clmTipoRigoRed;
        private ColumnHeader clmValoreRed;
        private ColumnHeader clmDescrizioneRed;
        private Button btnInserisciImporti;

        /// <summary>
        /// Gets il nome del passaggio associato a questa classe.
        /// </summary>
        public override string NomeStep
        {
            get { return "Dati del Familiare"; }
        }

        /// <summary>
        /// Initializes un'nuova istanza della classe UC4_Familiare.
        /// </summary>
        public UC4_Familiare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes un'nuova istanza della classe UC4_Familiare.
        /// </summary>
        /// <param name="dichiarazione">oggetto contenente i dati da visualizzare.</param>
        public UC4_Familiare(Dichiarazione dichiarazione)
        {
            InitializeComponent();
            this.Dichiarazione = dichiarazione;
        }

        /// <summary>
        ///  Valida i dati dell'UC.
        /// </summary>
        /// <returns>true se la validazione ha avuto esito positivo.</returns>
        public override bool validaEsalva()
        {
            // Returns true in every case and reads no control, so callers always see this step as
            // valid.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Because components stays null, this check is what skips the call. Child controls are
            // still disposed through base.Dispose.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Layout is suspended while children are added and placed, then resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAnagraficaConiuge = new System.Windows.Forms.GroupBox();
            this.cmbAnnoNascitaConiuge = new System.Windows.Forms.ComboBox();
            this.lblObbligoRedConiuge = new System.Windows.Forms.Label();
            this.cmbObbligoRedConiuge = new System.Windows.Forms.ComboBox();
            this.lblVarianzaConiuge = new System.Windows.Forms.Label();
            this.cmbVariazioneRedConiuge = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblNuovoSoggetto = new System.Windows.Forms.Label();
            this.txtcfRientratoConiuge = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblVarCFConiuge = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbVarCFConiuge = new System.Windows.Forms.ComboBox();
            this.txtCodiceFiscaleConiuge = new System.Windows.Forms.TextBox();
            this.grbAsseveratiConiuge = new System.Windows.Forms.GroupBox();
            this.rdbConiugeAsseverati = new System.Windows.Forms.RadioButton();
            this.rdbConiugeNonAsseverati = new System.Windows.Forms.RadioButton();
            this.chkConiugeDichiarato = new System.Windows.Forms.CheckBox();
            this.lblDataNascitaConiuge = new System.Windows.Forms.Label();
            this.lblSessoConiuge = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblNomeConiuge = new System.Windows.Forms.Label();
            this.txtNomeConiuge = new System.Windows.Forms.TextBox();
            this.lblCognomeConiuge = new System.Windows.Forms.Label();
            this.txtCognomeConiuge = new System.Windows.Forms.TextBox();
            this.lstRedditi = new System.Windows.Forms.ListView();
            this.clmTipoRigoRed = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clmValoreRed = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clmDescrizioneRed = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnInserisciImporti = new System.Windows.Forms.Button();
            this.grpAnagraficaConiuge.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grbAsseveratiConiuge.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAnagraficaConiuge
            // 
            this.grpAnagraficaConiuge.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.grpAnagraficaConiuge.Controls.Add(this.cmbAnnoNascitaConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.lblObbligoRedConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.cmbObbligoRedConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.lblVarianzaConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.cmbVariazioneRedConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.groupBox2);
            this.grpAnagraficaConiuge.Controls.Add(this.grbAsseveratiConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.chkConiugeDichiarato);
            this.grpAnagraficaConiuge.Controls.Add(this.lblDataNascitaConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.lblSessoConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.label21);
            this.grpAnagraficaConiuge.Controls.Add(this.label22);
            this.grpAnagraficaConiuge.Controls.Add(this.lblNomeConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.txtNomeConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.lblCognomeConiuge);
            this.grpAnagraficaConiuge.Controls.Add(this.txtCognomeConiuge);
            this.grpAnagraficaConiuge.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpAnagraficaConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.grpAnagraficaConiuge.Location = new System.Drawing.Point(0, 0);
            this.grpAnagraficaConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpAnagraficaConiuge.Name = "grpAnagraficaConiuge";
            this.grpAnagraficaConiuge.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpAnagraficaConiuge.Size = new System.Drawing.Size(984, 311);
            this.grpAnagraficaConiuge.TabIndex = 16;
            this.grpAnagraficaConiuge.TabStop = false;
            // 
            // cmbAnnoNascitaConiuge
            // 
            this.cmbAnnoNascitaConiuge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnnoNascitaConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cmbAnnoNascitaConiuge.FormattingEnabled = true;
            this.cmbAnnoNascitaConiuge.Location = new System.Drawing.Point(185, 184);
            this.cmbAnnoNascitaConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbAnnoNascitaConiuge.Name = "cmbAnnoNascitaConiuge";
            this.cmbAnnoNascitaConiuge.Size = new System.Drawing.Size(76, 24);
            this.cmbAnnoNascitaConiuge.TabIndex = 83;
            this.cmbAnnoNascitaConiuge.Tag = "cmbVarCfConiuge";
            // 
            // lblObbligoRedConiuge
            // 
            this.lblObbligoRedConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblObbligoRedConiuge.Location = new System.Drawing.Point(61, 250);
            this.lblObbligoRedConiuge.Name = "lblObbligoRedConiuge";
            this.lblObbligoRedConiuge.Size = new System.Drawing.Size(528, 16);
            this.lblObbligoRedConiuge.TabIndex = 82;
            this.lblObbligoRedConiuge.Text = "Obbligo di presentare la dichiarazione RED ai sensi dell\'Art. 2 della convenzione";
            this.lblObbligoRedConiuge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbObbligoRedConiuge
            // 
            this.cmbObbligoRedConiuge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObbligoRedConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cmbObbligoRedConiuge.FormattingEnabled = true;
            this.cmbObbligoRedConiuge.Items.AddRange(new object[] {
            "Non obbligato",
            "Obbligato",
            "Non applicabile"});
            this.cmbObbligoRedConiuge.Location = new System.Drawing.Point(595, 247);
            this.cmbObbligoRedConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbObbligoRedConiuge.Name = "cmbObbligoRedConiuge";
            this.cmbObbligoRedConiuge.Size = new System.Drawing.Size(247, 24);
            this.cmbObbligoRedConiuge.TabIndex = 81;
            this.cmbObbligoRedConiuge.Tag = "cmbVarCfConiuge";

            // 
            // lblVarianzaConiuge
            // 
            this.lblVarianzaConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblVarianzaConiuge.Location = new System.Drawing.Point(191, 282);
            this.lblVarianzaConiuge.Name = "lblVarianzaConiuge";
            this.lblVarianzaConiuge.Size = new System.Drawing.Size(398, 16);
            this.lblVarianzaConiuge.TabIndex = 76;
            this.lblVarianzaConiuge.Text = "Dichiarazione variata/invariata rispetto all\'anno precedente";
            this.lblVarianzaConiuge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbVariazioneRedConiuge
            // 
            this.cmbVariazioneRedConiuge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVariazioneRedConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cmbVariazioneRedConiuge.FormattingEnabled = true;
            this.cmbVariazioneRedConiuge.Items.AddRange(new object[] {
            "Non variata",
            "Variata",
            "Non rilevabile"});
            this.cmbVariazioneRedConiuge.Location = new System.Drawing.Point(595, 279);
            this.cmbVariazioneRedConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVariazioneRedConiuge.Name = "cmbVariazioneRedConiuge";
            this.cmbVariazioneRedConiuge.Size = new System.Drawing.Size(247, 24);
            this.cmbVariazioneRedConiuge.TabIndex = 75;
            this.cmbVariazioneRedConiuge.Tag = "cmbVarCfConiuge";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblNuovoSoggetto);
            this.groupBox2.Controls.Add(this.txtcfRientratoConiuge);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblVarCFConiuge);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.cmbVarCFConiuge);
            this.groupBox2.Controls.Add(this.txtCodiceFiscaleConiuge);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(14, 35);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(834, 80);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Codice fiscale";
            // 
            // lblNuovoSoggetto
            // 
            this.lblNuovoSoggetto.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblNuovoSoggetto.Location = new System.Drawing.Point(603, 52);
            this.lblNuovoSoggetto.Name = "lblNuovoSoggetto";
            this.lblNuovoSoggetto.Size = new System.Drawing.Size(113, 16);
            this.lblNuovoSoggetto.TabIndex = 82;
            this.lblNuovoSoggetto.Text = "Nuovo soggetto";
            this.lblNuovoSoggetto.Visible = false;
            // 
            // txtcfRientratoConiuge
            // 
            this.txtcfRientratoConiuge.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcfRientratoConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtcfRientratoConiuge.Location = new System.Drawing.Point(123, 50);
            this.txtcfRientratoConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtcfRientratoConiuge.MaxLength = 16;
            this.txtcfRientratoConiuge.Name = "txtcfRientratoConiuge";
            this.txtcfRientratoConiuge.Size = new System.Drawing.Size(355, 23);
            this.txtcfRientratoConiuge.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label8.Location = new System.Drawing.Point(31, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 16);
            this.label8.TabIndex = 81;
            this.label8.Text = "In possesso";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVarCFConiuge
            // 
            this.lblVarCFConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblVarCFConiuge.Location = new System.Drawing.Point(490, 53);
            this.lblVarCFConiuge.Name = "lblVarCFConiuge";
            this.lblVarCFConiuge.Size = new System.Drawing.Size(107, 16);
            this.lblVarCFConiuge.TabIndex = 74;
            this.lblVarCFConiuge.Text = "Tipo variazione";
            this.lblVarCFConiuge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVarCFConiuge.Visible = false;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label15.Location = new System.Drawing.Point(60, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 16);
            this.label15.TabIndex = 77;
            this.label15.Text = "Emesso";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbVarCFConiuge
            // 
            this.cmbVarCFConiuge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVarCFConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cmbVarCFConiuge.FormattingEnabled = true;
            this.cmbVarCFConiuge.Items.AddRange(new object[] {
            "Selezionare un valore",
            "Non variato",
            "Variato, ma stesso soggetto",
            "Variato, ma soggetto diverso"});
            this.cmbVarCFConiuge.Location = new System.Drawing.Point(600, 49);
            this.cmbVarCFConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVarCFConiuge.Name = "cmbVarCFConiuge";
            this.cmbVarCFConiuge.Size = new System.Drawing.Size(228, 24);
            this.cmbVarCFConiuge.TabIndex = 3;
            this.cmbVarCFConiuge.Tag = "cmbVarCfConiuge";
            this.cmbVarCFConiuge.Visible = false;
            // 
            // txtCodiceFiscaleConiuge
            // 
            this.txtCodiceFiscaleConiuge.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodiceFiscaleConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtCodiceFiscaleConiuge.Location = new System.Drawing.Point(123, 23);
            this.txtCodiceFiscaleConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCodiceFiscaleConiuge.MaxLength = 16;
            this.txtCodiceFiscaleConiuge.Name = "txtCodiceFiscaleConiuge";
            this.txtCodiceFiscaleConiuge.Size = new System.Drawing.Size(355, 23);
            this.txtCodiceFiscaleConiuge.TabIndex = 1;
            // 
            // grbAsseveratiConiuge
            // 
            this.grbAsseveratiConiuge.Controls.Add(this.rdbConiugeAsseverati);
            this.grbAsseveratiConiuge.Controls.Add(this.rdbConiugeNonAsseverati);
            this.grbAsseveratiConiuge.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.grbAsseveratiConiuge.Location = new System.Drawing.Point(324, 177);
            this.grbAsseveratiConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbAsseveratiConiuge.Name = "grbAsseveratiConiuge";
            this.grbAsseveratiConiuge.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbAsseveratiConiuge.Size = new System.Drawing.Size(351, 65);
            this.grbAsseveratiConiuge.TabIndex = 6;
            this.grbAsseveratiConiuge.TabStop = false;
            this.grbAsseveratiConiuge.Text = "Redditi";
            // 
            // rdbConiugeAsseverati
            // 
            this.rdbConiugeAsseverati.AutoSize = true;
            this.rdbConiugeAsseverati.Location = new System.Drawing.Point(22, 29);
            this.rdbConiugeAsseverati.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbConiugeAsseverati.Name = "rdbConiugeAsseverati";
            this.rdbConiugeAsseverati.Size = new System.Drawing.Size(104, 20);
            this.rdbConiugeAsseverati.TabIndex = 7;
            this.rdbConiugeAsseverati.Text = "Asseverati";
            this.rdbConiugeAsseverati.UseVisualStyleBackColor = true;
            // 
            // rdbConiugeNonAsseverati
            // 
            this.rdbConiugeNonAsseverati.AutoSize = true;
            this.rdbConiugeNonAsseverati.Checked = true;
            this.rdbConiugeNonAsseverati.Location = new System.Drawing.Point(152, 27);
            this.rdbConiugeNonAsseverati.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbConiugeNonAsseverati.Name = "rdbConiugeNonAsseverati";
            this.rdbConiugeNonAsseverati.Size = new System.Drawing.Size(135, 20);
            this.rdbConiugeNonAsseverati.TabIndex = 8;
            this.rdbConiugeNonAsseverati.TabStop = true;
            this.rdbConiugeNonAsseverati.Text = "Non asseverati";
            this.rdbConiugeNonAsseverati.UseVisualStyleBackColor = true;
            // 
            // chkConiugeDichiarato
            // 
            this.chkConiugeDichiarato.AutoSize = true;
            this.chkConiugeDichiarato.Enabled = false;
            this.chkConiugeDichiarato.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkConiugeDichiarato.Location = new System.Drawing.Point(22, 15);
            this.chkConiugeDichiarato.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkConiugeDichiarato.Name = "chkConiugeDichiarato";
            this.chkConiugeDichiarato.Size = new System.Drawing.Size(330, 20);
            this.chkConiugeDichiarato.TabIndex = 71;
            this.chkConiugeDichiarato.Text = "Rinuncia alla presentazione della dichiarazione";
            this.chkConiugeDichiarato.UseVisualStyleBackColor = true;
            // 
            // lblDataNascitaConiuge
            // 
            this.lblDataNascitaConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblDataNascitaConiuge.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblDataNascitaConiuge.Location = new System.Drawing.Point(134, 188);
            this.lblDataNascitaConiuge.Name = "lblDataNascitaConiuge";
            this.lblDataNascitaConiuge.Size = new System.Drawing.Size(52, 16);
            this.lblDataNascitaConiuge.TabIndex = 67;
            this.lblDataNascitaConiuge.Text = "__/__/";
            this.lblDataNascitaConiuge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSessoConiuge
            // 
            this.lblSessoConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblSessoConiuge.Location = new System.Drawing.Point(137, 217);
            this.lblSessoConiuge.Name = "lblSessoConiuge";
            this.lblSessoConiuge.Size = new System.Drawing.Size(24, 16);
            this.lblSessoConiuge.TabIndex = 66;
            this.lblSessoConiuge.Text = "__";
            this.lblSessoConiuge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label21.Location = new System.Drawing.Point(84, 217);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 16);
            this.label21.TabIndex = 42;
            this.label21.Text = "Sesso";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label22.Location = new System.Drawing.Point(39, 188);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(92, 16);
            this.label22.TabIndex = 41;
            this.label22.Text = "Data nascita";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNomeConiuge
            // 
            this.lblNomeConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblNomeConiuge.Location = new System.Drawing.Point(87, 157);
            this.lblNomeConiuge.Name = "lblNomeConiuge";
            this.lblNomeConiuge.Size = new System.Drawing.Size(44, 16);
            this.lblNomeConiuge.TabIndex = 5;
            this.lblNomeConiuge.Text = "Nome";
            this.lblNomeConiuge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNomeConiuge
            // 
            this.txtNomeConiuge.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtNomeConiuge.Location = new System.Drawing.Point(137, 154);
            this.txtNomeConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNomeConiuge.MaxLength = 32;
            this.txtNomeConiuge.Name = "txtNomeConiuge";
            this.txtNomeConiuge.Size = new System.Drawing.Size(474, 23);
            this.txtNomeConiuge.TabIndex = 5;
            // 
            // lblCognomeConiuge
            // 
            this.lblCognomeConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCognomeConiuge.Location = new System.Drawing.Point(63, 128);
            this.lblCognomeConiuge.Name = "lblCognomeConiuge";
            this.lblCognomeConiuge.Size = new System.Drawing.Size(68, 16);
            this.lblCognomeConiuge.TabIndex = 3;
            this.lblCognomeConiuge.Text = "Cognome";
            this.lblCognomeConiuge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCognomeConiuge
            // 
            this.txtCognomeConiuge.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCognomeConiuge.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtCognomeConiuge.Location = new System.Drawing.Point(137, 125);
            this.txtCognomeConiuge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCognomeConiuge.MaxLength = 32;
            this.txtCognomeConiuge.Name = "txtCognomeConiuge";
            this.txtCognomeConiuge.Size = new System.Drawing.Size(474, 23);
            this.txtCognomeConiuge.TabIndex = 4;
            // 
            // lstRedditi
            // 
            this.lstRedditi.BackColor = System.Drawing.Color.White;
            this.lstRedditi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmTipoRigoRed,
            this.clmValoreRed,
            this.clmDescrizioneRed});
            this.lstRedditi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRedditi.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lstRedditi.GridLines = true;
            this.lstRedditi.Location = new System.Drawing.Point(0, 311);
            this.lstRedditi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lstRedditi.Name = "lstRedditi";
            this.lstRedditi.Size = new System.Drawing.Size(984, 231);
            this.lstRedditi.TabIndex = 23;
            this.lstRedditi.UseCompatibleStateImageBehavior = false;
            this.lstRedditi.View = System.Windows.Forms.View.Details;
            // 
            // clmTipoRigoRed
            // 
            this.clmTipoRigoRed.Text = "Tipo";
            // 
            // clmValoreRed
            // 
            this.clmValoreRed.Text = "Importo euro";
            this.clmValoreRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmValoreRed.Width = 137;
            // 
            // clmDescrizioneRed
            // 
            this.clmDescrizioneRed.Text = "Descrizione";
            this.clmDescrizioneRed.Width = 250;
            // 
            // btnInserisciImporti
            // 
            this.btnInserisciImporti.BackColor = System.Drawing.SystemColors.Control;
            this.btnInserisciImporti.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnInserisciImporti.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnInserisciImporti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnInserisciImporti.Location = new System.Drawing.Point(0, 495);
            this.btnInserisciImporti.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnInserisciImporti.Name = "btnInserisciImporti";
            this.btnInserisciImporti.Size = new System.Drawing.Size(984, 47);
            this.btnInserisciImporti.TabIndex = 24;
            this.btnInserisciImporti.Tag = "";
            this.btnInserisciImporti.Text = "Inserisci importo redditi";
            this.btnInserisciImporti.UseVisualStyleBackColor = false;
            // 
            // UC4_Familiare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnInserisciImporti);
            this.Controls.Add(this.lstRedditi);
            this.Controls.Add(this.grpAnagraficaConiuge);
            this.Name = "UC4_Familiare";
            this.Size = new System.Drawing.Size(984, 542);
            this.grpAnagraficaConiuge.ResumeLayout(false);
            this.grpAnagraficaConiuge.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grbAsseveratiConiuge.ResumeLayout(false);
            this.grbAsseveratiConiuge.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
