namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    partial class SbloccaPacchetto
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SbloccaPacchetto));
            this.panelBase = new System.Windows.Forms.Panel();
            this.panElencoDichiarazioni = new System.Windows.Forms.Panel();
            this.tabTipiDic = new System.Windows.Forms.TabControl();
            this.tabDicDaSbloccare = new System.Windows.Forms.TabPage();
            this.lstViewDichiarazioniDaSbloccare = new System.Windows.Forms.ListView();
            this.Matricola = new System.Windows.Forms.ColumnHeader();
            this.CF = new System.Windows.Forms.ColumnHeader();
            this.Nome = new System.Windows.Forms.ColumnHeader();
            this.Cognome = new System.Windows.Forms.ColumnHeader();
            this.DataPresentazione = new System.Windows.Forms.ColumnHeader();
            this.tabDicNonTrovate = new System.Windows.Forms.TabPage();
            this.lstViewDichiarazioniNonTrovate = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tabDicDaSbloccareNonValide = new System.Windows.Forms.TabPage();
            this.panelGruppiErrateSblocca = new System.Windows.Forms.Panel();
            this.grbErroriSblocca = new System.Windows.Forms.GroupBox();
            this.lsvErroriSblocca = new System.Windows.Forms.ListView();
            this.columnCodiceerrore = new System.Windows.Forms.ColumnHeader();
            this.columnDescrizione = new System.Windows.Forms.ColumnHeader();
            this.grbDicErrateSblocca = new System.Windows.Forms.GroupBox();
            this.lstDiDaSbloccareNonValide = new System.Windows.Forms.ListView();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.panelRiepilogo = new System.Windows.Forms.Panel();
            this.lblTotDicDaSbloccareErrate = new System.Windows.Forms.Label();
            this.lblDicErrate = new System.Windows.Forms.Label();
            this.lblTotDicNonInDB = new System.Windows.Forms.Label();
            this.lblTotDicValideSbloccate = new System.Windows.Forms.Label();
            this.lblTotDicValideNonSbloccate = new System.Windows.Forms.Label();
            this.lblDicNonInDB = new System.Windows.Forms.Label();
            this.lblDicValideNonSbloccate = new System.Windows.Forms.Label();
            this.lblDicValideSbloccate = new System.Windows.Forms.Label();
            this.panInfoMessaggi = new System.Windows.Forms.Panel();
            this.btnVediDichiarazione = new System.Windows.Forms.Panel();
            this.btnVediDicSblocca = new System.Windows.Forms.Button();
            this.btnSalvaLista = new System.Windows.Forms.Button();
            this.lblInfoNumeroDichiarazioni = new System.Windows.Forms.Label();
            this.lblNumeroDichiarazioni = new System.Windows.Forms.Label();
            this.lblInfoDataInvio = new System.Windows.Forms.Label();
            this.lblDataInvio = new System.Windows.Forms.Label();
            this.lblInfoTipoInvio = new System.Windows.Forms.Label();
            this.lblTipoInvio = new System.Windows.Forms.Label();
            this.panOpzioni = new System.Windows.Forms.Panel();
            this.pgbSbloccaPacchetti = new System.Windows.Forms.ProgressBar();
            this.btnSbloccaPacchetto = new System.Windows.Forms.Button();
            this.panRicercaPacchetto = new System.Windows.Forms.Panel();
            this.btnApriPacchetto = new System.Windows.Forms.Button();
            this.btnApri = new System.Windows.Forms.Button();
            this.txtPathPacchetto = new System.Windows.Forms.TextBox();
            this.lblApriPacchetto = new System.Windows.Forms.Label();
            this.mainImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabDicErrate = new System.Windows.Forms.TabPage();
            this.lstViewDichiarazioniErrate = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.tabDicPresenti = new System.Windows.Forms.TabPage();
            this.lstViewDichiarazioniPresenti = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.tabDicValide = new System.Windows.Forms.TabPage();
            this.lstViewDichiarazioniValide = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.listView3 = new System.Windows.Forms.ListView();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.menuListaErrate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.vediErroriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDicDaSbloccare = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.vediDichiarazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBase.SuspendLayout();
            this.panElencoDichiarazioni.SuspendLayout();
            this.tabTipiDic.SuspendLayout();
            this.tabDicDaSbloccare.SuspendLayout();
            this.tabDicNonTrovate.SuspendLayout();
            this.tabDicDaSbloccareNonValide.SuspendLayout();
            this.panelGruppiErrateSblocca.SuspendLayout();
            this.grbErroriSblocca.SuspendLayout();
            this.grbDicErrateSblocca.SuspendLayout();
            this.panelRiepilogo.SuspendLayout();
            this.panInfoMessaggi.SuspendLayout();
            this.btnVediDichiarazione.SuspendLayout();
            this.panOpzioni.SuspendLayout();
            this.panRicercaPacchetto.SuspendLayout();
            this.tabDicErrate.SuspendLayout();
            this.tabDicPresenti.SuspendLayout();
            this.tabDicValide.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.menuListaErrate.SuspendLayout();
            this.menuDicDaSbloccare.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.panElencoDichiarazioni);
            this.panelBase.Controls.Add(this.panelRiepilogo);
            this.panelBase.Controls.Add(this.panInfoMessaggi);
            this.panelBase.Controls.Add(this.panOpzioni);
            this.panelBase.Controls.Add(this.panRicercaPacchetto);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(1467, 667);
            this.panelBase.TabIndex = 3;
            // 
            // panElencoDichiarazioni
            // 
            this.panElencoDichiarazioni.Controls.Add(this.tabTipiDic);
            this.panElencoDichiarazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panElencoDichiarazioni.Location = new System.Drawing.Point(0, 191);
            this.panElencoDichiarazioni.Margin = new System.Windows.Forms.Padding(4);
            this.panElencoDichiarazioni.Name = "panElencoDichiarazioni";
            this.panElencoDichiarazioni.Size = new System.Drawing.Size(1467, 360);
            this.panElencoDichiarazioni.TabIndex = 7;
            // 
            // tabTipiDic
            // 
            this.tabTipiDic.Controls.Add(this.tabDicDaSbloccare);
            this.tabTipiDic.Controls.Add(this.tabDicNonTrovate);
            this.tabTipiDic.Controls.Add(this.tabDicDaSbloccareNonValide);
            this.tabTipiDic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTipiDic.Location = new System.Drawing.Point(0, 0);
            this.tabTipiDic.Name = "tabTipiDic";
            this.tabTipiDic.SelectedIndex = 0;
            this.tabTipiDic.Size = new System.Drawing.Size(1467, 360);
            this.tabTipiDic.TabIndex = 1;
            this.tabTipiDic.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabTipiDic_Selected);
            // 
            // tabDicDaSbloccare
            // 
            this.tabDicDaSbloccare.Controls.Add(this.lstViewDichiarazioniDaSbloccare);
            this.tabDicDaSbloccare.Location = new System.Drawing.Point(4, 25);
            this.tabDicDaSbloccare.Name = "tabDicDaSbloccare";
            this.tabDicDaSbloccare.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicDaSbloccare.Size = new System.Drawing.Size(1459, 331);
            this.tabDicDaSbloccare.TabIndex = 0;
            this.tabDicDaSbloccare.Text = "Dichiarazioni da Sbloccare";
            this.tabDicDaSbloccare.UseVisualStyleBackColor = true;
            // 
            // lstViewDichiarazioniDaSbloccare
            // 
            this.lstViewDichiarazioniDaSbloccare.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioniDaSbloccare.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewDichiarazioniDaSbloccare.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Matricola,
            this.CF,
            this.Nome,
            this.Cognome,
            this.DataPresentazione});
            this.lstViewDichiarazioniDaSbloccare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioniDaSbloccare.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioniDaSbloccare.FullRowSelect = true;
            this.lstViewDichiarazioniDaSbloccare.GridLines = true;
            this.lstViewDichiarazioniDaSbloccare.HideSelection = false;
            this.lstViewDichiarazioniDaSbloccare.Location = new System.Drawing.Point(3, 3);
            this.lstViewDichiarazioniDaSbloccare.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstViewDichiarazioniDaSbloccare.MultiSelect = false;
            this.lstViewDichiarazioniDaSbloccare.Name = "lstViewDichiarazioniDaSbloccare";
            this.lstViewDichiarazioniDaSbloccare.Size = new System.Drawing.Size(1453, 325);
            this.lstViewDichiarazioniDaSbloccare.TabIndex = 64;
            this.lstViewDichiarazioniDaSbloccare.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioniDaSbloccare.View = System.Windows.Forms.View.Details;
            this.lstViewDichiarazioniDaSbloccare.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstViewDichiarazioniDaSbloccare_MouseClick);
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
            // tabDicNonTrovate
            // 
            this.tabDicNonTrovate.Controls.Add(this.lstViewDichiarazioniNonTrovate);
            this.tabDicNonTrovate.Location = new System.Drawing.Point(4, 25);
            this.tabDicNonTrovate.Name = "tabDicNonTrovate";
            this.tabDicNonTrovate.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicNonTrovate.Size = new System.Drawing.Size(1459, 331);
            this.tabDicNonTrovate.TabIndex = 1;
            this.tabDicNonTrovate.Text = "Dichiarazioni non Trovate in DB";
            this.tabDicNonTrovate.UseVisualStyleBackColor = true;
            // 
            // lstViewDichiarazioniNonTrovate
            // 
            this.lstViewDichiarazioniNonTrovate.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioniNonTrovate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewDichiarazioniNonTrovate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lstViewDichiarazioniNonTrovate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioniNonTrovate.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioniNonTrovate.FullRowSelect = true;
            this.lstViewDichiarazioniNonTrovate.GridLines = true;
            this.lstViewDichiarazioniNonTrovate.HideSelection = false;
            this.lstViewDichiarazioniNonTrovate.Location = new System.Drawing.Point(3, 3);
            this.lstViewDichiarazioniNonTrovate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstViewDichiarazioniNonTrovate.MultiSelect = false;
            this.lstViewDichiarazioniNonTrovate.Name = "lstViewDichiarazioniNonTrovate";
            this.lstViewDichiarazioniNonTrovate.Size = new System.Drawing.Size(1453, 325);
            this.lstViewDichiarazioniNonTrovate.TabIndex = 64;
            this.lstViewDichiarazioniNonTrovate.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioniNonTrovate.View = System.Windows.Forms.View.Details;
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
            // tabDicDaSbloccareNonValide
            // 
            this.tabDicDaSbloccareNonValide.Controls.Add(this.panelGruppiErrateSblocca);
            this.tabDicDaSbloccareNonValide.Location = new System.Drawing.Point(4, 25);
            this.tabDicDaSbloccareNonValide.Name = "tabDicDaSbloccareNonValide";
            this.tabDicDaSbloccareNonValide.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicDaSbloccareNonValide.Size = new System.Drawing.Size(1459, 331);
            this.tabDicDaSbloccareNonValide.TabIndex = 3;
            this.tabDicDaSbloccareNonValide.Text = "Dichiarazioni Errate";
            this.tabDicDaSbloccareNonValide.UseVisualStyleBackColor = true;
            // 
            // panelGruppiErrateSblocca
            // 
            this.panelGruppiErrateSblocca.Controls.Add(this.grbErroriSblocca);
            this.panelGruppiErrateSblocca.Controls.Add(this.grbDicErrateSblocca);
            this.panelGruppiErrateSblocca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGruppiErrateSblocca.Location = new System.Drawing.Point(3, 3);
            this.panelGruppiErrateSblocca.Name = "panelGruppiErrateSblocca";
            this.panelGruppiErrateSblocca.Size = new System.Drawing.Size(1453, 325);
            this.panelGruppiErrateSblocca.TabIndex = 64;
            // 
            // grbErroriSblocca
            // 
            this.grbErroriSblocca.Controls.Add(this.lsvErroriSblocca);
            this.grbErroriSblocca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbErroriSblocca.Location = new System.Drawing.Point(0, 219);
            this.grbErroriSblocca.Name = "grbErroriSblocca";
            this.grbErroriSblocca.Size = new System.Drawing.Size(1453, 106);
            this.grbErroriSblocca.TabIndex = 65;
            this.grbErroriSblocca.TabStop = false;
            this.grbErroriSblocca.Text = "Errori";
            // 
            // lsvErroriSblocca
            // 
            this.lsvErroriSblocca.BackColor = System.Drawing.Color.White;
            this.lsvErroriSblocca.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvErroriSblocca.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCodiceerrore,
            this.columnDescrizione});
            this.lsvErroriSblocca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvErroriSblocca.Font = new System.Drawing.Font("Verdana", 10F);
            this.lsvErroriSblocca.FullRowSelect = true;
            this.lsvErroriSblocca.GridLines = true;
            this.lsvErroriSblocca.Location = new System.Drawing.Point(3, 20);
            this.lsvErroriSblocca.Margin = new System.Windows.Forms.Padding(4);
            this.lsvErroriSblocca.Name = "lsvErroriSblocca";
            this.lsvErroriSblocca.Size = new System.Drawing.Size(1447, 83);
            this.lsvErroriSblocca.TabIndex = 8;
            this.lsvErroriSblocca.UseCompatibleStateImageBehavior = false;
            this.lsvErroriSblocca.View = System.Windows.Forms.View.Details;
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
            // grbDicErrateSblocca
            // 
            this.grbDicErrateSblocca.Controls.Add(this.lstDiDaSbloccareNonValide);
            this.grbDicErrateSblocca.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbDicErrateSblocca.Location = new System.Drawing.Point(0, 0);
            this.grbDicErrateSblocca.Name = "grbDicErrateSblocca";
            this.grbDicErrateSblocca.Size = new System.Drawing.Size(1453, 219);
            this.grbDicErrateSblocca.TabIndex = 64;
            this.grbDicErrateSblocca.TabStop = false;
            this.grbDicErrateSblocca.Text = "Dichiarazioni";
            // 
            // lstDiDaSbloccareNonValide
            // 
            this.lstDiDaSbloccareNonValide.BackColor = System.Drawing.Color.White;
            this.lstDiDaSbloccareNonValide.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstDiDaSbloccareNonValide.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45});
            this.lstDiDaSbloccareNonValide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDiDaSbloccareNonValide.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDiDaSbloccareNonValide.FullRowSelect = true;
            this.lstDiDaSbloccareNonValide.GridLines = true;
            this.lstDiDaSbloccareNonValide.HideSelection = false;
            this.lstDiDaSbloccareNonValide.Location = new System.Drawing.Point(3, 20);
            this.lstDiDaSbloccareNonValide.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstDiDaSbloccareNonValide.MultiSelect = false;
            this.lstDiDaSbloccareNonValide.Name = "lstDiDaSbloccareNonValide";
            this.lstDiDaSbloccareNonValide.Size = new System.Drawing.Size(1447, 196);
            this.lstDiDaSbloccareNonValide.TabIndex = 63;
            this.lstDiDaSbloccareNonValide.UseCompatibleStateImageBehavior = false;
            this.lstDiDaSbloccareNonValide.View = System.Windows.Forms.View.Details;
            this.lstDiDaSbloccareNonValide.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstDiDaSbloccareNonValide_MouseClick);
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "Matricola";
            this.columnHeader41.Width = 225;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "CF/ PI Dichiarante";
            this.columnHeader42.Width = 199;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "Nome Dichiarante";
            this.columnHeader43.Width = 155;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "Cognome Dichiarante";
            this.columnHeader44.Width = 168;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "Data Presentazione";
            this.columnHeader45.Width = 144;
            // 
            // panelRiepilogo
            // 
            this.panelRiepilogo.Controls.Add(this.lblTotDicDaSbloccareErrate);
            this.panelRiepilogo.Controls.Add(this.lblDicErrate);
            this.panelRiepilogo.Controls.Add(this.lblTotDicNonInDB);
            this.panelRiepilogo.Controls.Add(this.lblTotDicValideSbloccate);
            this.panelRiepilogo.Controls.Add(this.lblTotDicValideNonSbloccate);
            this.panelRiepilogo.Controls.Add(this.lblDicNonInDB);
            this.panelRiepilogo.Controls.Add(this.lblDicValideNonSbloccate);
            this.panelRiepilogo.Controls.Add(this.lblDicValideSbloccate);
            this.panelRiepilogo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRiepilogo.Location = new System.Drawing.Point(0, 551);
            this.panelRiepilogo.Name = "panelRiepilogo";
            this.panelRiepilogo.Size = new System.Drawing.Size(1467, 116);
            this.panelRiepilogo.TabIndex = 12;
            // 
            // lblTotDicDaSbloccareErrate
            // 
            this.lblTotDicDaSbloccareErrate.AutoSize = true;
            this.lblTotDicDaSbloccareErrate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicDaSbloccareErrate.Location = new System.Drawing.Point(346, 88);
            this.lblTotDicDaSbloccareErrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicDaSbloccareErrate.Name = "lblTotDicDaSbloccareErrate";
            this.lblTotDicDaSbloccareErrate.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicDaSbloccareErrate.TabIndex = 15;
            this.lblTotDicDaSbloccareErrate.Text = "0";
            // 
            // lblDicErrate
            // 
            this.lblDicErrate.AutoSize = true;
            this.lblDicErrate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicErrate.Location = new System.Drawing.Point(4, 88);
            this.lblDicErrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDicErrate.Name = "lblDicErrate";
            this.lblDicErrate.Size = new System.Drawing.Size(145, 16);
            this.lblDicErrate.TabIndex = 14;
            this.lblDicErrate.Text = "Dichiarazioni Errate: ";
            // 
            // lblTotDicNonInDB
            // 
            this.lblTotDicNonInDB.AutoSize = true;
            this.lblTotDicNonInDB.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicNonInDB.Location = new System.Drawing.Point(346, 63);
            this.lblTotDicNonInDB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicNonInDB.Name = "lblTotDicNonInDB";
            this.lblTotDicNonInDB.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicNonInDB.TabIndex = 13;
            this.lblTotDicNonInDB.Text = "0";
            // 
            // lblTotDicValideSbloccate
            // 
            this.lblTotDicValideSbloccate.AutoSize = true;
            this.lblTotDicValideSbloccate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicValideSbloccate.Location = new System.Drawing.Point(346, 11);
            this.lblTotDicValideSbloccate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicValideSbloccate.Name = "lblTotDicValideSbloccate";
            this.lblTotDicValideSbloccate.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicValideSbloccate.TabIndex = 12;
            this.lblTotDicValideSbloccate.Text = "0";
            // 
            // lblTotDicValideNonSbloccate
            // 
            this.lblTotDicValideNonSbloccate.AutoSize = true;
            this.lblTotDicValideNonSbloccate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDicValideNonSbloccate.Location = new System.Drawing.Point(346, 37);
            this.lblTotDicValideNonSbloccate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotDicValideNonSbloccate.Name = "lblTotDicValideNonSbloccate";
            this.lblTotDicValideNonSbloccate.Size = new System.Drawing.Size(16, 16);
            this.lblTotDicValideNonSbloccate.TabIndex = 11;
            this.lblTotDicValideNonSbloccate.Text = "0";
            // 
            // lblDicNonInDB
            // 
            this.lblDicNonInDB.AutoSize = true;
            this.lblDicNonInDB.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicNonInDB.Location = new System.Drawing.Point(4, 63);
            this.lblDicNonInDB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDicNonInDB.Name = "lblDicNonInDB";
            this.lblDicNonInDB.Size = new System.Drawing.Size(167, 16);
            this.lblDicNonInDB.TabIndex = 10;
            this.lblDicNonInDB.Text = "Dichiarazioni non in DB: ";
            // 
            // lblDicValideNonSbloccate
            // 
            this.lblDicValideNonSbloccate.AutoSize = true;
            this.lblDicValideNonSbloccate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicValideNonSbloccate.Location = new System.Drawing.Point(4, 37);
            this.lblDicValideNonSbloccate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDicValideNonSbloccate.Name = "lblDicValideNonSbloccate";
            this.lblDicValideNonSbloccate.Size = new System.Drawing.Size(330, 16);
            this.lblDicValideNonSbloccate.TabIndex = 9;
            this.lblDicValideNonSbloccate.Text = "Dichiarazioni valide ma non riuscite a sbloccare: ";
            // 
            // lblDicValideSbloccate
            // 
            this.lblDicValideSbloccate.AutoSize = true;
            this.lblDicValideSbloccate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDicValideSbloccate.Location = new System.Drawing.Point(4, 11);
            this.lblDicValideSbloccate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDicValideSbloccate.Name = "lblDicValideSbloccate";
            this.lblDicValideSbloccate.Size = new System.Drawing.Size(232, 16);
            this.lblDicValideSbloccate.TabIndex = 8;
            this.lblDicValideSbloccate.Text = "Dichiarazioni valide da sbloccare: ";
            // 
            // panInfoMessaggi
            // 
            this.panInfoMessaggi.Controls.Add(this.btnVediDichiarazione);
            this.panInfoMessaggi.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInfoMessaggi.Location = new System.Drawing.Point(0, 107);
            this.panInfoMessaggi.Margin = new System.Windows.Forms.Padding(4);
            this.panInfoMessaggi.Name = "panInfoMessaggi";
            this.panInfoMessaggi.Size = new System.Drawing.Size(1467, 84);
            this.panInfoMessaggi.TabIndex = 4;
            // 
            // btnVediDichiarazione
            // 
            this.btnVediDichiarazione.BackColor = System.Drawing.Color.LightBlue;
            this.btnVediDichiarazione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnVediDichiarazione.Controls.Add(this.btnVediDicSblocca);
            this.btnVediDichiarazione.Controls.Add(this.btnSalvaLista);
            this.btnVediDichiarazione.Controls.Add(this.lblInfoNumeroDichiarazioni);
            this.btnVediDichiarazione.Controls.Add(this.lblNumeroDichiarazioni);
            this.btnVediDichiarazione.Controls.Add(this.lblInfoDataInvio);
            this.btnVediDichiarazione.Controls.Add(this.lblDataInvio);
            this.btnVediDichiarazione.Controls.Add(this.lblInfoTipoInvio);
            this.btnVediDichiarazione.Controls.Add(this.lblTipoInvio);
            this.btnVediDichiarazione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVediDichiarazione.Location = new System.Drawing.Point(0, 0);
            this.btnVediDichiarazione.Margin = new System.Windows.Forms.Padding(4);
            this.btnVediDichiarazione.Name = "btnVediDichiarazione";
            this.btnVediDichiarazione.Size = new System.Drawing.Size(1467, 84);
            this.btnVediDichiarazione.TabIndex = 0;
            // 
            // btnVediDicSblocca
            // 
            this.btnVediDicSblocca.Enabled = false;
            this.btnVediDicSblocca.Location = new System.Drawing.Point(584, 40);
            this.btnVediDicSblocca.Name = "btnVediDicSblocca";
            this.btnVediDicSblocca.Size = new System.Drawing.Size(208, 28);
            this.btnVediDicSblocca.TabIndex = 12;
            this.btnVediDicSblocca.Text = "Vedi Dichiarazione";
            this.btnVediDicSblocca.UseVisualStyleBackColor = true;
            this.btnVediDicSblocca.Click += new System.EventHandler(this.btnVediDicSblocca_Click);
            // 
            // btnSalvaLista
            // 
            this.btnSalvaLista.Enabled = false;
            this.btnSalvaLista.Location = new System.Drawing.Point(800, 40);
            this.btnSalvaLista.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalvaLista.Name = "btnSalvaLista";
            this.btnSalvaLista.Size = new System.Drawing.Size(208, 28);
            this.btnSalvaLista.TabIndex = 11;
            this.btnSalvaLista.Text = "Salva Elenco Dichiarazioni";
            this.btnSalvaLista.UseVisualStyleBackColor = true;
            this.btnSalvaLista.Click += new System.EventHandler(this.btnSalvaLista_Click);
            // 
            // lblInfoNumeroDichiarazioni
            // 
            this.lblInfoNumeroDichiarazioni.AutoSize = true;
            this.lblInfoNumeroDichiarazioni.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoNumeroDichiarazioni.Location = new System.Drawing.Point(176, 53);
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
            this.lblNumeroDichiarazioni.Location = new System.Drawing.Point(15, 53);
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
            this.lblInfoDataInvio.Location = new System.Drawing.Point(141, 34);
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
            this.lblDataInvio.Location = new System.Drawing.Point(15, 34);
            this.lblDataInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDataInvio.Name = "lblDataInvio";
            this.lblDataInvio.Size = new System.Drawing.Size(118, 16);
            this.lblDataInvio.TabIndex = 2;
            this.lblDataInvio.Text = "Data  creazione:";
            // 
            // lblInfoTipoInvio
            // 
            this.lblInfoTipoInvio.AutoSize = true;
            this.lblInfoTipoInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoTipoInvio.Location = new System.Drawing.Point(100, 14);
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
            this.lblTipoInvio.Location = new System.Drawing.Point(15, 14);
            this.lblTipoInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoInvio.Name = "lblTipoInvio";
            this.lblTipoInvio.Size = new System.Drawing.Size(77, 16);
            this.lblTipoInvio.TabIndex = 0;
            this.lblTipoInvio.Text = "Tipo invio:";
            // 
            // panOpzioni
            // 
            this.panOpzioni.Controls.Add(this.pgbSbloccaPacchetti);
            this.panOpzioni.Controls.Add(this.btnSbloccaPacchetto);
            this.panOpzioni.Dock = System.Windows.Forms.DockStyle.Top;
            this.panOpzioni.Location = new System.Drawing.Point(0, 55);
            this.panOpzioni.Margin = new System.Windows.Forms.Padding(4);
            this.panOpzioni.Name = "panOpzioni";
            this.panOpzioni.Size = new System.Drawing.Size(1467, 52);
            this.panOpzioni.TabIndex = 6;
            // 
            // pgbSbloccaPacchetti
            // 
            this.pgbSbloccaPacchetti.Location = new System.Drawing.Point(19, 12);
            this.pgbSbloccaPacchetti.Margin = new System.Windows.Forms.Padding(4);
            this.pgbSbloccaPacchetti.Name = "pgbSbloccaPacchetti";
            this.pgbSbloccaPacchetti.Size = new System.Drawing.Size(560, 28);
            this.pgbSbloccaPacchetti.TabIndex = 1;
            // 
            // btnSbloccaPacchetto
            // 
            this.btnSbloccaPacchetto.Enabled = false;
            this.btnSbloccaPacchetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSbloccaPacchetto.Location = new System.Drawing.Point(586, 12);
            this.btnSbloccaPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.btnSbloccaPacchetto.Name = "btnSbloccaPacchetto";
            this.btnSbloccaPacchetto.Size = new System.Drawing.Size(208, 28);
            this.btnSbloccaPacchetto.TabIndex = 0;
            this.btnSbloccaPacchetto.Text = "Sblocca Pacchetto";
            this.btnSbloccaPacchetto.UseVisualStyleBackColor = true;
            this.btnSbloccaPacchetto.Click += new System.EventHandler(this.btnSbloccaPacchetto_Click);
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
            this.panRicercaPacchetto.Size = new System.Drawing.Size(1467, 55);
            this.panRicercaPacchetto.TabIndex = 1;
            // 
            // btnApriPacchetto
            // 
            this.btnApriPacchetto.Enabled = false;
            this.btnApriPacchetto.Location = new System.Drawing.Point(893, 13);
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
            this.btnApri.Location = new System.Drawing.Point(845, 13);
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
            this.txtPathPacchetto.Location = new System.Drawing.Point(125, 16);
            this.txtPathPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.txtPathPacchetto.Name = "txtPathPacchetto";
            this.txtPathPacchetto.ReadOnly = true;
            this.txtPathPacchetto.Size = new System.Drawing.Size(711, 24);
            this.txtPathPacchetto.TabIndex = 1;
            // 
            // lblApriPacchetto
            // 
            this.lblApriPacchetto.AutoSize = true;
            this.lblApriPacchetto.Location = new System.Drawing.Point(16, 20);
            this.lblApriPacchetto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApriPacchetto.Name = "lblApriPacchetto";
            this.lblApriPacchetto.Size = new System.Drawing.Size(110, 17);
            this.lblApriPacchetto.TabIndex = 0;
            this.lblApriPacchetto.Text = "Apri pacchetto";
            // 
            // mainImageList
            // 
            this.mainImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainImageList.ImageStream")));
            this.mainImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mainImageList.Images.SetKeyName(0, "SemaforoVerde.png");
            this.mainImageList.Images.SetKeyName(1, "SemaforoRosso.png");
            // 
            // tabDicErrate
            // 
            this.tabDicErrate.Controls.Add(this.lstViewDichiarazioniErrate);
            this.tabDicErrate.Location = new System.Drawing.Point(4, 25);
            this.tabDicErrate.Name = "tabDicErrate";
            this.tabDicErrate.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicErrate.Size = new System.Drawing.Size(1459, 289);
            this.tabDicErrate.TabIndex = 0;
            this.tabDicErrate.Text = "Dichiarazioni Errate";
            this.tabDicErrate.UseVisualStyleBackColor = true;
            // 
            // lstViewDichiarazioniErrate
            // 
            this.lstViewDichiarazioniErrate.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioniErrate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewDichiarazioniErrate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15});
            this.lstViewDichiarazioniErrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioniErrate.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioniErrate.FullRowSelect = true;
            this.lstViewDichiarazioniErrate.GridLines = true;
            this.lstViewDichiarazioniErrate.HideSelection = false;
            this.lstViewDichiarazioniErrate.Location = new System.Drawing.Point(3, 3);
            this.lstViewDichiarazioniErrate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstViewDichiarazioniErrate.MultiSelect = false;
            this.lstViewDichiarazioniErrate.Name = "lstViewDichiarazioniErrate";
            this.lstViewDichiarazioniErrate.Size = new System.Drawing.Size(1453, 283);
            this.lstViewDichiarazioniErrate.TabIndex = 63;
            this.lstViewDichiarazioniErrate.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioniErrate.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Matricola";
            this.columnHeader11.Width = 225;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "CF/ PI Dichiarante";
            this.columnHeader12.Width = 199;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Nome Dichiarante";
            this.columnHeader13.Width = 155;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Cognome Dichiarante";
            this.columnHeader14.Width = 168;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Data Presentazione";
            this.columnHeader15.Width = 144;
            // 
            // tabDicPresenti
            // 
            this.tabDicPresenti.Controls.Add(this.lstViewDichiarazioniPresenti);
            this.tabDicPresenti.Location = new System.Drawing.Point(4, 25);
            this.tabDicPresenti.Name = "tabDicPresenti";
            this.tabDicPresenti.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicPresenti.Size = new System.Drawing.Size(1459, 289);
            this.tabDicPresenti.TabIndex = 1;
            this.tabDicPresenti.Text = "Dichiarazioni Gia Presenti";
            this.tabDicPresenti.UseVisualStyleBackColor = true;
            // 
            // lstViewDichiarazioniPresenti
            // 
            this.lstViewDichiarazioniPresenti.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioniPresenti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewDichiarazioniPresenti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.lstViewDichiarazioniPresenti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioniPresenti.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioniPresenti.FullRowSelect = true;
            this.lstViewDichiarazioniPresenti.GridLines = true;
            this.lstViewDichiarazioniPresenti.HideSelection = false;
            this.lstViewDichiarazioniPresenti.Location = new System.Drawing.Point(3, 3);
            this.lstViewDichiarazioniPresenti.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstViewDichiarazioniPresenti.MultiSelect = false;
            this.lstViewDichiarazioniPresenti.Name = "lstViewDichiarazioniPresenti";
            this.lstViewDichiarazioniPresenti.Size = new System.Drawing.Size(1453, 283);
            this.lstViewDichiarazioniPresenti.TabIndex = 64;
            this.lstViewDichiarazioniPresenti.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioniPresenti.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Matricola";
            this.columnHeader16.Width = 225;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "CF/ PI Dichiarante";
            this.columnHeader17.Width = 199;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Nome Dichiarante";
            this.columnHeader18.Width = 155;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Cognome Dichiarante";
            this.columnHeader19.Width = 168;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Data Presentazione";
            this.columnHeader20.Width = 144;
            // 
            // tabDicValide
            // 
            this.tabDicValide.Controls.Add(this.lstViewDichiarazioniValide);
            this.tabDicValide.Location = new System.Drawing.Point(4, 25);
            this.tabDicValide.Name = "tabDicValide";
            this.tabDicValide.Padding = new System.Windows.Forms.Padding(3);
            this.tabDicValide.Size = new System.Drawing.Size(1459, 289);
            this.tabDicValide.TabIndex = 2;
            this.tabDicValide.Text = "Dichiarazioni Valide";
            this.tabDicValide.UseVisualStyleBackColor = true;
            // 
            // lstViewDichiarazioniValide
            // 
            this.lstViewDichiarazioniValide.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioniValide.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewDichiarazioniValide.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25});
            this.lstViewDichiarazioniValide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioniValide.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioniValide.GridLines = true;
            this.lstViewDichiarazioniValide.Location = new System.Drawing.Point(3, 3);
            this.lstViewDichiarazioniValide.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstViewDichiarazioniValide.Name = "lstViewDichiarazioniValide";
            this.lstViewDichiarazioniValide.Size = new System.Drawing.Size(1453, 283);
            this.lstViewDichiarazioniValide.TabIndex = 64;
            this.lstViewDichiarazioniValide.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioniValide.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Matricola";
            this.columnHeader21.Width = 225;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "CF/ PI Dichiarante";
            this.columnHeader22.Width = 199;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Nome Dichiarante";
            this.columnHeader23.Width = 155;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Cognome Dichiarante";
            this.columnHeader24.Width = 168;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Data Presentazione";
            this.columnHeader25.Width = 144;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1459, 289);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dichiarazioni Errate";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(3, 3);
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1453, 283);
            this.listView1.TabIndex = 63;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Matricola";
            this.columnHeader26.Width = 225;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "CF/ PI Dichiarante";
            this.columnHeader27.Width = 199;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Nome Dichiarante";
            this.columnHeader28.Width = 155;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "Cognome Dichiarante";
            this.columnHeader29.Width = 168;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Data Presentazione";
            this.columnHeader30.Width = 144;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listView2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1459, 289);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dichiarazioni Gia Presenti";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listView2
            // 
            this.listView2.BackColor = System.Drawing.Color.White;
            this.listView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35});
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(3, 3);
            this.listView2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(1453, 283);
            this.listView2.TabIndex = 64;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Matricola";
            this.columnHeader31.Width = 225;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "CF/ PI Dichiarante";
            this.columnHeader32.Width = 199;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Nome Dichiarante";
            this.columnHeader33.Width = 155;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "Cognome Dichiarante";
            this.columnHeader34.Width = 168;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "Data Presentazione";
            this.columnHeader35.Width = 144;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.listView3);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1459, 289);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Dichiarazioni Valide";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // listView3
            // 
            this.listView3.BackColor = System.Drawing.Color.White;
            this.listView3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader36,
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40});
            this.listView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView3.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView3.GridLines = true;
            this.listView3.Location = new System.Drawing.Point(3, 3);
            this.listView3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(1453, 283);
            this.listView3.TabIndex = 64;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Matricola";
            this.columnHeader36.Width = 225;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "CF/ PI Dichiarante";
            this.columnHeader37.Width = 199;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "Nome Dichiarante";
            this.columnHeader38.Width = 155;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "Cognome Dichiarante";
            this.columnHeader39.Width = 168;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "Data Presentazione";
            this.columnHeader40.Width = 144;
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
            // menuDicDaSbloccare
            // 
            this.menuDicDaSbloccare.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vediDichiarazioneToolStripMenuItem});
            this.menuDicDaSbloccare.Name = "menuDicDaSbloccare";
            this.menuDicDaSbloccare.Size = new System.Drawing.Size(172, 26);
            // 
            // vediDichiarazioneToolStripMenuItem
            // 
            this.vediDichiarazioneToolStripMenuItem.Name = "vediDichiarazioneToolStripMenuItem";
            this.vediDichiarazioneToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.vediDichiarazioneToolStripMenuItem.Text = "Vedi Dichiarazione";
            this.vediDichiarazioneToolStripMenuItem.Click += new System.EventHandler(this.vediDichiarazioneToolStripMenuItem_Click);
            // 
            // SbloccaPacchetto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Controls.Add(this.panelBase);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SbloccaPacchetto";
            this.Size = new System.Drawing.Size(1467, 667);
            this.Load += new System.EventHandler(this.SbloccaPacchetto_Load);
            this.panelBase.ResumeLayout(false);
            this.panElencoDichiarazioni.ResumeLayout(false);
            this.tabTipiDic.ResumeLayout(false);
            this.tabDicDaSbloccare.ResumeLayout(false);
            this.tabDicNonTrovate.ResumeLayout(false);
            this.tabDicDaSbloccareNonValide.ResumeLayout(false);
            this.panelGruppiErrateSblocca.ResumeLayout(false);
            this.grbErroriSblocca.ResumeLayout(false);
            this.grbDicErrateSblocca.ResumeLayout(false);
            this.panelRiepilogo.ResumeLayout(false);
            this.panelRiepilogo.PerformLayout();
            this.panInfoMessaggi.ResumeLayout(false);
            this.btnVediDichiarazione.ResumeLayout(false);
            this.btnVediDichiarazione.PerformLayout();
            this.panOpzioni.ResumeLayout(false);
            this.panRicercaPacchetto.ResumeLayout(false);
            this.panRicercaPacchetto.PerformLayout();
            this.tabDicErrate.ResumeLayout(false);
            this.tabDicPresenti.ResumeLayout(false);
            this.tabDicValide.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.menuListaErrate.ResumeLayout(false);
            this.menuDicDaSbloccare.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.Panel panRicercaPacchetto;
        private System.Windows.Forms.Button btnApriPacchetto;
        private System.Windows.Forms.Button btnApri;
        private System.Windows.Forms.TextBox txtPathPacchetto;
        private System.Windows.Forms.Label lblApriPacchetto;
        private System.Windows.Forms.Panel panInfoMessaggi;
        private System.Windows.Forms.Panel btnVediDichiarazione;
        private System.Windows.Forms.Label lblInfoNumeroDichiarazioni;
        private System.Windows.Forms.Label lblNumeroDichiarazioni;
        private System.Windows.Forms.Label lblInfoDataInvio;
        private System.Windows.Forms.Label lblDataInvio;
        private System.Windows.Forms.Label lblInfoTipoInvio;
        private System.Windows.Forms.Label lblTipoInvio;
        private System.Windows.Forms.Panel panOpzioni;
        private System.Windows.Forms.ProgressBar pgbSbloccaPacchetti;
        private System.Windows.Forms.Button btnSbloccaPacchetto;
        private System.Windows.Forms.Panel panElencoDichiarazioni;
        private System.Windows.Forms.TabControl tabTipiDic;
        private System.Windows.Forms.TabPage tabDicDaSbloccare;
        private System.Windows.Forms.TabPage tabDicNonTrovate;
        private System.Windows.Forms.ListView lstViewDichiarazioniNonTrovate;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnSalvaLista;
        private System.Windows.Forms.ImageList mainImageList;
        private System.Windows.Forms.Panel panelRiepilogo;
        private System.Windows.Forms.Label lblTotDicNonInDB;
        private System.Windows.Forms.Label lblTotDicValideSbloccate;
        private System.Windows.Forms.Label lblTotDicValideNonSbloccate;
        private System.Windows.Forms.Label lblDicNonInDB;
        private System.Windows.Forms.Label lblDicValideNonSbloccate;
        private System.Windows.Forms.Label lblDicValideSbloccate;
        private System.Windows.Forms.TabPage tabDicErrate;
        private System.Windows.Forms.ListView lstViewDichiarazioniErrate;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.TabPage tabDicPresenti;
        private System.Windows.Forms.ListView lstViewDichiarazioniPresenti;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.TabPage tabDicValide;
        private System.Windows.Forms.ListView lstViewDichiarazioniValide;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListView listView3;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.TabPage tabDicDaSbloccareNonValide;
        private System.Windows.Forms.ListView lstDiDaSbloccareNonValide;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.Label lblTotDicDaSbloccareErrate;
        private System.Windows.Forms.Label lblDicErrate;
        private System.Windows.Forms.ContextMenuStrip menuListaErrate;
        private System.Windows.Forms.ToolStripMenuItem vediErroriToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip menuDicDaSbloccare;
        private System.Windows.Forms.ToolStripMenuItem vediDichiarazioneToolStripMenuItem;
        private System.Windows.Forms.Button btnVediDicSblocca;
        private System.Windows.Forms.ListView lstViewDichiarazioniDaSbloccare;
        private System.Windows.Forms.ColumnHeader Matricola;
        private System.Windows.Forms.ColumnHeader CF;
        private System.Windows.Forms.ColumnHeader Nome;
        private System.Windows.Forms.ColumnHeader Cognome;
        private System.Windows.Forms.ColumnHeader DataPresentazione;
        private System.Windows.Forms.Panel panelGruppiErrateSblocca;
        private System.Windows.Forms.GroupBox grbErroriSblocca;
        private System.Windows.Forms.GroupBox grbDicErrateSblocca;
        private System.Windows.Forms.ListView lsvErroriSblocca;
        private System.Windows.Forms.ColumnHeader columnCodiceerrore;
        private System.Windows.Forms.ColumnHeader columnDescrizione;
    }
}
