/*
 * Edits one household member of an income declaration inside a WinForms wizard step. caricaUC
 * loads the Soggetto at indexFam of the Nucleo into the tax-code, name, birth, sex and income
 * controls. validaEsalva runs validaMaschera, which checks the inputs and copies them back into
 * that Soggetto, and only then calls salva to persist them. The host sets IsConiuge and indexFam,
 * registers listeners and calls inizializza before use. Methods share the DataPacket's
 * DichiarazioneReddituale, the abilitaControlliBool flag and listaErroriUC. In work state A, T or
 * C nothing is validated or saved.
 */
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;
using GestioneTreeView = DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
	/// <summary>
	/// Overrides the UC_Step lifecycle that the wizard host drives: inizializza, caricaUC,
	/// abilitaControlli, validaEsalva, avanti and clearField.
	/// </summary>
	public class UC40_Familiare : UC_Step
	{
        /// <summary>
        /// Keys passed as the first argument of notifyAll; each listener's notifyUC_Familiare gets
        /// one, and in this class the payload is always a bool.
        /// </summary>
        public const string LBL_STATUS                      = "LBL_STATUS";
        public const string ABILITA_TASTI_FORM              = "ABILITA_TASTI_FORM";
        public const string ENABLE_TASTO_STAMPA             = "ENABLE_TASTO_STAMPA";
        public const string ABILITA_TASTO_RIMUOVI_FAM       = "ABILITA_TASTO_RIMUOVI_FAM";

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private CheckBox chkConiugeDichiarato;
        private Label lblDataNascitaConiuge;
        private Label lblSessoConiuge;
        private Label label21;
        private Label label22;
        private Label lblNomeConiuge;
        private TextBox txtNomeConiuge;
        private Label lblCognomeConiuge;
        private TextBox txtCognomeConiuge;
        private GroupBox grbAsseveratiConiuge;
        private RadioButton rdbConiugeAsseverati;
        private RadioButton rdbConiugeNonAsseverati;
        private Label lblVarianzaConiuge;
        private ComboBox cmbVariazioneRedConiuge;
        private GroupBox groupBox2;
        private TextBox txtcfRientratoConiuge;
        private Label label8;
        private Label lblVarCFConiuge;
        private Label label15;
        private ComboBox cmbVarCFConiuge;
        private TextBox txtCodiceFiscaleConiuge;
        private ComboBox cmbAnnoNascitaConiuge;
        private GroupBox grbImportiRedditi;
        private Panel panelRimuoviImporto;
        private PictureBox btnAzzeraImporto;
        private Label lblRimuoviImporto;
        private Panel panelAggiungiImporto;
        private PictureBox btnInserisciImporti;
        private Label lblAggiungiImporto;
        private TextBox txbDescrizioneImporto;
        private Label lblDescrizioneImporto;
        private ListView lstRedditi;
        private ColumnHeader clmTipoRigoRed;
        private ColumnHeader clmValoreRed;
        private Label lblNuovoSoggetto;
        /// <summary>
        /// Observers registered through addUC_FamiliareListener, notified in registration order.
        /// </summary>
        private List<UC_FamiliareListener> listeners;
        /// <summary>
        /// Coded messages ("NNNN text") filled by validaMaschera; validaEsalva clears it first, but
        /// validaMaschera does not, so calling validaMaschera directly appends to earlier messages.
        /// </summary>
        public List<string> listaErroriUC;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Clicks on each composite button's panel, icon and label all go to one
        /// shared handler. The two CF TextChanged events drive the rientrato copy and the variation
        /// display. cmbVarCFConiuge and cmbVariazioneRedConiuge start hidden, and Non asseverati
        /// starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC40_Familiare));
            panel1 = new Panel();
            grbImportiRedditi = new GroupBox();
            panelRimuoviImporto = new Panel();
            btnAzzeraImporto = new PictureBox();
            lblRimuoviImporto = new Label();
            panelAggiungiImporto = new Panel();
            btnInserisciImporti = new PictureBox();
            lblAggiungiImporto = new Label();
            txbDescrizioneImporto = new TextBox();
            lblDescrizioneImporto = new Label();
            lstRedditi = new ListView();
            clmTipoRigoRed = new ColumnHeader();
            clmValoreRed = new ColumnHeader();
            cmbAnnoNascitaConiuge = new ComboBox();
            chkConiugeDichiarato = new CheckBox();
            lblDataNascitaConiuge = new Label();
            lblSessoConiuge = new Label();
            label21 = new Label();
            label22 = new Label();
            lblNomeConiuge = new Label();
            txtNomeConiuge = new TextBox();
            lblCognomeConiuge = new Label();
            txtCognomeConiuge = new TextBox();
            grbAsseveratiConiuge = new GroupBox();
            rdbConiugeAsseverati = new RadioButton();
            rdbConiugeNonAsseverati = new RadioButton();
            lblVarianzaConiuge = new Label();
            cmbVariazioneRedConiuge = new ComboBox();
            groupBox2 = new GroupBox();
            lblNuovoSoggetto = new Label();
            txtcfRientratoConiuge = new TextBox();
            label8 = new Label();
            lblVarCFConiuge = new Label();
            label15 = new Label();
            cmbVarCFConiuge = new ComboBox();
            txtCodiceFiscaleConiuge = new TextBox();
            panel1.SuspendLayout();
            grbImportiRedditi.SuspendLayout();
            panelRimuoviImporto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnAzzeraImporto).BeginInit();
            panelAggiungiImporto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnInserisciImporti).BeginInit();
            grbAsseveratiConiuge.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(grbImportiRedditi);
            panel1.Controls.Add(cmbAnnoNascitaConiuge);
            panel1.Controls.Add(chkConiugeDichiarato);
            panel1.Controls.Add(lblDataNascitaConiuge);
            panel1.Controls.Add(lblSessoConiuge);
            panel1.Controls.Add(label21);
            panel1.Controls.Add(label22);
            panel1.Controls.Add(lblNomeConiuge);
            panel1.Controls.Add(txtNomeConiuge);
            panel1.Controls.Add(lblCognomeConiuge);
            panel1.Controls.Add(txtCognomeConiuge);
            panel1.Controls.Add(grbAsseveratiConiuge);
            panel1.Controls.Add(lblVarianzaConiuge);
            panel1.Controls.Add(cmbVariazioneRedConiuge);
            panel1.Controls.Add(groupBox2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1100, 542);
            panel1.TabIndex = 0;
            // 
            // grbImportiRedditi
            // 
            grbImportiRedditi.Controls.Add(panelRimuoviImporto);
            grbImportiRedditi.Controls.Add(panelAggiungiImporto);
            grbImportiRedditi.Controls.Add(txbDescrizioneImporto);
            grbImportiRedditi.Controls.Add(lblDescrizioneImporto);
            grbImportiRedditi.Controls.Add(lstRedditi);
            grbImportiRedditi.Location = new Point(784, 39);
            grbImportiRedditi.Name = "grbImportiRedditi";
            grbImportiRedditi.Size = new Size(257, 493);
            grbImportiRedditi.TabIndex = 157;
            grbImportiRedditi.TabStop = false;
            grbImportiRedditi.Text = "Importi Redditi";
            // 
            // panelRimuoviImporto
            // 
            panelRimuoviImporto.BackColor = SystemColors.ButtonFace;
            panelRimuoviImporto.BorderStyle = BorderStyle.FixedSingle;
            panelRimuoviImporto.Controls.Add(btnAzzeraImporto);
            panelRimuoviImporto.Controls.Add(lblRimuoviImporto);
            panelRimuoviImporto.Location = new Point(130, 31);
            panelRimuoviImporto.Name = "panelRimuoviImporto";
            panelRimuoviImporto.Size = new Size(109, 31);
            panelRimuoviImporto.TabIndex = 118;
            panelRimuoviImporto.Click += btnAzzeraImporto_Click;
            // 
            // btnAzzeraImporto
            // 
            btnAzzeraImporto.Image = (Image)resources.GetObject("btnAzzeraImporto.Image");
            btnAzzeraImporto.Location = new Point(1, 2);
            btnAzzeraImporto.Name = "btnAzzeraImporto";
            btnAzzeraImporto.Size = new Size(24, 24);
            btnAzzeraImporto.SizeMode = PictureBoxSizeMode.StretchImage;
            btnAzzeraImporto.TabIndex = 119;
            btnAzzeraImporto.TabStop = false;
            btnAzzeraImporto.Tag = "1";
            btnAzzeraImporto.Click += btnAzzeraImporto_Click;
            // 
            // lblRimuoviImporto
            // 
            lblRimuoviImporto.BackColor = Color.Transparent;
            lblRimuoviImporto.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblRimuoviImporto.Location = new Point(25, 4);
            lblRimuoviImporto.Name = "lblRimuoviImporto";
            lblRimuoviImporto.Size = new Size(68, 20);
            lblRimuoviImporto.TabIndex = 121;
            lblRimuoviImporto.Text = "Azzera";
            lblRimuoviImporto.TextAlign = ContentAlignment.MiddleLeft;
            lblRimuoviImporto.Click += btnAzzeraImporto_Click;
            // 
            // panelAggiungiImporto
            // 
            panelAggiungiImporto.BackColor = SystemColors.ButtonFace;
            panelAggiungiImporto.BorderStyle = BorderStyle.FixedSingle;
            panelAggiungiImporto.Controls.Add(btnInserisciImporti);
            panelAggiungiImporto.Controls.Add(lblAggiungiImporto);
            panelAggiungiImporto.Location = new Point(21, 31);
            panelAggiungiImporto.Name = "panelAggiungiImporto";
            panelAggiungiImporto.Size = new Size(109, 31);
            panelAggiungiImporto.TabIndex = 117;
            panelAggiungiImporto.Click += btnInserisciImporti_Click;
            // 
            // btnInserisciImporti
            // 
            btnInserisciImporti.Image = (Image)resources.GetObject("btnInserisciImporti.Image");
            btnInserisciImporti.Location = new Point(1, 2);
            btnInserisciImporti.Name = "btnInserisciImporti";
            btnInserisciImporti.Size = new Size(24, 24);
            btnInserisciImporti.SizeMode = PictureBoxSizeMode.StretchImage;
            btnInserisciImporti.TabIndex = 118;
            btnInserisciImporti.TabStop = false;
            btnInserisciImporti.Tag = "1";
            btnInserisciImporti.Click += btnInserisciImporti_Click;
            // 
            // lblAggiungiImporto
            // 
            lblAggiungiImporto.BackColor = Color.Transparent;
            lblAggiungiImporto.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblAggiungiImporto.Location = new Point(24, 3);
            lblAggiungiImporto.Name = "lblAggiungiImporto";
            lblAggiungiImporto.Size = new Size(74, 20);
            lblAggiungiImporto.TabIndex = 120;
            lblAggiungiImporto.Text = "Aggiungi";
            lblAggiungiImporto.TextAlign = ContentAlignment.MiddleLeft;
            lblAggiungiImporto.Click += btnInserisciImporti_Click;
            // 
            // txbDescrizioneImporto
            // 
            txbDescrizioneImporto.Location = new Point(21, 326);
            txbDescrizioneImporto.Multiline = true;
            txbDescrizioneImporto.Name = "txbDescrizioneImporto";
            txbDescrizioneImporto.ReadOnly = true;
            txbDescrizioneImporto.ScrollBars = ScrollBars.Vertical;
            txbDescrizioneImporto.Size = new Size(217, 156);
            txbDescrizioneImporto.TabIndex = 117;
            // 
            // lblDescrizioneImporto
            // 
            lblDescrizioneImporto.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDescrizioneImporto.Location = new Point(81, 307);
            lblDescrizioneImporto.Name = "lblDescrizioneImporto";
            lblDescrizioneImporto.Size = new Size(92, 22);
            lblDescrizioneImporto.TabIndex = 116;
            lblDescrizioneImporto.Text = "Descrizione";
            // 
            // lstRedditi
            // 
            lstRedditi.BackColor = Color.White;
            lstRedditi.Columns.AddRange(new ColumnHeader[] {
            clmTipoRigoRed,
            clmValoreRed});
            lstRedditi.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lstRedditi.FullRowSelect = true;
            lstRedditi.GridLines = true;
            lstRedditi.HideSelection = false;
            lstRedditi.Location = new Point(21, 62);
            lstRedditi.Margin = new Padding(3, 4, 3, 4);
            lstRedditi.MultiSelect = false;
            lstRedditi.Name = "lstRedditi";
            lstRedditi.Size = new Size(218, 235);
            lstRedditi.TabIndex = 114;
            lstRedditi.UseCompatibleStateImageBehavior = false;
            lstRedditi.View = View.Details;
            lstRedditi.SelectedIndexChanged += lstRedditi_SelectedIndexChanged;
            // 
            // clmTipoRigoRed
            // 
            clmTipoRigoRed.Text = "Tipo";
            // 
            // clmValoreRed
            // 
            clmValoreRed.Text = "Importo euro";
            clmValoreRed.TextAlign = HorizontalAlignment.Center;
            clmValoreRed.Width = 124;
            // 
            // cmbAnnoNascitaConiuge
            // 
            cmbAnnoNascitaConiuge.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAnnoNascitaConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmbAnnoNascitaConiuge.FormattingEnabled = true;
            cmbAnnoNascitaConiuge.Location = new Point(604, 124);
            cmbAnnoNascitaConiuge.Margin = new Padding(3, 4, 3, 4);
            cmbAnnoNascitaConiuge.Name = "cmbAnnoNascitaConiuge";
            cmbAnnoNascitaConiuge.Size = new Size(76, 24);
            cmbAnnoNascitaConiuge.TabIndex = 7;
            cmbAnnoNascitaConiuge.Tag = "cmbVarCfConiuge";
            // 
            // chkConiugeDichiarato
            // 
            chkConiugeDichiarato.AutoSize = true;
            chkConiugeDichiarato.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chkConiugeDichiarato.Location = new Point(23, 19);
            chkConiugeDichiarato.Margin = new Padding(3, 4, 3, 4);
            chkConiugeDichiarato.Name = "chkConiugeDichiarato";
            chkConiugeDichiarato.Size = new Size(330, 20);
            chkConiugeDichiarato.TabIndex = 1;
            chkConiugeDichiarato.Text = "Rinuncia alla presentazione della dichiarazione";
            chkConiugeDichiarato.UseVisualStyleBackColor = true;
            chkConiugeDichiarato.CheckedChanged += chkConiugeDichiarato_CheckedChanged;
            // 
            // lblDataNascitaConiuge
            // 
            lblDataNascitaConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDataNascitaConiuge.ImageAlign = ContentAlignment.TopRight;
            lblDataNascitaConiuge.Location = new Point(556, 129);
            lblDataNascitaConiuge.Name = "lblDataNascitaConiuge";
            lblDataNascitaConiuge.Size = new Size(52, 16);
            lblDataNascitaConiuge.TabIndex = 151;
            lblDataNascitaConiuge.Text = "__/__/";
            lblDataNascitaConiuge.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSessoConiuge
            // 
            lblSessoConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSessoConiuge.Location = new Point(510, 158);
            lblSessoConiuge.Name = "lblSessoConiuge";
            lblSessoConiuge.Size = new Size(24, 16);
            lblSessoConiuge.TabIndex = 150;
            lblSessoConiuge.Text = "__";
            lblSessoConiuge.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            label21.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label21.Location = new Point(458, 158);
            label21.Name = "label21";
            label21.Size = new Size(47, 16);
            label21.TabIndex = 149;
            label21.Text = "Sesso";
            label21.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            label22.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label22.Location = new Point(458, 129);
            label22.Name = "label22";
            label22.Size = new Size(92, 16);
            label22.TabIndex = 148;
            label22.Text = "Data nascita";
            label22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblNomeConiuge
            // 
            lblNomeConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblNomeConiuge.Location = new Point(73, 161);
            lblNomeConiuge.Name = "lblNomeConiuge";
            lblNomeConiuge.Size = new Size(44, 16);
            lblNomeConiuge.TabIndex = 147;
            lblNomeConiuge.Text = "Nome";
            lblNomeConiuge.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNomeConiuge
            // 
            txtNomeConiuge.CharacterCasing = CharacterCasing.Upper;
            txtNomeConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtNomeConiuge.Location = new Point(132, 158);
            txtNomeConiuge.Margin = new Padding(3, 4, 3, 4);
            txtNomeConiuge.MaxLength = 32;
            txtNomeConiuge.Name = "txtNomeConiuge";
            txtNomeConiuge.Size = new Size(287, 23);
            txtNomeConiuge.TabIndex = 6;
            // 
            // lblCognomeConiuge
            // 
            lblCognomeConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCognomeConiuge.Location = new Point(49, 132);
            lblCognomeConiuge.Name = "lblCognomeConiuge";
            lblCognomeConiuge.Size = new Size(68, 16);
            lblCognomeConiuge.TabIndex = 144;
            lblCognomeConiuge.Text = "Cognome";
            lblCognomeConiuge.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtCognomeConiuge
            // 
            txtCognomeConiuge.CharacterCasing = CharacterCasing.Upper;
            txtCognomeConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCognomeConiuge.Location = new Point(132, 129);
            txtCognomeConiuge.Margin = new Padding(3, 4, 3, 4);
            txtCognomeConiuge.MaxLength = 32;
            txtCognomeConiuge.Name = "txtCognomeConiuge";
            txtCognomeConiuge.Size = new Size(287, 23);
            txtCognomeConiuge.TabIndex = 5;
            // 
            // grbAsseveratiConiuge
            // 
            grbAsseveratiConiuge.Controls.Add(rdbConiugeAsseverati);
            grbAsseveratiConiuge.Controls.Add(rdbConiugeNonAsseverati);
            grbAsseveratiConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            grbAsseveratiConiuge.Location = new Point(15, 201);
            grbAsseveratiConiuge.Margin = new Padding(3, 4, 3, 4);
            grbAsseveratiConiuge.Name = "grbAsseveratiConiuge";
            grbAsseveratiConiuge.Padding = new Padding(3, 4, 3, 4);
            grbAsseveratiConiuge.Size = new Size(355, 65);
            grbAsseveratiConiuge.TabIndex = 8;
            grbAsseveratiConiuge.TabStop = false;
            grbAsseveratiConiuge.Text = "Redditi";
            // 
            // rdbConiugeAsseverati
            // 
            rdbConiugeAsseverati.AutoSize = true;
            rdbConiugeAsseverati.Location = new Point(22, 29);
            rdbConiugeAsseverati.Margin = new Padding(3, 4, 3, 4);
            rdbConiugeAsseverati.Name = "rdbConiugeAsseverati";
            rdbConiugeAsseverati.Size = new Size(104, 20);
            rdbConiugeAsseverati.TabIndex = 82;
            rdbConiugeAsseverati.Text = "Asseverati";
            rdbConiugeAsseverati.UseVisualStyleBackColor = true;
            // 
            // rdbConiugeNonAsseverati
            // 
            rdbConiugeNonAsseverati.AutoSize = true;
            rdbConiugeNonAsseverati.Checked = true;
            rdbConiugeNonAsseverati.Location = new Point(184, 29);
            rdbConiugeNonAsseverati.Margin = new Padding(3, 4, 3, 4);
            rdbConiugeNonAsseverati.Name = "rdbConiugeNonAsseverati";
            rdbConiugeNonAsseverati.Size = new Size(135, 20);
            rdbConiugeNonAsseverati.TabIndex = 83;
            rdbConiugeNonAsseverati.TabStop = true;
            rdbConiugeNonAsseverati.Text = "Non asseverati";
            rdbConiugeNonAsseverati.UseVisualStyleBackColor = true;
            // 
            // lblVarianzaConiuge
            // 
            lblVarianzaConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblVarianzaConiuge.Location = new Point(12, 286);
            lblVarianzaConiuge.Name = "lblVarianzaConiuge";
            lblVarianzaConiuge.Size = new Size(398, 16);
            lblVarianzaConiuge.TabIndex = 156;
            lblVarianzaConiuge.Text = "Dichiarazione variata/invariata rispetto all'anno precedente";
            lblVarianzaConiuge.TextAlign = ContentAlignment.MiddleRight;
            lblVarianzaConiuge.Visible = false;
            // 
            // cmbVariazioneRedConiuge
            // 
            cmbVariazioneRedConiuge.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVariazioneRedConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmbVariazioneRedConiuge.FormattingEnabled = true;
            cmbVariazioneRedConiuge.Items.AddRange(new object[] { "Non variata", "Variata", "Non rilevabile" });
            cmbVariazioneRedConiuge.Location = new Point(416, 283);
            cmbVariazioneRedConiuge.Margin = new Padding(3, 4, 3, 4);
            cmbVariazioneRedConiuge.Name = "cmbVariazioneRedConiuge";
            cmbVariazioneRedConiuge.Size = new Size(180, 24);
            cmbVariazioneRedConiuge.TabIndex = 81;
            cmbVariazioneRedConiuge.TabStop = false;
            cmbVariazioneRedConiuge.Tag = "cmbVarCfConiuge";
            cmbVariazioneRedConiuge.Visible = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(lblNuovoSoggetto);
            groupBox2.Controls.Add(txtcfRientratoConiuge);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(lblVarCFConiuge);
            groupBox2.Controls.Add(label15);
            groupBox2.Controls.Add(cmbVarCFConiuge);
            groupBox2.Controls.Add(txtCodiceFiscaleConiuge);
            groupBox2.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            groupBox2.Location = new Point(15, 39);
            groupBox2.Margin = new Padding(3, 4, 3, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(3, 4, 3, 4);
            groupBox2.Size = new Size(752, 80);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Codice fiscale";
            // 
            // lblNuovoSoggetto
            // 
            lblNuovoSoggetto.AutoSize = true;
            lblNuovoSoggetto.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblNuovoSoggetto.Location = new Point(525, 53);
            lblNuovoSoggetto.Name = "lblNuovoSoggetto";
            lblNuovoSoggetto.Size = new Size(113, 16);
            lblNuovoSoggetto.TabIndex = 83;
            lblNuovoSoggetto.Text = "Nuovo soggetto";
            lblNuovoSoggetto.Visible = false;
            // 
            // txtcfRientratoConiuge
            // 
            txtcfRientratoConiuge.CharacterCasing = CharacterCasing.Upper;
            txtcfRientratoConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtcfRientratoConiuge.Location = new Point(117, 50);
            txtcfRientratoConiuge.Margin = new Padding(3, 4, 3, 4);
            txtcfRientratoConiuge.MaxLength = 16;
            txtcfRientratoConiuge.Name = "txtcfRientratoConiuge";
            txtcfRientratoConiuge.Size = new Size(287, 23);
            txtcfRientratoConiuge.TabIndex = 4;
            txtcfRientratoConiuge.TextChanged += txtcfRientratoFamiliare_TextChanged;
            // 
            // label8
            // 
            label8.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new Point(16, 53);
            label8.Name = "label8";
            label8.Size = new Size(86, 16);
            label8.TabIndex = 81;
            label8.Text = "In possesso";
            label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblVarCFConiuge
            // 
            lblVarCFConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblVarCFConiuge.Location = new Point(412, 53);
            lblVarCFConiuge.Name = "lblVarCFConiuge";
            lblVarCFConiuge.Size = new Size(107, 16);
            lblVarCFConiuge.TabIndex = 74;
            lblVarCFConiuge.Text = "Tipo variazione";
            lblVarCFConiuge.TextAlign = ContentAlignment.MiddleRight;
            lblVarCFConiuge.Visible = false;
            // 
            // label15
            // 
            label15.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new Point(45, 26);
            label15.Name = "label15";
            label15.Size = new Size(57, 16);
            label15.TabIndex = 77;
            label15.Text = "Emesso";
            label15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbVarCFConiuge
            // 
            cmbVarCFConiuge.BackColor = Color.White;
            cmbVarCFConiuge.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVarCFConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmbVarCFConiuge.FormattingEnabled = true;
            cmbVarCFConiuge.Items.AddRange(new object[] { "Selezionare un valore", "Non variato", "Variato, ma stesso soggetto", "Variato, ma soggetto diverso" });
            cmbVarCFConiuge.Location = new Point(525, 48);
            cmbVarCFConiuge.Margin = new Padding(3, 4, 3, 4);
            cmbVarCFConiuge.Name = "cmbVarCFConiuge";
            cmbVarCFConiuge.Size = new Size(220, 24);
            cmbVarCFConiuge.TabIndex = 80;
            cmbVarCFConiuge.TabStop = false;
            cmbVarCFConiuge.Tag = "cmbVarCfConiuge";
            cmbVarCFConiuge.Visible = false;
            cmbVarCFConiuge.DrawItem += cmbVarCFConiuge_DrawItem;
            cmbVarCFConiuge.SelectedIndexChanged += cmbVarCFConiuge_SelectedIndexChanged;
            // 
            // txtCodiceFiscaleConiuge
            // 
            txtCodiceFiscaleConiuge.CharacterCasing = CharacterCasing.Upper;
            txtCodiceFiscaleConiuge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCodiceFiscaleConiuge.Location = new Point(117, 23);
            txtCodiceFiscaleConiuge.Margin = new Padding(3, 4, 3, 4);
            txtCodiceFiscaleConiuge.MaxLength = 16;
            txtCodiceFiscaleConiuge.Name = "txtCodiceFiscaleConiuge";
            txtCodiceFiscaleConiuge.Size = new Size(287, 23);
            txtCodiceFiscaleConiuge.TabIndex = 3;
            txtCodiceFiscaleConiuge.TextChanged += txtCodiceFiscaleFamiliare_TextChanged;
            // 
            // UC40_Familiare
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.GradientActiveCaption;
            Controls.Add(panel1);
            Font = new Font("Verdana", 10F);
            Margin = new Padding(4);
            Name = "UC40_Familiare";
            Size = new Size(1100, 542);
            Load += UC40_Familiare_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            grbImportiRedditi.ResumeLayout(false);
            grbImportiRedditi.PerformLayout();
            panelRimuoviImporto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnAzzeraImporto).EndInit();
            panelAggiungiImporto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnInserisciImporti).EndInit();
            grbAsseveratiConiuge.ResumeLayout(false);
            grbAsseveratiConiuge.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        #region Proprieta'
        public override string NomeStep { get { return "Dati del Familiare"; } }
        /// <summary>
        /// Set by the host; it switches the dialog title, the rinuncia box, the sex check against
        /// the titolare, the CON value written on save and the new-subject handling.
        /// </summary>
        public bool IsConiuge { get; set; }
        /// <summary>
        /// Mirrors the enable state last applied by caricaUC; caricaImpostazioniRed re-enables the
        /// income buttons only while this is true.
        /// </summary>
        private Boolean abilitaControlliBool = true;

        /// <summary>
        /// Indice all'interno del nucleo del soggetto (familiare o altro soggetto)
        /// </summary>
        public int indexFam { get; set; }
        #endregion

        #region Costruttori e load
        /// <summary>
        /// Leaves DataPacket unassigned and keeps the designer's four variation items; every method
        /// that reads DataPacket needs it assigned before use.
        /// </summary>
        public UC40_Familiare()
        {
            InitializeComponent();
            listeners = new List<UC_FamiliareListener>();
            listaErroriUC = new List<string>();

        }
        /// <summary>
        /// Also replaces the variation items through CaricaTipiVariazione, so the indexes saved in
        /// TIPOVARCF refer to that three-item list.
        /// </summary>
        public UC40_Familiare(DataPacket dataPacket)
        {
            InitializeComponent();
            this.DataPacket = dataPacket;
            listeners = new List<UC_FamiliareListener>();
            listaErroriUC = new List<string>();
            CaricaTipiVariazione();

        }

        /// <summary>
        /// Attaches the tooltips of the add and zero buttons once the control loads.
        /// </summary>
        private void UC40_Familiare_Load(object sender, EventArgs e)
        {
            setToolTipMessage();
        }
        #region NotificaEvento
        /// <summary>
        /// A listener already in the list (by Equals) is not added again, so repeated registration
        /// does not duplicate notifications.
        /// </summary>
        public void addUC_FamiliareListener(UC_FamiliareListener lis)
        {
            if (!listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }
        /// <summary>
        /// Calls each listener synchronously with the same key and payload; with no listeners it
        /// does nothing.
        /// </summary>
        private void notifyAll(string tipo, object par)
        {
            foreach (UC_FamiliareListener ucFamListener in listeners)
            {
                ucFamListener.notifyUC_Familiare(tipo, par);
            }

        }
        #endregion
        #endregion

        #region Override

        /// <summary>
        /// Applies abilitati to the editable fields, then decides the income buttons. They can be
        /// enabled only when the declaration's TIPODICHIARAZIONE is "1". With abilitati false,
        /// abilitaTastiImporti_bis keeps the income group visible with disabled buttons, so the
        /// amounts stay readable in read-only mode.
        /// </summary>
        public override void abilitaControlli(bool abilitati)
        {
            chkConiugeDichiarato.Enabled = abilitati;
            txtCodiceFiscaleConiuge.Enabled = abilitati;
            txtcfRientratoConiuge.Enabled = abilitati;
            cmbVarCFConiuge.Enabled = abilitati;
            txtCognomeConiuge.Enabled = abilitati;
            txtNomeConiuge.Enabled = abilitati;
            cmbAnnoNascitaConiuge.Enabled = abilitati;
            cmbVariazioneRedConiuge.Enabled = abilitati;
            rdbConiugeAsseverati.Enabled = abilitati;
            rdbConiugeNonAsseverati.Enabled = abilitati;

            // The member must exist at indexFam whenever the spouse branch of type "1" reads it.
            Soggetto sog = DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam);

            switch (DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE)
            {
                case "1":
                    if (IsConiuge)
                    {
                        // A spouse whose own TIPODICHIARAZIONE is "3", the value validaMaschera
                        // writes on rinuncia, gets the income group hidden whatever abilitati is.
                        if (sog.TIPODICHIARAZIONE == "3")
                        {
                            abilitaTastiImporti(false);
                        }
                        else
                        {
                            if (abilitati == true)
                                abilitaTastiImporti(true);
                            else
                                abilitaTastiImporti_bis(false);
                        }
                    }
                    else
                    {
                        if (abilitati == true)
                            abilitaTastiImporti(true);
                        else
                            abilitaTastiImporti_bis(false);
                    }

                    break;
                // Any declaration type other than "1" hides the income group completely.
                default:
                    abilitaTastiImporti(false);
                    break;
            }
        }

        /// <summary>
        /// Returns true at once in work state A, T or C. Otherwise it disables the host's form
        /// buttons, clears listaErroriUC, validates and then saves, and re-enables the buttons
        /// before returning either result. finestraErrori decides whether the failures appear in a
        /// dialog.
        /// </summary>
        public override bool validaEsalva(bool finestraErrori, UC_Step.TipoSalva tipoSalva)
        {
            if (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                return true;
            }
            else
            {
                notifyAll(ABILITA_TASTI_FORM, false);
                this.listaErroriUC.Clear();
                Boolean ris = true;

                if (!validaMaschera(finestraErrori))
                {
                    ris = false;
                }
                else
                {
                    // salva runs only after validaMaschera succeeds, because validation is the
                    // step that copies the control values into the Soggetto that salva persists.
                    if (!salva(tipoSalva))
                        ris = false;
                }
                notifyAll(ABILITA_TASTI_FORM, true);
                return ris;
            }

        }

        /// <summary>
        /// The CF box is made editable first, so caricaUC can lock it again only for a stored
        /// 16-character code. clearField empties the boxes and may uncheck the rinuncia box, which
        /// fires its handler, before caricaUC fills them again. Visibility set here can still be
        /// overridden at the end of caricaUC.
        /// </summary>
        public override void inizializza()
        {
            abilitaTastoRimuoviFam();
            txtCodiceFiscaleConiuge.ReadOnly = false;
            setLabelColor(Color.Black);
            //Il checkBox di rinuncia è visibile solo per il coniuge, in base alla rilevanza del coniuge
            //nella matricola e allo stato civile del titolare
            chkConiugeDichiarato.Visible = isVisibileRinuncia();
            clearField();
            abilitaTastoStampa();
            caricaUC();
        }

        /// <summary>
        /// True only for the spouse with a titolare present. A relevance of "1" shows the box and
        /// "2" hides it. "0" shows it only when the titolare's STATOCIVILE is "2" and differs from
        /// StatoCivilePrec, e.g. relevance "0", previous "1", current "2" gives true. Any other
        /// character hides it.
        /// </summary>
        private bool isVisibileRinuncia()
        {
            bool rinuncia = false;
            if (IsConiuge)
            {
                // Reads single characters at index 19 and index 18 of MatricolaCompleta, so the
                // string must hold at least 20 characters.
                string RilevanzaConiuge = DataPacket.DichiarazioneReddituale.MATRICOLA.MatricolaCompleta.Substring(19, 1);
                string StatoCivilePrec = DataPacket.DichiarazioneReddituale.MATRICOLA.MatricolaCompleta.Substring(18, 1);
                Soggetto titolare = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare();
                if (titolare != null)
                {
                    switch (RilevanzaConiuge)
                    {
                        case "0":
                            if (titolare.STATOCIVILE == "2" && StatoCivilePrec != titolare.STATOCIVILE)
                            {
                                rinuncia = true;
                            }
                            else
                            {
                                rinuncia = false;
                            }
                            break;
                        case "1":
                            rinuncia = true;
                            break;
                        case "2":
                            rinuncia = false;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    rinuncia = false;
                }
            }
            else
            {
                rinuncia = false;
            }
            return rinuncia;
        }

        /// <summary>
        /// Resets only the text boxes and the rinuncia box; combos, radios and the income list are
        /// overwritten by caricaUC. Clearing the CF box also empties the rientrato box through its
        /// TextChanged handler.
        /// </summary>
        public override void clearField()
        {
            chkConiugeDichiarato.Checked = false;
            txtNomeConiuge.Clear();
            txtCognomeConiuge.Clear();
            txtCodiceFiscaleConiuge.Clear();
            txtcfRientratoConiuge.Clear();
            txbDescrizioneImporto.Clear();
        }

        /// <summary>
        /// Applies ModificaDic as the enable state in work state A, T or C and enables everything
        /// otherwise, keeping a copy in abilitaControlliBool. It then fills the controls only if a
        /// member exists at indexFam.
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

            // Cerco il componente di nucleo
            DichiarazioniReddituali.BusinessEntityLayer.Soggetto familiare = DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam);
            if (familiare != null)
            {
                // Only a stored code of exactly 16 characters locks the CF box; an empty or
                // shorter code stays editable.
                if (!string.IsNullOrEmpty(familiare.CODICEFISCALE) && familiare.CODICEFISCALE.Length == 16)
                {
                    txtCodiceFiscaleConiuge.ReadOnly = true;
                }

                // Assigning this text fires txtCodiceFiscaleFamiliare_TextChanged, which copies it
                // into the rientrato box; the next line then overwrites that copy with the stored
                // CF_RIENTRATO, so this order must be kept.
                txtCodiceFiscaleConiuge.Text = familiare.CODICEFISCALE;
                txtcfRientratoConiuge.Text = familiare.CF_RIENTRATO;
                txtNomeConiuge.Text = familiare.NOME;
                txtCognomeConiuge.Text = familiare.COGNOME;
                // Reads lblNuovoSoggetto.Visible, which caricaCasoParticolareNuovoSoggetto sets
                // only at the end of this method, so this call sees the label state left by the
                // previous load.
                caricaCFVariato(familiare);

                // May check the rinuncia box, which fires chkConiugeDichiarato_CheckedChanged and
                // updates ESCLUSODICHIARAZIONE on the Nucleo's spouse.
                caricaImpostazioniRed(familiare, cmbVariazioneRedConiuge, lblVarianzaConiuge);

                //Carico i redditi
                CaricaListaRed(familiare);
                caricaAsseverati(familiare);
                // Runs last because it can override the visibility of the variation combo, its
                // label, lblNuovoSoggetto and the rinuncia box set by the earlier steps.
                caricaCasoParticolareNuovoSoggetto();

            }
        }
        /// <summary>
        /// Always lets the wizard move on; the checks happen in validaEsalva.
        /// </summary>
        public override bool avanti()
        {

            return true;
        }
        #endregion  
        /// <summary>
        /// Rebuilds the list from ElencoRedditi. An entry appears only if IMPORTIRED[0] is non-null
        /// and CalcolaTotaleReddito(false) is not negative, so a total of 0 still shows. Each row
        /// holds IDRIGO and the total formatted with {0:C} in the current culture, e.g. 1500 shows
        /// as $1,500.00 under en-US. IDRIGO is the key the zero and selection handlers use to find
        /// the entry again.
        /// </summary>
        private void CaricaListaRed(DichiarazioniReddituali.BusinessEntityLayer.Soggetto Soggetto)
        {
            lstRedditi.Items.Clear();

            foreach (TIPOREDDITO reddito in Soggetto.ElencoRedditi)
            {
                if (reddito.IMPORTIRED[0] != null)
                {
                    int Totale = reddito.CalcolaTotaleReddito(false);
                    if (Totale > -1)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = reddito.IDRIGO;
                        item.SubItems.Add(string.Format("{0:C}", reddito.CalcolaTotaleReddito(false)));
                        lstRedditi.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Lets the host override the visibility that inizializza and caricaUC decide.
        /// </summary>
        public void setVisibilityChkConiugeDichiarato(Boolean isVisible)
        {
            this.chkConiugeDichiarato.Visible = isVisible;
        }

        /// <summary>
        /// Sets the selected navigation node's image index to 0 and refreshes the tree. It then
        /// opens frmInsRedditiSolleciti modally for the member at indexFam, titled for spouse or
        /// figlio by IsConiuge.
        /// </summary>
        private void btnInserisciImporti_Click(object sender, EventArgs e)
        {
            GestioneTreeView.Navigazione navSel = Program.GestoreNav_ACQ.getSelectedNav();
            if (navSel != null)
            {
                navSel.image = 0;
                Program.GestoreNav_ACQ.aggiornaTreeView();
            }

            frmInsRedditiSolleciti registrazione = new frmInsRedditiSolleciti();
            if (this.IsConiuge)
            {
                registrazione.SoggettoImporti = "Coniuge";
                registrazione.Text = "Redditi Coniuge";

            }
            else
            {
                registrazione.SoggettoImporti = "Figlio";
                registrazione.Text = "Redditi Figlio";
            }
            registrazione.DICH = DataPacket.DichiarazioneReddituale;

            // TipoRigo and ANNOCAMPAGNA come from DataPacket.Dichiarazione, not
            // DichiarazioneReddituale. The key is trimmed and upper-cased, and "09" becomes "18"
            // only when the campaign year is "2015".
            string TipoRigo = DataPacket.Dichiarazione.MATRICOLA.TipoRigo.Key.ToString().Trim().ToUpper();
            //change TIPORIGO            
            if (TipoRigo == "09")
            {
                if (DataPacket.Dichiarazione.ANNOCAMPAGNA == "2015")
                {
                    TipoRigo = "18";
                }

            }
            registrazione.TipoRigo = TipoRigo;
            registrazione.Componente = DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam);

            // The list is reloaded only on OK; after any other result the displayed totals stay as
            // they were.
            if (registrazione.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                CaricaListaRed(DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam));
            }

        }

        private void popolaListaRedditi_Fake()
        {
            // Create three items and three sets of subitems for each item.
            ListViewItem item1 = new ListViewItem(new string[] { "A1", string.Format("{0:C}", 3000) });
            ListViewItem item2 = new ListViewItem(new string[] { "H1", string.Format("{0:C}", 1500) });
            ListViewItem item3 = new ListViewItem(new string[] { "A4", string.Format("{0:C}", 1000) });

            // Place the items in the list.
            this.lstRedditi.Items.Add(item1);
            this.lstRedditi.Items.Add(item2);
            this.lstRedditi.Items.Add(item3);
        }

        /// <summary>
        /// Resets the navigation node as the add handler does. With exactly one selected row, it
        /// zeroes the first entry with non-null IMPORTIRED[0] whose IDRIGO matches the row text via
        /// AzzeraImporti(true), then rebuilds the list and stops. The rebuild replaces the row, so
        /// the selection is lost; with no selection only the node changes.
        /// </summary>
        private void btnAzzeraImporto_Click(object sender, EventArgs e)
        {
            GestioneTreeView.Navigazione navSel = Program.GestoreNav_ACQ.getSelectedNav();
            if (navSel != null)
            {
                navSel.image = 0;
                Program.GestoreNav_ACQ.aggiornaTreeView();
            }

            if (lstRedditi.SelectedItems.Count == 1)
            {
                ListViewItem item = lstRedditi.SelectedItems[0];
                foreach (TIPOREDDITO reddito in DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam).ElencoRedditi)
                {
                    if (reddito.IMPORTIRED[0] != null)
                    {

                        if (reddito.IDRIGO == item.Text)
                        {
                            reddito.AzzeraImporti(true);
                            item.SubItems[1].Text = string.Format("{0:C}", 0);
                            CaricaListaRed(DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam));
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the trimmed DESCRIZIONE of the entry whose IDRIGO matches the selected row. When
        /// the selection becomes empty nothing is cleared, so the previous description stays.
        /// </summary>
        private void lstRedditi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstRedditi.SelectedItems.Count == 1)
            {
                ListViewItem item = lstRedditi.SelectedItems[0];

                foreach (TIPOREDDITO reddito in DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam).ElencoRedditi)
                {
                    if (reddito.IMPORTIRED[0] != null)
                    {


                        if (reddito.IDRIGO == item.Text)
                        {
                            txbDescrizioneImporto.Text = reddito.DESCRIZIONE.Trim();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// validaMaschera resets every label to black first and then paints red only those tied to
        /// failing checks; the ForeColor of grbImportiRedditi also colours its caption.
        /// </summary>
        public void setLabelColor(Color color)
        {
            label15.ForeColor = color;
            label8.ForeColor = color;
            lblVarCFConiuge.ForeColor = color;
            lblCognomeConiuge.ForeColor = color;
            lblNomeConiuge.ForeColor = color;
            label22.ForeColor = color;
            label21.ForeColor = color;
            lblVarianzaConiuge.ForeColor = color;
            grbImportiRedditi.ForeColor = color;
        }

        /// <summary>
        /// Every check is computed up front from trimmed text. Both codes must be 16 characters and
        /// pass ControllaCodiceFiscale. Name and surname must match the rientrato code, and a
        /// differing rientrato needs a variation type unless lblNuovoSoggetto shows. Income errors,
        /// a database duplicate or a sex clash with the titolare also fail it. On failure it adds
        /// coded messages and returns false; on success it writes the fields into the member and
        /// returns true.
        /// </summary>
        public Boolean validaMaschera(Boolean finestraErrori)
        {

            Boolean valida = true;
            setLabelColor(Color.Black);
            string CodiceFiscale = txtCodiceFiscaleConiuge.Text.Trim();
            string CFRientrato = txtcfRientratoConiuge.Text.Trim();
            string Cognome = txtCognomeConiuge.Text.Trim();
            string Nome = txtNomeConiuge.Text.Trim();
            string VarRed = cmbVariazioneRedConiuge.SelectedIndex.ToString();
            bool asseveratiSel = rdbConiugeAsseverati.Checked;
            bool nonAsseseratiSel = rdbConiugeNonAsseverati.Checked;
            bool cfValido = (CodiceFiscale.Length == 16 && EseguiControlli.ControllaCodiceFiscale(CodiceFiscale));
            bool cfrientratoValido = (CFRientrato.Length == 16 && EseguiControlli.ControllaCodiceFiscale(CFRientrato));
            string CounterSpecialSet = "";
            bool congruitaNome = (CFRientrato.Length == 16 && Funzioni.CheckCongruitaCodiceFiscale(CFRientrato, Cognome, Nome, ref CounterSpecialSet));
            bool congruitaCognome = (CFRientrato.Length == 16 && Funzioni.CheckCongruitaCodiceFiscale(CFRientrato, Cognome, Nome, ref CounterSpecialSet));
            // Compared without regard to case; a rientrato that is not exactly 16 characters never
            // counts as different, e.g. a 15-character rientrato gives false whatever its content.
            bool cFConiugeDifferente = (CodiceFiscale.ToUpper() != CFRientrato.ToUpper() && CFRientrato.Length == 16);
            // Index 0 is the placeholder entry, so only a later entry counts as a chosen variation
            // type.
            bool tipoVariazioneCambiato = cmbVarCFConiuge.SelectedIndex > 0;
            bool existsVariazioneRed = VarRed != "-1";

            List<Entry> errList = new List<Entry>();
            Program.Errori = string.Empty;
            try
            {
                // Income amounts are checked only for declaration type "1", and for the spouse
                // only while the rinuncia box is unchecked. Any exception here becomes one Z014
                // entry, so validation fails instead of throwing.
                string TipoDichiarazione = FunzioniUC.getTipoDichiarazione(DataPacket.DichiarazioneReddituale);
                if (TipoDichiarazione == "1" && (!IsConiuge || (IsConiuge && !chkConiugeDichiarato.Checked)))
                {
                    EseguiControlli.ControllaDichiarazione_NEW.controllaImportiSoggetto(errList, DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam), DataPacket.DichiarazioneReddituale);
                }
            }
            catch
            {
                errList.Add(new Entry() { Valore = "Z014", err = Program.ErroriEsiti.ListaEsiti["Z014"].ToString() });
            }
            // The database lookup runs only with two valid codes and only for a member whose
            // FASESOGGETTO is "I"; salva switches the phase to "M", so a saved member skips it.
            bool soggettoPresDB = false;
            if (cfValido && cfrientratoValido)
            {
                Soggetto sog = DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam);
                if (sog.FASESOGGETTO == "I")
                {
                    // A count of 1 marks a duplicate, reported as 0025. A count of 2 shows F012 in
                    // a message box and returns false at once, with nothing added to
                    // listaErroriUC. Any other count passes.
                    int counter = FunzioniUC.isSoggettoInDB(CodiceFiscale, CFRientrato, sog.MATRICOLA, sog.TIPOCAMPAGNA, sog.ANNOCAMPAGNA, "C");
                    if (counter == 1)
                    {
                        soggettoPresDB = true;
                    }
                    else if (counter == 2)
                    {
                        MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F012"].ToString(), "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            bool asseveratiBool = true;
            List<Entry> errListSesso = new List<Entry>();
            // Only for the spouse with two valid codes and a titolare holding a CF_RIENTRATO. The
            // check reports through asseveratiBool by ref and puts its entries in errListSesso.
            if (IsConiuge && cfValido && cfrientratoValido)
            {
                Program.Errori = string.Empty;
                Soggetto titolare = DataPacket.DichiarazioneReddituale.Nucleo.getTitolare();
                if (titolare != null && !(String.IsNullOrEmpty(titolare.CF_RIENTRATO)))
                    EseguiControlli.ControllaDichiarazione_NEW.ControllaSessoTitolareConiugeIncompatibili(titolare.CF_RIENTRATO, CFRientrato, errListSesso, ref asseveratiBool);
            }

            // Any failure leads into this branch, where each failed check adds its own message;
            // this aggregate condition and the blocks below must be changed together, or a failure
            // could return false with no message.
            if (!cfValido || !cfrientratoValido || !congruitaNome || !congruitaCognome || (cFConiugeDifferente && !tipoVariazioneCambiato && !lblNuovoSoggetto.Visible) || (errList.Count > 0 || soggettoPresDB || !asseveratiBool))
            {
                if (!cfrientratoValido)
                {
                    label8.ForeColor = Color.Red;
                    listaErroriUC.Add("0015 Non è stato inserito il CF rientrato, oppure non è corretto.");
                }
                if (!cfValido)
                {
                    label15.ForeColor = Color.Red;
                    listaErroriUC.Add("0020 Non è stato inserito il CF, oppure non è corretto.");

                }
                if (!congruitaNome)
                {
                    lblNomeConiuge.ForeColor = Color.Red;
                    listaErroriUC.Add("0016 Il nome del Famigliare non trova riscontro nel Codice Fiscale.");

                }
                if (!congruitaCognome)
                {
                    lblCognomeConiuge.ForeColor = Color.Red;
                    listaErroriUC.Add("0017 Il cognome del Famigliare non trova riscontro nel Codice Fiscale.");
                }
                if (cFConiugeDifferente && !tipoVariazioneCambiato && !lblNuovoSoggetto.Visible)
                {
                    lblVarCFConiuge.ForeColor = Color.Red;
                    listaErroriUC.Add("0018 Selezionare un tipo di variazione del Codice Fiscale.");

                }
                if (errList.Count > 0)
                {
                    grbImportiRedditi.ForeColor = Color.Red;
                    foreach (Entry cur_err in errList)
                    {
                        string Codice = cur_err.Valore;
                        string Descrizione = cur_err.err;
                        // Codes are left-padded with zeros to four characters, e.g. "14" becomes
                        // "0014"; longer codes stay unchanged.
                        listaErroriUC.Add(Codice.PadLeft(4, '0') + " " + Descrizione);
                    }
                }
                if (soggettoPresDB)
                {
                    label15.ForeColor = Color.Red;
                    listaErroriUC.Add("0025 Il soggetto è già presente nel DB.");
                }
                if (!asseveratiBool)
                {
                    label21.ForeColor = Color.Red;
                    foreach (Entry cur_err in errListSesso)
                    {
                        string Codice = cur_err.Valore;
                        string Descrizione = cur_err.err;
                        listaErroriUC.Add(Codice.PadLeft(4, '0') + " " + Descrizione);
                    }
                }
                valida = false;

                // With finestraErrori false the messages stay in listaErroriUC for the caller to
                // read.
                if (finestraErrori)
                {
                    if (listaErroriUC.Count > 0)
                    {
                        ErroriUC erroriUC = new ErroriUC();
                        erroriUC.ListaErrori = listaErroriUC;
                        erroriUC.caricaErrori();
                        if (erroriUC.ShowDialog(this) == DialogResult.OK)
                        {
                            erroriUC.Close();
                        }
                    }
                }

            }
            else
            {
                // Success path: the trimmed control values are copied into the member at indexFam.
                Soggetto sog = DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam);

                sog.CODICEFISCALE = CodiceFiscale;
                sog.CF_RIENTRATO = CFRientrato;
                sog.NOME = Nome;
                sog.COGNOME = Cognome;
                // Joins the day/month label text with the selected year item, so a year must be
                // selected here.
                sog.DATANASCITA = lblDataNascitaConiuge.Text + cmbAnnoNascitaConiuge.SelectedItem.ToString();

                // A new subject gets TIPOVARCF "3". Otherwise it gets the combo index when the
                // codes differ (case-sensitively here) and "0" when they match; with the list from
                // CaricaTipiVariazione, "Variato, ma soggetto diverso" saves "2".
                if (lblNuovoSoggetto.Visible)
                {
                    sog.TIPOVARCF = "3";
                }
                else
                {
                    sog.TIPOVARCF = CodiceFiscale != CFRientrato ? cmbVarCFConiuge.SelectedIndex.ToString() : "0";
                }


                sog.SESSO = lblSessoConiuge.Text;
                // A spouse who renounced gets ElencoRedditi replaced by a list built from
                // recuperaElencoRedditi for ID_RIGHI and the lavoro autonomo flag. The
                // declaration's CON becomes "2" and the spouse's TIPODICHIARAZIONE "3", values
                // that abilitaControlli and caricaImpostazioniRed read on later loads.
                if (sog.ESCLUSODICHIARAZIONE && IsConiuge)
                {
                    sog.ElencoRedditi = null;
                    DataSet elencoRigoRedditi = Soggetto.recuperaElencoRedditi(DataPacket.DichiarazioneReddituale.ID_RIGHI);
                    sog.ValorizzaElencoRedditi(elencoRigoRedditi, DataPacket.DichiarazioneReddituale.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                    DataPacket.DichiarazioneReddituale.CON = "2";
                    sog.TIPODICHIARAZIONE = "3";
                    sog.VARIAZIONERED = "";
                    sog.FLAGRINUNCIA = "1";
                    sog.EVENTO = "RINUNCIA";
                    CaricaListaRed(sog);
                }
                else
                {
                    // Otherwise VARIAZIONERED is forced to "0" and CON becomes "1" only for the
                    // spouse. The member takes the declaration's TIPODICHIARAZIONE and
                    // FLAGRINUNCIA "0".
                    sog.VARIAZIONERED = "0";
                    if (IsConiuge)
                    {
                        DataPacket.DichiarazioneReddituale.CON = "1";
                    }
                    sog.TIPODICHIARAZIONE = DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE;
                    sog.FLAGRINUNCIA = "0";
                }

                if (rdbConiugeAsseverati.Checked)
                {
                    sog.DOCUMENTATO = "1";
                }
                else
                {
                    sog.DOCUMENTATO = "0";
                }

                // Locks the CF box once its value has been written to the member.
                txtCodiceFiscaleConiuge.ReadOnly = true;

            }
            return valida;
        }

        /// <summary>
        /// Persists the declaration with this member and its incomes. Any result other than 1
        /// counts as saved: member and declaration move to phase "M", and a confirmation appears
        /// only for SALVA_E_CONTINUA. A result of 1 shows F017 and returns false.
        /// </summary>
        public Boolean salva(UC_Step.TipoSalva tipoSalva)
        {
            Boolean Salva = true;
            Soggetto sog = DataPacket.DichiarazioneReddituale.Nucleo.CercaByIndex(indexFam);
            int esito = DataPacket.DichiarazioneReddituale.SalvaDichiarazioneConSoggettoERedditi(sog, true);
            if (esito != 1)
            {
                if (tipoSalva == TipoSalva.SALVA_E_CONTINUA)
                {
                    System.Windows.Forms.MessageBox.Show("Salvataggio Riuscito!", "ATTENZIONE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                sog.FASESOGGETTO = "M";
                DataPacket.DichiarazioneReddituale.FASEDICHIARAZIONE = "M";
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F017"].ToString(), "ATTENZIONE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Salva = false;
            }
            return Salva;
        }
        /// <summary>
        /// Every edit of the issued CF is copied into the rientrato box, overwriting any different
        /// rientrato typed before it.
        /// </summary>
        private void txtCodiceFiscaleFamiliare_TextChanged(object sender, EventArgs e)
        {
            txtcfRientratoConiuge.Text = this.txtCodiceFiscaleConiuge.Text;

        }
        /// <summary>
        /// When the stored rientrato differs from the CF now in the box, shows the variation
        /// controls, reselects the stored TIPOVARCF and derives birth date and sex from the
        /// rientrato; when they match, it uses the issued CF. An empty rientrato resets sex, date
        /// and the year list. carcaAnnoNascitaCorretto runs in every case.
        /// </summary>
        private void caricaCFVariato(Soggetto sog)
        {
            this.txtcfRientratoConiuge.Text = sog.CF_RIENTRATO;
            if (!string.IsNullOrEmpty(sog.CF_RIENTRATO))
            {
                if (sog.CF_RIENTRATO != this.txtCodiceFiscaleConiuge.Text)
                {
                    this.lblVarCFConiuge.Visible = true;
                    this.cmbVarCFConiuge.Visible = lblNuovoSoggetto.Visible ? false : true;
                    try
                    {
                        // A non-numeric or out-of-range value throws and falls back to the
                        // placeholder, e.g. "3" with the three-item list selects index 0.
                        this.cmbVarCFConiuge.SelectedIndex = int.Parse(sog.TIPOVARCF);
                    }
                    catch
                    {
                        this.cmbVarCFConiuge.SelectedIndex = 0;
                    }
                    FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(sog.CF_RIENTRATO, this.lblDataNascitaConiuge, this.cmbAnnoNascitaConiuge, this.lblSessoConiuge);
                }
                else
                {
                    this.lblVarCFConiuge.Visible = lblNuovoSoggetto.Visible ? true : false;
                    this.cmbVarCFConiuge.Visible = false;
                    this.cmbVarCFConiuge.SelectedIndex = 0;
                    FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(sog.CODICEFISCALE, this.lblDataNascitaConiuge, this.cmbAnnoNascitaConiuge, this.lblSessoConiuge);
                }
            }
            else
            {
                this.lblVarCFConiuge.Visible = lblNuovoSoggetto.Visible ? true : false;
                this.cmbVarCFConiuge.Visible = false;
                this.cmbVarCFConiuge.SelectedIndex = 0;
                this.lblSessoConiuge.Text = "__";
                this.lblDataNascitaConiuge.Text = "__/__/ ";
                this.cmbAnnoNascitaConiuge.Items.Clear();
                this.cmbAnnoNascitaConiuge.SelectedIndex = -1;
            }
            FunzioniUC.carcaAnnoNascitaCorretto(sog, cmbAnnoNascitaConiuge);

        }
        /// <summary>
        /// Runs on each keystroke and on programmatic copies. Only a full 16-character code that
        /// passes ControllaCodiceFiscale updates date and sex; any other text resets them. A valid
        /// code that differs case-insensitively from the issued CF shows the variation combo unless
        /// lblNuovoSoggetto is visible.
        /// </summary>
        private void txtcfRientratoFamiliare_TextChanged(object sender, EventArgs e)
        {
            if (this.txtcfRientratoConiuge.Text.Length == 16 && EseguiControlli.ControllaCodiceFiscale(this.txtcfRientratoConiuge.Text.Trim()))
            {
                if (this.txtcfRientratoConiuge.Text.ToUpper().Trim() != this.txtCodiceFiscaleConiuge.Text.ToUpper())
                {
                    this.lblVarCFConiuge.Visible = true;
                    this.cmbVarCFConiuge.Visible = lblNuovoSoggetto.Visible ? false : true;
                    FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(this.txtcfRientratoConiuge.Text.Trim(), this.lblDataNascitaConiuge, this.cmbAnnoNascitaConiuge, this.lblSessoConiuge);
                }
                else
                {
                    this.lblVarCFConiuge.Visible = lblNuovoSoggetto.Visible ? true : false;
                    this.cmbVarCFConiuge.Visible = false;
                    FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(this.txtCodiceFiscaleConiuge.Text.Trim(), this.lblDataNascitaConiuge, this.cmbAnnoNascitaConiuge, this.lblSessoConiuge);
                }
            }
            else
            {
                this.lblVarCFConiuge.Visible = lblNuovoSoggetto.Visible ? true : false;
                this.cmbVarCFConiuge.Visible = false;
                this.lblSessoConiuge.Text = "__";
                this.lblDataNascitaConiuge.Text = "__/__/ ";
                this.cmbAnnoNascitaConiuge.Items.Clear();
                this.cmbAnnoNascitaConiuge.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// FLAGRINUNCIA "1", or a spouse (TIPOSOGGETTO "C") with TIPODICHIARAZIONE "3", checks the
        /// rinuncia box. Otherwise the asseverati and income groups appear only for declaration
        /// type "1", with buttons enabled only while abilitaControlliBool is true. A non-empty
        /// VARIAZIONERED is parsed as an index of varRed, e.g. "0" selects "Non variata"; an empty
        /// value clears the selection.
        /// </summary>
        public void caricaImpostazioniRed(Soggetto sog, ComboBox varRed, Label varLBL)
        {

            if (sog.FLAGRINUNCIA == "1" || (sog.TIPOSOGGETTO == "C" && sog.TIPODICHIARAZIONE == "3"))
            {
                this.chkConiugeDichiarato.Checked = true;
                if (!string.IsNullOrEmpty(sog.VARIAZIONERED))
                {
                    varRed.SelectedIndex = int.Parse(sog.VARIAZIONERED);
                }
                else
                    varRed.SelectedIndex = -1;
            }
            else
            {
                if (DataPacket.DichiarazioneReddituale.TIPODICHIARAZIONE == "1")
                {
                    varLBL.Visible = false;
                    varRed.Visible = false;
                    this.grbAsseveratiConiuge.Visible = true;
                    this.grbImportiRedditi.Visible = true;
                    if (abilitaControlliBool == true)
                        abilitaTastiImporti(true);
                    if (!string.IsNullOrEmpty(sog.VARIAZIONERED))
                    {
                        varRed.SelectedIndex = int.Parse(sog.VARIAZIONERED);
                    }
                    else
                        varRed.SelectedIndex = -1;
                }
                else
                {
                    varLBL.Visible = false;
                    varRed.Visible = false;
                    this.grbAsseveratiConiuge.Visible = false;
                    this.grbImportiRedditi.Visible = false;
                    abilitaTastiImporti(false);
                }

            }
        }

        /// <summary>
        /// Only for the spouse. It stores the box state on the Nucleo's spouse (getConiuge, not the
        /// member at indexFam) and shows or hides the asseverati group and income buttons. On
        /// rinuncia it empties only the displayed list; ElencoRedditi itself is replaced later in
        /// validaMaschera.
        /// </summary>
        private void chkConiugeDichiarato_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsConiuge)
            {
                Soggetto sog = DataPacket.DichiarazioneReddituale.Nucleo.getConiuge();
                sog.ESCLUSODICHIARAZIONE = chkConiugeDichiarato.Checked;
                this.lblVarianzaConiuge.Visible = false;
                this.cmbVariazioneRedConiuge.Visible = false;

                this.grbAsseveratiConiuge.Visible = !sog.ESCLUSODICHIARAZIONE;
                abilitaTastiImporti(!sog.ESCLUSODICHIARAZIONE);
                if (sog.ESCLUSODICHIARAZIONE)
                {
                    lstRedditi.Items.Clear();
                }
            }

        }

        /// <summary>
        /// Switches the panel, icon and label of each composite button together, because a click on
        /// any of them fires the same handler; visibility of the whole income group follows the
        /// same flag.
        /// </summary>
        private void abilitaTastiImporti(Boolean abilita)
        {
            this.btnInserisciImporti.Enabled = abilita;
            this.lblAggiungiImporto.Enabled = abilita;
            this.panelAggiungiImporto.Enabled = abilita;
            this.btnAzzeraImporto.Enabled = abilita;
            this.lblRimuoviImporto.Enabled = abilita;
            this.panelRimuoviImporto.Enabled = abilita;
            this.grbImportiRedditi.Visible = abilita;


        }

        /// <summary>
        /// Keeps the income group visible with every button disabled, so existing amounts stay
        /// readable when editing is off.
        /// </summary>
        private void abilitaTastiImporti_bis(Boolean abilita)
        {
            this.btnInserisciImporti.Enabled = false;
            this.lblAggiungiImporto.Enabled = false;
            this.panelAggiungiImporto.Enabled = false;
            this.btnAzzeraImporto.Enabled = false;
            this.lblRimuoviImporto.Enabled = false;
            this.panelRimuoviImporto.Enabled = false;
            this.grbImportiRedditi.Visible = true;

        }

        /// <summary>
        /// Asks listeners to enable printing only in work state A, T or C, the same states in which
        /// saving is skipped.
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
        /// Only DOCUMENTATO "1" selects Asseverati; null, empty or any other value selects Non
        /// asseverati, matching the "1"/"0" that validaMaschera writes.
        /// </summary>
        private void caricaAsseverati(Soggetto familiare)
        {
            if (!String.IsNullOrEmpty(familiare.DOCUMENTATO) && familiare.DOCUMENTATO == "1")
            {
                rdbConiugeAsseverati.Checked = true;
            }
            else
            {
                rdbConiugeNonAsseverati.Checked = true;
            }
        }
        /// <summary>
        /// Applies only to TIPOCAMPAGNA "1" or "2", for the spouse with a titolare. Relevance 1: a
        /// titolare now Coniugato while the matricola says otherwise, with a change date up to the
        /// year end, shows the spouse as a new subject. Relevance 2: a titolare now Vedovo with a
        /// change on or after the year start does the same and hides rinuncia.
        /// </summary>
        private void caricaCasoParticolareNuovoSoggetto()
        {
            DichiarazioneReddituale dic = DataPacket.DichiarazioneReddituale;
            //for CU 2015
            if (dic.TIPOCAMPAGNA == "1" || dic.TIPOCAMPAGNA == "2")
            {
                //for famigliare coniuge
                if (IsConiuge && dic.Nucleo.getTitolare() != null)
                {
                    // ANNORICHIESTA must parse as an int; e.g. 2015 yields a range from 1 Jan 2015
                    // 00:00:00 to 31 Dec 2015 23:59:59.
                    DateTime anno = new DateTime(int.Parse(Program.DATISISTEMA.GetParametro(dic.TIPOCAMPAGNA, dic.ANNOCAMPAGNA, "ANNORICHIESTA").Valore), 1, 1, 0, 0, 0);
                    DateTime annoFine = new DateTime(int.Parse(Program.DATISISTEMA.GetParametro(dic.TIPOCAMPAGNA, dic.ANNOCAMPAGNA, "ANNORICHIESTA").Valore), 12, 31, 23, 59, 59);
                    switch ((int)dic.MATRICOLA.CodiceRilevanzaConiuge.Key)
                    {
                        case 1:
                            if ((int)dic.MATRICOLA.CodiceStatoCivile.Key != (int)StatoCivile.Coniugato && dic.Nucleo.getTitolare().STATOCIVILE == ((int)StatoCivile.Coniugato).ToString())
                            {
                                string data = dic.Nucleo.getTitolare().DATAVARSTATOCIVILE;
                                // A missing or unparsable date stays MaxValue, so the test below
                                // fails and the new-subject layout is not applied.
                                DateTime dataVar = DateTime.MaxValue;
                                try
                                {
                                    dataVar = DateTime.Parse(data);
                                }
                                catch
                                { }
                                if (dataVar <= annoFine)
                                {
                                    this.cmbVarCFConiuge.Visible = false;
                                    this.lblVarCFConiuge.Visible = true;
                                    this.lblNuovoSoggetto.Visible = true;
                                }
                                // Returns whenever the stato civile condition holds, even when the
                                // date is out of range, so the generic visibility reset below is
                                // skipped.
                                return;
                            }
                            // Generic path: the combo and its label follow whether the rientrato
                            // text differs case-sensitively from the issued CF, and an empty
                            // rientrato leaves them as they were; the rinuncia box is shown and
                            // lblNuovoSoggetto hidden.
                            if (!string.IsNullOrEmpty(this.txtcfRientratoConiuge.Text))
                            {
                                if (this.txtcfRientratoConiuge.Text != this.txtCodiceFiscaleConiuge.Text)
                                {
                                    this.cmbVarCFConiuge.Visible = true;
                                    this.lblVarCFConiuge.Visible = true;
                                }
                                else
                                {
                                    this.cmbVarCFConiuge.Visible = false;
                                    this.lblVarCFConiuge.Visible = false;
                                }
                            }
                            this.chkConiugeDichiarato.Visible = true;
                            this.lblNuovoSoggetto.Visible = false;
                            break;
                        case 2:
                            if ((int)dic.MATRICOLA.CodiceStatoCivile.Key == (int)StatoCivile.NonConiugato || (int)dic.MATRICOLA.CodiceStatoCivile.Key == (int)StatoCivile.Coniugato)
                            {
                                if (dic.Nucleo.getTitolare().STATOCIVILE == ((int)StatoCivile.Vedovo).ToString())
                                {
                                    string data = dic.Nucleo.getTitolare().DATAVARSTATOCIVILE;
                                    // A missing or unparsable date stays MinValue, so the test
                                    // against the year start fails.
                                    DateTime dataVar = DateTime.MinValue;
                                    try
                                    {
                                        dataVar = DateTime.Parse(data);
                                    }
                                    catch
                                    { }

                                    if (dataVar >= anno)
                                    {
                                        this.chkConiugeDichiarato.Visible = false;
                                        this.cmbVarCFConiuge.Visible = false;
                                        this.lblVarCFConiuge.Visible = true;
                                        this.lblNuovoSoggetto.Visible = true;
                                    }
                                    return;
                                }
                            }
                            if (!string.IsNullOrEmpty(this.txtcfRientratoConiuge.Text))
                            {
                                if (this.txtcfRientratoConiuge.Text != this.txtCodiceFiscaleConiuge.Text)
                                {
                                    this.cmbVarCFConiuge.Visible = true;
                                    this.lblVarCFConiuge.Visible = true;
                                }
                                else
                                {
                                    this.cmbVarCFConiuge.Visible = false;
                                    this.lblVarCFConiuge.Visible = false;
                                }
                            }
                            this.chkConiugeDichiarato.Visible = true;
                            this.lblNuovoSoggetto.Visible = false;
                            break;
                        default:
                            if (!string.IsNullOrEmpty(this.txtcfRientratoConiuge.Text))
                            {
                                if (this.txtcfRientratoConiuge.Text != this.txtCodiceFiscaleConiuge.Text)
                                {
                                    this.cmbVarCFConiuge.Visible = true;
                                    this.lblVarCFConiuge.Visible = true;
                                }
                                else
                                {
                                    this.cmbVarCFConiuge.Visible = false;
                                    this.lblVarCFConiuge.Visible = false;
                                }
                            }
                            this.chkConiugeDichiarato.Visible = true;
                            this.lblNuovoSoggetto.Visible = false;
                            break;

                    }

                }
            }
        }
        /// <summary>
        /// Sends false to listeners in work state A, T or C and true in every other case.
        /// </summary>
        private void abilitaTastoRimuoviFam()
        {
            bool abilita = true;
            if (DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "A" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "T" || DataPacket.DichiarazioneReddituale.FLAGSTATOLAVORAZIONE == "C")
            {
                abilita = false;
            }
            else if (DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "1")
            {
                abilita = true;
            }
            else if (DataPacket.DichiarazioneReddituale.TIPOCAMPAGNA == "2")
            {
                abilita = true;
            }

            notifyAll(ABILITA_TASTO_RIMUOVI_FAM, abilita);

        }

        /// <summary>
        /// Choosing an entry containing "Non" snaps back to index 0; setting the index raises this
        /// event again, which stops because the placeholder does not contain "Non". No entry in the
        /// list from CaricaTipiVariazione contains it.
        /// </summary>
        private void cmbVarCFConiuge_SelectedIndexChanged(object sender, EventArgs e)
        {
            string item = (string)cmbVarCFConiuge.SelectedItem;
            if (item.Contains("Non"))
                cmbVarCFConiuge.SelectedIndex = 0;
        }

        /// <summary>
        /// Draws each entry at its bounds, grey when it contains "Non" and black otherwise.
        /// </summary>
        private void cmbVarCFConiuge_DrawItem(object sender, DrawItemEventArgs e)
        {

            e.DrawBackground();
            string curItem = ((ComboBox)sender).Items[e.Index].ToString();
            Brush myBrush;
            if (curItem.Contains("Non"))//se contiene la stringa Non la voce è mostrata in grigio
                myBrush = Brushes.Gray;
            else
                myBrush = Brushes.Black;
            e.Graphics.DrawString(curItem, ((Control)sender).Font, myBrush, e.Bounds.X, e.Bounds.Y);

        }

        /// <summary>
        /// Leaves a placeholder plus two variation entries and selects the placeholder; indexes 0
        /// to 2 are what validaMaschera stores in TIPOVARCF and caricaCFVariato reselects.
        /// </summary>
        private void CaricaTipiVariazione()
        {
            this.cmbVarCFConiuge.Items.Clear();
            this.cmbVarCFConiuge.Items.Add("Seleziona un valore");
            this.cmbVarCFConiuge.Items.Add("Variato, ma stesso soggetto");
            this.cmbVarCFConiuge.Items.Add("Variato, ma soggetto diverso");

            this.cmbVarCFConiuge.SelectedIndex = 0;

        }
        /// <summary>
        /// Gives the panel, icon and label of each composite button the same tooltip, so hovering
        /// any part of it shows the text.
        /// </summary>
        private void setToolTipMessage()
        {
            System.Windows.Forms.ToolTip pulsantiTip = new System.Windows.Forms.ToolTip();

            string textAggiungi = "Inserisci gli importi per i redditi";
            pulsantiTip.SetToolTip(panelAggiungiImporto, textAggiungi);
            pulsantiTip.SetToolTip(lblAggiungiImporto, textAggiungi);
            pulsantiTip.SetToolTip(btnInserisciImporti, textAggiungi);

            string textRimuovi = "Azzera l'importo per il reddito selezionato";
            pulsantiTip.SetToolTip(panelRimuoviImporto, textRimuovi);
            pulsantiTip.SetToolTip(lblRimuoviImporto, textRimuovi);
            pulsantiTip.SetToolTip(btnAzzeraImporto, textRimuovi);
        }
    }
}
