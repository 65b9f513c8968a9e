/*
 * Lets the user configure the application: one tab collects the supplier's identity, address and
 * contact data, and another sets the local .sdf database path and the folder where packages are
 * written. On load the form reads the stored paths and Program.FORNITORE, tests both paths through
 * Funzioni, and uses the PRIMAISTANZA setting to pick the starting tab and whether Save is
 * enabled. Save tests and upgrades the database, then validates every field through a shared
 * _fErrore flag that stops at the first failure, copies the values into Program.FORNITORE and
 * persists them with AggiornaDatiFornitore. Edit handlers re-enable Save unless _fStopChangeEvent
 * is raised during programmatic updates. The closing handlers keep the form open until a supplier
 * code exists, unless the application is shutting down, and unlock the main window's buttons once
 * database, folder and supplier are all valid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali
{

    /// <summary>
    /// Works against shared application state rather than a model of its own: it reads and writes
    /// Program.FORNITORE, Program's global datasets and connection string, and
    /// Properties.Settings.Default, so its effects outlive the form.
    /// </summary>
    public class frmConfigurazione : System.Windows.Forms.Form
    {

        #region E V E N T   H E N D L E R S

        /// <summary>
        /// Only builds and wires the controls; every initial value is filled in later by
        /// frmConfigurazione_Load.
        /// </summary>
        public frmConfigurazione()
        {
            //Per lanciarlo non richiederà l'inserimento di nessun parametro
            InitializeComponent();
            this.CenterToScreen();
        }

        #endregion;

        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabFornitore;
        private System.Windows.Forms.TabPage tabDB;
        private System.Windows.Forms.Button btnApriFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDBPath;
        private System.Windows.Forms.TextBox txtUtente;
        private System.Windows.Forms.Label lblUtente;
        private System.Windows.Forms.OpenFileDialog ofdConfigurazione;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbTipoFornitore;
        private System.Windows.Forms.Label lblTipoFornitore;
        private System.Windows.Forms.TextBox txtDenominazione;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtIndirizzo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtPr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCAP;
        private System.Windows.Forms.TextBox txtComune;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Starts disabled in the designer; edits enable it through _TextChanged and the combo
        /// handlers, while load, the connection test and save switch it off again.
        /// </summary>
        private System.Windows.Forms.Button btnSalva;
        /// <summary>
        /// Load, Save and the package-folder check enable or disable it; closing through it still
        /// passes frmConfigurazione_FormClosing, which can cancel the close.
        /// </summary>
        private System.Windows.Forms.Button btnEsci;
        private System.Windows.Forms.Button btnDefaultDB;
        private System.Windows.Forms.Panel panTab;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Code box labelled "Cod.Periferico", hidden until the first supplier type is chosen,
        /// limited to 3 characters, and set to a locked "000" when the first domiciliation is
        /// selected.
        /// </summary>
        private System.Windows.Forms.TextBox txtCodiceCAF;
        private System.Windows.Forms.ComboBox cmbDomiciliazione;
        private System.Windows.Forms.Label lblDomiciliazione;
        private System.Windows.Forms.Button btnCheckConnessione;
        private System.Windows.Forms.Label labelCodPerif;
        private System.Windows.Forms.Button btnDefaultPacchetti;
        private System.Windows.Forms.Button btnCheckAccessoPacchetti;
        private System.Windows.Forms.Label lblInfoPacchetto;
        private System.Windows.Forms.Button btnApriDirectoryPacchetti;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPACPath;
        /// <summary>
        /// imgDbOk/imgerrDb and imgPacchettiOk/imgerrPacchetto are green/red indicators drawn at
        /// nearly the same position; the green ones start visible and the red ones hidden, and the
        /// load and test handlers switch each pair.
        /// </summary>
        private PictureBox imgDbOk;
        private PictureBox imgPacchettiOk;
        private PictureBox imgerrDb;
        private PictureBox imgerrPacchetto;
        /// <summary>
        /// groupBox4 holds Email and PEC, groupBox1 the phone numbers; the "**" in their captions
        /// marks that btnSalva_Click requires at least one filled field in each group.
        /// </summary>
        private GroupBox groupBox4;
        private TextBox txtCellulare;
        private Label label13;
        private TextBox txtTelefono;
        private Label label12;
        private TextBox txtPec;
        private System.Windows.Forms.GroupBox groupBox1;
        private Label label14;
        private Label label15;
        private TextBox txtFax;
        private Label label16;
        private Label label17;

        /// <summary>
        /// Builds both tabs and the button panel. Only some boxes are wired to _TextChanged:
        /// utente, cognome, nome, denominazione, indirizzo, comune, CAP, Pr, Email, the code box
        /// and the database path, so edits to PEC, phone, fax or the package path do not by
        /// themselves enable Save. Each Tag holds the field name that ControllaDati and
        /// ControllaNumeri put into their messages, and MaxLength caps input, e.g. 16 characters
        /// for the user code and 3 for province and peripheral code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurazione));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabFornitore = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCellulare = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPec = new System.Windows.Forms.TextBox();
            this.labelCodPerif = new System.Windows.Forms.Label();
            this.cmbDomiciliazione = new System.Windows.Forms.ComboBox();
            this.lblDomiciliazione = new System.Windows.Forms.Label();
            this.txtCodiceCAF = new System.Windows.Forms.TextBox();
            this.txtIndirizzo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPr = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCAP = new System.Windows.Forms.TextBox();
            this.txtComune = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDenominazione = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTipoFornitore = new System.Windows.Forms.ComboBox();
            this.lblTipoFornitore = new System.Windows.Forms.Label();
            this.txtUtente = new System.Windows.Forms.TextBox();
            this.lblUtente = new System.Windows.Forms.Label();
            this.tabDB = new System.Windows.Forms.TabPage();
            this.imgerrDb = new System.Windows.Forms.PictureBox();
            this.imgerrPacchetto = new System.Windows.Forms.PictureBox();
            this.imgDbOk = new System.Windows.Forms.PictureBox();
            this.imgPacchettiOk = new System.Windows.Forms.PictureBox();
            this.btnDefaultPacchetti = new System.Windows.Forms.Button();
            this.btnCheckAccessoPacchetti = new System.Windows.Forms.Button();
            this.lblInfoPacchetto = new System.Windows.Forms.Label();
            this.btnApriDirectoryPacchetti = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPACPath = new System.Windows.Forms.TextBox();
            this.btnCheckConnessione = new System.Windows.Forms.Button();
            this.btnDefaultDB = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnApriFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDBPath = new System.Windows.Forms.TextBox();
            this.ofdConfigurazione = new System.Windows.Forms.OpenFileDialog();
            this.btnSalva = new System.Windows.Forms.Button();
            this.btnEsci = new System.Windows.Forms.Button();
            this.panTab = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabMain.SuspendLayout();
            this.tabFornitore.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabDB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgerrDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgerrPacchetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDbOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPacchettiOk)).BeginInit();
            this.panTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabFornitore);
            this.tabMain.Controls.Add(this.tabDB);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(817, 473);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabFornitore
            // 
            this.tabFornitore.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tabFornitore.Controls.Add(this.label17);
            this.tabFornitore.Controls.Add(this.label16);
            this.tabFornitore.Controls.Add(this.groupBox1);
            this.tabFornitore.Controls.Add(this.groupBox4);
            this.tabFornitore.Controls.Add(this.labelCodPerif);
            this.tabFornitore.Controls.Add(this.cmbDomiciliazione);
            this.tabFornitore.Controls.Add(this.lblDomiciliazione);
            this.tabFornitore.Controls.Add(this.txtCodiceCAF);
            this.tabFornitore.Controls.Add(this.txtIndirizzo);
            this.tabFornitore.Controls.Add(this.label11);
            this.tabFornitore.Controls.Add(this.label10);
            this.tabFornitore.Controls.Add(this.txtPr);
            this.tabFornitore.Controls.Add(this.label9);
            this.tabFornitore.Controls.Add(this.txtCAP);
            this.tabFornitore.Controls.Add(this.txtComune);
            this.tabFornitore.Controls.Add(this.label8);
            this.tabFornitore.Controls.Add(this.txtDenominazione);
            this.tabFornitore.Controls.Add(this.label6);
            this.tabFornitore.Controls.Add(this.txtNome);
            this.tabFornitore.Controls.Add(this.label5);
            this.tabFornitore.Controls.Add(this.txtCognome);
            this.tabFornitore.Controls.Add(this.label3);
            this.tabFornitore.Controls.Add(this.cmbTipoFornitore);
            this.tabFornitore.Controls.Add(this.lblTipoFornitore);
            this.tabFornitore.Controls.Add(this.txtUtente);
            this.tabFornitore.Controls.Add(this.lblUtente);
            this.tabFornitore.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabFornitore.Location = new System.Drawing.Point(4, 25);
            this.tabFornitore.Name = "tabFornitore";
            this.tabFornitore.Padding = new System.Windows.Forms.Padding(3);
            this.tabFornitore.Size = new System.Drawing.Size(809, 444);
            this.tabFornitore.TabIndex = 0;
            this.tabFornitore.Text = "Dati Fornitore";
            this.tabFornitore.Click += new System.EventHandler(this.tabFornitore_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(182, 424);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(319, 13);
            this.label17.TabIndex = 35;
            this.label17.Text = "** inserire un valore in almeno un campo del riquadro";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(13, 424);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(127, 13);
            this.label16.TabIndex = 34;
            this.label16.Text = "* campo obbligatorio";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtTelefono);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtFax);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtCellulare);
            this.groupBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(8, 340);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(745, 77);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contatti telefonici **";
            // 
            // txtTelefono
            // 
            this.txtTelefono.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelefono.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelefono.Location = new System.Drawing.Point(125, 22);
            this.txtTelefono.MaxLength = 20;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(161, 23);
            this.txtTelefono.TabIndex = 13;
            this.txtTelefono.Tag = "Telefono";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(9, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 16);
            this.label12.TabIndex = 25;
            this.label12.Text = "Telefono";
            // 
            // txtFax
            // 
            this.txtFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.Location = new System.Drawing.Point(408, 22);
            this.txtFax.MaxLength = 20;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(161, 23);
            this.txtFax.TabIndex = 14;
            this.txtFax.Tag = "Fax";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(9, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 16);
            this.label13.TabIndex = 27;
            this.label13.Text = "Cellulare";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(369, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 16);
            this.label15.TabIndex = 31;
            this.label15.Text = "Fax";
            // 
            // txtCellulare
            // 
            this.txtCellulare.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCellulare.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellulare.Location = new System.Drawing.Point(125, 48);
            this.txtCellulare.MaxLength = 20;
            this.txtCellulare.Name = "txtCellulare";
            this.txtCellulare.Size = new System.Drawing.Size(161, 23);
            this.txtCellulare.TabIndex = 15;
            this.txtCellulare.Tag = "Cellulare";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtEmail);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txtPec);
            this.groupBox4.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox4.Location = new System.Drawing.Point(8, 261);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(745, 78);
            this.groupBox4.TabIndex = 32;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Riferimento **";
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(125, 18);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(564, 23);
            this.txtEmail.TabIndex = 11;
            this.txtEmail.Tag = "Email";
            this.txtEmail.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "E-mail";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 49);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 16);
            this.label14.TabIndex = 29;
            this.label14.Text = "PEC";
            // 
            // txtPec
            // 
            this.txtPec.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPec.Location = new System.Drawing.Point(125, 46);
            this.txtPec.MaxLength = 100;
            this.txtPec.Name = "txtPec";
            this.txtPec.Size = new System.Drawing.Size(564, 23);
            this.txtPec.TabIndex = 12;
            this.txtPec.Tag = "PEC";
            // 
            // labelCodPerif
            // 
            this.labelCodPerif.AutoSize = true;
            this.labelCodPerif.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCodPerif.Location = new System.Drawing.Point(499, 4);
            this.labelCodPerif.Name = "labelCodPerif";
            this.labelCodPerif.Size = new System.Drawing.Size(99, 16);
            this.labelCodPerif.TabIndex = 23;
            this.labelCodPerif.Text = "Cod.Periferico";
            this.labelCodPerif.Visible = false;
            // 
            // cmbDomiciliazione
            // 
            this.cmbDomiciliazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDomiciliazione.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDomiciliazione.FormattingEnabled = true;
            this.cmbDomiciliazione.Items.AddRange(new object[] {
            "Domiciliazione Centrale",
            "Domiciliazione Periferica"});
            this.cmbDomiciliazione.Location = new System.Drawing.Point(201, 47);
            this.cmbDomiciliazione.Name = "cmbDomiciliazione";
            this.cmbDomiciliazione.Size = new System.Drawing.Size(279, 24);
            this.cmbDomiciliazione.TabIndex = 2;
            this.cmbDomiciliazione.Tag = "Tipo fornitore";
            this.cmbDomiciliazione.SelectedIndexChanged += new System.EventHandler(this.cmbDomiciliazione_SelectedIndexChanged);
            // 
            // lblDomiciliazione
            // 
            this.lblDomiciliazione.AutoSize = true;
            this.lblDomiciliazione.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDomiciliazione.Location = new System.Drawing.Point(13, 50);
            this.lblDomiciliazione.Name = "lblDomiciliazione";
            this.lblDomiciliazione.Size = new System.Drawing.Size(112, 16);
            this.lblDomiciliazione.TabIndex = 22;
            this.lblDomiciliazione.Text = "Domiciliazione *";
            // 
            // txtCodiceCAF
            // 
            this.txtCodiceCAF.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodiceCAF.Location = new System.Drawing.Point(502, 23);
            this.txtCodiceCAF.MaxLength = 3;
            this.txtCodiceCAF.Name = "txtCodiceCAF";
            this.txtCodiceCAF.Size = new System.Drawing.Size(65, 23);
            this.txtCodiceCAF.TabIndex = 1;
            this.txtCodiceCAF.Visible = false;
            this.txtCodiceCAF.TextChanged += new System.EventHandler(this._TextChanged);
            this.txtCodiceCAF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodiceCAF_KeyPress);
            // 
            // txtIndirizzo
            // 
            this.txtIndirizzo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIndirizzo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIndirizzo.Location = new System.Drawing.Point(136, 180);
            this.txtIndirizzo.MaxLength = 100;
            this.txtIndirizzo.Name = "txtIndirizzo";
            this.txtIndirizzo.Size = new System.Drawing.Size(564, 23);
            this.txtIndirizzo.TabIndex = 7;
            this.txtIndirizzo.Tag = "Indirizzo";
            this.txtIndirizzo.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 183);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 16);
            this.label11.TabIndex = 20;
            this.label11.Text = "Indirizzo *";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(258, 238);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 16);
            this.label10.TabIndex = 19;
            this.label10.Text = "Pr *";
            // 
            // txtPr
            // 
            this.txtPr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPr.Location = new System.Drawing.Point(299, 233);
            this.txtPr.MaxLength = 3;
            this.txtPr.Name = "txtPr";
            this.txtPr.Size = new System.Drawing.Size(65, 23);
            this.txtPr.TabIndex = 10;
            this.txtPr.Tag = "Provincia";
            this.txtPr.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(13, 236);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 16);
            this.label9.TabIndex = 17;
            this.label9.Text = "CAP *";
            // 
            // txtCAP
            // 
            this.txtCAP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCAP.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCAP.Location = new System.Drawing.Point(136, 235);
            this.txtCAP.MaxLength = 9;
            this.txtCAP.Name = "txtCAP";
            this.txtCAP.Size = new System.Drawing.Size(101, 23);
            this.txtCAP.TabIndex = 9;
            this.txtCAP.Tag = "CAP";
            this.txtCAP.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // txtComune
            // 
            this.txtComune.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComune.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComune.Location = new System.Drawing.Point(136, 206);
            this.txtComune.MaxLength = 50;
            this.txtComune.Name = "txtComune";
            this.txtComune.Size = new System.Drawing.Size(564, 23);
            this.txtComune.TabIndex = 8;
            this.txtComune.Tag = "Comune";
            this.txtComune.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(16, 209);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "Luogo *";
            // 
            // txtDenominazione
            // 
            this.txtDenominazione.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDenominazione.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDenominazione.Location = new System.Drawing.Point(136, 154);
            this.txtDenominazione.MaxLength = 40;
            this.txtDenominazione.Name = "txtDenominazione";
            this.txtDenominazione.Size = new System.Drawing.Size(564, 23);
            this.txtDenominazione.TabIndex = 6;
            this.txtDenominazione.Tag = "Denominazione";
            this.txtDenominazione.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(16, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "Denominazione";
            // 
            // txtNome
            // 
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNome.Location = new System.Drawing.Point(136, 128);
            this.txtNome.MaxLength = 50;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(564, 23);
            this.txtNome.TabIndex = 5;
            this.txtNome.Tag = "Nome";
            this.txtNome.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Nome *";
            // 
            // txtCognome
            // 
            this.txtCognome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCognome.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCognome.Location = new System.Drawing.Point(136, 102);
            this.txtCognome.MaxLength = 50;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(564, 23);
            this.txtCognome.TabIndex = 4;
            this.txtCognome.Tag = "Cognome";
            this.txtCognome.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Cognome *";
            // 
            // cmbTipoFornitore
            // 
            this.cmbTipoFornitore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoFornitore.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoFornitore.FormattingEnabled = true;
            this.cmbTipoFornitore.Location = new System.Drawing.Point(201, 20);
            this.cmbTipoFornitore.Name = "cmbTipoFornitore";
            this.cmbTipoFornitore.Size = new System.Drawing.Size(279, 24);
            this.cmbTipoFornitore.TabIndex = 0;
            this.cmbTipoFornitore.Tag = "Tipo fornitore";
            this.cmbTipoFornitore.SelectedIndexChanged += new System.EventHandler(this.cmbTipoFornitore_SelectedIndexChanged);
            // 
            // lblTipoFornitore
            // 
            this.lblTipoFornitore.AutoSize = true;
            this.lblTipoFornitore.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoFornitore.Location = new System.Drawing.Point(13, 23);
            this.lblTipoFornitore.Name = "lblTipoFornitore";
            this.lblTipoFornitore.Size = new System.Drawing.Size(111, 16);
            this.lblTipoFornitore.TabIndex = 4;
            this.lblTipoFornitore.Text = "Tipo fornitore *";
            // 
            // txtUtente
            // 
            this.txtUtente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUtente.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUtente.Location = new System.Drawing.Point(201, 76);
            this.txtUtente.MaxLength = 16;
            this.txtUtente.Name = "txtUtente";
            this.txtUtente.Size = new System.Drawing.Size(279, 23);
            this.txtUtente.TabIndex = 3;
            this.txtUtente.Tag = "Utente";
            this.txtUtente.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // lblUtente
            // 
            this.lblUtente.AutoSize = true;
            this.lblUtente.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUtente.Location = new System.Drawing.Point(13, 79);
            this.lblUtente.Name = "lblUtente";
            this.lblUtente.Size = new System.Drawing.Size(189, 16);
            this.lblUtente.TabIndex = 0;
            this.lblUtente.Text = "Partita Iva/Codice fiscale *";
            // 
            // tabDB
            // 
            this.tabDB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tabDB.Controls.Add(this.imgerrDb);
            this.tabDB.Controls.Add(this.imgerrPacchetto);
            this.tabDB.Controls.Add(this.imgDbOk);
            this.tabDB.Controls.Add(this.imgPacchettiOk);
            this.tabDB.Controls.Add(this.btnDefaultPacchetti);
            this.tabDB.Controls.Add(this.btnCheckAccessoPacchetti);
            this.tabDB.Controls.Add(this.lblInfoPacchetto);
            this.tabDB.Controls.Add(this.btnApriDirectoryPacchetti);
            this.tabDB.Controls.Add(this.label2);
            this.tabDB.Controls.Add(this.txtPACPath);
            this.tabDB.Controls.Add(this.btnCheckConnessione);
            this.tabDB.Controls.Add(this.btnDefaultDB);
            this.tabDB.Controls.Add(this.label4);
            this.tabDB.Controls.Add(this.btnApriFile);
            this.tabDB.Controls.Add(this.label1);
            this.tabDB.Controls.Add(this.txtDBPath);
            this.tabDB.Location = new System.Drawing.Point(4, 25);
            this.tabDB.Name = "tabDB";
            this.tabDB.Padding = new System.Windows.Forms.Padding(3);
            this.tabDB.Size = new System.Drawing.Size(809, 444);
            this.tabDB.TabIndex = 1;
            this.tabDB.Text = "Imposta percorsi";
            // 
            // imgerrDb
            // 
            this.imgerrDb.Image = global::DichiarazioniReddituali.Properties.Resources.SemaforoRosso;
            this.imgerrDb.Location = new System.Drawing.Point(261, 62);
            this.imgerrDb.Name = "imgerrDb";
            this.imgerrDb.Size = new System.Drawing.Size(28, 30);
            this.imgerrDb.TabIndex = 19;
            this.imgerrDb.TabStop = false;
            this.imgerrDb.Visible = false;
            // 
            // imgerrPacchetto
            // 
            this.imgerrPacchetto.Image = global::DichiarazioniReddituali.Properties.Resources.SemaforoRosso;
            this.imgerrPacchetto.Location = new System.Drawing.Point(261, 221);
            this.imgerrPacchetto.Name = "imgerrPacchetto";
            this.imgerrPacchetto.Size = new System.Drawing.Size(28, 30);
            this.imgerrPacchetto.TabIndex = 18;
            this.imgerrPacchetto.TabStop = false;
            this.imgerrPacchetto.Visible = false;
            // 
            // imgDbOk
            // 
            this.imgDbOk.Image = global::DichiarazioniReddituali.Properties.Resources.SemaforoVerde;
            this.imgDbOk.Location = new System.Drawing.Point(261, 59);
            this.imgDbOk.Name = "imgDbOk";
            this.imgDbOk.Size = new System.Drawing.Size(28, 32);
            this.imgDbOk.TabIndex = 17;
            this.imgDbOk.TabStop = false;
            // 
            // imgPacchettiOk
            // 
            this.imgPacchettiOk.Image = global::DichiarazioniReddituali.Properties.Resources.SemaforoVerde;
            this.imgPacchettiOk.Location = new System.Drawing.Point(261, 221);
            this.imgPacchettiOk.Name = "imgPacchettiOk";
            this.imgPacchettiOk.Size = new System.Drawing.Size(28, 32);
            this.imgPacchettiOk.TabIndex = 16;
            this.imgPacchettiOk.TabStop = false;
            // 
            // btnDefaultPacchetti
            // 
            this.btnDefaultPacchetti.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultPacchetti.Location = new System.Drawing.Point(403, 218);
            this.btnDefaultPacchetti.Name = "btnDefaultPacchetti";
            this.btnDefaultPacchetti.Size = new System.Drawing.Size(232, 30);
            this.btnDefaultPacchetti.TabIndex = 7;
            this.btnDefaultPacchetti.Text = "Reimposta valore di default";
            this.btnDefaultPacchetti.UseVisualStyleBackColor = true;
            this.btnDefaultPacchetti.Click += new System.EventHandler(this.btnDefaultPacchetti_Click);
            // 
            // btnCheckAccessoPacchetti
            // 
            this.btnCheckAccessoPacchetti.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckAccessoPacchetti.Location = new System.Drawing.Point(97, 218);
            this.btnCheckAccessoPacchetti.Name = "btnCheckAccessoPacchetti";
            this.btnCheckAccessoPacchetti.Size = new System.Drawing.Size(158, 30);
            this.btnCheckAccessoPacchetti.TabIndex = 6;
            this.btnCheckAccessoPacchetti.Text = "Test accesso";
            this.btnCheckAccessoPacchetti.UseVisualStyleBackColor = true;
            this.btnCheckAccessoPacchetti.Click += new System.EventHandler(this.btnCheckAccessoPacchetti_Click);
            // 
            // lblInfoPacchetto
            // 
            this.lblInfoPacchetto.AutoSize = true;
            this.lblInfoPacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoPacchetto.Location = new System.Drawing.Point(10, 165);
            this.lblInfoPacchetto.Name = "lblInfoPacchetto";
            this.lblInfoPacchetto.Size = new System.Drawing.Size(464, 17);
            this.lblInfoPacchetto.TabIndex = 15;
            this.lblInfoPacchetto.Text = "Reimposta la cartella nella quale verranno creati i pacchetti";
            // 
            // btnApriDirectoryPacchetti
            // 
            this.btnApriDirectoryPacchetti.Location = new System.Drawing.Point(598, 184);
            this.btnApriDirectoryPacchetti.Name = "btnApriDirectoryPacchetti";
            this.btnApriDirectoryPacchetti.Size = new System.Drawing.Size(37, 23);
            this.btnApriDirectoryPacchetti.TabIndex = 5;
            this.btnApriDirectoryPacchetti.Text = "...";
            this.btnApriDirectoryPacchetti.UseVisualStyleBackColor = true;
            this.btnApriDirectoryPacchetti.Click += new System.EventHandler(this.btnApriDirectoryPacchetti_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 190);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 17);
            this.label2.TabIndex = 13;
            this.label2.Text = "Percorso cartella";
            // 
            // txtPACPath
            // 
            this.txtPACPath.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPACPath.Location = new System.Drawing.Point(141, 184);
            this.txtPACPath.Name = "txtPACPath";
            this.txtPACPath.Size = new System.Drawing.Size(451, 24);
            this.txtPACPath.TabIndex = 4;
            this.txtPACPath.Tag = "Percorso file";
            // 
            // btnCheckConnessione
            // 
            this.btnCheckConnessione.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckConnessione.Location = new System.Drawing.Point(97, 61);
            this.btnCheckConnessione.Name = "btnCheckConnessione";
            this.btnCheckConnessione.Size = new System.Drawing.Size(158, 30);
            this.btnCheckConnessione.TabIndex = 2;
            this.btnCheckConnessione.Text = "Test connessione";
            this.btnCheckConnessione.UseVisualStyleBackColor = true;
            this.btnCheckConnessione.Click += new System.EventHandler(this.btnCheckConnessione_Click);
            // 
            // btnDefaultDB
            // 
            this.btnDefaultDB.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultDB.Location = new System.Drawing.Point(403, 61);
            this.btnDefaultDB.Name = "btnDefaultDB";
            this.btnDefaultDB.Size = new System.Drawing.Size(232, 30);
            this.btnDefaultDB.TabIndex = 3;
            this.btnDefaultDB.Text = "Reimposta valore di default";
            this.btnDefaultDB.UseVisualStyleBackColor = true;
            this.btnDefaultDB.Click += new System.EventHandler(this.btnDefaultDB_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(456, 17);
            this.label4.TabIndex = 8;
            this.label4.Text = "Reimposta la cartella nella quale si trova il database locale";
            // 
            // btnApriFile
            // 
            this.btnApriFile.Location = new System.Drawing.Point(598, 30);
            this.btnApriFile.Name = "btnApriFile";
            this.btnApriFile.Size = new System.Drawing.Size(37, 23);
            this.btnApriFile.TabIndex = 1;
            this.btnApriFile.Text = "...";
            this.btnApriFile.UseVisualStyleBackColor = true;
            this.btnApriFile.Click += new System.EventHandler(this.btnApriFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Percorso file .sdf";
            // 
            // txtDBPath
            // 
            this.txtDBPath.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDBPath.Location = new System.Drawing.Point(141, 30);
            this.txtDBPath.Name = "txtDBPath";
            this.txtDBPath.Size = new System.Drawing.Size(451, 24);
            this.txtDBPath.TabIndex = 0;
            this.txtDBPath.Tag = "Percorso db";
            this.txtDBPath.TextChanged += new System.EventHandler(this._TextChanged);
            // 
            // ofdConfigurazione
            // 
            this.ofdConfigurazione.FileName = "openFileDialog1";
            // 
            // btnSalva
            // 
            this.btnSalva.Enabled = false;
            this.btnSalva.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalva.Location = new System.Drawing.Point(647, 7);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(80, 30);
            this.btnSalva.TabIndex = 1;
            this.btnSalva.Text = "Salva";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // btnEsci
            // 
            this.btnEsci.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEsci.Location = new System.Drawing.Point(733, 7);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(80, 30);
            this.btnEsci.TabIndex = 2;
            this.btnEsci.Text = "Esci";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // panTab
            // 
            this.panTab.BackColor = System.Drawing.SystemColors.Window;
            this.panTab.Controls.Add(this.tabMain);
            this.panTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTab.Location = new System.Drawing.Point(0, 0);
            this.panTab.Name = "panTab";
            this.panTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panTab.Size = new System.Drawing.Size(817, 473);
            this.panTab.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel1.Controls.Add(this.btnSalva);
            this.panel1.Controls.Add(this.btnEsci);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 473);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(817, 45);
            this.panel1.TabIndex = 4;
            // 
            // frmConfigurazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 518);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panTab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConfigurazione";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurazione applicazione";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmConfigurazione_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConfigurazione_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfigurazione_FormClosing);
            this.tabMain.ResumeLayout(false);
            this.tabFornitore.ResumeLayout(false);
            this.tabFornitore.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabDB.ResumeLayout(false);
            this.tabDB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgerrDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgerrPacchetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDbOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPacchettiOk)).EndInit();
            this.panTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region P R O C E D U R E

        /// <summary>
        /// Releases the designer container only on explicit disposal (disposing true); in both
        /// cases the base Form cleanup runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(this.components == null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion;

        #region F I E L D S

        /// <summary>
        /// Supplier-type id that CaricalistaTipoFornitore leaves out of the combo; the id is
        /// uppercased before comparison, so "a" is excluded as well.
        /// </summary>
        private const string _CODICE_SEDE_INPS = "A";

        /// <summary>
        /// Maps each combo position (int keys 0, 1, 2...) to the uppercased id of the row shown
        /// there; it is refilled in step with cmbTipoFornitore, so keys follow SelectedIndex even
        /// though skipped rows leave gaps in the table. Example: rows with ids A, B, C give 0→B and
        /// 1→C.
        /// </summary>
        private System.Collections.Hashtable _ListaCodiciFornitore = new System.Collections.Hashtable();
        /// <summary>
        /// Passed to AggiornaDatiFornitore on save; Load replaces this default according to the
        /// stored office code.
        /// </summary>
        private string TipoAggiornamento = "I";
        /// <summary>
        /// Raised while code assigns control values so the change handlers neither enable Save nor
        /// reset the peripheral code; only CaricaDatiFornitore raises it, around the domiciliation
        /// assignment.
        /// </summary>
        private bool _fStopChangeEvent;

        /// <summary>
        /// Shared validation result: btnSalva_Click clears it, the Controlla* helpers set it on the
        /// first failure and most of them return at once when it is already set, so one message is
        /// shown per save attempt.
        /// </summary>
        private bool _fErrore;

        /// <summary>
        /// Set by btnDefaultPacchetti_Click; when true btnSalva_Click stores the package path as
        /// shown, otherwise it appends a backslash.
        /// </summary>
        private bool _fPercorsoReimpostato;

        /// <summary>
        /// Last selected tab, updated on tab change and after a save.
        /// </summary>
        private System.Windows.Forms.TabPage page;
        #endregion;

        #region E V E N T   H E N D L E R S

        /// <summary>
        /// Derives the starting state from settings: fills both paths, tests each through Funzioni
        /// and shows the matching indicator, then branches on PRIMAISTANZA. "9" (written after a
        /// failed connection test) opens the path tab with the database marked red, "0" (written
        /// when the DB works but no supplier exists) opens the supplier tab with an empty form, and
        /// any other value loads the stored supplier.
        /// </summary>
        private void frmConfigurazione_Load(object sender, System.EventArgs e)
        {
            // Empty, null and "-1" all count as no stored office code and give "I"; any other
            // value gives "M".
            if (Program.FORNITORE.CODICEUFFICIOFORNITORE == "" || Program.FORNITORE.CODICEUFFICIOFORNITORE == null || Program.FORNITORE.CODICEUFFICIOFORNITORE == "-1")
            {
                this.TipoAggiornamento = "I";
            }
            else
            {
                this.TipoAggiornamento = "M";
            }

            // txtPACPath has no TextChanged handler, so filling it here does not enable Save.
            this.txtPACPath.Text = global::DichiarazioniReddituali.Properties.Settings.Default.PATHFILE; 

            this.cmbTipoFornitore.Items.Clear();

            /* Controllo Directori Pacchetti */
            if (!Funzioni.CheckDirectoryPacchetti(global::DichiarazioniReddituali.Properties.Settings.Default.PATHFILE))
            {
                this.btnSalva.Enabled = false;
                this.imgerrPacchetto.Visible = true;
                this.imgPacchettiOk.Visible = false;
            }
            else
            {
                // Only the green indicator is set on success, relying on the red one starting
                // hidden.
                this.imgPacchettiOk.Visible = true;
                this.btnEsci.Enabled = true;
            }

            // This assignment raises _TextChanged and can enable Save before the database check
            // below decides otherwise.
            this.txtDBPath.Text = global::DichiarazioniReddituali.Properties.Settings.Default.PATHDB;
            /* Controllo connessione Database */
            if (!Funzioni.CheckConnessioneDb(global::DichiarazioniReddituali.Properties.Settings.Default.PATHDB))
            {
                this.btnSalva.Enabled = false;
                this.imgerrDb.Visible = true;
                this.imgDbOk.Visible = false;
            }
            else
            {
                this.imgerrDb.Visible = false;
                this.imgDbOk.Visible = true;
            }

            // PRIMAISTANZA is a string state: btnCheckConnessione_Click writes "9" and "0", and a
            // successful save writes "1".
            if (Properties.Settings.Default.PRIMAISTANZA == "9")
            {
                this.tabMain.SelectedTab = this.tabDB;
                this.imgDbOk.Visible = false;
                this.imgerrDb.Visible = true;
                this.btnSalva.Enabled = false;
            }
            else if (Properties.Settings.Default.PRIMAISTANZA == "0")
            {
                this.tabMain.SelectedTab = this.tabFornitore;
                this.CaricalistaTipoFornitore();
                this.btnSalva.Enabled = false;
            }
            else
            {
                // With a stored state but no supplier code, the supplier tab is selected and Save
                // disabled, yet the type list and stored data are still loaded below.
                if (Program.FORNITORE.CODICEFORNITORE.Trim().Length == 0)
                {
                    this.tabMain.SelectedTab = this.tabFornitore;
                    this.btnSalva.Enabled = false;
                }

                this.CaricalistaTipoFornitore();
                // CaricaDatiFornitore assigns the text boxes with _fStopChangeEvent cleared, so
                // _TextChanged can re-enable Save after the line above disabled it.
                this.CaricaDatiFornitore();
            }
            // Exit is enabled if Save is enabled or PRIMAISTANZA is "9" or "0"; e.g. state "1"
            // with Save disabled leaves Exit disabled.
            this.btnEsci.Enabled = this.btnSalva.Enabled || Properties.Settings.Default.PRIMAISTANZA == "9" || Properties.Settings.Default.PRIMAISTANZA == "0";
        }

        /// <summary>
        /// Rebuilds the combo and the index map together from table 0 of
        /// Program.Global_dsTipoFornitore, skipping the _CODICE_SEDE_INPS row; the dataset must be
        /// loaded, since Tables[0] is read directly.
        /// </summary>
        private void  CaricalistaTipoFornitore() 
        {
            this.cmbTipoFornitore.Items.Clear();
            this._ListaCodiciFornitore.Clear();

            // i counts only rows actually added, so it equals the combo position of each item.
            int i = 0;
            foreach (DataRow item in Program.Global_dsTipoFornitore.Tables[0].Rows)
            {
                if (item["id"].ToString().ToUpper() != _CODICE_SEDE_INPS) 
                {
                    this.cmbTipoFornitore.Items.Add(item["Descrizione"].ToString());
                    this._ListaCodiciFornitore.Add(i, item["id"].ToString().ToUpper());

                    i += 1;
                }
            }
        }

        /// <summary>
        /// enableButton(true) on the main form is also called by frmConfigurazione_FormClosed under
        /// its own conditions.
        /// </summary>
        private void btnEsci_Click(object sender, System.EventArgs e)
        {
            // This runs before Close, and only when FormClosing will not cancel the close.
            if (Program.ChiudiTutto || Program.FORNITORE.CODICEFORNITORE.Trim().Length != 0)
            {
                Program.Global_MainButtonForm.enableButton(true);
            }
            this.Close();
        }

        /// <summary>
        /// Checks only emptiness after trimming; TextBox and ComboBox are handled and any other
        /// type passes. The Tag supplies the field name, e.g. Tag "CAP" gives "Il campo CAP non può
        /// avere valore nullo!".
        /// </summary>
        private void ControllaDati(object obj)
        {
            if (this._fErrore)
            {
                return;
            }
            if (obj is TextBox && ((TextBox)obj).Text.Trim() == "")
            {
                MessageBox.Show(this, "ATTENZIONE! Il campo " + ((TextBox)obj).Tag + " non può avere valore nullo!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
                return;
            }
            if (obj is ComboBox && ((ComboBox)obj).Text.Trim() == "")
            {
                MessageBox.Show(this, "ATTENZIONE! Il campo " + ((ComboBox)obj).Tag + " non può avere valore nullo!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
                return;
            }
        }

        /// <summary>
        /// Treats an empty box as valid and otherwise requires the whole text to parse as a long,
        /// e.g. "0612345678" passes while "06 1234" or "06-1234" fail. It does not look at _fErrore
        /// first, and callers read the flag rather than the return value.
        /// </summary>
        private bool ControllaNumeri(object obj)
        {
            if (((TextBox)obj).Text.Trim() != "")
            {
                try
                {
                    long data = long.Parse(((TextBox)obj).Text);
                }
                catch
                {
                    MessageBox.Show(this, "ATTENZIONE! Valore non valido per il campo " + ((TextBox)obj).Tag, "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this._fErrore = true;
                    return false;
                }
            }
            return true;
        }

        private void ControllaMail(string text)
        {
            if (this._fErrore)
            {
                return;
            }
            string pattern = "^([0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
            Regex emailRegex = new Regex(pattern);
            if (!emailRegex.IsMatch(text))
            {
                MessageBox.Show(this, "Formato indirizzo email (" + text + ") non valido.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
            }
        }

        /// <summary>
        /// Rejects a blank name, then requires the text to end in a run of uppercase letters A–Z,
        /// apostrophes or whitespace; "D'ANGELO" passes, "Mario" fails because its last characters
        /// are lowercase.
        /// </summary>
        public void ControllaNome(string nome)
        {
            if (this._fErrore)
            {
                return;
            }
            if (nome.Trim() == string.Empty)
            {
                MessageBox.Show(this, "Il campo nome non può avere valore nullo.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
                return;
            }
            string pattern = "[A-Z'\\s]+$";
            Regex r = new Regex(pattern);
            if (!r.IsMatch(nome))
            {
                MessageBox.Show(this, "Nome (" + nome + ") errato.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
            }
        }

        /// <summary>
        /// Same rule as ControllaNome, with surname messages.
        /// </summary>
        public void ControllaCognome(string cognome)
        {
            if (this._fErrore)
            {
                return;
            }
            if (cognome.Trim() == string.Empty)
            {
                MessageBox.Show(this, "Il campo cognome non può avere valore nullo.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
                return;
            }
            string pattern = "[A-Z'\\s]+$";
            Regex r = new Regex(pattern);
            if (!r.IsMatch(cognome))
            {
                MessageBox.Show(this, "Cognome (" + cognome + ") errato.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
            }
        }

        /// <summary>
        /// Requires a non-blank code that int.Parse accepts, so "007" passes and "7A" fails; the
        /// last test refuses "000" when a type after the first is chosen together with the second
        /// domiciliation.
        /// </summary>
        private void  ControllaCodicePeriferico(string codice)
        {
            if (this._fErrore)
            {
                return;
            }
            if (codice.Trim() == string.Empty)
            {
                MessageBox.Show(this, "Il campo Cod.Periferico non può avere valore nullo.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
                return;
            }
            try
            {
                int data = int.Parse(codice);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Cod.Periferico (" + codice + ") errato.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
                return;
            }
            if (this.cmbTipoFornitore.SelectedIndex > 0 && this.cmbDomiciliazione.SelectedIndex == 1 && codice == "000")
            {
                MessageBox.Show(this, "Il campo Cod. Periferico non può avere valore 000", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._fErrore = true;
            }
        }

        /// <summary>
        /// Runs in stages, each returning early with a message: database test and upgrades,
        /// campaign reload, required contact groups, field validation, then building
        /// Program.FORNITORE and saving. The database path, connection string and schema upgrades
        /// are applied before any supplier field is checked, so a save rejected later still leaves
        /// them in place.
        /// </summary>
        private void btnSalva_Click(object sender, System.EventArgs e)
        {
            /*controllo connessione db OK*/
            this._fErrore = false;

            if (!Funzioni.CheckConnessioneDb(this.txtDBPath.Text))
            {
                if (!this._fErrore)
                {
                    MessageBox.Show("ATTENZIONE! Controllare la connessione al database. Connessione al database NON RIUSCITA.\nAlla chisura della finestra i dati non saranno salvati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            // PATHDB is saved only after the connection test passes, and the connection string
            // used by the upgrade steps is rebuilt from it.
            global::DichiarazioniReddituali.Properties.Settings.Default.PATHDB = this.txtDBPath.Text;
            global::DichiarazioniReddituali.Properties.Settings.Default.Save();


            Program.Global_ConnectionString = "Data Source = " + global::DichiarazioniReddituali.Properties.Settings.Default.PATHDB;

            // The upgrade methods below run in a fixed order, each returning an ErroreAggDBSoll
            // value; a handled failure value stops the save before the next step runs.
            global::DichiarazioniReddituali.BusinessEntityLayer.ControlloDATABASE checkDb = new ControlloDATABASE();

            //*----------------------------------------------------------*
            /* Aggiornamento 1a - Gestione Solleciti */
            ControlloDATABASE.ErroreAggDBSoll EAS = checkDb.oldDB2NewDBSolleciti();
            if(EAS == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.0.0). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.0.0). " +
                "Non è stato Possibile ripristinare il DB originale.",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable){
                MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.0.0).",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS == ControlloDATABASE.ErroreAggDBSoll.NoAggTipoDic){
                MessageBox.Show("Aggiornamento eseguito ma TIPODICHIARAZIONE non Aggiornato(v2.0.0)",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            //*-------------------------------------------*
            else{
                /* Aggiornamento 1b - Gestione Solleciti */
            ControlloDATABASE.ErroreAggDBSoll EAS_n = checkDb.oldDB2NewDBSollecitiV2_1_5();
            // The v2.1.5 step runs only when the v2.0.0 step returned a value not handled above.
            if(EAS_n == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.1.5). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS_n == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.1.5). " +
                "Non è stato Possibile ripristinare il DB originale.",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS_n == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable){
                MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.1.5).",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            }//*-------------------------------------------*
            //*----------------------------------------------------------*
            /* Aggiornamento 1b_bis - Gestione Solleciti */
            
            ControlloDATABASE.ErroreAggDBSoll EAS_n2 = checkDb.oldDB2NewDBSollecitiV2_2_5();
            // For this step only AggNonRiuscito stops the save; any other value falls through to
            // the next upgrade.
            if(EAS_n2 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.2.5). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            //*-------------------------------------------*
            //*----------------------------------------------------------*
            /* Aggiornamento 1c - Gestione Solleciti */
            ControlloDATABASE.ErroreAggDBSoll EAS_n3 = checkDb.oldDB2NewDBSollecitiV2_3_0();
            if(EAS_n3 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.3.0). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS_n3 == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.3.0). " +
                "Non è stato Possibile ripristinare il DB originale.",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS_n3 == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable){
                MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.3.0).",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            //*-------------------------------------------------*
            //*----------------------------------------------------------*    
            /* Aggiornamento 1d - Gestione Solleciti */
            ControlloDATABASE.ErroreAggDBSoll EAS_n4 = checkDb.oldDB2NewDBSollecitiV2_3_5();
            if(EAS_n4 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.3.5). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS_n4 == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.3.5). " +
                "Non è stato Possibile ripristinare il DB originale.",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS_n4 == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable){
                MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.3.5).",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            //*-------------------------------------------------*
            //*----------------------------------------------------------*    
            /* Aggiornamento 1e - Gestione Solleciti */
            ControlloDATABASE.ErroreAggDBSoll EAS_n5 = checkDb.oldDB2NewDBSollecitiV2_4_2();
            if(EAS_n5 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.4.2). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS_n5 == ControlloDATABASE.ErroreAggDBSoll.ErroreRollback){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.4.2). " +
                "Non è stato Possibile ripristinare il DB originale.",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            else if(EAS_n5 == ControlloDATABASE.ErroreAggDBSoll.NoDropOldTable){
                MessageBox.Show("Aggiornamento eseguito ma non è stato possibile eliminare le vecchie tabelle(v2.4.2).",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            //*-------------------------------------------------* 
            //*----------------------------------------------------------*   
            //Agg v2.4.6*/ 
            ControlloDATABASE.ErroreAggDBSoll EAS_n6 = checkDb.oldDB2NewDBSollecitiV2_4_6();
            // As for v2.2.5, only AggNonRiuscito stops the save here, and the same holds for the
            // two beta steps that follow.
            if(EAS_n6 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.4.6). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }      
            //*-------------------------------------------------* 
            //*----------------------------------------------------------*    
            /* Aggiornamento 1f - Gestione Solleciti */
            ControlloDATABASE.ErroreAggDBSoll EAS_n7 = checkDb.oldDB2NewDBSollecitiV2_0_3_beta();
            if(EAS_n7 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.0.3_beta). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            //*-------------------------------------------------*
            //*----------------------------------------------------------*    
            /* Aggiornamento 1g - Gestione Solleciti - BETA*/
            ControlloDATABASE.ErroreAggDBSoll EAS_n8 = checkDb.oldDB2NewDBSollecitiV2_1_0_beta();
            if(EAS_n8 == ControlloDATABASE.ErroreAggDBSoll.AggNonRiuscito){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.1.0_beta). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
            //*-------------------------------------------------*
            bool EAS_n9 = ControlloDATABASE.CorreggiDatiTest();
            // CorreggiDatiTest is static and returns a bool; false stops the save with the v2.1.6
            // message.
            if(EAS_n9 == false){
                MessageBox.Show("Impossibile eseguire gli aggiornamenti sul database(v2.1.6). " +
                "La versione del database non è aggiornata o il file è stato spostato. ",
                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }

            //Aggiorna programma
            Program.DATISISTEMA = new ArrayTipoCampagna();
            // Program.DATISISTEMA has just been replaced with a new ArrayTipoCampagna;
            // caricaCampagne_New reloads campaign settings into program state, and false stops the
            // save.
            bool ris_campagna = Program.caricaCampagne_New();
            if(!ris_campagna){
                MessageBox.Show("Errore nel caricamento delle impostazioni per le campagne. ", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Trimmed length is used, so a box holding only spaces counts as empty.
            if (this.txtEmail.Text.Trim().Length == 0 && this.txtPec.Text.Trim().Length == 0 )
            {
                MessageBox.Show("Prima di salvare i dati inserire uno tra i campi Email o PEC", "Attenzione",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // Same rule for the phone group: at least one of Cellulare, Telefono or Fax.
            if (this.txtCellulare.Text.Trim().Length == 0 && this.txtTelefono.Text.Trim().Length ==0 && this.txtFax.Text.Trim().Length == 0)
            {
                MessageBox.Show("Prima di salvare i dati inserire uno tra i campi Cellulare, Telefono o Fax", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // For the first supplier type with the second domiciliation a code of "000" is
            // refused; "000" is the value the handlers put in for the first domiciliation.
            if (this.cmbTipoFornitore.SelectedIndex == 0 && this.cmbDomiciliazione.SelectedIndex == 1 && this.txtCodiceCAF.Text.Trim() == "000")
            {
                MessageBox.Show("Il valore del codice periferico non è valido per la domiciliazione selezionata.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //Controllo dati fornitore modificati
            this.ControllaDati(this.cmbTipoFornitore);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaDati(this.txtUtente);
            if (this._fErrore)
            {
                return;
            }
            // The peripheral code is validated only for the first supplier type, the one whose
            // code box is visible.
            if (this.cmbTipoFornitore.SelectedIndex == 0)
            {
                ControllaCodicePeriferico(this.txtCodiceCAF.Text);
                if (this._fErrore)
                {
                    return;
                }
            }
            this.ControllaCognome(this.txtCognome.Text);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaDati(this.txtCognome);
            if (this._fErrore)
            {
                return;
            }

            this.ControllaNome(this.txtNome.Text);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaDati(this.txtNome);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaDati(this.txtIndirizzo);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaDati(this.txtComune);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaDati(this.txtCAP);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaDati(this.txtPr);
            if (this._fErrore)
            {
                return;
            }
            // Both paths must be non-blank here; the package folder itself is tested further down.
            this.ControllaDati(this.txtDBPath);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaDati(this.txtPACPath);
            if (this._fErrore)
            {
                return;
            }

            this.ControllaNumeri(this.txtTelefono);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaNumeri(this.txtCellulare);
            if (this._fErrore)
            {
                return;
            }
            // CAP must parse as a number, so "00100" passes while any letter fails.
            this.ControllaNumeri(this.txtCAP);
            if (this._fErrore)
            {
                return;
            }
            this.ControllaNumeri(this.txtFax);
            if (this._fErrore)
            {
                return;
            }
           
            string msg = string.Empty;

            if (this.txtEmail.Text.Trim().Length == 0 && this.txtPec.Text.Trim().Length == 0 )
            {
                msg ="Valorizzare uno dei campi tra EMail o Pec";
                this._fErrore = true;
            }
            
            // When both groups are empty, msg ends up with the phone message because it is
            // assigned last.
            if (this.txtTelefono.Text.Trim().Length == 0 && this.txtCellulare.Text.Trim().Length == 0 && this.txtFax.Text.Trim().Length == 0)
            {
                msg ="Valorizzare uno dei campi tra Telefono, Cellualre o Fax";
                this._fErrore = true;
            }

            if (this._fErrore)
            {
                MessageBox.Show(msg , "Attenzione" ,MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            
            if (!_fErrore)
            {
                // ControlloreTestata checks run in sequence while msg stays empty: CAP, then Email
                // if filled or PEC otherwise, then name and surname; the first non-empty message
                // is shown on the supplier tab.
                msg = ControlloreTestata.ControllaCap(txtCAP.Text);
                if (msg == string.Empty)
                {
                    if (txtEmail.Text.Trim() != string.Empty)
                    {
                        /*Controllo Email*/
                        msg = ControlloreTestata.ControllaEmailFornitore(txtEmail.Text);
                    }

                    /*Controllo PEC*/
                    else
                    {
                        msg = ControlloreTestata.ControllaEmailFornitore(txtPec.Text);
                    }
                }

                if (msg == string.Empty)
                {
                    msg = ControlloreTestata.ControllaNome(txtNome.Text);
                }
                if (msg == string.Empty)
                {
                    msg = ControlloreTestata.ControllaCognome(txtCognome.Text);
                }

                if (msg != string.Empty)
                {
                    tabMain.SelectedTab = tabFornitore;
                    MessageBox.Show(msg, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }


                // SelectedIndex 0 is treated as CAF and takes the typed code; any other index is
                // LPR and takes the mapped id from _ListaCodiciFornitore; -1 means no type was
                // chosen.
                if (this.cmbTipoFornitore.SelectedIndex != -1)
                {
                    if (this.cmbTipoFornitore.SelectedIndex == 0)
                    {
                        Program.FORNITORE.TIPOFORNITORE = "CAF";
                        Program.FORNITORE.CODICEUFFICIOFORNITORE = this.txtCodiceCAF.Text;
                    }
                    else
                    {
                        Program.FORNITORE.TIPOFORNITORE = "LPR";
                        Program.FORNITORE.CODICEUFFICIOFORNITORE = this._ListaCodiciFornitore[this.cmbTipoFornitore.SelectedIndex].ToString();
                    }
                }
                else
                {
                    MessageBox.Show("Selezionare un valore nel campo Tipo fornitore ", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.tabMain.SelectedTab = this.tabFornitore;
                    return;
                }


                // This overwrites the office code again: CAF keeps the typed code, other types get
                // the combo position as text, e.g. index 2 stores "2".
                if (Program.FORNITORE.TIPOFORNITORE == "CAF")
                {
                    Program.FORNITORE.CODICEUFFICIOFORNITORE = this.txtCodiceCAF.Text;
                }
                else
                {
                    Program.FORNITORE.CODICEUFFICIOFORNITORE = this.cmbTipoFornitore.SelectedIndex.ToString();
                }


                // The code is left-padded to three characters for the check, e.g. "7" becomes
                // "007"; the second argument tells ControllaUtente whether the first type is
                // selected.
                if (!Funzioni.ControllaUtente(this.txtUtente.Text, this.cmbTipoFornitore.SelectedIndex == 0, this.txtCodiceCAF.Text.PadLeft(3, '0')))
                {
                    if (!this._fErrore)
                    {
                        this.tabMain.SelectedTab = this.tabFornitore;
                        MessageBox.Show("ATTENZIONE! Codice fiscale/Partita Iva utente non validi.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }

                if (_fErrore)
                {
                    this.tabMain.SelectedTab = this.tabFornitore;

                    return;
                }

                // The remaining fields are copied into the shared Program.FORNITORE only after the
                // checks pass, while type and office code were already written above.
                Program.FORNITORE.CODICEFORNITORE =this.txtUtente.Text;

                Program.FORNITORE.COGNOME = this.txtCognome.Text;
                Program.FORNITORE.NOME = this.txtNome.Text;
                Program.FORNITORE.DENOMINAZIONE = this.txtDenominazione.Text;
                Program.FORNITORE.MAIL = this.txtEmail.Text;
                Program.FORNITORE.INDIRIZZO = this.txtIndirizzo.Text;
                Program.FORNITORE.CAP = this.txtCAP.Text;
                Program.FORNITORE.COMUNE = this.txtComune.Text;
                Program.FORNITORE.PROVINCIA = this.txtPr.Text;

                Program.FORNITORE.CELLULARE = this.txtCellulare.Text;
                Program.FORNITORE.TELEFONO = this.txtTelefono.Text;
                Program.FORNITORE.PEC = this.txtPec.Text;
                Program.FORNITORE.FAX = this.txtFax.Text;

                string TempPath = "";
                // Example: "C:\Pacchetti" is stored as "C:\Pacchetti\" unless the default-path
                // button was used, in which case the path is kept as shown.
                if (this._fPercorsoReimpostato)
                {
                    TempPath = this.txtPACPath.Text;
                }
                else
                {
                    TempPath = this.txtPACPath.Text + "\\";
                }
                /* Controllo della correttezza della Directory dei pacchetti */
                if (!Funzioni.CheckDirectoryPacchetti(this.txtPACPath.Text))
                {
                    // The folder test uses the text as typed, without the added backslash; a
                    // failure also disables Exit.
                    if (!this._fErrore)
                    {
                        MessageBox.Show("ATTENZIONE! Accesso al percorso dei pacchetti NON RIUSCITO.\nAlla chisura della finestra i dati non saranno salvati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.btnEsci.Enabled = false;
                    }
                    return;
                }

                /*Se tutte le verifiche sono andate a buon fine salvo il fornitore e la directory dei pacchetti*/
                global::DichiarazioniReddituali.Properties.Settings.Default.PATHFILE = TempPath;

                // The combo index is stored one-based: Centrale 0→1, Periferica 1→2; no selection
                // (-1) gives 0, which is rejected just below.
                Program.FORNITORE.DOMICILIAZIONE = this.cmbDomiciliazione.SelectedIndex + 1;

                if (Program.FORNITORE.DOMICILIAZIONE == 0)
                {
                    MessageBox.Show( "ATTENZIONE!Valore non valido per il campo Domiciliazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return; 
                }

                // The TipoAggiornamento chosen in Load is passed through; on success PRIMAISTANZA
                // becomes "1" and is saved together with the new PATHFILE.
                if (Program.FORNITORE.AggiornaDatiFornitore(this.TipoAggiornamento))
                {
                    global::DichiarazioniReddituali.Properties.Settings.Default.PRIMAISTANZA = "1";
                    global::DichiarazioniReddituali.Properties.Settings.Default.Save();
                    this.btnSalva.Enabled = false;
                    this.btnEsci.Enabled = true;
                }
                else
                {
                    // Save stays disabled after a failure until an edit re-enables it.
                    MessageBox.Show("Si è verificato un errore durante il salvataggio dei dati", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.btnSalva.Enabled = false;
                }

                this.page = this.tabMain.SelectedTab;
        }

        /// <summary>
        /// Shared TextChanged handler: any edit enables Save unless a programmatic update has
        /// raised _fStopChangeEvent.
        /// </summary>
        private void _TextChanged(object sender, System.EventArgs e)
        {
            if (!this._fStopChangeEvent)
            {
                this.btnSalva.Enabled = true;
            }
        }

        /// <summary>
        /// The chosen file goes into txtDBPath, whose TextChanged enables Save; the connection is
        /// not tested here.
        /// </summary>
        private void btnApriFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dLg = new OpenFileDialog();
            dLg.Filter = "database file (*.sdf)|*.sdf|All files (*.*)|*.*";
            dLg.InitialDirectory = Program.Global_AppPath;
            dLg.Title = "Seleziona il database";

            if (dLg.ShowDialog() == DialogResult.OK)
            {
                this.txtDBPath.Text = dLg.FileName;
                this.btnCheckConnessione.Enabled = true;
            }
        }

        /// <summary>
        /// The chosen folder is written to txtPACPath, which has no TextChanged handler, so this
        /// alone does not enable Save.
        /// </summary>
        private void btnApriDirectoryPacchetti_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dLg = new FolderBrowserDialog();
            if (dLg.ShowDialog() == DialogResult.OK)
            {
                this.btnCheckAccessoPacchetti.Enabled = true;
                this.txtPACPath.Text = dLg.SelectedPath;
            }
        }

        /// <summary>
        /// Persists the default package folder at once, combining Program.Global_AppPath with
        /// Program.Global_DefaultPACCHETTI, and marks the path as reset so btnSalva_Click stores it
        /// without adding a backslash.
        /// </summary>
        private void btnDefaultPacchetti_Click(object sender, System.EventArgs e)
        {
            this._fPercorsoReimpostato = true;
            
            global::DichiarazioniReddituali.Properties.Settings.Default.PATHFILE = System.IO.Path.Combine(Program.Global_AppPath, Program.Global_DefaultPACCHETTI);
            this.txtPACPath.Text = global::DichiarazioniReddituali.Properties.Settings.Default.PATHFILE;
            global::DichiarazioniReddituali.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Persists the default database path at once; updating txtDBPath then enables Save through
        /// _TextChanged.
        /// </summary>
        private void btnDefaultDB_Click(object sender, System.EventArgs e)
        {
            global::DichiarazioniReddituali.Properties.Settings.Default.PATHDB = System.IO.Path.Combine(Program.Global_AppPath, Program.Global_DefaultDBPATH);
            this.txtDBPath.Text = global::DichiarazioniReddituali.Properties.Settings.Default.PATHDB;
            global::DichiarazioniReddituali.Properties.Settings.Default.Save();
        }

        private void txtCodiceCAF_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Shows the code box and its label only for the first supplier type, then sets the code
        /// from the domiciliation: index 0 gives a locked "000", anything else clears and unlocks
        /// it. It also runs when CaricaDatiFornitore sets SelectedIndex, before that method writes
        /// the stored code.
        /// </summary>
        private void cmbTipoFornitore_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this._fStopChangeEvent)
            {
                this.txtCodiceCAF.Visible = this.cmbTipoFornitore.SelectedIndex == 0;
                this.labelCodPerif.Visible = this.cmbTipoFornitore.SelectedIndex == 0;
                if (this.cmbDomiciliazione.SelectedIndex == 0)
                {
                    this.txtCodiceCAF.Text = "000";
                    this.txtCodiceCAF.Enabled = false;
                }
                else
                {
                    this.txtCodiceCAF.Text = "";
                    this.txtCodiceCAF.Enabled = true;
                }
                this.btnSalva.Enabled = true;
            }
        }

        /// <summary>
        /// Enables the main window's buttons only when the stored database path connects, a
        /// supplier code exists and the stored package folder is reachable; it reads settings, not
        /// the text boxes.
        /// </summary>
        private void frmConfigurazione_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (Funzioni.CheckConnessioneDb(global::DichiarazioniReddituali.Properties.Settings.Default.PATHDB) && Program.FORNITORE.CODICEFORNITORE != "" && Funzioni.CheckDirectoryPacchetti(global::DichiarazioniReddituali.Properties.Settings.Default.PATHFILE))
            {
                Program.Global_MainButtonForm.enableButton(true);
            }
        }

        /// <summary>
        /// Resets the code only when the mapped id of the selected type is "0" after trimming; with
        /// no type selected it warns and stops, having already enabled Save.
        /// </summary>
        private void cmbDomiciliazione_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this._fStopChangeEvent)
            {
                this.btnSalva.Enabled = true;
            }
            else
            {
                return;
            }
            if (this.cmbTipoFornitore.SelectedIndex < 0)
            {
                MessageBox.Show("Selezionare il tipo di fornitore prima di selezionare la domiciliazione", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
 
            if (this._ListaCodiciFornitore[this.cmbTipoFornitore.SelectedIndex].ToString().Trim() == "0")
            {
                if (this.cmbDomiciliazione.SelectedIndex == 0) //Centrale
                {
                    this.txtCodiceCAF.Text = "000";
                    this.txtCodiceCAF.Enabled = false;
                }
                else
                {
                    this.txtCodiceCAF.Text = "";
                    this.txtCodiceCAF.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears the supplier code and sets the global lookup datasets to null, so code that later
        /// reads Program.Global_dsTipoFornitore needs them loaded again.
        /// </summary>
        private void svuotaFornitore()
        {
            Program.FORNITORE.CODICEFORNITORE = "";
                    Program.Global_dsTipoFornitore = null;
                    Program.Global_dsStatoCivile = null;
                    Program.Global_dsTipoRigo = null;
                    Program.Global_dsTipiRighi = null;
                    Program.Global_dsTipoEmissione = null;
                    Program.Global_dsTipoLavoro = null;
                    Program.Global_dsTipoPensioneEstera = null;
                    Program.Global_dsTipoRilevanzaConiuge = null;
        }

        /// <summary>
        /// On success it saves the path and connection string if they changed, clears supplier and
        /// lookup data, creates a Tipologiche object, refills the type list if empty, and sets
        /// PRIMAISTANZA to "0" or "1" depending on the supplier code. On failure PRIMAISTANZA
        /// becomes "9".
        /// </summary>
        private void btnCheckConnessione_Click(object sender, System.EventArgs e)
        {
            if (Funzioni.CheckConnessioneDb(this.txtDBPath.Text))
            {
                MessageBox.Show("Connessione al DB riuscita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (Properties.Settings.Default.PATHDB != this.txtDBPath.Text)
                {
                    Properties.Settings.Default.PATHDB = this.txtDBPath.Text;
                    Program.Global_ConnectionString = "Data Source = " + Properties.Settings.Default.PATHDB;
                    Properties.Settings.Default.Save();
                }

                this.imgDbOk.Visible = true;
                this.imgerrDb.Visible = false;

                svuotaFornitore();
                
                /* Caricamento Tabelle */
                Tipologiche tipo = new Tipologiche();
                
                /* Caricamento Lista tipi fornitore*/
                if (this.cmbTipoFornitore.Items.Count == 0)
                {
                    // The list is rebuilt only when the combo is empty; it reads table 0 of
                    // Program.Global_dsTipoFornitore, which svuotaFornitore set to null before the
                    // Tipologiche object was created.
                    this.CaricalistaTipoFornitore();
                }
                // svuotaFornitore has just set the supplier code to empty; it is read here after
                // the Tipologiche object is created.
                if (Program.FORNITORE.CODICEFORNITORE.Trim().Length == 0)
                {
                    MessageBox.Show("Per abilitare le funzionalità di acquisizione è necessario inserire i dati dell'utente", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    global::DichiarazioniReddituali.Properties.Settings.Default.PRIMAISTANZA = "0";
                    global::DichiarazioniReddituali.Properties.Settings.Default.Save();

                    this.tabMain.SelectedTab = this.tabFornitore;
                    this.btnSalva.Enabled = false;
                }
                else
                {
                    global::DichiarazioniReddituali.Properties.Settings.Default.PRIMAISTANZA = "1";
                    global::DichiarazioniReddituali.Properties.Settings.Default.Save();

                    this.CaricaDatiFornitore();
                    this.tabMain.SelectedTab = this.tabFornitore;
                    this.btnSalva.Enabled = true;
                }

            }
            else
            {
                MessageBox.Show("Connessione al DB fallita.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.imgDbOk.Visible = false;
                this.imgerrDb.Visible = true;
                this.btnSalva.Enabled = false;
                // Only set in memory here; a later Settings.Save, such as the one in either
                // default-path button, persists it.
                global::DichiarazioniReddituali.Properties.Settings.Default.PRIMAISTANZA = "9";
                
            }
        }

        /// <summary>
        /// Tests the folder as typed and only updates the indicators and message; PATHFILE is left
        /// unchanged.
        /// </summary>
        private void btnCheckAccessoPacchetti_Click(object sender, System.EventArgs e)
        {
            if (Funzioni.CheckDirectoryPacchetti(this.txtPACPath.Text))
            {
                MessageBox.Show("Accesso al percorso dei pacchetti riuscito con successo.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.imgPacchettiOk.Visible = true;
                this.imgerrPacchetto.Visible = false;
            }
            else
            {
                MessageBox.Show("Accesso al percorso dei pacchetti NON riuscito.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.imgPacchettiOk.Visible = false;
                this.imgerrPacchetto.Visible = true;

            }
        }

        private void tabMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.page = this.tabMain.SelectedTab;
        }

        /// <summary>
        /// Fills the form from Program.FORNITORE: CAF selects type 0 and shows the stored code
        /// locked, while any other type selects index 1 and rewrites the office code to "1".
        /// Setting SelectedIndex raises the type handler first, which is why the stored code is
        /// written after it.
        /// </summary>
        private void CaricaDatiFornitore()
        {
            
            CaricalistaTipoFornitore();

            if (Program.FORNITORE.TIPOFORNITORE == "CAF")
            {
                this.cmbTipoFornitore.SelectedIndex = 0;
                this.txtCodiceCAF.Text = Program.FORNITORE.CODICEUFFICIOFORNITORE;
                this.txtCodiceCAF.Enabled = false;
            }
            else
            {  
                this.cmbTipoFornitore.SelectedIndex = 1;
                Program.FORNITORE.CODICEUFFICIOFORNITORE = this.cmbTipoFornitore.SelectedIndex.ToString();
            }
            
            // The flag suppresses cmbDomiciliazione_SelectedIndexChanged so the stored
            // domiciliation neither resets the code nor enables Save; e.g. stored value 2 selects
            // index 1.
            this._fStopChangeEvent = true;

            this.cmbDomiciliazione.SelectedIndex = Program.FORNITORE.DOMICILIAZIONE - 1;

            this._fStopChangeEvent = false;

            // These assignments happen with the flag cleared, so the wired boxes raise
            // _TextChanged and can enable Save.
            this.txtUtente.Text = Program.FORNITORE.CODICEFORNITORE;
            this.txtCognome.Text = Program.FORNITORE.COGNOME;
            this.txtNome.Text = Program.FORNITORE.NOME;
            this.txtDenominazione.Text = Program.FORNITORE.DENOMINAZIONE;
            this.txtEmail.Text = Program.FORNITORE.MAIL;
            this.txtIndirizzo.Text = Program.FORNITORE.INDIRIZZO;
            this.txtCAP.Text = Program.FORNITORE.CAP;
            this.txtComune.Text = Program.FORNITORE.COMUNE;
            this.txtPr.Text = Program.FORNITORE.PROVINCIA;
            
            this.txtTelefono.Text = Program.FORNITORE.TELEFONO;
            this.txtCellulare.Text = Program.FORNITORE.CELLULARE;
            this.txtFax.Text = Program.FORNITORE.FAX;
            this.txtPec.Text = Program.FORNITORE.PEC;
        }

        private void tabFornitore_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// MdiFormClosing marks the whole application as closing through Program.ChiudiTutto, which
        /// bypasses the check below. Otherwise, while no supplier code has been saved, closing is
        /// cancelled with a message that depends on whether the user field is still empty.
        /// </summary>
        private void frmConfigurazione_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                Program.ChiudiTutto = true;
            }

            if (!Program.ChiudiTutto && Program.FORNITORE.CODICEFORNITORE.Trim().Length == 0)
            {
                if (this.txtUtente.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Per poter accedere alle altre funzionalità dell'applicazione è obbligatorio inserire e salvare il dati del fornitore", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }

                MessageBox.Show("Per poter accedere alle altre funzionalità dell'applicazione è obbligatorio salvare il dati del fornitore", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
            }
        }

        #endregion;
    }
}
