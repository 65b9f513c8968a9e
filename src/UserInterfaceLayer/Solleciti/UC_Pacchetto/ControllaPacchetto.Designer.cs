namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    partial class ControllaPacchetto
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControllaPacchetto));
            this.mainImageList = new System.Windows.Forms.ImageList(this.components);
            this.grpTestata = new System.Windows.Forms.GroupBox();
            this.lblDich = new System.Windows.Forms.Label();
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
            this.prgBarLoad = new System.Windows.Forms.ProgressBar();
            this.btnSalva = new System.Windows.Forms.Button();
            this.panelBase = new System.Windows.Forms.Panel();
            this.panelListeDicControllo = new System.Windows.Forms.Panel();
            this.tabListeDicControllo = new System.Windows.Forms.TabControl();
            this.tabElencoErroriPacchetti = new System.Windows.Forms.TabPage();
            this.panelGruppiErrateControllo = new System.Windows.Forms.Panel();
            this.grpRecord = new System.Windows.Forms.GroupBox();
            this.lsvControllati = new System.Windows.Forms.ListView();
            this.Matricola = new System.Windows.Forms.ColumnHeader();
            this.CF = new System.Windows.Forms.ColumnHeader();
            this.Nome = new System.Windows.Forms.ColumnHeader();
            this.Cognome = new System.Windows.Forms.ColumnHeader();
            this.DataPresentazione = new System.Windows.Forms.ColumnHeader();
            this.columnValore = new System.Windows.Forms.ColumnHeader();
            this.grpErrori = new System.Windows.Forms.GroupBox();
            this.lsvErrori = new System.Windows.Forms.ListView();
            this.columnCodiceerrore = new System.Windows.Forms.ColumnHeader();
            this.columnDescrizione = new System.Windows.Forms.ColumnHeader();
            this.tabDicValideControllo = new System.Windows.Forms.TabPage();
            this.pnl_warning = new System.Windows.Forms.GroupBox();
            this.lstWarning = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.listDicValideControllo = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tabFornitore = new System.Windows.Forms.TabPage();
            this.panelFornitoreControllo = new System.Windows.Forms.Panel();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.lblTotDicValideValue = new System.Windows.Forms.Label();
            this.lblTotDicValue = new System.Windows.Forms.Label();
            this.lblTotDicErrateValue = new System.Windows.Forms.Label();
            this.lblTotaleDicValide = new System.Windows.Forms.Label();
            this.lblTotaleDicErrate = new System.Windows.Forms.Label();
            this.lblDicTotali = new System.Windows.Forms.Label();
            this.panelFiltraControllo = new System.Windows.Forms.Panel();
            this.panelHeaderControlla = new System.Windows.Forms.Panel();
            this.grpSelezioneFile = new System.Windows.Forms.GroupBox();
            this.btnGenera = new System.Windows.Forms.Button();
            this.btnAcquisisci = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnSfoglia = new System.Windows.Forms.Button();
            this.grpTestata.SuspendLayout();
            this.panelBase.SuspendLayout();
            this.panelListeDicControllo.SuspendLayout();
            this.tabListeDicControllo.SuspendLayout();
            this.tabElencoErroriPacchetti.SuspendLayout();
            this.panelGruppiErrateControllo.SuspendLayout();
            this.grpRecord.SuspendLayout();
            this.grpErrori.SuspendLayout();
            this.tabDicValideControllo.SuspendLayout();
            this.pnl_warning.SuspendLayout();
            this.tabFornitore.SuspendLayout();
            this.panelFornitoreControllo.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.panelFiltraControllo.SuspendLayout();
            this.panelHeaderControlla.SuspendLayout();
            this.grpSelezioneFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainImageList
            // 
            this.mainImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainImageList.ImageStream")));
            this.mainImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mainImageList.Images.SetKeyName(0, "SemaforoVerde.png");
            this.mainImageList.Images.SetKeyName(1, "SemaforoRosso.png");
            this.mainImageList.Images.SetKeyName(2, "ico_alert.jpg");
            this.mainImageList.Images.SetKeyName(3, "16_ok.jpg");
            // 
            // grpTestata
            // 
            this.grpTestata.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.grpTestata.Controls.Add(this.lblDich);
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
            this.grpTestata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTestata.Location = new System.Drawing.Point(0, 0);
            this.grpTestata.Margin = new System.Windows.Forms.Padding(4);
            this.grpTestata.Name = "grpTestata";
            this.grpTestata.Padding = new System.Windows.Forms.Padding(4);
            this.grpTestata.Size = new System.Drawing.Size(1453, 423);
            this.grpTestata.TabIndex = 4;
            this.grpTestata.TabStop = false;
            this.grpTestata.Text = "Fornitore";
            // 
            // lblDich
            // 
            this.lblDich.AutoSize = true;
            this.lblDich.Location = new System.Drawing.Point(922, 15);
            this.lblDich.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDich.Name = "lblDich";
            this.lblDich.Size = new System.Drawing.Size(53, 17);
            this.lblDich.TabIndex = 37;
            this.lblDich.Text = "lblDich";
            this.lblDich.Visible = false;
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(147, 175);
            this.txtTelefono.Margin = new System.Windows.Forms.Padding(4);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.ReadOnly = true;
            this.txtTelefono.Size = new System.Drawing.Size(312, 24);
            this.txtTelefono.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 180);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 33;
            this.label2.Text = "Telefono";
            // 
            // txtCellulare
            // 
            this.txtCellulare.Location = new System.Drawing.Point(602, 175);
            this.txtCellulare.Margin = new System.Windows.Forms.Padding(4);
            this.txtCellulare.Name = "txtCellulare";
            this.txtCellulare.ReadOnly = true;
            this.txtCellulare.Size = new System.Drawing.Size(312, 24);
            this.txtCellulare.TabIndex = 35;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(490, 178);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 17);
            this.label3.TabIndex = 34;
            this.label3.Text = "Cellulare";
            // 
            // txtPEC
            // 
            this.txtPEC.Location = new System.Drawing.Point(147, 148);
            this.txtPEC.Margin = new System.Windows.Forms.Padding(4);
            this.txtPEC.Name = "txtPEC";
            this.txtPEC.ReadOnly = true;
            this.txtPEC.Size = new System.Drawing.Size(767, 24);
            this.txtPEC.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 153);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 17);
            this.label1.TabIndex = 31;
            this.label1.Text = "PEC";
            // 
            // txtDenominazione
            // 
            this.txtDenominazione.Location = new System.Drawing.Point(147, 94);
            this.txtDenominazione.Margin = new System.Windows.Forms.Padding(4);
            this.txtDenominazione.Name = "txtDenominazione";
            this.txtDenominazione.ReadOnly = true;
            this.txtDenominazione.Size = new System.Drawing.Size(767, 24);
            this.txtDenominazione.TabIndex = 18;
            // 
            // lblDenominazioneFornitore
            // 
            this.lblDenominazioneFornitore.AutoSize = true;
            this.lblDenominazioneFornitore.Location = new System.Drawing.Point(16, 98);
            this.lblDenominazioneFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDenominazioneFornitore.Name = "lblDenominazioneFornitore";
            this.lblDenominazioneFornitore.Size = new System.Drawing.Size(115, 17);
            this.lblDenominazioneFornitore.TabIndex = 17;
            this.lblDenominazioneFornitore.Text = "Denominazione";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(147, 39);
            this.txtNome.Margin = new System.Windows.Forms.Padding(4);
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Size = new System.Drawing.Size(312, 24);
            this.txtNome.TabIndex = 14;
            // 
            // lblNomeFornitore
            // 
            this.lblNomeFornitore.AutoSize = true;
            this.lblNomeFornitore.Location = new System.Drawing.Point(16, 44);
            this.lblNomeFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNomeFornitore.Name = "lblNomeFornitore";
            this.lblNomeFornitore.Size = new System.Drawing.Size(53, 17);
            this.lblNomeFornitore.TabIndex = 0;
            this.lblNomeFornitore.Text = "Nome ";
            // 
            // txtCognome
            // 
            this.txtCognome.Location = new System.Drawing.Point(602, 39);
            this.txtCognome.Margin = new System.Windows.Forms.Padding(4);
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.ReadOnly = true;
            this.txtCognome.Size = new System.Drawing.Size(312, 24);
            this.txtCognome.TabIndex = 11;
            // 
            // lblCognomeForniture
            // 
            this.lblCognomeForniture.AutoSize = true;
            this.lblCognomeForniture.Location = new System.Drawing.Point(490, 44);
            this.lblCognomeForniture.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCognomeForniture.Name = "lblCognomeForniture";
            this.lblCognomeForniture.Size = new System.Drawing.Size(80, 17);
            this.lblCognomeForniture.TabIndex = 10;
            this.lblCognomeForniture.Text = "Cognome ";
            // 
            // txtCodiceFiscale
            // 
            this.txtCodiceFiscale.Location = new System.Drawing.Point(147, 12);
            this.txtCodiceFiscale.Margin = new System.Windows.Forms.Padding(4);
            this.txtCodiceFiscale.Name = "txtCodiceFiscale";
            this.txtCodiceFiscale.ReadOnly = true;
            this.txtCodiceFiscale.Size = new System.Drawing.Size(312, 24);
            this.txtCodiceFiscale.TabIndex = 7;
            // 
            // lblCodiceFiscaleFornitore
            // 
            this.lblCodiceFiscaleFornitore.AutoSize = true;
            this.lblCodiceFiscaleFornitore.Location = new System.Drawing.Point(16, 17);
            this.lblCodiceFiscaleFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCodiceFiscaleFornitore.Name = "lblCodiceFiscaleFornitore";
            this.lblCodiceFiscaleFornitore.Size = new System.Drawing.Size(101, 17);
            this.lblCodiceFiscaleFornitore.TabIndex = 6;
            this.lblCodiceFiscaleFornitore.Text = "Codice fiscale";
            // 
            // txtIndirizzo
            // 
            this.txtIndirizzo.Location = new System.Drawing.Point(147, 231);
            this.txtIndirizzo.Margin = new System.Windows.Forms.Padding(4);
            this.txtIndirizzo.Name = "txtIndirizzo";
            this.txtIndirizzo.ReadOnly = true;
            this.txtIndirizzo.Size = new System.Drawing.Size(608, 24);
            this.txtIndirizzo.TabIndex = 28;
            // 
            // lblIndirizzo
            // 
            this.lblIndirizzo.AutoSize = true;
            this.lblIndirizzo.Location = new System.Drawing.Point(16, 234);
            this.lblIndirizzo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIndirizzo.Name = "lblIndirizzo";
            this.lblIndirizzo.Size = new System.Drawing.Size(68, 17);
            this.lblIndirizzo.TabIndex = 27;
            this.lblIndirizzo.Text = "Indirizzo";
            // 
            // txtComune
            // 
            this.txtComune.Location = new System.Drawing.Point(147, 203);
            this.txtComune.Margin = new System.Windows.Forms.Padding(4);
            this.txtComune.Name = "txtComune";
            this.txtComune.ReadOnly = true;
            this.txtComune.Size = new System.Drawing.Size(608, 24);
            this.txtComune.TabIndex = 24;
            // 
            // lblComune
            // 
            this.lblComune.AutoSize = true;
            this.lblComune.Location = new System.Drawing.Point(16, 207);
            this.lblComune.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblComune.Name = "lblComune";
            this.lblComune.Size = new System.Drawing.Size(52, 17);
            this.lblComune.TabIndex = 23;
            this.lblComune.Text = "Luogo";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(147, 121);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(767, 24);
            this.txtEmail.TabIndex = 22;
            // 
            // lblEmailFornitore
            // 
            this.lblEmailFornitore.AutoSize = true;
            this.lblEmailFornitore.Location = new System.Drawing.Point(16, 126);
            this.lblEmailFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmailFornitore.Name = "lblEmailFornitore";
            this.lblEmailFornitore.Size = new System.Drawing.Size(49, 17);
            this.lblEmailFornitore.TabIndex = 21;
            this.lblEmailFornitore.Text = "Email ";
            // 
            // txtCap
            // 
            this.txtCap.Location = new System.Drawing.Point(602, 259);
            this.txtCap.Margin = new System.Windows.Forms.Padding(4);
            this.txtCap.Name = "txtCap";
            this.txtCap.ReadOnly = true;
            this.txtCap.Size = new System.Drawing.Size(153, 24);
            this.txtCap.TabIndex = 30;
            // 
            // lblCap
            // 
            this.lblCap.AutoSize = true;
            this.lblCap.Location = new System.Drawing.Point(490, 262);
            this.lblCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(35, 17);
            this.lblCap.TabIndex = 29;
            this.lblCap.Text = "Cap";
            // 
            // txtProvincia
            // 
            this.txtProvincia.Location = new System.Drawing.Point(147, 259);
            this.txtProvincia.Margin = new System.Windows.Forms.Padding(4);
            this.txtProvincia.Name = "txtProvincia";
            this.txtProvincia.ReadOnly = true;
            this.txtProvincia.Size = new System.Drawing.Size(312, 24);
            this.txtProvincia.TabIndex = 26;
            // 
            // lblProvincia
            // 
            this.lblProvincia.AutoSize = true;
            this.lblProvincia.Location = new System.Drawing.Point(16, 264);
            this.lblProvincia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProvincia.Name = "lblProvincia";
            this.lblProvincia.Size = new System.Drawing.Size(69, 17);
            this.lblProvincia.TabIndex = 25;
            this.lblProvincia.Text = "Provincia";
            // 
            // txtDomiciliazione
            // 
            this.txtDomiciliazione.Location = new System.Drawing.Point(147, 66);
            this.txtDomiciliazione.Margin = new System.Windows.Forms.Padding(4);
            this.txtDomiciliazione.Name = "txtDomiciliazione";
            this.txtDomiciliazione.ReadOnly = true;
            this.txtDomiciliazione.Size = new System.Drawing.Size(312, 24);
            this.txtDomiciliazione.TabIndex = 20;
            // 
            // lblDomiciliazione
            // 
            this.lblDomiciliazione.AutoSize = true;
            this.lblDomiciliazione.Location = new System.Drawing.Point(16, 71);
            this.lblDomiciliazione.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDomiciliazione.Name = "lblDomiciliazione";
            this.lblDomiciliazione.Size = new System.Drawing.Size(105, 17);
            this.lblDomiciliazione.TabIndex = 19;
            this.lblDomiciliazione.Text = "Domiciliazione";
            // 
            // txtTipoFornitore
            // 
            this.txtTipoFornitore.Location = new System.Drawing.Point(602, 12);
            this.txtTipoFornitore.Margin = new System.Windows.Forms.Padding(4);
            this.txtTipoFornitore.Name = "txtTipoFornitore";
            this.txtTipoFornitore.ReadOnly = true;
            this.txtTipoFornitore.Size = new System.Drawing.Size(312, 24);
            this.txtTipoFornitore.TabIndex = 16;
            // 
            // lblTipoFornitore
            // 
            this.lblTipoFornitore.AutoSize = true;
            this.lblTipoFornitore.Location = new System.Drawing.Point(490, 15);
            this.lblTipoFornitore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoFornitore.Name = "lblTipoFornitore";
            this.lblTipoFornitore.Size = new System.Drawing.Size(104, 17);
            this.lblTipoFornitore.TabIndex = 15;
            this.lblTipoFornitore.Text = "Tipo fornitore";
            // 
            // prgBarLoad
            // 
            this.prgBarLoad.Location = new System.Drawing.Point(19, 14);
            this.prgBarLoad.Margin = new System.Windows.Forms.Padding(4);
            this.prgBarLoad.Name = "prgBarLoad";
            this.prgBarLoad.Size = new System.Drawing.Size(736, 28);
            this.prgBarLoad.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgBarLoad.TabIndex = 44;
            this.prgBarLoad.Click += new System.EventHandler(this.prgBarLoad_Click);
            // 
            // btnSalva
            // 
            this.btnSalva.Enabled = false;
            this.btnSalva.Location = new System.Drawing.Point(763, 14);
            this.btnSalva.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(195, 28);
            this.btnSalva.TabIndex = 45;
            this.btnSalva.Text = "Salva Elenco Dichiarazioni";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.panelListeDicControllo);
            this.panelBase.Controls.Add(this.panelFooter);
            this.panelBase.Controls.Add(this.panelFiltraControllo);
            this.panelBase.Controls.Add(this.panelHeaderControlla);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(1467, 667);
            this.panelBase.TabIndex = 1;
            // 
            // panelListeDicControllo
            // 
            this.panelListeDicControllo.Controls.Add(this.tabListeDicControllo);
            this.panelListeDicControllo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListeDicControllo.Location = new System.Drawing.Point(0, 108);
            this.panelListeDicControllo.Name = "panelListeDicControllo";
            this.panelListeDicControllo.Size = new System.Drawing.Size(1467, 458);
            this.panelListeDicControllo.TabIndex = 48;
            // 
            // tabListeDicControllo
            // 
            this.tabListeDicControllo.Controls.Add(this.tabElencoErroriPacchetti);
            this.tabListeDicControllo.Controls.Add(this.tabDicValideControllo);
            this.tabListeDicControllo.Controls.Add(this.tabFornitore);
            this.tabListeDicControllo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabListeDicControllo.Location = new System.Drawing.Point(0, 0);
            this.tabListeDicControllo.Name = "tabListeDicControllo";
            this.tabListeDicControllo.SelectedIndex = 0;
            this.tabListeDicControllo.Size = new System.Drawing.Size(1467, 458);
            this.tabListeDicControllo.TabIndex = 0;
            // 
            // tabElencoErroriPacchetti
            // 
            this.tabElencoErroriPacchetti.Controls.Add(this.panelGruppiErrateControllo);
            this.tabElencoErroriPacchetti.Location = new System.Drawing.Point(4, 25);
            this.tabElencoErroriPacchetti.Name = "tabElencoErroriPacchetti";
            this.tabElencoErroriPacchetti.Padding = new System.Windows.Forms.Padding(3);
            this.tabElencoErroriPacchetti.Size = new System.Drawing.Size(1459, 429);
            this.tabElencoErroriPacchetti.TabIndex = 0;
            this.tabElencoErroriPacchetti.Text = "Dichiarazioni Errate";
            this.tabElencoErroriPacchetti.UseVisualStyleBackColor = true;
            // 
            // panelGruppiErrateControllo
            // 
            this.panelGruppiErrateControllo.Controls.Add(this.grpRecord);
            this.panelGruppiErrateControllo.Controls.Add(this.grpErrori);
            this.panelGruppiErrateControllo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGruppiErrateControllo.Location = new System.Drawing.Point(3, 3);
            this.panelGruppiErrateControllo.Name = "panelGruppiErrateControllo";
            this.panelGruppiErrateControllo.Size = new System.Drawing.Size(1453, 423);
            this.panelGruppiErrateControllo.TabIndex = 0;
            // 
            // grpRecord
            // 
            this.grpRecord.Controls.Add(this.lsvControllati);
            this.grpRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRecord.Location = new System.Drawing.Point(0, 0);
            this.grpRecord.Margin = new System.Windows.Forms.Padding(4);
            this.grpRecord.Name = "grpRecord";
            this.grpRecord.Padding = new System.Windows.Forms.Padding(4);
            this.grpRecord.Size = new System.Drawing.Size(1453, 243);
            this.grpRecord.TabIndex = 49;
            this.grpRecord.TabStop = false;
            this.grpRecord.Text = "Dichiarazioni";
            // 
            // lsvControllati
            // 
            this.lsvControllati.BackColor = System.Drawing.Color.White;
            this.lsvControllati.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvControllati.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Matricola,
            this.CF,
            this.Nome,
            this.Cognome,
            this.DataPresentazione,
            this.columnValore});
            this.lsvControllati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvControllati.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvControllati.FullRowSelect = true;
            this.lsvControllati.GridLines = true;
            this.lsvControllati.HideSelection = false;
            this.lsvControllati.Location = new System.Drawing.Point(4, 21);
            this.lsvControllati.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lsvControllati.MultiSelect = false;
            this.lsvControllati.Name = "lsvControllati";
            this.lsvControllati.Size = new System.Drawing.Size(1445, 218);
            this.lsvControllati.TabIndex = 64;
            this.lsvControllati.UseCompatibleStateImageBehavior = false;
            this.lsvControllati.View = System.Windows.Forms.View.Details;
            this.lsvControllati.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsvControllati_MouseClick);
            // 
            // Matricola
            // 
            this.Matricola.Text = "Matricola";
            this.Matricola.Width = 225;
            // 
            // CF
            // 
            this.CF.Text = "CF/ PI Dichiarante";
            this.CF.Width = 199;
            // 
            // Nome
            // 
            this.Nome.Text = "Nome Dichiarante";
            this.Nome.Width = 155;
            // 
            // Cognome
            // 
            this.Cognome.Text = "Cognome Dichiarante";
            this.Cognome.Width = 168;
            // 
            // DataPresentazione
            // 
            this.DataPresentazione.Text = "Data Presentazione";
            this.DataPresentazione.Width = 144;
            // 
            // columnValore
            // 
            this.columnValore.Text = "Numero Errori";
            this.columnValore.Width = 111;
            // 
            // grpErrori
            // 
            this.grpErrori.Controls.Add(this.lsvErrori);
            this.grpErrori.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpErrori.Location = new System.Drawing.Point(0, 243);
            this.grpErrori.Margin = new System.Windows.Forms.Padding(4);
            this.grpErrori.Name = "grpErrori";
            this.grpErrori.Padding = new System.Windows.Forms.Padding(4);
            this.grpErrori.Size = new System.Drawing.Size(1453, 180);
            this.grpErrori.TabIndex = 50;
            this.grpErrori.TabStop = false;
            this.grpErrori.Text = "Errori";
            // 
            // lsvErrori
            // 
            this.lsvErrori.BackColor = System.Drawing.Color.White;
            this.lsvErrori.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvErrori.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCodiceerrore,
            this.columnDescrizione});
            this.lsvErrori.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvErrori.Font = new System.Drawing.Font("Verdana", 10F);
            this.lsvErrori.FullRowSelect = true;
            this.lsvErrori.GridLines = true;
            this.lsvErrori.Location = new System.Drawing.Point(4, 21);
            this.lsvErrori.Margin = new System.Windows.Forms.Padding(4);
            this.lsvErrori.Name = "lsvErrori";
            this.lsvErrori.Size = new System.Drawing.Size(1445, 155);
            this.lsvErrori.TabIndex = 6;
            this.lsvErrori.UseCompatibleStateImageBehavior = false;
            this.lsvErrori.View = System.Windows.Forms.View.Details;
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
            // tabDicValideControllo
            // 
            this.tabDicValideControllo.Controls.Add(this.listDicValideControllo);
            this.tabDicValideControllo.Controls.Add(this.pnl_warning);
            this.tabDicValideControllo.Location = new System.Drawing.Point(4, 25);
            this.tabDicValideControllo.Name = "tabDicValideControllo";
            this.tabDicValideControllo.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicValideControllo.Size = new System.Drawing.Size(1459, 429);
            this.tabDicValideControllo.TabIndex = 1;
            this.tabDicValideControllo.Text = "Dichiarazioni valide";
            this.tabDicValideControllo.UseVisualStyleBackColor = true;
            // 
            // pnl_warning
            // 
            this.pnl_warning.Controls.Add(this.lstWarning);
            this.pnl_warning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_warning.Location = new System.Drawing.Point(3, 289);
            this.pnl_warning.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_warning.Name = "pnl_warning";
            this.pnl_warning.Padding = new System.Windows.Forms.Padding(4);
            this.pnl_warning.Size = new System.Drawing.Size(1453, 137);
            this.pnl_warning.TabIndex = 66;
            this.pnl_warning.TabStop = false;
            this.pnl_warning.Text = "Warning";
            // 
            // lstWarning
            // 
            this.lstWarning.BackColor = System.Drawing.Color.White;
            this.lstWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstWarning.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader7});
            this.lstWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstWarning.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstWarning.FullRowSelect = true;
            this.lstWarning.GridLines = true;
            this.lstWarning.Location = new System.Drawing.Point(4, 21);
            this.lstWarning.Margin = new System.Windows.Forms.Padding(4);
            this.lstWarning.Name = "lstWarning";
            this.lstWarning.Size = new System.Drawing.Size(1445, 112);
            this.lstWarning.TabIndex = 6;
            this.lstWarning.UseCompatibleStateImageBehavior = false;
            this.lstWarning.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Codice";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Descrizione";
            this.columnHeader7.Width = 762;
            // 
            // listDicValideControllo
            // 
            this.listDicValideControllo.BackColor = System.Drawing.Color.White;
            this.listDicValideControllo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listDicValideControllo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listDicValideControllo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listDicValideControllo.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listDicValideControllo.FullRowSelect = true;
            this.listDicValideControllo.GridLines = true;
            this.listDicValideControllo.HideSelection = false;
            this.listDicValideControllo.Location = new System.Drawing.Point(3, 3);
            this.listDicValideControllo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listDicValideControllo.MultiSelect = false;
            this.listDicValideControllo.Name = "listDicValideControllo";
            this.listDicValideControllo.Size = new System.Drawing.Size(1453, 423);
            this.listDicValideControllo.SmallImageList = this.mainImageList;
            this.listDicValideControllo.StateImageList = this.mainImageList;
            this.listDicValideControllo.TabIndex = 65;
            this.listDicValideControllo.UseCompatibleStateImageBehavior = false;
            this.listDicValideControllo.View = System.Windows.Forms.View.Details;
            this.listDicValideControllo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listDicValideControllo_MouseClick);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Validata";
            this.columnHeader8.Width = 68;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Matricola";
            this.columnHeader2.Width = 225;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "CF/ PI Dichiarante";
            this.columnHeader3.Width = 199;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Nome Dichiarante";
            this.columnHeader4.Width = 155;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Cognome Dichiarante";
            this.columnHeader5.Width = 168;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Data Presentazione";
            this.columnHeader6.Width = 144;
            // 
            // tabFornitore
            // 
            this.tabFornitore.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tabFornitore.Controls.Add(this.panelFornitoreControllo);
            this.tabFornitore.Location = new System.Drawing.Point(4, 25);
            this.tabFornitore.Name = "tabFornitore";
            this.tabFornitore.Padding = new System.Windows.Forms.Padding(3);
            this.tabFornitore.Size = new System.Drawing.Size(1459, 429);
            this.tabFornitore.TabIndex = 2;
            this.tabFornitore.Text = "Fornitore";
            // 
            // panelFornitoreControllo
            // 
            this.panelFornitoreControllo.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelFornitoreControllo.Controls.Add(this.grpTestata);
            this.panelFornitoreControllo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFornitoreControllo.Location = new System.Drawing.Point(3, 3);
            this.panelFornitoreControllo.Name = "panelFornitoreControllo";
            this.panelFornitoreControllo.Size = new System.Drawing.Size(1453, 423);
            this.panelFornitoreControllo.TabIndex = 47;
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.lblTotDicValideValue);
            this.panelFooter.Controls.Add(this.lblTotDicValue);
            this.panelFooter.Controls.Add(this.lblTotDicErrateValue);
            this.panelFooter.Controls.Add(this.lblTotaleDicValide);
            this.panelFooter.Controls.Add(this.lblTotaleDicErrate);
            this.panelFooter.Controls.Add(this.lblDicTotali);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 566);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(1467, 101);
            this.panelFooter.TabIndex = 49;
            // 
            // lblTotDicValideValue
            // 
            this.lblTotDicValideValue.AutoSize = true;
            this.lblTotDicValideValue.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicValideValue.Location = new System.Drawing.Point(241, 68);
            this.lblTotDicValideValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicValideValue.Name = "lblTotDicValideValue";
            this.lblTotDicValideValue.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicValideValue.TabIndex = 19;
            this.lblTotDicValideValue.Text = "0";
            // 
            // lblTotDicValue
            // 
            this.lblTotDicValue.AutoSize = true;
            this.lblTotDicValue.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicValue.Location = new System.Drawing.Point(241, 17);
            this.lblTotDicValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicValue.Name = "lblTotDicValue";
            this.lblTotDicValue.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicValue.TabIndex = 18;
            this.lblTotDicValue.Text = "0";
            // 
            // lblTotDicErrateValue
            // 
            this.lblTotDicErrateValue.AutoSize = true;
            this.lblTotDicErrateValue.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicErrateValue.Location = new System.Drawing.Point(241, 43);
            this.lblTotDicErrateValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicErrateValue.Name = "lblTotDicErrateValue";
            this.lblTotDicErrateValue.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicErrateValue.TabIndex = 17;
            this.lblTotDicErrateValue.Text = "0";
            // 
            // lblTotaleDicValide
            // 
            this.lblTotaleDicValide.AutoSize = true;
            this.lblTotaleDicValide.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotaleDicValide.Location = new System.Drawing.Point(16, 68);
            this.lblTotaleDicValide.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotaleDicValide.Name = "lblTotaleDicValide";
            this.lblTotaleDicValide.Size = new System.Drawing.Size(149, 16);
            this.lblTotaleDicValide.TabIndex = 16;
            this.lblTotaleDicValide.Text = "Dichiarazioni Valide:  ";
            // 
            // lblTotaleDicErrate
            // 
            this.lblTotaleDicErrate.AutoSize = true;
            this.lblTotaleDicErrate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotaleDicErrate.Location = new System.Drawing.Point(16, 43);
            this.lblTotaleDicErrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotaleDicErrate.Name = "lblTotaleDicErrate";
            this.lblTotaleDicErrate.Size = new System.Drawing.Size(150, 16);
            this.lblTotaleDicErrate.TabIndex = 15;
            this.lblTotaleDicErrate.Text = "Dichiarazioni Errate:  ";
            // 
            // lblDicTotali
            // 
            this.lblDicTotali.AutoSize = true;
            this.lblDicTotali.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicTotali.Location = new System.Drawing.Point(16, 17);
            this.lblDicTotali.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDicTotali.Name = "lblDicTotali";
            this.lblDicTotali.Size = new System.Drawing.Size(217, 16);
            this.lblDicTotali.TabIndex = 14;
            this.lblDicTotali.Text = "Numero Totale di Dichiarazioni: ";
            // 
            // panelFiltraControllo
            // 
            this.panelFiltraControllo.Controls.Add(this.prgBarLoad);
            this.panelFiltraControllo.Controls.Add(this.btnSalva);
            this.panelFiltraControllo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltraControllo.Location = new System.Drawing.Point(0, 50);
            this.panelFiltraControllo.Name = "panelFiltraControllo";
            this.panelFiltraControllo.Size = new System.Drawing.Size(1467, 58);
            this.panelFiltraControllo.TabIndex = 47;
            // 
            // panelHeaderControlla
            // 
            this.panelHeaderControlla.Controls.Add(this.grpSelezioneFile);
            this.panelHeaderControlla.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderControlla.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderControlla.Name = "panelHeaderControlla";
            this.panelHeaderControlla.Size = new System.Drawing.Size(1467, 50);
            this.panelHeaderControlla.TabIndex = 37;
            // 
            // grpSelezioneFile
            // 
            this.grpSelezioneFile.BackColor = System.Drawing.SystemColors.Window;
            this.grpSelezioneFile.Controls.Add(this.btnGenera);
            this.grpSelezioneFile.Controls.Add(this.btnAcquisisci);
            this.grpSelezioneFile.Controls.Add(this.txtFile);
            this.grpSelezioneFile.Controls.Add(this.btnSfoglia);
            this.grpSelezioneFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSelezioneFile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSelezioneFile.Location = new System.Drawing.Point(0, 0);
            this.grpSelezioneFile.Margin = new System.Windows.Forms.Padding(4);
            this.grpSelezioneFile.Name = "grpSelezioneFile";
            this.grpSelezioneFile.Padding = new System.Windows.Forms.Padding(4);
            this.grpSelezioneFile.Size = new System.Drawing.Size(1467, 50);
            this.grpSelezioneFile.TabIndex = 3;
            this.grpSelezioneFile.TabStop = false;
            this.grpSelezioneFile.Text = "Selezione file";
            // 
            // btnGenera
            // 
            this.btnGenera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenera.Enabled = false;
            this.btnGenera.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenera.Location = new System.Drawing.Point(1297, 16);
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
            this.btnAcquisisci.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAcquisisci.Location = new System.Drawing.Point(1189, 16);
            this.btnAcquisisci.Margin = new System.Windows.Forms.Padding(4);
            this.btnAcquisisci.Name = "btnAcquisisci";
            this.btnAcquisisci.Size = new System.Drawing.Size(100, 28);
            this.btnAcquisisci.TabIndex = 2;
            this.btnAcquisisci.Text = "Controlla";
            this.btnAcquisisci.UseVisualStyleBackColor = true;
            this.btnAcquisisci.Click += new System.EventHandler(this.btnAcquisisci_Click);
            // 
            // txtFile
            // 
            this.txtFile.AllowDrop = true;
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(8, 18);
            this.txtFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(1124, 23);
            this.txtFile.TabIndex = 0;
            // 
            // btnSfoglia
            // 
            this.btnSfoglia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSfoglia.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSfoglia.Location = new System.Drawing.Point(1141, 16);
            this.btnSfoglia.Margin = new System.Windows.Forms.Padding(4);
            this.btnSfoglia.Name = "btnSfoglia";
            this.btnSfoglia.Size = new System.Drawing.Size(40, 28);
            this.btnSfoglia.TabIndex = 1;
            this.btnSfoglia.Text = "...";
            this.btnSfoglia.UseVisualStyleBackColor = true;
            this.btnSfoglia.Click += new System.EventHandler(this.btnSfoglia_Click);
            // 
            // ControllaPacchetto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Controls.Add(this.panelBase);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ControllaPacchetto";
            this.Size = new System.Drawing.Size(1467, 667);
            this.Load += new System.EventHandler(this.ControllaPacchetto_Load);
            this.grpTestata.ResumeLayout(false);
            this.grpTestata.PerformLayout();
            this.panelBase.ResumeLayout(false);
            this.panelListeDicControllo.ResumeLayout(false);
            this.tabListeDicControllo.ResumeLayout(false);
            this.tabElencoErroriPacchetti.ResumeLayout(false);
            this.panelGruppiErrateControllo.ResumeLayout(false);
            this.grpRecord.ResumeLayout(false);
            this.grpErrori.ResumeLayout(false);
            this.tabDicValideControllo.ResumeLayout(false);
            this.pnl_warning.ResumeLayout(false);
            this.tabFornitore.ResumeLayout(false);
            this.panelFornitoreControllo.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.panelFiltraControllo.ResumeLayout(false);
            this.panelHeaderControlla.ResumeLayout(false);
            this.grpSelezioneFile.ResumeLayout(false);
            this.grpSelezioneFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList mainImageList;
        private System.Windows.Forms.GroupBox grpTestata;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCellulare;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPEC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDenominazione;
        private System.Windows.Forms.Label lblDenominazioneFornitore;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label lblNomeFornitore;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.Label lblCognomeForniture;
        private System.Windows.Forms.TextBox txtCodiceFiscale;
        private System.Windows.Forms.Label lblCodiceFiscaleFornitore;
        private System.Windows.Forms.TextBox txtIndirizzo;
        private System.Windows.Forms.Label lblIndirizzo;
        private System.Windows.Forms.TextBox txtComune;
        private System.Windows.Forms.Label lblComune;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmailFornitore;
        private System.Windows.Forms.TextBox txtCap;
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.TextBox txtProvincia;
        private System.Windows.Forms.Label lblProvincia;
        private System.Windows.Forms.TextBox txtDomiciliazione;
        private System.Windows.Forms.Label lblDomiciliazione;
        private System.Windows.Forms.TextBox txtTipoFornitore;
        private System.Windows.Forms.Label lblTipoFornitore;
        private System.Windows.Forms.ProgressBar prgBarLoad;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.GroupBox grpSelezioneFile;
        private System.Windows.Forms.Button btnGenera;
        private System.Windows.Forms.Button btnAcquisisci;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnSfoglia;
        private System.Windows.Forms.Panel panelHeaderControlla;
        private System.Windows.Forms.Panel panelListeDicControllo;
        private System.Windows.Forms.Panel panelFiltraControllo;
        private System.Windows.Forms.TabControl tabListeDicControllo;
        private System.Windows.Forms.TabPage tabElencoErroriPacchetti;
        private System.Windows.Forms.TabPage tabDicValideControllo;
        private System.Windows.Forms.Panel panelGruppiErrateControllo;
        private System.Windows.Forms.GroupBox grpRecord;
        private System.Windows.Forms.ListView lsvControllati;
        private System.Windows.Forms.ColumnHeader Matricola;
        private System.Windows.Forms.ColumnHeader CF;
        private System.Windows.Forms.ColumnHeader Nome;
        private System.Windows.Forms.ColumnHeader Cognome;
        private System.Windows.Forms.ColumnHeader DataPresentazione;
        private System.Windows.Forms.ColumnHeader columnValore;
        private System.Windows.Forms.GroupBox grpErrori;
        private System.Windows.Forms.ListView lsvErrori;
        private System.Windows.Forms.ColumnHeader columnCodiceerrore;
        private System.Windows.Forms.ColumnHeader columnDescrizione;
        private System.Windows.Forms.ListView listDicValideControllo;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label lblDich;
        private System.Windows.Forms.TabPage tabFornitore;
        private System.Windows.Forms.Panel panelFornitoreControllo;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Label lblTotDicValideValue;
        private System.Windows.Forms.Label lblTotDicValue;
        private System.Windows.Forms.Label lblTotDicErrateValue;
        private System.Windows.Forms.Label lblTotaleDicValide;
        private System.Windows.Forms.Label lblTotaleDicErrate;
        private System.Windows.Forms.Label lblDicTotali;
        private System.Windows.Forms.GroupBox pnl_warning;
        private System.Windows.Forms.ListView lstWarning;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
    }
}
