namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    partial class UC3_ImpostaNucleo
    {
        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC3_ImpostaNucleo));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbFamiliariPresenti = new System.Windows.Forms.GroupBox();
            this.lstFamiliariGiaPresenti = new System.Windows.Forms.ListView();
            this.columnTipoFamiliare = new System.Windows.Forms.ColumnHeader();
            this.columnNome = new System.Windows.Forms.ColumnHeader();
            this.columnCognome = new System.Windows.Forms.ColumnHeader();
            this.columnCF = new System.Windows.Forms.ColumnHeader();
            this.columnTipoCampagna = new System.Windows.Forms.ColumnHeader();
            this.lblSpiegazioneImpostazioneNucleo = new System.Windows.Forms.Label();
            this.lblModificheEffettive = new System.Windows.Forms.Label();
            this.cmbNumeroFigli = new System.Windows.Forms.ComboBox();
            this.lblNumeroFigli = new System.Windows.Forms.Label();
            this.cbPresenzaConiuge = new System.Windows.Forms.CheckBox();
            this.cbPresenzaTitolare = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.grbFamiliariPresenti.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grbFamiliariPresenti);
            this.panel1.Controls.Add(this.lblSpiegazioneImpostazioneNucleo);
            this.panel1.Controls.Add(this.lblModificheEffettive);
            this.panel1.Controls.Add(this.cmbNumeroFigli);
            this.panel1.Controls.Add(this.lblNumeroFigli);
            this.panel1.Controls.Add(this.cbPresenzaConiuge);
            this.panel1.Controls.Add(this.cbPresenzaTitolare);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(808, 542);
            this.panel1.TabIndex = 0;
            // 
            // grbFamiliariPresenti
            // 
            this.grbFamiliariPresenti.Controls.Add(this.lstFamiliariGiaPresenti);
            this.grbFamiliariPresenti.Location = new System.Drawing.Point(18, 283);
            this.grbFamiliariPresenti.Name = "grbFamiliariPresenti";
            this.grbFamiliariPresenti.Size = new System.Drawing.Size(766, 256);
            this.grbFamiliariPresenti.TabIndex = 104;
            this.grbFamiliariPresenti.TabStop = false;
            this.grbFamiliariPresenti.Text = "Familiari già presenti";
            // 
            // lstFamiliariGiaPresenti
            // 
            this.lstFamiliariGiaPresenti.BackColor = System.Drawing.Color.White;
            this.lstFamiliariGiaPresenti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstFamiliariGiaPresenti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTipoFamiliare,
            this.columnNome,
            this.columnCognome,
            this.columnCF,
            this.columnTipoCampagna});
            this.lstFamiliariGiaPresenti.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstFamiliariGiaPresenti.GridLines = true;
            this.lstFamiliariGiaPresenti.Location = new System.Drawing.Point(7, 34);
            this.lstFamiliariGiaPresenti.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstFamiliariGiaPresenti.Name = "lstFamiliariGiaPresenti";
            this.lstFamiliariGiaPresenti.Size = new System.Drawing.Size(752, 205);
            this.lstFamiliariGiaPresenti.TabIndex = 103;
            this.lstFamiliariGiaPresenti.UseCompatibleStateImageBehavior = false;
            this.lstFamiliariGiaPresenti.View = System.Windows.Forms.View.Details;
            // 
            // columnTipoFamiliare
            // 
            this.columnTipoFamiliare.Text = "Tipo Familiare";
            this.columnTipoFamiliare.Width = 118;
            // 
            // columnNome
            // 
            this.columnNome.Text = "Nome";
            this.columnNome.Width = 151;
            // 
            // columnCognome
            // 
            this.columnCognome.Text = "Cognome";
            this.columnCognome.Width = 173;
            // 
            // columnCF
            // 
            this.columnCF.Text = "Codice Fiscale";
            this.columnCF.Width = 164;
            // 
            // columnTipoCampagna
            // 
            this.columnTipoCampagna.Text = "Tipo Campagna";
            this.columnTipoCampagna.Width = 118;
            // 
            // lblSpiegazioneImpostazioneNucleo
            // 
            this.lblSpiegazioneImpostazioneNucleo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSpiegazioneImpostazioneNucleo.Font = new System.Drawing.Font("Verdana", 14.25F);
            this.lblSpiegazioneImpostazioneNucleo.ForeColor = System.Drawing.Color.Black;
            this.lblSpiegazioneImpostazioneNucleo.Location = new System.Drawing.Point(18, 32);
            this.lblSpiegazioneImpostazioneNucleo.Name = "lblSpiegazioneImpostazioneNucleo";
            this.lblSpiegazioneImpostazioneNucleo.Size = new System.Drawing.Size(766, 116);
            this.lblSpiegazioneImpostazioneNucleo.TabIndex = 102;
            this.lblSpiegazioneImpostazioneNucleo.Text = resources.GetString("lblSpiegazioneImpostazioneNucleo.Text");
            this.lblSpiegazioneImpostazioneNucleo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblModificheEffettive
            // 
            this.lblModificheEffettive.AutoSize = true;
            this.lblModificheEffettive.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblModificheEffettive.ForeColor = System.Drawing.Color.Red;
            this.lblModificheEffettive.Location = new System.Drawing.Point(434, 16);
            this.lblModificheEffettive.Name = "lblModificheEffettive";
            this.lblModificheEffettive.Size = new System.Drawing.Size(350, 16);
            this.lblModificheEffettive.TabIndex = 101;
            this.lblModificheEffettive.Text = "Per rendere effetive le modifiche cliccare su avanti!";
            this.lblModificheEffettive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModificheEffettive.Visible = false;
            // 
            // cmbNumeroFigli
            // 
            this.cmbNumeroFigli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumeroFigli.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cmbNumeroFigli.FormattingEnabled = true;
            this.cmbNumeroFigli.Location = new System.Drawing.Point(312, 224);
            this.cmbNumeroFigli.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbNumeroFigli.Name = "cmbNumeroFigli";
            this.cmbNumeroFigli.Size = new System.Drawing.Size(52, 24);
            this.cmbNumeroFigli.TabIndex = 93;
            this.cmbNumeroFigli.SelectedIndexChanged += new System.EventHandler(this.cmbNumeroFigli_SelectedIndexChanged);
            // 
            // lblNumeroFigli
            // 
            this.lblNumeroFigli.AutoSize = true;
            this.lblNumeroFigli.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblNumeroFigli.Location = new System.Drawing.Point(194, 227);
            this.lblNumeroFigli.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumeroFigli.Name = "lblNumeroFigli";
            this.lblNumeroFigli.Size = new System.Drawing.Size(111, 17);
            this.lblNumeroFigli.TabIndex = 5;
            this.lblNumeroFigli.Text = "Numero di Figli";
            this.lblNumeroFigli.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPresenzaConiuge
            // 
            this.cbPresenzaConiuge.AutoSize = true;
            this.cbPresenzaConiuge.Location = new System.Drawing.Point(18, 226);
            this.cbPresenzaConiuge.Name = "cbPresenzaConiuge";
            this.cbPresenzaConiuge.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbPresenzaConiuge.Size = new System.Drawing.Size(152, 21);
            this.cbPresenzaConiuge.TabIndex = 3;
            this.cbPresenzaConiuge.Text = "Presenza Coniuge";
            this.cbPresenzaConiuge.UseVisualStyleBackColor = true;
            // 
            // cbPresenzaTitolare
            // 
            this.cbPresenzaTitolare.AutoSize = true;
            this.cbPresenzaTitolare.Location = new System.Drawing.Point(18, 188);
            this.cbPresenzaTitolare.Name = "cbPresenzaTitolare";
            this.cbPresenzaTitolare.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbPresenzaTitolare.Size = new System.Drawing.Size(147, 21);
            this.cbPresenzaTitolare.TabIndex = 2;
            this.cbPresenzaTitolare.Text = "Presenza Titolare";
            this.cbPresenzaTitolare.UseVisualStyleBackColor = true;
            this.cbPresenzaTitolare.CheckedChanged += new System.EventHandler(this.cbPresenzaTitolare_CheckedChanged);
            // 
            // UC3_ImpostaNucleo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UC3_ImpostaNucleo";
            this.Size = new System.Drawing.Size(808, 542);
            this.Load += new System.EventHandler(this.UC3_ImpostaNucleo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grbFamiliariPresenti.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region "Dichiarazione Campi"

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbPresenzaTitolare;
        private System.Windows.Forms.CheckBox cbPresenzaConiuge;
        private System.Windows.Forms.Label lblNumeroFigli;
        private System.Windows.Forms.ComboBox cmbNumeroFigli;
        private System.Windows.Forms.Label lblSpiegazioneImpostazioneNucleo;
        private System.Windows.Forms.ListView lstFamiliariGiaPresenti;
        private System.Windows.Forms.ColumnHeader columnTipoFamiliare;
        private System.Windows.Forms.ColumnHeader columnNome;
        private System.Windows.Forms.ColumnHeader columnCognome;
        private System.Windows.Forms.ColumnHeader columnCF;
        private System.Windows.Forms.GroupBox grbFamiliariPresenti;
        private System.Windows.Forms.ColumnHeader columnTipoCampagna;

        // Dispose.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
