namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto
{
    partial class CreaPacchetto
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
            this.panelBase = new System.Windows.Forms.Panel();
            this.lstViewDichiarazioni = new System.Windows.Forms.ListView();
            this.Matricola = new System.Windows.Forms.ColumnHeader();
            this.CF = new System.Windows.Forms.ColumnHeader();
            this.Nome = new System.Windows.Forms.ColumnHeader();
            this.Cognome = new System.Windows.Forms.ColumnHeader();
            this.DataPresentazione = new System.Windows.Forms.ColumnHeader();
            this.panInfoMessaggi = new System.Windows.Forms.Panel();
            this.lblInfoNomePacchetto = new System.Windows.Forms.Label();
            this.lblNomePacchetto = new System.Windows.Forms.Label();
            this.lblTotDichiarazioniInserite = new System.Windows.Forms.Label();
            this.lblDichiarazioniInserite = new System.Windows.Forms.Label();
            this.lblTotDichiarazioniTrovate = new System.Windows.Forms.Label();
            this.lblDichiarazioniTrovate = new System.Windows.Forms.Label();
            this.panOpzioni = new System.Windows.Forms.Panel();
            this.lblInfoErrore = new System.Windows.Forms.Label();
            this.pgbCreaPacchetto = new System.Windows.Forms.ProgressBar();
            this.panRicercaPacchetto = new System.Windows.Forms.Panel();
            this.btnEsci = new System.Windows.Forms.Button();
            this.btnCreaPacchetto = new System.Windows.Forms.Button();
            this.cmbAnnoCampagna = new System.Windows.Forms.ComboBox();
            this.lblAnnoCampagna = new System.Windows.Forms.Label();
            this.cmbTipoCampagna = new System.Windows.Forms.ComboBox();
            this.lblTipoCampagna = new System.Windows.Forms.Label();
            this.panelBase.SuspendLayout();
            this.panInfoMessaggi.SuspendLayout();
            this.panOpzioni.SuspendLayout();
            this.panRicercaPacchetto.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.lstViewDichiarazioni);
            this.panelBase.Controls.Add(this.panInfoMessaggi);
            this.panelBase.Controls.Add(this.panOpzioni);
            this.panelBase.Controls.Add(this.panRicercaPacchetto);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(900, 500);
            this.panelBase.TabIndex = 0;
            // 
            // lstViewDichiarazioni
            // 
            this.lstViewDichiarazioni.BackColor = System.Drawing.Color.White;
            this.lstViewDichiarazioni.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Matricola,
            this.CF,
            this.Nome,
            this.Cognome,
            this.DataPresentazione});
            this.lstViewDichiarazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewDichiarazioni.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewDichiarazioni.FullRowSelect = true;
            this.lstViewDichiarazioni.GridLines = true;
            this.lstViewDichiarazioni.Location = new System.Drawing.Point(0, 190);
            this.lstViewDichiarazioni.MultiSelect = false;
            this.lstViewDichiarazioni.Name = "lstViewDichiarazioni";
            this.lstViewDichiarazioni.Size = new System.Drawing.Size(900, 310);
            this.lstViewDichiarazioni.TabIndex = 3;
            this.lstViewDichiarazioni.UseCompatibleStateImageBehavior = false;
            this.lstViewDichiarazioni.View = System.Windows.Forms.View.Details;
            // 
            // Matricola
            // 
            this.Matricola.Text = "Matricola";
            this.Matricola.Width = 255;
            // 
            // CF
            // 
            this.CF.Text = "CF/ PI Dichiarante";
            this.CF.Width = 175;
            // 
            // Nome
            // 
            this.Nome.Text = "Nome Dichiarante";
            this.Nome.Width = 155;
            // 
            // Cognome
            // 
            this.Cognome.Text = "Cognome Dichiarante";
            this.Cognome.Width = 155;
            // 
            // DataPresentazione
            // 
            this.DataPresentazione.Text = "Data Presentazione";
            this.DataPresentazione.Width = 145;
            // 
            // panInfoMessaggi
            // 
            this.panInfoMessaggi.BackColor = System.Drawing.Color.LightBlue;
            this.panInfoMessaggi.Controls.Add(this.lblInfoNomePacchetto);
            this.panInfoMessaggi.Controls.Add(this.lblNomePacchetto);
            this.panInfoMessaggi.Controls.Add(this.lblTotDichiarazioniInserite);
            this.panInfoMessaggi.Controls.Add(this.lblDichiarazioniInserite);
            this.panInfoMessaggi.Controls.Add(this.lblTotDichiarazioniTrovate);
            this.panInfoMessaggi.Controls.Add(this.lblDichiarazioniTrovate);
            this.panInfoMessaggi.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInfoMessaggi.Location = new System.Drawing.Point(0, 100);
            this.panInfoMessaggi.Name = "panInfoMessaggi";
            this.panInfoMessaggi.Size = new System.Drawing.Size(900, 90);
            this.panInfoMessaggi.TabIndex = 2;
            // 
            // lblInfoNomePacchetto
            // 
            this.lblInfoNomePacchetto.AutoSize = true;
            this.lblInfoNomePacchetto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoNomePacchetto.Location = new System.Drawing.Point(320, 62);
            this.lblInfoNomePacchetto.Name = "lblInfoNomePacchetto";
            this.lblInfoNomePacchetto.Size = new System.Drawing.Size(0, 16);
            this.lblInfoNomePacchetto.TabIndex = 5;
            // 
            // lblNomePacchetto
            // 
            this.lblNomePacchetto.AutoSize = true;
            this.lblNomePacchetto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomePacchetto.Location = new System.Drawing.Point(12, 62);
            this.lblNomePacchetto.Name = "lblNomePacchetto";
            this.lblNomePacchetto.Size = new System.Drawing.Size(80, 16);
            this.lblNomePacchetto.TabIndex = 4;
            this.lblNomePacchetto.Text = "Pacchetto:";
            // 
            // lblTotDichiarazioniInserite
            // 
            this.lblTotDichiarazioniInserite.AutoSize = true;
            this.lblTotDichiarazioniInserite.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDichiarazioniInserite.Location = new System.Drawing.Point(320, 37);
            this.lblTotDichiarazioniInserite.Name = "lblTotDichiarazioniInserite";
            this.lblTotDichiarazioniInserite.Size = new System.Drawing.Size(16, 16);
            this.lblTotDichiarazioniInserite.TabIndex = 3;
            this.lblTotDichiarazioniInserite.Text = "0";
            // 
            // lblDichiarazioniInserite
            // 
            this.lblDichiarazioniInserite.AutoSize = true;
            this.lblDichiarazioniInserite.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDichiarazioniInserite.Location = new System.Drawing.Point(12, 37);
            this.lblDichiarazioniInserite.Name = "lblDichiarazioniInserite";
            this.lblDichiarazioniInserite.Size = new System.Drawing.Size(280, 16);
            this.lblDichiarazioniInserite.TabIndex = 2;
            this.lblDichiarazioniInserite.Text = "Dichiarazioni inserite nel pacchetto:";
            // 
            // lblTotDichiarazioniTrovate
            // 
            this.lblTotDichiarazioniTrovate.AutoSize = true;
            this.lblTotDichiarazioniTrovate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDichiarazioniTrovate.Location = new System.Drawing.Point(320, 12);
            this.lblTotDichiarazioniTrovate.Name = "lblTotDichiarazioniTrovate";
            this.lblTotDichiarazioniTrovate.Size = new System.Drawing.Size(16, 16);
            this.lblTotDichiarazioniTrovate.TabIndex = 1;
            this.lblTotDichiarazioniTrovate.Text = "0";
            // 
            // lblDichiarazioniTrovate
            // 
            this.lblDichiarazioniTrovate.AutoSize = true;
            this.lblDichiarazioniTrovate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDichiarazioniTrovate.Location = new System.Drawing.Point(12, 12);
            this.lblDichiarazioniTrovate.Name = "lblDichiarazioniTrovate";
            this.lblDichiarazioniTrovate.Size = new System.Drawing.Size(200, 16);
            this.lblDichiarazioniTrovate.TabIndex = 0;
            this.lblDichiarazioniTrovate.Text = "Dichiarazioni da inserire:";
            // 
            // panOpzioni
            // 
            this.panOpzioni.Controls.Add(this.lblInfoErrore);
            this.panOpzioni.Controls.Add(this.pgbCreaPacchetto);
            this.panOpzioni.Dock = System.Windows.Forms.DockStyle.Top;
            this.panOpzioni.Location = new System.Drawing.Point(0, 60);
            this.panOpzioni.Name = "panOpzioni";
            this.panOpzioni.Size = new System.Drawing.Size(900, 40);
            this.panOpzioni.TabIndex = 1;
            // 
            // lblInfoErrore
            // 
            this.lblInfoErrore.AutoSize = true;
            this.lblInfoErrore.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoErrore.ForeColor = System.Drawing.Color.Red;
            this.lblInfoErrore.Location = new System.Drawing.Point(340, 12);
            this.lblInfoErrore.Name = "lblInfoErrore";
            this.lblInfoErrore.Size = new System.Drawing.Size(53, 16);
            this.lblInfoErrore.TabIndex = 1;
            this.lblInfoErrore.Text = "Errore";
            this.lblInfoErrore.Visible = false;
            // 
            // pgbCreaPacchetto
            // 
            this.pgbCreaPacchetto.Location = new System.Drawing.Point(12, 8);
            this.pgbCreaPacchetto.Name = "pgbCreaPacchetto";
            this.pgbCreaPacchetto.Size = new System.Drawing.Size(310, 24);
            this.pgbCreaPacchetto.TabIndex = 0;
            // 
            // panRicercaPacchetto
            // 
            this.panRicercaPacchetto.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panRicercaPacchetto.Controls.Add(this.btnEsci);
            this.panRicercaPacchetto.Controls.Add(this.btnCreaPacchetto);
            this.panRicercaPacchetto.Controls.Add(this.cmbAnnoCampagna);
            this.panRicercaPacchetto.Controls.Add(this.lblAnnoCampagna);
            this.panRicercaPacchetto.Controls.Add(this.cmbTipoCampagna);
            this.panRicercaPacchetto.Controls.Add(this.lblTipoCampagna);
            this.panRicercaPacchetto.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRicercaPacchetto.Location = new System.Drawing.Point(0, 0);
            this.panRicercaPacchetto.Name = "panRicercaPacchetto";
            this.panRicercaPacchetto.Size = new System.Drawing.Size(900, 60);
            this.panRicercaPacchetto.TabIndex = 0;
            // 
            // btnEsci
            // 
            this.btnEsci.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEsci.Location = new System.Drawing.Point(690, 15);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(100, 30);
            this.btnEsci.TabIndex = 5;
            this.btnEsci.Text = "Esci";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // btnCreaPacchetto
            // 
            this.btnCreaPacchetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreaPacchetto.Location = new System.Drawing.Point(530, 15);
            this.btnCreaPacchetto.Name = "btnCreaPacchetto";
            this.btnCreaPacchetto.Size = new System.Drawing.Size(150, 30);
            this.btnCreaPacchetto.TabIndex = 4;
            this.btnCreaPacchetto.Text = "Crea Pacchetto";
            this.btnCreaPacchetto.UseVisualStyleBackColor = true;
            this.btnCreaPacchetto.Click += new System.EventHandler(this.btnCreaPacchetto_Click);
            // 
            // cmbAnnoCampagna
            // 
            this.cmbAnnoCampagna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnnoCampagna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAnnoCampagna.Location = new System.Drawing.Point(410, 18);
            this.cmbAnnoCampagna.Name = "cmbAnnoCampagna";
            this.cmbAnnoCampagna.Size = new System.Drawing.Size(90, 24);
            this.cmbAnnoCampagna.TabIndex = 3;
            this.cmbAnnoCampagna.SelectedIndexChanged += new System.EventHandler(this.cmbAnnoCampagna_SelectedIndexChanged);
            // 
            // lblAnnoCampagna
            // 
            this.lblAnnoCampagna.AutoSize = true;
            this.lblAnnoCampagna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnoCampagna.Location = new System.Drawing.Point(280, 21);
            this.lblAnnoCampagna.Name = "lblAnnoCampagna";
            this.lblAnnoCampagna.Size = new System.Drawing.Size(125, 16);
            this.lblAnnoCampagna.TabIndex = 2;
            this.lblAnnoCampagna.Text = "Anno Campagna:";
            // 
            // cmbTipoCampagna
            // 
            this.cmbTipoCampagna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoCampagna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoCampagna.Location = new System.Drawing.Point(140, 18);
            this.cmbTipoCampagna.Name = "cmbTipoCampagna";
            this.cmbTipoCampagna.Size = new System.Drawing.Size(120, 24);
            this.cmbTipoCampagna.TabIndex = 1;
            this.cmbTipoCampagna.SelectedIndexChanged += new System.EventHandler(this.cmbTipoCampagna_SelectedIndexChanged);
            // 
            // lblTipoCampagna
            // 
            this.lblTipoCampagna.AutoSize = true;
            this.lblTipoCampagna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoCampagna.Location = new System.Drawing.Point(12, 21);
            this.lblTipoCampagna.Name = "lblTipoCampagna";
            this.lblTipoCampagna.Size = new System.Drawing.Size(120, 16);
            this.lblTipoCampagna.TabIndex = 0;
            this.lblTipoCampagna.Text = "Tipo Campagna:";
            // 
            // CreaPacchetto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBase);
            this.Name = "CreaPacchetto";
            this.Size = new System.Drawing.Size(900, 500);
            this.Load += new System.EventHandler(this.CreaPacchetto_Load);
            this.panelBase.ResumeLayout(false);
            this.panInfoMessaggi.ResumeLayout(false);
            this.panInfoMessaggi.PerformLayout();
            this.panOpzioni.ResumeLayout(false);
            this.panOpzioni.PerformLayout();
            this.panRicercaPacchetto.ResumeLayout(false);
            this.panRicercaPacchetto.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.Panel panRicercaPacchetto;
        private System.Windows.Forms.Label lblTipoCampagna;
        private System.Windows.Forms.ComboBox cmbTipoCampagna;
        private System.Windows.Forms.Label lblAnnoCampagna;
        private System.Windows.Forms.ComboBox cmbAnnoCampagna;
        private System.Windows.Forms.Button btnCreaPacchetto;
        private System.Windows.Forms.Button btnEsci;
        private System.Windows.Forms.Panel panOpzioni;
        private System.Windows.Forms.ProgressBar pgbCreaPacchetto;
        private System.Windows.Forms.Label lblInfoErrore;
        private System.Windows.Forms.Panel panInfoMessaggi;
        private System.Windows.Forms.Label lblDichiarazioniTrovate;
        private System.Windows.Forms.Label lblTotDichiarazioniTrovate;
        private System.Windows.Forms.Label lblDichiarazioniInserite;
        private System.Windows.Forms.Label lblTotDichiarazioniInserite;
        private System.Windows.Forms.Label lblNomePacchetto;
        private System.Windows.Forms.Label lblInfoNomePacchetto;
        private System.Windows.Forms.ListView lstViewDichiarazioni;
        private System.Windows.Forms.ColumnHeader Matricola;
        private System.Windows.Forms.ColumnHeader CF;
        private System.Windows.Forms.ColumnHeader Nome;
        private System.Windows.Forms.ColumnHeader Cognome;
        private System.Windows.Forms.ColumnHeader DataPresentazione;
    }
}
