namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    partial class ImportaPacchetto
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportaPacchetto));
            this.panelBase = new System.Windows.Forms.Panel();
            this.panElencoDichiarazioni = new System.Windows.Forms.Panel();
            this.tabTipiDic = new System.Windows.Forms.TabControl();
            this.tabDicErrate = new System.Windows.Forms.TabPage();
            this.panelGruppiErrateImport = new System.Windows.Forms.Panel();
            this.grbErroriImport = new System.Windows.Forms.GroupBox();
            this.lsvErroriImport = new System.Windows.Forms.ListView();
            this.columnCodiceerrore = new System.Windows.Forms.ColumnHeader();
            this.columnDescrizione = new System.Windows.Forms.ColumnHeader();
            this.grpDicErrateImport = new System.Windows.Forms.GroupBox();
            this.lstViewDichiarazioniErrate = new System.Windows.Forms.ListView();
            this.Matricola = new System.Windows.Forms.ColumnHeader();
            this.CF = new System.Windows.Forms.ColumnHeader();
            this.Nome = new System.Windows.Forms.ColumnHeader();
            this.Cognome = new System.Windows.Forms.ColumnHeader();
            this.DataPresentazione = new System.Windows.Forms.ColumnHeader();
            this.tabDicPresenti = new System.Windows.Forms.TabPage();
            this.lstViewDichiarazioniPresenti = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tabDicValide = new System.Windows.Forms.TabPage();
            this.lstViewDichiarazioniValide = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.panInfoMessaggi = new System.Windows.Forms.Panel();
            this.panInformazioniTestata = new System.Windows.Forms.Panel();
            this.btnVediDicImp = new System.Windows.Forms.Button();
            this.btnSalvaLista = new System.Windows.Forms.Button();
            this.lblScarti = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblInfoNumeroDichiarazioni = new System.Windows.Forms.Label();
            this.lblNumeroDichiarazioni = new System.Windows.Forms.Label();
            this.lblInfoDataInvio = new System.Windows.Forms.Label();
            this.lblDataInvio = new System.Windows.Forms.Label();
            this.lblInfoTipoInvio = new System.Windows.Forms.Label();
            this.lblTipoInvio = new System.Windows.Forms.Label();
            this.panOpzioni = new System.Windows.Forms.Panel();
            this.pgbImportaPacchetti = new System.Windows.Forms.ProgressBar();
            this.btnImportaPacchetto = new System.Windows.Forms.Button();
            this.panRicercaPacchetto = new System.Windows.Forms.Panel();
            this.btnApriPacchetto = new System.Windows.Forms.Button();
            this.btnApri = new System.Windows.Forms.Button();
            this.txtPathPacchetto = new System.Windows.Forms.TextBox();
            this.lblApriPacchetto = new System.Windows.Forms.Label();
            this.panelRiepilogo = new System.Windows.Forms.Panel();
            this.lblTotDicValide = new System.Windows.Forms.Label();
            this.lblTotDicErrate = new System.Windows.Forms.Label();
            this.lblTotDicPresenti = new System.Windows.Forms.Label();
            this.lblDicValide = new System.Windows.Forms.Label();
            this.lblDicPresenti = new System.Windows.Forms.Label();
            this.lblDicScartate = new System.Windows.Forms.Label();
            this.menuListaPresenti = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.vediDichiarazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancellaDichiarazionePresenteInDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuListaErrate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.vediErroriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_warning = new System.Windows.Forms.GroupBox();
            this.lstWarning = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.mainImageList = new System.Windows.Forms.ImageList(this.components);
            this.panelBase.SuspendLayout();
            this.panElencoDichiarazioni.SuspendLayout();
            this.tabTipiDic.SuspendLayout();
            this.tabDicErrate.SuspendLayout();
            this.panelGruppiErrateImport.SuspendLayout();
            this.grbErroriImport.SuspendLayout();
            this.grpDicErrateImport.SuspendLayout();
            this.tabDicPresenti.SuspendLayout();
            this.tabDicValide.SuspendLayout();
            this.panInfoMessaggi.SuspendLayout();
            this.panInformazioniTestata.SuspendLayout();
            this.panOpzioni.SuspendLayout();
            this.panRicercaPacchetto.SuspendLayout();
            this.panelRiepilogo.SuspendLayout();
            this.menuListaPresenti.SuspendLayout();
            this.menuListaErrate.SuspendLayout();
            this.pnl_warning.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.panElencoDichiarazioni);
            this.panelBase.Controls.Add(this.panInfoMessaggi);
            this.panelBase.Controls.Add(this.panOpzioni);
            this.panelBase.Controls.Add(this.panRicercaPacchetto);
            this.panelBase.Controls.Add(this.panelRiepilogo);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(1467, 667);
            this.panelBase.TabIndex = 2;
            // 
            // panElencoDichiarazioni
            // 
            this.panElencoDichiarazioni.Controls.Add(this.tabTipiDic);
            this.panElencoDichiarazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panElencoDichiarazioni.Location = new System.Drawing.Point(0, 196);
            this.panElencoDichiarazioni.Margin = new System.Windows.Forms.Padding(4);
            this.panElencoDichiarazioni.Name = "panElencoDichiarazioni";
            this.panElencoDichiarazioni.Size = new System.Drawing.Size(1467, 372);
            this.panElencoDichiarazioni.TabIndex = 9;
            // 
            // tabTipiDic
            // 
            this.tabTipiDic.Controls.Add(this.tabDicErrate);
            this.tabTipiDic.Controls.Add(this.tabDicPresenti);
            this.tabTipiDic.Controls.Add(this.tabDicValide);
            this.tabTipiDic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTipiDic.Location = new System.Drawing.Point(0, 0);
            this.tabTipiDic.Name = "tabTipiDic";
            this.tabTipiDic.SelectedIndex = 0;
            this.tabTipiDic.Size = new System.Drawing.Size(1467, 372);
            this.tabTipiDic.TabIndex = 0;
            this.tabTipiDic.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabTipiDic_Selected);
            // 
            // tabDicErrate
            // 
            this.tabDicErrate.Controls.Add(this.panelGruppiErrateImport);
            this.tabDicErrate.Location = new System.Drawing.Point(4, 25);
            this.tabDicErrate.Name = "tabDicErrate";
            this.tabDicErrate.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicErrate.Size = new System.Drawing.Size(1459, 343);
            this.tabDicErrate.TabIndex = 0;
            this.tabDicErrate.Text = "Dichiarazioni Errate";
            this.tabDicErrate.UseVisualStyleBackColor = true;
            // 
            // panelGruppiErrateImport
            // 
            this.panelGruppiErrateImport.Controls.Add(this.grbErroriImport);
            this.panelGruppiErrateImport.Controls.Add(this.grpDicErrateImport);
            this.panelGruppiErrateImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGruppiErrateImport.Location = new System.Drawing.Point(3, 3);
            this.panelGruppiErrateImport.Name = "panelGruppiErrateImport";
            this.panelGruppiErrateImport.Size = new System.Drawing.Size(1453, 337);
            this.panelGruppiErrateImport.TabIndex = 64;
            // 
            // grbErroriImport
            // 
            this.grbErroriImport.Controls.Add(this.lsvErroriImport);
            this.grbErroriImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbErroriImport.Location = new System.Drawing.Point(0, 200);
            this.grbErroriImport.Name = "grbErroriImport";
            this.grbErroriImport.Size = new System.Drawing.Size(1453, 137);
            this.grbErroriImport.TabIndex = 65;
            this.grbErroriImport.TabStop = false;
            this.grbErroriImport.Text = "Errori";
            // 
            // lsvErroriImport
            // 
            this.lsvErroriImport.BackColor = System.Drawing.Color.White;
            this.lsvErroriImport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvErroriImport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCodiceerrore,
            this.columnDescrizione});
            this.lsvErroriImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvErroriImport.Font = new System.Drawing.Font("Verdana", 10F);
            this.lsvErroriImport.FullRowSelect = true;
            this.lsvErroriImport.GridLines = true;
            this.lsvErroriImport.Location = new System.Drawing.Point(3, 20);
            this.lsvErroriImport.Margin = new System.Windows.Forms.Padding(4);
            this.lsvErroriImport.Name = "lsvErroriImport";
            this.lsvErroriImport.Size = new System.Drawing.Size(1447, 114);
            this.lsvErroriImport.TabIndex = 7;
            this.lsvErroriImport.UseCompatibleStateImageBehavior = false;
            this.lsvErroriImport.View = System.Windows.Forms.View.Details;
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
            // grpDicErrateImport
            // 
            this.grpDicErrateImport.Controls.Add(this.lstViewDichiarazioniErrate);
            this.grpDicErrateImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDicErrateImport.Location = new System.Drawing.Point(0, 0);
            this.grpDicErrateImport.Name = "grpDicErrateImport";
            this.grpDicErrateImport.Size = new System.Drawing.Size(1453, 200);
            this.grpDicErrateImport.TabIndex = 64;
            this.grpDicErrateImport.TabStop = false;
            this.grpDicErrateImport.Text = "Dichiarazioni";
            // 
            // lstViewDichiarazioniErrate
            // 
            this.lstViewDichiarazioniErrate.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioniErrate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewDichiarazioniErrate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Matricola,
            this.CF,
            this.Nome,
            this.Cognome,
            this.DataPresentazione});
            this.lstViewDichiarazioniErrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioniErrate.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioniErrate.FullRowSelect = true;
            this.lstViewDichiarazioniErrate.GridLines = true;
            this.lstViewDichiarazioniErrate.HideSelection = false;
            this.lstViewDichiarazioniErrate.Location = new System.Drawing.Point(3, 20);
            this.lstViewDichiarazioniErrate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstViewDichiarazioniErrate.MultiSelect = false;
            this.lstViewDichiarazioniErrate.Name = "lstViewDichiarazioniErrate";
            this.lstViewDichiarazioniErrate.Size = new System.Drawing.Size(1447, 177);
            this.lstViewDichiarazioniErrate.TabIndex = 63;
            this.lstViewDichiarazioniErrate.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioniErrate.View = System.Windows.Forms.View.Details;
            this.lstViewDichiarazioniErrate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstViewDichiarazioniErrate_MouseClick);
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
            // tabDicPresenti
            // 
            this.tabDicPresenti.Controls.Add(this.lstViewDichiarazioniPresenti);
            this.tabDicPresenti.Location = new System.Drawing.Point(4, 25);
            this.tabDicPresenti.Name = "tabDicPresenti";
            this.tabDicPresenti.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicPresenti.Size = new System.Drawing.Size(1459, 343);
            this.tabDicPresenti.TabIndex = 1;
            this.tabDicPresenti.Text = "Dichiarazioni Gia Presenti";
            this.tabDicPresenti.UseVisualStyleBackColor = true;
            // 
            // lstViewDichiarazioniPresenti
            // 
            this.lstViewDichiarazioniPresenti.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioniPresenti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewDichiarazioniPresenti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lstViewDichiarazioniPresenti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioniPresenti.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioniPresenti.FullRowSelect = true;
            this.lstViewDichiarazioniPresenti.GridLines = true;
            this.lstViewDichiarazioniPresenti.HideSelection = false;
            this.lstViewDichiarazioniPresenti.Location = new System.Drawing.Point(3, 3);
            this.lstViewDichiarazioniPresenti.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstViewDichiarazioniPresenti.MultiSelect = false;
            this.lstViewDichiarazioniPresenti.Name = "lstViewDichiarazioniPresenti";
            this.lstViewDichiarazioniPresenti.Size = new System.Drawing.Size(1453, 337);
            this.lstViewDichiarazioniPresenti.TabIndex = 64;
            this.lstViewDichiarazioniPresenti.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioniPresenti.View = System.Windows.Forms.View.Details;
            this.lstViewDichiarazioniPresenti.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstViewDichiarazioniPresenti_MouseClick);
            this.lstViewDichiarazioniPresenti.SelectedIndexChanged += new System.EventHandler(this.lstViewDichiarazioniPresenti_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Matricola";
            this.columnHeader1.Width = 225;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "CF/ PI Dichiarante";
            this.columnHeader2.Width = 199;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Nome Dichiarante";
            this.columnHeader3.Width = 155;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Cognome Dichiarante";
            this.columnHeader4.Width = 168;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Data Presentazione";
            this.columnHeader5.Width = 144;
            // 
            // tabDicValide
            // 
            this.tabDicValide.Controls.Add(this.lstViewDichiarazioniValide);
            this.tabDicValide.Controls.Add(this.pnl_warning);
            this.tabDicValide.Location = new System.Drawing.Point(4, 25);
            this.tabDicValide.Name = "tabDicValide";
            this.tabDicValide.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicValide.Size = new System.Drawing.Size(1459, 343);
            this.tabDicValide.TabIndex = 2;
            this.tabDicValide.Text = "Dichiarazioni da Importare";
            this.tabDicValide.UseVisualStyleBackColor = true;
            // 
            // lstViewDichiarazioniValide
            // 
            this.lstViewDichiarazioniValide.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioniValide.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewDichiarazioniValide.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.lstViewDichiarazioniValide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioniValide.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioniValide.FullRowSelect = true;
            this.lstViewDichiarazioniValide.GridLines = true;
            this.lstViewDichiarazioniValide.Location = new System.Drawing.Point(3, 3);
            this.lstViewDichiarazioniValide.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstViewDichiarazioniValide.Name = "lstViewDichiarazioniValide";
            this.lstViewDichiarazioniValide.Size = new System.Drawing.Size(1453, 337);
            this.lstViewDichiarazioniValide.SmallImageList = this.mainImageList;
            this.lstViewDichiarazioniValide.StateImageList = this.mainImageList;
            this.lstViewDichiarazioniValide.TabIndex = 64;
            this.lstViewDichiarazioniValide.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioniValide.View = System.Windows.Forms.View.Details;
            this.lstViewDichiarazioniValide.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstViewDichiarazioniValide_MouseClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Matricola";
            this.columnHeader6.Width = 225;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "CF/ PI Dichiarante";
            this.columnHeader7.Width = 199;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Nome Dichiarante";
            this.columnHeader8.Width = 155;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Cognome Dichiarante";
            this.columnHeader9.Width = 168;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Data Presentazione";
            this.columnHeader10.Width = 144;
            // 
            // panInfoMessaggi
            // 
            this.panInfoMessaggi.Controls.Add(this.panInformazioniTestata);
            this.panInfoMessaggi.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInfoMessaggi.Location = new System.Drawing.Point(0, 105);
            this.panInfoMessaggi.Margin = new System.Windows.Forms.Padding(4);
            this.panInfoMessaggi.Name = "panInfoMessaggi";
            this.panInfoMessaggi.Size = new System.Drawing.Size(1467, 91);
            this.panInfoMessaggi.TabIndex = 7;
            // 
            // panInformazioniTestata
            // 
            this.panInformazioniTestata.BackColor = System.Drawing.Color.LightBlue;
            this.panInformazioniTestata.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panInformazioniTestata.Controls.Add(this.btnVediDicImp);
            this.panInformazioniTestata.Controls.Add(this.btnSalvaLista);
            this.panInformazioniTestata.Controls.Add(this.lblScarti);
            this.panInformazioniTestata.Controls.Add(this.label2);
            this.panInformazioniTestata.Controls.Add(this.lblInfoNumeroDichiarazioni);
            this.panInformazioniTestata.Controls.Add(this.lblNumeroDichiarazioni);
            this.panInformazioniTestata.Controls.Add(this.lblInfoDataInvio);
            this.panInformazioniTestata.Controls.Add(this.lblDataInvio);
            this.panInformazioniTestata.Controls.Add(this.lblInfoTipoInvio);
            this.panInformazioniTestata.Controls.Add(this.lblTipoInvio);
            this.panInformazioniTestata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panInformazioniTestata.Location = new System.Drawing.Point(0, 0);
            this.panInformazioniTestata.Margin = new System.Windows.Forms.Padding(4);
            this.panInformazioniTestata.Name = "panInformazioniTestata";
            this.panInformazioniTestata.Size = new System.Drawing.Size(1467, 91);
            this.panInformazioniTestata.TabIndex = 0;
            this.panInformazioniTestata.Paint += new System.Windows.Forms.PaintEventHandler(this.panInformazioniTestata_Paint);
            // 
            // btnVediDicImp
            // 
            this.btnVediDicImp.Enabled = false;
            this.btnVediDicImp.Location = new System.Drawing.Point(601, 50);
            this.btnVediDicImp.Name = "btnVediDicImp";
            this.btnVediDicImp.Size = new System.Drawing.Size(208, 28);
            this.btnVediDicImp.TabIndex = 13;
            this.btnVediDicImp.Text = "Vedi Dichiarazione";
            this.btnVediDicImp.UseVisualStyleBackColor = true;
            this.btnVediDicImp.Click += new System.EventHandler(this.btnVediDicImp_Click);
            // 
            // btnSalvaLista
            // 
            this.btnSalvaLista.Enabled = false;
            this.btnSalvaLista.Location = new System.Drawing.Point(816, 50);
            this.btnSalvaLista.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalvaLista.Name = "btnSalvaLista";
            this.btnSalvaLista.Size = new System.Drawing.Size(208, 28);
            this.btnSalvaLista.TabIndex = 10;
            this.btnSalvaLista.Text = "Salva Elenco Dichiarazioni";
            this.btnSalvaLista.UseVisualStyleBackColor = true;
            this.btnSalvaLista.Click += new System.EventHandler(this.btnSalvaLista_Click);
            // 
            // lblScarti
            // 
            this.lblScarti.AutoSize = true;
            this.lblScarti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScarti.Location = new System.Drawing.Point(130, 66);
            this.lblScarti.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblScarti.Name = "lblScarti";
            this.lblScarti.Size = new System.Drawing.Size(16, 16);
            this.lblScarti.TabIndex = 9;
            this.lblScarti.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(12, 66);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Numero scarti :";
            // 
            // lblInfoNumeroDichiarazioni
            // 
            this.lblInfoNumeroDichiarazioni.AutoSize = true;
            this.lblInfoNumeroDichiarazioni.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoNumeroDichiarazioni.Location = new System.Drawing.Point(173, 47);
            this.lblInfoNumeroDichiarazioni.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoNumeroDichiarazioni.Name = "lblInfoNumeroDichiarazioni";
            this.lblInfoNumeroDichiarazioni.Size = new System.Drawing.Size(138, 16);
            this.lblInfoNumeroDichiarazioni.TabIndex = 7;
            this.lblInfoNumeroDichiarazioni.Text = "NumeroDichiarazioni";
            // 
            // lblNumeroDichiarazioni
            // 
            this.lblNumeroDichiarazioni.AutoSize = true;
            this.lblNumeroDichiarazioni.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDichiarazioni.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblNumeroDichiarazioni.Location = new System.Drawing.Point(12, 47);
            this.lblNumeroDichiarazioni.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumeroDichiarazioni.Name = "lblNumeroDichiarazioni";
            this.lblNumeroDichiarazioni.Size = new System.Drawing.Size(153, 16);
            this.lblNumeroDichiarazioni.TabIndex = 6;
            this.lblNumeroDichiarazioni.Text = "Numero dichiarazioni :";
            // 
            // lblInfoDataInvio
            // 
            this.lblInfoDataInvio.AutoSize = true;
            this.lblInfoDataInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoDataInvio.Location = new System.Drawing.Point(131, 28);
            this.lblInfoDataInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoDataInvio.Name = "lblInfoDataInvio";
            this.lblInfoDataInvio.Size = new System.Drawing.Size(71, 16);
            this.lblInfoDataInvio.TabIndex = 3;
            this.lblInfoDataInvio.Text = "DataInvio";
            // 
            // lblDataInvio
            // 
            this.lblDataInvio.AutoSize = true;
            this.lblDataInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataInvio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDataInvio.Location = new System.Drawing.Point(13, 28);
            this.lblDataInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDataInvio.Name = "lblDataInvio";
            this.lblDataInvio.Size = new System.Drawing.Size(113, 16);
            this.lblDataInvio.TabIndex = 2;
            this.lblDataInvio.Text = "Data creazione:";
            // 
            // lblInfoTipoInvio
            // 
            this.lblInfoTipoInvio.AutoSize = true;
            this.lblInfoTipoInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoTipoInvio.Location = new System.Drawing.Point(97, 7);
            this.lblInfoTipoInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoTipoInvio.Name = "lblInfoTipoInvio";
            this.lblInfoTipoInvio.Size = new System.Drawing.Size(68, 16);
            this.lblInfoTipoInvio.TabIndex = 1;
            this.lblInfoTipoInvio.Text = "TipoInvio";
            // 
            // lblTipoInvio
            // 
            this.lblTipoInvio.AutoSize = true;
            this.lblTipoInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoInvio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTipoInvio.Location = new System.Drawing.Point(12, 7);
            this.lblTipoInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoInvio.Name = "lblTipoInvio";
            this.lblTipoInvio.Size = new System.Drawing.Size(77, 16);
            this.lblTipoInvio.TabIndex = 0;
            this.lblTipoInvio.Text = "Tipo invio:";
            // 
            // panOpzioni
            // 
            this.panOpzioni.Controls.Add(this.pgbImportaPacchetti);
            this.panOpzioni.Controls.Add(this.btnImportaPacchetto);
            this.panOpzioni.Dock = System.Windows.Forms.DockStyle.Top;
            this.panOpzioni.Location = new System.Drawing.Point(0, 53);
            this.panOpzioni.Margin = new System.Windows.Forms.Padding(4);
            this.panOpzioni.Name = "panOpzioni";
            this.panOpzioni.Size = new System.Drawing.Size(1467, 52);
            this.panOpzioni.TabIndex = 10;
            // 
            // pgbImportaPacchetti
            // 
            this.pgbImportaPacchetti.Location = new System.Drawing.Point(19, 12);
            this.pgbImportaPacchetti.Margin = new System.Windows.Forms.Padding(4);
            this.pgbImportaPacchetti.Name = "pgbImportaPacchetti";
            this.pgbImportaPacchetti.Size = new System.Drawing.Size(577, 28);
            this.pgbImportaPacchetti.TabIndex = 1;
            this.pgbImportaPacchetti.Click += new System.EventHandler(this.pgbImportaPacchetti_Click);
            // 
            // btnImportaPacchetto
            // 
            this.btnImportaPacchetto.Enabled = false;
            this.btnImportaPacchetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportaPacchetto.Location = new System.Drawing.Point(602, 12);
            this.btnImportaPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.btnImportaPacchetto.Name = "btnImportaPacchetto";
            this.btnImportaPacchetto.Size = new System.Drawing.Size(208, 28);
            this.btnImportaPacchetto.TabIndex = 0;
            this.btnImportaPacchetto.Text = "Importa Pacchetto";
            this.btnImportaPacchetto.UseVisualStyleBackColor = true;
            this.btnImportaPacchetto.Click += new System.EventHandler(this.btnImportaPacchetto_Click);
            // 
            // panRicercaPacchetto
            // 
            this.panRicercaPacchetto.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panRicercaPacchetto.Controls.Add(this.btnApriPacchetto);
            this.panRicercaPacchetto.Controls.Add(this.btnApri);
            this.panRicercaPacchetto.Controls.Add(this.txtPathPacchetto);
            this.panRicercaPacchetto.Controls.Add(this.lblApriPacchetto);
            this.panRicercaPacchetto.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRicercaPacchetto.Location = new System.Drawing.Point(0, 0);
            this.panRicercaPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.panRicercaPacchetto.Name = "panRicercaPacchetto";
            this.panRicercaPacchetto.Size = new System.Drawing.Size(1467, 53);
            this.panRicercaPacchetto.TabIndex = 8;
            // 
            // btnApriPacchetto
            // 
            this.btnApriPacchetto.Enabled = false;
            this.btnApriPacchetto.Location = new System.Drawing.Point(893, 11);
            this.btnApriPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.btnApriPacchetto.Name = "btnApriPacchetto";
            this.btnApriPacchetto.Size = new System.Drawing.Size(111, 28);
            this.btnApriPacchetto.TabIndex = 3;
            this.btnApriPacchetto.Text = "Apri";
            this.btnApriPacchetto.UseVisualStyleBackColor = true;
            this.btnApriPacchetto.Click += new System.EventHandler(this.btnApriPacchetto_Click);
            // 
            // btnApri
            // 
            this.btnApri.Location = new System.Drawing.Point(845, 11);
            this.btnApri.Margin = new System.Windows.Forms.Padding(4);
            this.btnApri.Name = "btnApri";
            this.btnApri.Size = new System.Drawing.Size(40, 28);
            this.btnApri.TabIndex = 2;
            this.btnApri.Text = "...";
            this.btnApri.UseVisualStyleBackColor = true;
            this.btnApri.Click += new System.EventHandler(this.btnApri_Click);
            // 
            // txtPathPacchetto
            // 
            this.txtPathPacchetto.Location = new System.Drawing.Point(125, 14);
            this.txtPathPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.txtPathPacchetto.Name = "txtPathPacchetto";
            this.txtPathPacchetto.ReadOnly = true;
            this.txtPathPacchetto.Size = new System.Drawing.Size(711, 24);
            this.txtPathPacchetto.TabIndex = 1;
            this.txtPathPacchetto.TextChanged += new System.EventHandler(this.txtPathPacchetto_TextChanged);
            // 
            // lblApriPacchetto
            // 
            this.lblApriPacchetto.AutoSize = true;
            this.lblApriPacchetto.Location = new System.Drawing.Point(16, 18);
            this.lblApriPacchetto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApriPacchetto.Name = "lblApriPacchetto";
            this.lblApriPacchetto.Size = new System.Drawing.Size(110, 17);
            this.lblApriPacchetto.TabIndex = 0;
            this.lblApriPacchetto.Text = "Apri pacchetto";
            // 
            // panelRiepilogo
            // 
            this.panelRiepilogo.Controls.Add(this.lblTotDicValide);
            this.panelRiepilogo.Controls.Add(this.lblTotDicErrate);
            this.panelRiepilogo.Controls.Add(this.lblTotDicPresenti);
            this.panelRiepilogo.Controls.Add(this.lblDicValide);
            this.panelRiepilogo.Controls.Add(this.lblDicPresenti);
            this.panelRiepilogo.Controls.Add(this.lblDicScartate);
            this.panelRiepilogo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRiepilogo.Location = new System.Drawing.Point(0, 568);
            this.panelRiepilogo.Name = "panelRiepilogo";
            this.panelRiepilogo.Size = new System.Drawing.Size(1467, 99);
            this.panelRiepilogo.TabIndex = 11;
            // 
            // lblTotDicValide
            // 
            this.lblTotDicValide.AutoSize = true;
            this.lblTotDicValide.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicValide.Location = new System.Drawing.Point(270, 68);
            this.lblTotDicValide.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicValide.Name = "lblTotDicValide";
            this.lblTotDicValide.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicValide.TabIndex = 13;
            this.lblTotDicValide.Text = "0";
            // 
            // lblTotDicErrate
            // 
            this.lblTotDicErrate.AutoSize = true;
            this.lblTotDicErrate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicErrate.Location = new System.Drawing.Point(270, 17);
            this.lblTotDicErrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicErrate.Name = "lblTotDicErrate";
            this.lblTotDicErrate.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicErrate.TabIndex = 12;
            this.lblTotDicErrate.Text = "0";
            // 
            // lblTotDicPresenti
            // 
            this.lblTotDicPresenti.AutoSize = true;
            this.lblTotDicPresenti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicPresenti.Location = new System.Drawing.Point(270, 43);
            this.lblTotDicPresenti.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicPresenti.Name = "lblTotDicPresenti";
            this.lblTotDicPresenti.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicPresenti.TabIndex = 11;
            this.lblTotDicPresenti.Text = "0";
            // 
            // lblDicValide
            // 
            this.lblDicValide.AutoSize = true;
            this.lblDicValide.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicValide.Location = new System.Drawing.Point(8, 68);
            this.lblDicValide.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDicValide.Name = "lblDicValide";
            this.lblDicValide.Size = new System.Drawing.Size(221, 16);
            this.lblDicValide.TabIndex = 10;
            this.lblDicValide.Text = "Dichiarazioni valide per l'import: ";
            // 
            // lblDicPresenti
            // 
            this.lblDicPresenti.AutoSize = true;
            this.lblDicPresenti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicPresenti.Location = new System.Drawing.Point(8, 43);
            this.lblDicPresenti.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDicPresenti.Name = "lblDicPresenti";
            this.lblDicPresenti.Size = new System.Drawing.Size(254, 16);
            this.lblDicPresenti.TabIndex = 9;
            this.lblDicPresenti.Text = "Dichiarazioni già presenti in archivio: ";
            // 
            // lblDicScartate
            // 
            this.lblDicScartate.AutoSize = true;
            this.lblDicScartate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicScartate.Location = new System.Drawing.Point(8, 17);
            this.lblDicScartate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDicScartate.Name = "lblDicScartate";
            this.lblDicScartate.Size = new System.Drawing.Size(242, 16);
            this.lblDicScartate.TabIndex = 8;
            this.lblDicScartate.Text = "Dichiarazioni scartate nei controlli: ";
            // 
            // menuListaPresenti
            // 
            this.menuListaPresenti.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vediDichiarazioneToolStripMenuItem,
            this.cancellaDichiarazionePresenteInDBToolStripMenuItem,
            this.sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem});
            this.menuListaPresenti.Name = "menuListaPresenti";
            this.menuListaPresenti.Size = new System.Drawing.Size(395, 70);
            // 
            // vediDichiarazioneToolStripMenuItem
            // 
            this.vediDichiarazioneToolStripMenuItem.Name = "vediDichiarazioneToolStripMenuItem";
            this.vediDichiarazioneToolStripMenuItem.Size = new System.Drawing.Size(394, 22);
            this.vediDichiarazioneToolStripMenuItem.Text = "Vedi Dichiarazione";
            this.vediDichiarazioneToolStripMenuItem.Click += new System.EventHandler(this.vediDichiarazioneToolStripMenuItem_Click);
            // 
            // cancellaDichiarazionePresenteInDBToolStripMenuItem
            // 
            this.cancellaDichiarazionePresenteInDBToolStripMenuItem.Name = "cancellaDichiarazionePresenteInDBToolStripMenuItem";
            this.cancellaDichiarazionePresenteInDBToolStripMenuItem.Size = new System.Drawing.Size(394, 22);
            this.cancellaDichiarazionePresenteInDBToolStripMenuItem.Text = "Cancella Dichiarazione Presente in DB";
            this.cancellaDichiarazionePresenteInDBToolStripMenuItem.Click += new System.EventHandler(this.cancellaDichiarazionePresenteInDBToolStripMenuItem_Click);
            // 
            // sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem
            // 
            this.sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem.Name = "sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem";
            this.sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem.Size = new System.Drawing.Size(394, 22);
            this.sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem.Text = "Sostituisci Dichiarazione in DB con Dichiarazione in Paccheto";
            this.sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem.Click += new System.EventHandler(this.sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem_Click);
            // 
            // menuListaErrate
            // 
            this.menuListaErrate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vediErroriToolStripMenuItem});
            this.menuListaErrate.Name = "menuListaErrate";
            this.menuListaErrate.Size = new System.Drawing.Size(129, 26);
            // 
            // vediErroriToolStripMenuItem
            // 
            this.vediErroriToolStripMenuItem.Name = "vediErroriToolStripMenuItem";
            this.vediErroriToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.vediErroriToolStripMenuItem.Text = "Vedi Errori";
            this.vediErroriToolStripMenuItem.Click += new System.EventHandler(this.vediErroriToolStripMenuItem_Click);
            // 
            // pnl_warning
            // 
            this.pnl_warning.Controls.Add(this.lstWarning);
            this.pnl_warning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_warning.Location = new System.Drawing.Point(3, 203);
            this.pnl_warning.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_warning.Name = "pnl_warning";
            this.pnl_warning.Padding = new System.Windows.Forms.Padding(4);
            this.pnl_warning.Size = new System.Drawing.Size(1453, 137);
            this.pnl_warning.TabIndex = 67;
            this.pnl_warning.TabStop = false;
            this.pnl_warning.Text = "Warning";
            // 
            // lstWarning
            // 
            this.lstWarning.BackColor = System.Drawing.Color.White;
            this.lstWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstWarning.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12});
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
            // columnHeader11
            // 
            this.columnHeader11.Text = "Codice";
            this.columnHeader11.Width = 64;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Descrizione";
            this.columnHeader12.Width = 762;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Validate";
            this.columnHeader13.Width = 68;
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
            // ImportaPacchetto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Controls.Add(this.panelBase);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ImportaPacchetto";
            this.Size = new System.Drawing.Size(1467, 667);
            this.Load += new System.EventHandler(this.ImportaPacchetto_Load);
            this.panelBase.ResumeLayout(false);
            this.panElencoDichiarazioni.ResumeLayout(false);
            this.tabTipiDic.ResumeLayout(false);
            this.tabDicErrate.ResumeLayout(false);
            this.panelGruppiErrateImport.ResumeLayout(false);
            this.grbErroriImport.ResumeLayout(false);
            this.grpDicErrateImport.ResumeLayout(false);
            this.tabDicPresenti.ResumeLayout(false);
            this.tabDicValide.ResumeLayout(false);
            this.panInfoMessaggi.ResumeLayout(false);
            this.panInformazioniTestata.ResumeLayout(false);
            this.panInformazioniTestata.PerformLayout();
            this.panOpzioni.ResumeLayout(false);
            this.panRicercaPacchetto.ResumeLayout(false);
            this.panRicercaPacchetto.PerformLayout();
            this.panelRiepilogo.ResumeLayout(false);
            this.panelRiepilogo.PerformLayout();
            this.menuListaPresenti.ResumeLayout(false);
            this.menuListaErrate.ResumeLayout(false);
            this.pnl_warning.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.Panel panInfoMessaggi;
        private System.Windows.Forms.Panel panInformazioniTestata;
        private System.Windows.Forms.Label lblScarti;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblInfoNumeroDichiarazioni;
        private System.Windows.Forms.Label lblNumeroDichiarazioni;
        private System.Windows.Forms.Label lblInfoDataInvio;
        private System.Windows.Forms.Label lblDataInvio;
        private System.Windows.Forms.Label lblInfoTipoInvio;
        private System.Windows.Forms.Label lblTipoInvio;
        private System.Windows.Forms.Panel panRicercaPacchetto;
        private System.Windows.Forms.Button btnApriPacchetto;
        private System.Windows.Forms.Button btnApri;
        private System.Windows.Forms.TextBox txtPathPacchetto;
        private System.Windows.Forms.Label lblApriPacchetto;
        private System.Windows.Forms.Panel panElencoDichiarazioni;
        private System.Windows.Forms.Panel panOpzioni;
        private System.Windows.Forms.ProgressBar pgbImportaPacchetti;
        private System.Windows.Forms.Button btnImportaPacchetto;
        private System.Windows.Forms.TabControl tabTipiDic;
        private System.Windows.Forms.TabPage tabDicErrate;
        private System.Windows.Forms.TabPage tabDicPresenti;
        private System.Windows.Forms.TabPage tabDicValide;
        private System.Windows.Forms.ListView lstViewDichiarazioniErrate;
        private System.Windows.Forms.ColumnHeader Matricola;
        private System.Windows.Forms.ColumnHeader CF;
        private System.Windows.Forms.ColumnHeader Nome;
        private System.Windows.Forms.ColumnHeader Cognome;
        private System.Windows.Forms.ColumnHeader DataPresentazione;
        private System.Windows.Forms.ListView lstViewDichiarazioniPresenti;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ListView lstViewDichiarazioniValide;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button btnSalvaLista;
        private System.Windows.Forms.Panel panelRiepilogo;
        private System.Windows.Forms.Label lblDicScartate;
        private System.Windows.Forms.Label lblDicValide;
        private System.Windows.Forms.Label lblDicPresenti;
        private System.Windows.Forms.Label lblTotDicValide;
        private System.Windows.Forms.Label lblTotDicErrate;
        private System.Windows.Forms.Label lblTotDicPresenti;
        private System.Windows.Forms.ContextMenuStrip menuListaPresenti;
        private System.Windows.Forms.ToolStripMenuItem vediDichiarazioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancellaDichiarazionePresenteInDBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sostituisciDichiarazioneInDBConDichiarazioneInPacchetoToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip menuListaErrate;
        private System.Windows.Forms.ToolStripMenuItem vediErroriToolStripMenuItem;
        private System.Windows.Forms.Button btnVediDicImp;
        private System.Windows.Forms.Panel panelGruppiErrateImport;
        private System.Windows.Forms.GroupBox grbErroriImport;
        private System.Windows.Forms.GroupBox grpDicErrateImport;
        private System.Windows.Forms.ListView lsvErroriImport;
        private System.Windows.Forms.ColumnHeader columnCodiceerrore;
        private System.Windows.Forms.ColumnHeader columnDescrizione;
        private System.Windows.Forms.GroupBox pnl_warning;
        private System.Windows.Forms.ListView lstWarning;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ImageList mainImageList;
    }
}
