namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class frmRicerca
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitolo;
        private System.Windows.Forms.Panel panelFiltri;
        private System.Windows.Forms.Label lblCampagna;
        private System.Windows.Forms.ComboBox cmbCampagna;
        private System.Windows.Forms.Label lblMatricola;
        private System.Windows.Forms.TextBox txtMatricola;
        private System.Windows.Forms.Label lblCodiceFiscale;
        private System.Windows.Forms.TextBox txtCodiceFiscale;
        private System.Windows.Forms.Button btnCerca;
        private System.Windows.Forms.DataGridView dgvRisultati;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMatricola;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCognome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStato;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataAcquisizione;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPacchetto;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Button btnApri;
        private System.Windows.Forms.Button btnEsci;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblTitolo = new System.Windows.Forms.Label();
            this.panelFiltri = new System.Windows.Forms.Panel();
            this.lblCampagna = new System.Windows.Forms.Label();
            this.cmbCampagna = new System.Windows.Forms.ComboBox();
            this.lblMatricola = new System.Windows.Forms.Label();
            this.txtMatricola = new System.Windows.Forms.TextBox();
            this.lblCodiceFiscale = new System.Windows.Forms.Label();
            this.txtCodiceFiscale = new System.Windows.Forms.TextBox();
            this.btnCerca = new System.Windows.Forms.Button();
            this.dgvRisultati = new System.Windows.Forms.DataGridView();
            this.colMatricola = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCognome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataAcquisizione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPacchetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.btnApri = new System.Windows.Forms.Button();
            this.btnEsci = new System.Windows.Forms.Button();
            this.panelHeader.SuspendLayout();
            this.panelFiltri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRisultati)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeader.Controls.Add(this.lblTitolo);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(884, 60);
            this.panelHeader.TabIndex = 0;
            // 
            // lblTitolo
            // 
            this.lblTitolo.AutoSize = true;
            this.lblTitolo.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitolo.Location = new System.Drawing.Point(12, 15);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(300, 29);
            this.lblTitolo.TabIndex = 0;
            this.lblTitolo.Text = "Ricerca Dichiarazioni";
            // 
            // panelFiltri
            // 
            this.panelFiltri.Controls.Add(this.lblCampagna);
            this.panelFiltri.Controls.Add(this.cmbCampagna);
            this.panelFiltri.Controls.Add(this.lblMatricola);
            this.panelFiltri.Controls.Add(this.txtMatricola);
            this.panelFiltri.Controls.Add(this.lblCodiceFiscale);
            this.panelFiltri.Controls.Add(this.txtCodiceFiscale);
            this.panelFiltri.Controls.Add(this.btnCerca);
            this.panelFiltri.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltri.Location = new System.Drawing.Point(0, 60);
            this.panelFiltri.Name = "panelFiltri";
            this.panelFiltri.Size = new System.Drawing.Size(884, 110);
            this.panelFiltri.TabIndex = 1;
            // 
            // lblCampagna
            // 
            this.lblCampagna.AutoSize = true;
            this.lblCampagna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampagna.Location = new System.Drawing.Point(12, 12);
            this.lblCampagna.Name = "lblCampagna";
            this.lblCampagna.Size = new System.Drawing.Size(80, 16);
            this.lblCampagna.TabIndex = 0;
            this.lblCampagna.Text = "Campagna:";
            // 
            // cmbCampagna
            // 
            this.cmbCampagna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCampagna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCampagna.Location = new System.Drawing.Point(140, 9);
            this.cmbCampagna.Name = "cmbCampagna";
            this.cmbCampagna.Size = new System.Drawing.Size(200, 24);
            this.cmbCampagna.TabIndex = 1;
            // 
            // lblMatricola
            // 
            this.lblMatricola.AutoSize = true;
            this.lblMatricola.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatricola.Location = new System.Drawing.Point(12, 44);
            this.lblMatricola.Name = "lblMatricola";
            this.lblMatricola.Size = new System.Drawing.Size(72, 16);
            this.lblMatricola.TabIndex = 2;
            this.lblMatricola.Text = "Matricola:";
            // 
            // txtMatricola
            // 
            this.txtMatricola.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMatricola.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMatricola.Location = new System.Drawing.Point(140, 41);
            this.txtMatricola.MaxLength = 32;
            this.txtMatricola.Name = "txtMatricola";
            this.txtMatricola.Size = new System.Drawing.Size(320, 23);
            this.txtMatricola.TabIndex = 3;
            // 
            // lblCodiceFiscale
            // 
            this.lblCodiceFiscale.AutoSize = true;
            this.lblCodiceFiscale.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodiceFiscale.Location = new System.Drawing.Point(12, 76);
            this.lblCodiceFiscale.Name = "lblCodiceFiscale";
            this.lblCodiceFiscale.Size = new System.Drawing.Size(108, 16);
            this.lblCodiceFiscale.TabIndex = 4;
            this.lblCodiceFiscale.Text = "Codice Fiscale:";
            // 
            // txtCodiceFiscale
            // 
            this.txtCodiceFiscale.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodiceFiscale.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodiceFiscale.Location = new System.Drawing.Point(140, 73);
            this.txtCodiceFiscale.MaxLength = 16;
            this.txtCodiceFiscale.Name = "txtCodiceFiscale";
            this.txtCodiceFiscale.Size = new System.Drawing.Size(200, 23);
            this.txtCodiceFiscale.TabIndex = 5;
            // 
            // btnCerca
            // 
            this.btnCerca.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerca.Location = new System.Drawing.Point(490, 68);
            this.btnCerca.Name = "btnCerca";
            this.btnCerca.Size = new System.Drawing.Size(80, 30);
            this.btnCerca.TabIndex = 6;
            this.btnCerca.Text = "Cerca";
            this.btnCerca.UseVisualStyleBackColor = true;
            this.btnCerca.Click += new System.EventHandler(this.btnCerca_Click);
            // 
            // dgvRisultati
            // 
            this.dgvRisultati.AllowUserToAddRows = false;
            this.dgvRisultati.AllowUserToDeleteRows = false;
            this.dgvRisultati.AutoGenerateColumns = false;
            this.dgvRisultati.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRisultati.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMatricola,
            this.colCognome,
            this.colNome,
            this.colStato,
            this.colDataAcquisizione,
            this.colPacchetto});
            this.dgvRisultati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRisultati.Location = new System.Drawing.Point(0, 170);
            this.dgvRisultati.MultiSelect = false;
            this.dgvRisultati.Name = "dgvRisultati";
            this.dgvRisultati.ReadOnly = true;
            this.dgvRisultati.RowHeadersVisible = false;
            this.dgvRisultati.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRisultati.Size = new System.Drawing.Size(884, 284);
            this.dgvRisultati.TabIndex = 2;
            // 
            // colMatricola
            // 
            this.colMatricola.DataPropertyName = "MATRICOLA";
            this.colMatricola.HeaderText = "Matricola";
            this.colMatricola.Name = "colMatricola";
            this.colMatricola.ReadOnly = true;
            this.colMatricola.Width = 260;
            // 
            // colCognome
            // 
            this.colCognome.DataPropertyName = "COGNOME";
            this.colCognome.HeaderText = "Cognome Titolare";
            this.colCognome.Name = "colCognome";
            this.colCognome.ReadOnly = true;
            this.colCognome.Width = 140;
            // 
            // colNome
            // 
            this.colNome.DataPropertyName = "NOME";
            this.colNome.HeaderText = "Nome Titolare";
            this.colNome.Name = "colNome";
            this.colNome.ReadOnly = true;
            this.colNome.Width = 120;
            // 
            // colStato
            // 
            this.colStato.DataPropertyName = "FLAGSTATOLAVORAZIONE";
            this.colStato.HeaderText = "Stato";
            this.colStato.Name = "colStato";
            this.colStato.ReadOnly = true;
            this.colStato.Width = 110;
            // 
            // colDataAcquisizione
            // 
            this.colDataAcquisizione.DataPropertyName = "DATAACQUISIZIONE";
            this.colDataAcquisizione.HeaderText = "Data Acquisizione";
            this.colDataAcquisizione.Name = "colDataAcquisizione";
            this.colDataAcquisizione.ReadOnly = true;
            this.colDataAcquisizione.Width = 140;
            // 
            // colPacchetto
            // 
            this.colPacchetto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPacchetto.DataPropertyName = "PACCHETTO";
            this.colPacchetto.HeaderText = "Pacchetto";
            this.colPacchetto.Name = "colPacchetto";
            this.colPacchetto.ReadOnly = true;
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFooter.Controls.Add(this.btnApri);
            this.panelFooter.Controls.Add(this.btnEsci);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 454);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(884, 57);
            this.panelFooter.TabIndex = 3;
            // 
            // btnApri
            // 
            this.btnApri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApri.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApri.Location = new System.Drawing.Point(706, 13);
            this.btnApri.Name = "btnApri";
            this.btnApri.Size = new System.Drawing.Size(80, 30);
            this.btnApri.TabIndex = 0;
            this.btnApri.Text = "Apri";
            this.btnApri.UseVisualStyleBackColor = true;
            this.btnApri.Click += new System.EventHandler(this.btnApri_Click);
            // 
            // btnEsci
            // 
            this.btnEsci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEsci.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEsci.Location = new System.Drawing.Point(792, 13);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(80, 30);
            this.btnEsci.TabIndex = 1;
            this.btnEsci.Text = "Esci";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // frmRicerca
            // 
            this.AcceptButton = this.btnCerca;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(884, 511);
            this.Controls.Add(this.dgvRisultati);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelFiltri);
            this.Controls.Add(this.panelHeader);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Name = "frmRicerca";
            this.Text = "Ricerca";
            this.Load += new System.EventHandler(this.frmRicerca_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRicerca_FormClosed);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelFiltri.ResumeLayout(false);
            this.panelFiltri.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRisultati)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
