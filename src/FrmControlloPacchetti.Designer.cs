namespace DichiarazioniReddituali
{
    partial class frmControlloPacchetti
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se è necessario eliminare le risorse gestite; in caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmControlloPacchetti));
            this.btnSfoglia = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.grpSelezioneFile = new System.Windows.Forms.GroupBox();
            this.btnGenera = new System.Windows.Forms.Button();
            this.btnAcquisisci = new System.Windows.Forms.Button();
            this.grpTestata = new System.Windows.Forms.GroupBox();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCellulare = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPEC = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDenominazione = new System.Windows.Forms.TextBox();
            this.lblDenominazioneFornitore = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.lblNomeFornitore = new System.Windows.Forms.Label();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.lblCognomeForniture = new System.Windows.Forms.Label();
            this.txtCodiceFiscale = new System.Windows.Forms.TextBox();
            this.lblCodiceFiscaleFornitore = new System.Windows.Forms.Label();
            this.txtIndirizzo = new System.Windows.Forms.TextBox();
            this.lblIndirizzo = new System.Windows.Forms.Label();
            this.txtComune = new System.Windows.Forms.TextBox();
            this.lblComune = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmailFornitore = new System.Windows.Forms.Label();
            this.txtCap = new System.Windows.Forms.TextBox();
            this.lblCap = new System.Windows.Forms.Label();
            this.txtProvincia = new System.Windows.Forms.TextBox();
            this.lblProvincia = new System.Windows.Forms.Label();
            this.txtDomiciliazione = new System.Windows.Forms.TextBox();
            this.lblDomiciliazione = new System.Windows.Forms.Label();
            this.txtTipoFornitore = new System.Windows.Forms.TextBox();
            this.lblTipoFornitore = new System.Windows.Forms.Label();
            this.grpRecord = new System.Windows.Forms.GroupBox();
            this.lsvControllati = new System.Windows.Forms.ListView();
            this.columnCheck = new System.Windows.Forms.ColumnHeader("(nessuno)");
            this.columnCampo = new System.Windows.Forms.ColumnHeader();
            this.columnValore = new System.Windows.Forms.ColumnHeader();
            this.mainImageList = new System.Windows.Forms.ImageList(this.components);
            this.prgBarLoad = new System.Windows.Forms.ProgressBar();
            this.lblFiltra = new System.Windows.Forms.Label();
            this.cmbFiltro = new System.Windows.Forms.ComboBox();
            this.grpErrori = new System.Windows.Forms.GroupBox();
            this.lsvErrori = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnCodiceerrore = new System.Windows.Forms.ColumnHeader();
            this.columnDescrizione = new System.Windows.Forms.ColumnHeader();
            this.btnSalva = new System.Windows.Forms.Button();
            this.grpSelezioneFile.SuspendLayout();
            this.grpTestata.SuspendLayout();
            this.grpRecord.SuspendLayout();
            this.grpErrori.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSfoglia
            // 
            this.btnSfoglia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSfoglia.Location = new System.Drawing.Point(797, 21);
            this.btnSfoglia.Margin = new System.Windows.Forms.Padding(4);
            this.btnSfoglia.Name = "btnSfoglia";
            this.btnSfoglia.Size = new System.Drawing.Size(100, 28);
            this.btnSfoglia.TabIndex = 1;
            this.btnSfoglia.Text = "Sfoglia";
            this.btnSfoglia.UseVisualStyleBackColor = true;
            this.btnSfoglia.Click += new System.EventHandler(this.btnSfoglia_Click);
            // 
            // txtFile
            // 
            this.txtFile.AllowDrop = true;
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(8, 23);
            this.txtFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(780, 23);
            this.txtFile.TabIndex = 0;
            // 
            // grpSelezioneFile
            // 
            this.grpSelezioneFile.BackColor = System.Drawing.SystemColors.Window;
            this.grpSelezioneFile.Controls.Add(this.btnGenera);
            this.grpSelezioneFile.Controls.Add(this.btnAcquisisci);
            this.grpSelezioneFile.Controls.Add(this.txtFile);
            this.grpSelezioneFile.Controls.Add(this.btnSfoglia);
            this.grpSelezioneFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSelezioneFile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSelezioneFile.Location = new System.Drawing.Point(0, 0);
            this.grpSelezioneFile.Margin = new System.Windows.Forms.Padding(4);
            this.grpSelezioneFile.Name = "grpSelezioneFile";
            this.grpSelezioneFile.Padding = new System.Windows.Forms.Padding(4);
            this.grpSelezioneFile.Size = new System.Drawing.Size(1123, 54);
            this.grpSelezioneFile.TabIndex = 2;
            this.grpSelezioneFile.TabStop = false;
            this.grpSelezioneFile.Text = "Selezione file";
            // 
            // btnGenera
            // 
            this.btnGenera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenera.Enabled = false;
            this.btnGenera.Location = new System.Drawing.Point(1013, 21);
            this.btnGenera.Margin = new System.Windows.Forms.Padding(4);
            this.btnGenera.Name = "btnGenera";
            this.btnGenera.Size = new System.Drawing.Size(100, 28);
            this.btnGenera.TabIndex = 2;
            this.btnGenera.Text = "Genera";
            this.btnGenera.UseVisualStyleBackColor = true;
            this.btnGenera.Click += new System.EventHandler(this.btnGenera_Click);
            // 
            // btnAcquisisci
            // 
            this.btnAcquisisci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcquisisci.Location = new System.Drawing.Point(905, 21);
            this.btnAcquisisci.Margin = new System.Windows.Forms.Padding(4);
            this.btnAcquisisci.Name = "btnAcquisisci";
            this.btnAcquisisci.Size = new System.Drawing.Size(100, 28);
            this.btnAcquisisci.TabIndex = 2;
            this.btnAcquisisci.Text = "Controlla";
            this.btnAcquisisci.UseVisualStyleBackColor = true;
            this.btnAcquisisci.Click += new System.EventHandler(this.btnAcquisisci_Click);
            // 
            // grpTestata
            // 
            this.grpTestata.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.grpTestata.Controls.Add(this.txtTelefono);
            this.grpTestata.Controls.Add(this.label2);
            this.grpTestata.Controls.Add(this.txtCellulare);
            this.grpTestata.Controls.Add(this.label3);
            this.grpTestata.Controls.Add(this.txtPEC);
            this.grpTestata.Controls.Add(this.label1);
            this.grpTestata.Controls.Add(this.txtDenominazione);
            this.grpTestata.Controls.Add(this.lblDenominazioneFornitore);
            this.grpTestata.Controls.Add(this.txtNome);
            this.grpTestata.Controls.Add(this.lblNomeFornitore);
            this.grpTestata.Controls.Add(this.txtCognome);
            this.grpTestata.Controls.Add(this.lblCognomeForniture);
            this.grpTestata.Controls.Add(this.txtCodiceFiscale);
            this.grpTestata.Controls.Add(this.lblCodiceFiscaleFornitore);
            this.grpTestata.Controls.Add(this.txtIndirizzo);
            this.grpTestata.Controls.Add(this.lblIndirizzo);
            this.grpTestata.Controls.Add(this.txtComune);
            this.grpTestata.Controls.Add(this.lblComune);
            this.grpTestata.Controls.Add(this.txtEmail);
            this.grpTestata.Controls.Add(this.lblEmailFornitore);
            this.grpTestata.Controls.Add(this.txtCap);
            this.grpTestata.Controls.Add(this.lblCap);
            this.grpTestata.Controls.Add(this.txtProvincia);
            this.grpTestata.Controls.Add(this.lblProvincia);
            this.grpTestata.Controls.Add(this.txtDomiciliazione);
            this.grpTestata.Controls.Add(this.lblDomiciliazione);
            this.grpTestata.Controls.Add(this.txtTipoFornitore);
            this.grpTestata.Controls.Add(this.lblTipoFornitore);
            this.grpTestata.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTestata.Location = new System.Drawing.Point(0, 54);
            this.grpTestata.Margin = new System.Windows.Forms.Padding(4);
            this.grpTestata.Name = "grpTestata";
            this.grpTestata.Padding = new System.Windows.Forms.Padding(4);
            this.grpTestata.Size = new System.Drawing.Size(1123, 265);
            this.grpTestata.TabIndex = 3;
            this.grpTestata.TabStop = false;
            this.grpTestata.Text = "Fornitore";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelefono.Location = new System.Drawing.Point(147, 175);
            this.txtTelefono.Margin = new System.Windows.Forms.Padding(4);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.ReadOnly = true;
            this.txtTelefono.Size = new System.Drawing.Size(312, 23);
            this.txtTelefono.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 180);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 16);
            this.label2.TabIndex = 33;
            this.label2.Text = "Telefono";
            // 
            // txtCellulare
            // 
            this.txtCellulare.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellulare.Location = new System.Drawing.Point(692, 175);
            this.txtCellulare.Margin = new System.Windows.Forms.Padding(4);
            this.txtCellulare.Name = "txtCellulare";
            this.txtCellulare.ReadOnly = true;
            this.txtCellulare.Size = new System.Drawing.Size(375, 23);
            this.txtCellulare.TabIndex = 35;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(563, 180);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 16);
            this.label3.TabIndex = 34;
            this.label3.Text = "Cellulare";
            // 
            // txtPEC
            // 
            this.txtPEC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPEC.Location = new System.Drawing.Point(147, 148);
            this.txtPEC.Margin = new System.Windows.Forms.Padding(4);
            this.txtPEC.Name = "txtPEC";
            this.txtPEC.ReadOnly = true;
            this.txtPEC.Size = new System.Drawing.Size(920, 23);
            this.txtPEC.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 153);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 31;
            this.label1.Text = "PEC";
            // 
            // txtDenominazione
            // 
            this.txtDenominazione.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDenominazione.Location = new System.Drawing.Point(147, 94);
            this.txtDenominazione.Margin = new System.Windows.Forms.Padding(4);
            this.txtDenominazione.Name = "txtDenominazione";
            this.txtDenominazione.ReadOnly = true;
            this.txtDenominazione.Size = new System.Drawing.Size(920, 23);
            this.txtDenominazione.TabIndex = 18;
            // 
            // lblDenominazioneFornitore
            // 
            this.lblDenominazioneFornitore.AutoSize = true;
            this.lblDenominazioneFornitore.Location = new System.Drawing.Point(16, 98);
            this.lblDenominazioneFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDenominazioneFornitore.Name = "lblDenominazioneFornitore";
            this.lblDenominazioneFornitore.Size = new System.Drawing.Size(105, 16);
            this.lblDenominazioneFornitore.TabIndex = 17;
            this.lblDenominazioneFornitore.Text = "Denominazione";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(147, 39);
            this.txtNome.Margin = new System.Windows.Forms.Padding(4);
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Size = new System.Drawing.Size(312, 23);
            this.txtNome.TabIndex = 14;
            // 
            // lblNomeFornitore
            // 
            this.lblNomeFornitore.AutoSize = true;
            this.lblNomeFornitore.Location = new System.Drawing.Point(16, 44);
            this.lblNomeFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNomeFornitore.Name = "lblNomeFornitore";
            this.lblNomeFornitore.Size = new System.Drawing.Size(49, 16);
            this.lblNomeFornitore.TabIndex = 0;
            this.lblNomeFornitore.Text = "Nome ";
            // 
            // txtCognome
            // 
            this.txtCognome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCognome.Location = new System.Drawing.Point(692, 39);
            this.txtCognome.Margin = new System.Windows.Forms.Padding(4);
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.ReadOnly = true;
            this.txtCognome.Size = new System.Drawing.Size(375, 23);
            this.txtCognome.TabIndex = 11;
            // 
            // lblCognomeForniture
            // 
            this.lblCognomeForniture.AutoSize = true;
            this.lblCognomeForniture.Location = new System.Drawing.Point(563, 44);
            this.lblCognomeForniture.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCognomeForniture.Name = "lblCognomeForniture";
            this.lblCognomeForniture.Size = new System.Drawing.Size(73, 16);
            this.lblCognomeForniture.TabIndex = 10;
            this.lblCognomeForniture.Text = "Cognome ";
            // 
            // txtCodiceFiscale
            // 
            this.txtCodiceFiscale.Location = new System.Drawing.Point(147, 12);
            this.txtCodiceFiscale.Margin = new System.Windows.Forms.Padding(4);
            this.txtCodiceFiscale.Name = "txtCodiceFiscale";
            this.txtCodiceFiscale.ReadOnly = true;
            this.txtCodiceFiscale.Size = new System.Drawing.Size(312, 23);
            this.txtCodiceFiscale.TabIndex = 7;
            // 
            // lblCodiceFiscaleFornitore
            // 
            this.lblCodiceFiscaleFornitore.AutoSize = true;
            this.lblCodiceFiscaleFornitore.Location = new System.Drawing.Point(16, 17);
            this.lblCodiceFiscaleFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCodiceFiscaleFornitore.Name = "lblCodiceFiscaleFornitore";
            this.lblCodiceFiscaleFornitore.Size = new System.Drawing.Size(99, 16);
            this.lblCodiceFiscaleFornitore.TabIndex = 6;
            this.lblCodiceFiscaleFornitore.Text = "Codice fiscale";
            // 
            // txtIndirizzo
            // 
            this.txtIndirizzo.Location = new System.Drawing.Point(147, 229);
            this.txtIndirizzo.Margin = new System.Windows.Forms.Padding(4);
            this.txtIndirizzo.Name = "txtIndirizzo";
            this.txtIndirizzo.ReadOnly = true;
            this.txtIndirizzo.Size = new System.Drawing.Size(608, 23);
            this.txtIndirizzo.TabIndex = 28;
            // 
            // lblIndirizzo
            // 
            this.lblIndirizzo.AutoSize = true;
            this.lblIndirizzo.Location = new System.Drawing.Point(16, 234);
            this.lblIndirizzo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIndirizzo.Name = "lblIndirizzo";
            this.lblIndirizzo.Size = new System.Drawing.Size(62, 16);
            this.lblIndirizzo.TabIndex = 27;
            this.lblIndirizzo.Text = "Indirizzo";
            // 
            // txtComune
            // 
            this.txtComune.Location = new System.Drawing.Point(147, 202);
            this.txtComune.Margin = new System.Windows.Forms.Padding(4);
            this.txtComune.Name = "txtComune";
            this.txtComune.ReadOnly = true;
            this.txtComune.Size = new System.Drawing.Size(608, 23);
            this.txtComune.TabIndex = 24;
            // 
            // lblComune
            // 
            this.lblComune.AutoSize = true;
            this.lblComune.Location = new System.Drawing.Point(16, 207);
            this.lblComune.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblComune.Name = "lblComune";
            this.lblComune.Size = new System.Drawing.Size(47, 16);
            this.lblComune.TabIndex = 23;
            this.lblComune.Text = "Luogo";
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmail.Location = new System.Drawing.Point(147, 121);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(920, 23);
            this.txtEmail.TabIndex = 22;
            // 
            // lblEmailFornitore
            // 
            this.lblEmailFornitore.AutoSize = true;
            this.lblEmailFornitore.Location = new System.Drawing.Point(16, 126);
            this.lblEmailFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmailFornitore.Name = "lblEmailFornitore";
            this.lblEmailFornitore.Size = new System.Drawing.Size(46, 16);
            this.lblEmailFornitore.TabIndex = 21;
            this.lblEmailFornitore.Text = "Email ";
            // 
            // txtCap
            // 
            this.txtCap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCap.Location = new System.Drawing.Point(851, 229);
            this.txtCap.Margin = new System.Windows.Forms.Padding(4);
            this.txtCap.Name = "txtCap";
            this.txtCap.ReadOnly = true;
            this.txtCap.Size = new System.Drawing.Size(216, 23);
            this.txtCap.TabIndex = 30;
            // 
            // lblCap
            // 
            this.lblCap.AutoSize = true;
            this.lblCap.Location = new System.Drawing.Point(775, 234);
            this.lblCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(33, 16);
            this.lblCap.TabIndex = 29;
            this.lblCap.Text = "Cap";
            // 
            // txtProvincia
            // 
            this.txtProvincia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProvincia.Location = new System.Drawing.Point(851, 202);
            this.txtProvincia.Margin = new System.Windows.Forms.Padding(4);
            this.txtProvincia.Name = "txtProvincia";
            this.txtProvincia.ReadOnly = true;
            this.txtProvincia.Size = new System.Drawing.Size(216, 23);
            this.txtProvincia.TabIndex = 26;
            // 
            // lblProvincia
            // 
            this.lblProvincia.AutoSize = true;
            this.lblProvincia.Location = new System.Drawing.Point(775, 207);
            this.lblProvincia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProvincia.Name = "lblProvincia";
            this.lblProvincia.Size = new System.Drawing.Size(67, 16);
            this.lblProvincia.TabIndex = 25;
            this.lblProvincia.Text = "Provincia";
            // 
            // txtDomiciliazione
            // 
            this.txtDomiciliazione.Location = new System.Drawing.Point(147, 66);
            this.txtDomiciliazione.Margin = new System.Windows.Forms.Padding(4);
            this.txtDomiciliazione.Name = "txtDomiciliazione";
            this.txtDomiciliazione.ReadOnly = true;
            this.txtDomiciliazione.Size = new System.Drawing.Size(312, 23);
            this.txtDomiciliazione.TabIndex = 20;
            // 
            // lblDomiciliazione
            // 
            this.lblDomiciliazione.AutoSize = true;
            this.lblDomiciliazione.Location = new System.Drawing.Point(16, 71);
            this.lblDomiciliazione.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDomiciliazione.Name = "lblDomiciliazione";
            this.lblDomiciliazione.Size = new System.Drawing.Size(98, 16);
            this.lblDomiciliazione.TabIndex = 19;
            this.lblDomiciliazione.Text = "Domiciliazione";
            // 
            // txtTipoFornitore
            // 
            this.txtTipoFornitore.Location = new System.Drawing.Point(692, 12);
            this.txtTipoFornitore.Margin = new System.Windows.Forms.Padding(4);
            this.txtTipoFornitore.Name = "txtTipoFornitore";
            this.txtTipoFornitore.ReadOnly = true;
            this.txtTipoFornitore.Size = new System.Drawing.Size(375, 23);
            this.txtTipoFornitore.TabIndex = 16;
            // 
            // lblTipoFornitore
            // 
            this.lblTipoFornitore.AutoSize = true;
            this.lblTipoFornitore.Location = new System.Drawing.Point(563, 17);
            this.lblTipoFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoFornitore.Name = "lblTipoFornitore";
            this.lblTipoFornitore.Size = new System.Drawing.Size(97, 16);
            this.lblTipoFornitore.TabIndex = 15;
            this.lblTipoFornitore.Text = "Tipo fornitore";
            // 
            // grpRecord
            // 
            this.grpRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRecord.Controls.Add(this.lsvControllati);
            this.grpRecord.Location = new System.Drawing.Point(0, 351);
            this.grpRecord.Margin = new System.Windows.Forms.Padding(4);
            this.grpRecord.Name = "grpRecord";
            this.grpRecord.Padding = new System.Windows.Forms.Padding(4);
            this.grpRecord.Size = new System.Drawing.Size(1123, 142);
            this.grpRecord.TabIndex = 4;
            this.grpRecord.TabStop = false;
            this.grpRecord.Text = "Record";
            // 
            // lsvControllati
            // 
            this.lsvControllati.BackColor = System.Drawing.Color.White;
            this.lsvControllati.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvControllati.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheck,
            this.columnCampo,
            this.columnValore});
            this.lsvControllati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvControllati.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvControllati.FullRowSelect = true;
            this.lsvControllati.GridLines = true;
            this.lsvControllati.HideSelection = false;
            this.lsvControllati.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lsvControllati.Location = new System.Drawing.Point(4, 20);
            this.lsvControllati.Margin = new System.Windows.Forms.Padding(4);
            this.lsvControllati.Name = "lsvControllati";
            this.lsvControllati.Size = new System.Drawing.Size(1115, 118);
            this.lsvControllati.SmallImageList = this.mainImageList;
            this.lsvControllati.StateImageList = this.mainImageList;
            this.lsvControllati.TabIndex = 6;
            this.lsvControllati.UseCompatibleStateImageBehavior = false;
            this.lsvControllati.View = System.Windows.Forms.View.Details;
            this.lsvControllati.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lsvControllati_ItemSelectionChanged);
            // 
            // columnCheck
            // 
            this.columnCheck.Text = "Valida";
            this.columnCheck.Width = 65;
            // 
            // columnCampo
            // 
            this.columnCampo.Text = "Matricola";
            this.columnCampo.Width = 546;
            // 
            // columnValore
            // 
            this.columnValore.Text = "Numero errori";
            this.columnValore.Width = 220;
            // 
            // mainImageList
            // 
            this.mainImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainImageList.ImageStream")));
            this.mainImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mainImageList.Images.SetKeyName(0, "SemaforoVerde.png");
            this.mainImageList.Images.SetKeyName(1, "SemaforoRosso.png");
            // 
            // prgBarLoad
            // 
            this.prgBarLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prgBarLoad.Location = new System.Drawing.Point(247, 325);
            this.prgBarLoad.Margin = new System.Windows.Forms.Padding(4);
            this.prgBarLoad.Name = "prgBarLoad";
            this.prgBarLoad.Size = new System.Drawing.Size(703, 28);
            this.prgBarLoad.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgBarLoad.TabIndex = 3;
            this.prgBarLoad.Visible = false;
            this.prgBarLoad.Click += new System.EventHandler(this.prgBarLoad_Click);
            // 
            // lblFiltra
            // 
            this.lblFiltra.AutoSize = true;
            this.lblFiltra.Location = new System.Drawing.Point(9, 331);
            this.lblFiltra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFiltra.Name = "lblFiltra";
            this.lblFiltra.Size = new System.Drawing.Size(41, 16);
            this.lblFiltra.TabIndex = 2;
            this.lblFiltra.Text = "Filtra";
            this.lblFiltra.Visible = false;
            // 
            // cmbFiltro
            // 
            this.cmbFiltro.Enabled = false;
            this.cmbFiltro.FormattingEnabled = true;
            this.cmbFiltro.Items.AddRange(new object[] {
            "Tutti",
            "Solo Errati"});
            this.cmbFiltro.Location = new System.Drawing.Point(56, 327);
            this.cmbFiltro.Margin = new System.Windows.Forms.Padding(4);
            this.cmbFiltro.Name = "cmbFiltro";
            this.cmbFiltro.Size = new System.Drawing.Size(135, 24);
            this.cmbFiltro.TabIndex = 1;
            this.cmbFiltro.Visible = false;
            this.cmbFiltro.SelectedIndexChanged += new System.EventHandler(this.cmbFiltro_SelectedIndexChanged);
            // 
            // grpErrori
            // 
            this.grpErrori.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpErrori.Controls.Add(this.lsvErrori);
            this.grpErrori.Location = new System.Drawing.Point(0, 497);
            this.grpErrori.Margin = new System.Windows.Forms.Padding(4);
            this.grpErrori.Name = "grpErrori";
            this.grpErrori.Padding = new System.Windows.Forms.Padding(4);
            this.grpErrori.Size = new System.Drawing.Size(1123, 157);
            this.grpErrori.TabIndex = 5;
            this.grpErrori.TabStop = false;
            this.grpErrori.Text = "Errori";
            // 
            // lsvErrori
            // 
            this.lsvErrori.BackColor = System.Drawing.Color.White;
            this.lsvErrori.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvErrori.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnCodiceerrore,
            this.columnDescrizione});
            this.lsvErrori.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvErrori.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvErrori.FullRowSelect = true;
            this.lsvErrori.GridLines = true;
            this.lsvErrori.Location = new System.Drawing.Point(4, 20);
            this.lsvErrori.Margin = new System.Windows.Forms.Padding(4);
            this.lsvErrori.Name = "lsvErrori";
            this.lsvErrori.Size = new System.Drawing.Size(1115, 133);
            this.lsvErrori.TabIndex = 6;
            this.lsvErrori.UseCompatibleStateImageBehavior = false;
            this.lsvErrori.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 4;
            // 
            // columnCodiceerrore
            // 
            this.columnCodiceerrore.Text = "Codice";
            this.columnCodiceerrore.Width = 64;
            // 
            // columnDescrizione
            // 
            this.columnDescrizione.Text = "Descrizione";
            this.columnDescrizione.Width = 762;
            // 
            // btnSalva
            // 
            this.btnSalva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalva.Enabled = false;
            this.btnSalva.Location = new System.Drawing.Point(973, 325);
            this.btnSalva.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(137, 28);
            this.btnSalva.TabIndex = 41;
            this.btnSalva.Text = "Salva Lista Errori";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click_1);
            // 
            // frmControlloPacchetti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(1123, 662);
            this.Controls.Add(this.lblFiltra);
            this.Controls.Add(this.btnSalva);
            this.Controls.Add(this.prgBarLoad);
            this.Controls.Add(this.grpErrori);
            this.Controls.Add(this.grpRecord);
            this.Controls.Add(this.grpTestata);
            this.Controls.Add(this.cmbFiltro);
            this.Controls.Add(this.grpSelezioneFile);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1128, 700);
            this.Name = "frmControlloPacchetti";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Controlla file";
            this.Load += new System.EventHandler(this.frmControlloPacchetti_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmControlloPacchetti_FormClosed);
            this.grpSelezioneFile.ResumeLayout(false);
            this.grpSelezioneFile.PerformLayout();
            this.grpTestata.ResumeLayout(false);
            this.grpTestata.PerformLayout();
            this.grpRecord.ResumeLayout(false);
            this.grpErrori.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSfoglia;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.GroupBox grpSelezioneFile;
        private System.Windows.Forms.Button btnAcquisisci;
        private System.Windows.Forms.GroupBox grpTestata;
        private System.Windows.Forms.TextBox txtCodiceFiscale;
        private System.Windows.Forms.Label lblCodiceFiscaleFornitore;
        private System.Windows.Forms.TextBox txtTipoFornitore;
        private System.Windows.Forms.Label lblTipoFornitore;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label lblNomeFornitore;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.Label lblCognomeForniture;
        private System.Windows.Forms.TextBox txtDenominazione;
        private System.Windows.Forms.Label lblDenominazioneFornitore;
        private System.Windows.Forms.TextBox txtComune;
        private System.Windows.Forms.Label lblComune;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmailFornitore;
        private System.Windows.Forms.TextBox txtDomiciliazione;
        private System.Windows.Forms.Label lblDomiciliazione;
        private System.Windows.Forms.TextBox txtProvincia;
        private System.Windows.Forms.Label lblProvincia;
        private System.Windows.Forms.TextBox txtIndirizzo;
        private System.Windows.Forms.Label lblIndirizzo;
        private System.Windows.Forms.TextBox txtCap;
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.GroupBox grpRecord;
        private System.Windows.Forms.GroupBox grpErrori;
        private System.Windows.Forms.Button btnGenera;
        private System.Windows.Forms.Label lblFiltra;
        private System.Windows.Forms.ComboBox cmbFiltro;
        private System.Windows.Forms.ProgressBar prgBarLoad;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.ListView lsvErrori;
        private System.Windows.Forms.ColumnHeader columnCodiceerrore;
        private System.Windows.Forms.ListView lsvControllati;
        private System.Windows.Forms.ColumnHeader columnCheck;
        private System.Windows.Forms.ColumnHeader columnCampo;
        private System.Windows.Forms.ColumnHeader columnValore;
        private System.Windows.Forms.ImageList mainImageList;
        private System.Windows.Forms.ColumnHeader columnDescrizione;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCellulare;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPEC;
        private System.Windows.Forms.Label label1;
    }
}
