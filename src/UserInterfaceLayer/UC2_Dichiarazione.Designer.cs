namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    partial class UC2_Dichiarazione
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbTipoDichDichiarante = new System.Windows.Forms.ComboBox();
            this.lblInfoTipoDich = new System.Windows.Forms.Label();
            this.panInfoDich = new System.Windows.Forms.Panel();
            this.dtpDataEvento = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.grbSoggDichiarante = new System.Windows.Forms.GroupBox();
            this.txtAltro = new System.Windows.Forms.TextBox();
            this.cmbTipoSoggDichiarante = new System.Windows.Forms.ComboBox();
            this.lblCFSoggDichiarante = new System.Windows.Forms.Label();
            this.txtCFSoggDichiarante = new System.Windows.Forms.TextBox();
            this.lblTiposoggDichiarante = new System.Windows.Forms.Label();
            this.grbAnnullaDich = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnConfermaAnnulla = new System.Windows.Forms.Button();
            this.cmbTipoAnnullamento = new System.Windows.Forms.ComboBox();
            this.chkAnnulla = new System.Windows.Forms.CheckBox();
            this.grpAnagraficaDichiarazione = new System.Windows.Forms.GroupBox();
            this.panInfoDich.SuspendLayout();
            this.grbSoggDichiarante.SuspendLayout();
            this.grbAnnullaDich.SuspendLayout();
            this.grpAnagraficaDichiarazione.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTipoDichDichiarante
            // 
            this.cmbTipoDichDichiarante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDichDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoDichDichiarante.FormattingEnabled = true;
            this.cmbTipoDichDichiarante.Items.AddRange(new object[] {
            "Dichiarazione normale",
            "Dichiarazione breve di Rinuncia",
            "Dichiarazione breve di decesso ",
            "Dichiarazione breve di espatrio "});
            this.cmbTipoDichDichiarante.Location = new System.Drawing.Point(164, 36);
            this.cmbTipoDichDichiarante.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTipoDichDichiarante.Name = "cmbTipoDichDichiarante";
            this.cmbTipoDichDichiarante.Size = new System.Drawing.Size(297, 24);
            this.cmbTipoDichDichiarante.TabIndex = 13;
            this.cmbTipoDichDichiarante.SelectedIndexChanged += new System.EventHandler(this.cmbTipoDichDichiarante_SelectedIndexChanged);
            // 
            // lblInfoTipoDich
            // 
            this.lblInfoTipoDich.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoTipoDich.Location = new System.Drawing.Point(13, 36);
            this.lblInfoTipoDich.Name = "lblInfoTipoDich";
            this.lblInfoTipoDich.Size = new System.Drawing.Size(151, 23);
            this.lblInfoTipoDich.TabIndex = 33;
            this.lblInfoTipoDich.Text = "Tipo dichiarazione";
            this.lblInfoTipoDich.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panInfoDich
            // 
            this.panInfoDich.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panInfoDich.Controls.Add(this.dtpDataEvento);
            this.panInfoDich.Controls.Add(this.label1);
            this.panInfoDich.Location = new System.Drawing.Point(16, 63);
            this.panInfoDich.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panInfoDich.Name = "panInfoDich";
            this.panInfoDich.Size = new System.Drawing.Size(728, 31);
            this.panInfoDich.TabIndex = 14;
            // 
            // dtpDataEvento
            // 
            this.dtpDataEvento.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDataEvento.Location = new System.Drawing.Point(148, 4);
            this.dtpDataEvento.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDataEvento.Name = "dtpDataEvento";
            this.dtpDataEvento.Size = new System.Drawing.Size(239, 23);
            this.dtpDataEvento.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 18);
            this.label1.TabIndex = 34;
            this.label1.Text = "Data evento";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbSoggDichiarante
            // 
            this.grbSoggDichiarante.Controls.Add(this.txtAltro);
            this.grbSoggDichiarante.Controls.Add(this.cmbTipoSoggDichiarante);
            this.grbSoggDichiarante.Controls.Add(this.lblCFSoggDichiarante);
            this.grbSoggDichiarante.Controls.Add(this.txtCFSoggDichiarante);
            this.grbSoggDichiarante.Controls.Add(this.lblTiposoggDichiarante);
            this.grbSoggDichiarante.Location = new System.Drawing.Point(16, 100);
            this.grbSoggDichiarante.Name = "grbSoggDichiarante";
            this.grbSoggDichiarante.Size = new System.Drawing.Size(728, 83);
            this.grbSoggDichiarante.TabIndex = 87;
            this.grbSoggDichiarante.TabStop = false;
            this.grbSoggDichiarante.Text = "Soggetto che effettua la dichiarazione";
            // 
            // txtAltro
            // 
            this.txtAltro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAltro.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAltro.Location = new System.Drawing.Point(395, 53);
            this.txtAltro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAltro.MaxLength = 100;
            this.txtAltro.Name = "txtAltro";
            this.txtAltro.Size = new System.Drawing.Size(321, 23);
            this.txtAltro.TabIndex = 18;
            this.txtAltro.Visible = false;
            // 
            // cmbTipoSoggDichiarante
            // 
            this.cmbTipoSoggDichiarante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoSoggDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoSoggDichiarante.FormattingEnabled = true;
            this.cmbTipoSoggDichiarante.Items.AddRange(new object[] {
            "Coniuge",
            "Figlio",
            "Altro"});
            this.cmbTipoSoggDichiarante.Location = new System.Drawing.Point(148, 52);
            this.cmbTipoSoggDichiarante.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTipoSoggDichiarante.Name = "cmbTipoSoggDichiarante";
            this.cmbTipoSoggDichiarante.Size = new System.Drawing.Size(239, 24);
            this.cmbTipoSoggDichiarante.TabIndex = 17;
            this.cmbTipoSoggDichiarante.SelectedIndexChanged += new System.EventHandler(this.cmbTipoSoggDichiarante_SelectedIndexChanged);
            // 
            // lblCFSoggDichiarante
            // 
            this.lblCFSoggDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCFSoggDichiarante.Location = new System.Drawing.Point(18, 25);
            this.lblCFSoggDichiarante.Name = "lblCFSoggDichiarante";
            this.lblCFSoggDichiarante.Size = new System.Drawing.Size(124, 19);
            this.lblCFSoggDichiarante.TabIndex = 85;
            this.lblCFSoggDichiarante.Text = "Codice fiscale";
            this.lblCFSoggDichiarante.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCFSoggDichiarante
            // 
            this.txtCFSoggDichiarante.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCFSoggDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCFSoggDichiarante.Location = new System.Drawing.Point(148, 21);
            this.txtCFSoggDichiarante.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCFSoggDichiarante.MaxLength = 16;
            this.txtCFSoggDichiarante.Name = "txtCFSoggDichiarante";
            this.txtCFSoggDichiarante.Size = new System.Drawing.Size(239, 23);
            this.txtCFSoggDichiarante.TabIndex = 16;
            // 
            // lblTiposoggDichiarante
            // 
            this.lblTiposoggDichiarante.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiposoggDichiarante.Location = new System.Drawing.Point(18, 57);
            this.lblTiposoggDichiarante.Name = "lblTiposoggDichiarante";
            this.lblTiposoggDichiarante.Size = new System.Drawing.Size(124, 23);
            this.lblTiposoggDichiarante.TabIndex = 84;
            this.lblTiposoggDichiarante.Text = "Tipo soggetto";
            this.lblTiposoggDichiarante.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbAnnullaDich
            // 
            this.grbAnnullaDich.Controls.Add(this.label18);
            this.grbAnnullaDich.Controls.Add(this.btnConfermaAnnulla);
            this.grbAnnullaDich.Controls.Add(this.cmbTipoAnnullamento);
            this.grbAnnullaDich.Controls.Add(this.chkAnnulla);
            this.grbAnnullaDich.Location = new System.Drawing.Point(16, 183);
            this.grbAnnullaDich.Name = "grbAnnullaDich";
            this.grbAnnullaDich.Size = new System.Drawing.Size(728, 43);
            this.grbAnnullaDich.TabIndex = 91;
            this.grbAnnullaDich.TabStop = false;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(18, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(171, 16);
            this.label18.TabIndex = 85;
            this.label18.Text = "Annulla dichiarazione per";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConfermaAnnulla
            // 
            this.btnConfermaAnnulla.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnConfermaAnnulla.BackColor = System.Drawing.SystemColors.Control;
            this.btnConfermaAnnulla.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnConfermaAnnulla.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfermaAnnulla.Location = new System.Drawing.Point(505, 11);
            this.btnConfermaAnnulla.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfermaAnnulla.Name = "btnConfermaAnnulla";
            this.btnConfermaAnnulla.Size = new System.Drawing.Size(211, 26);
            this.btnConfermaAnnulla.TabIndex = 21;
            this.btnConfermaAnnulla.Text = "Conferma annullamento";
            this.btnConfermaAnnulla.UseVisualStyleBackColor = false;
            // 
            // cmbTipoAnnullamento
            // 
            this.cmbTipoAnnullamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoAnnullamento.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoAnnullamento.FormattingEnabled = true;
            this.cmbTipoAnnullamento.Items.AddRange(new object[] {
            "singola trasmissione, pur restando i redditi indicati validi ",
            "trasmissione e redditi trasmessi"});
            this.cmbTipoAnnullamento.Location = new System.Drawing.Point(193, 13);
            this.cmbTipoAnnullamento.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbTipoAnnullamento.Name = "cmbTipoAnnullamento";
            this.cmbTipoAnnullamento.Size = new System.Drawing.Size(306, 24);
            this.cmbTipoAnnullamento.TabIndex = 20;
            // 
            // chkAnnulla
            // 
            this.chkAnnulla.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkAnnulla.Location = new System.Drawing.Point(6, -67);
            this.chkAnnulla.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAnnulla.Name = "chkAnnulla";
            this.chkAnnulla.Size = new System.Drawing.Size(187, 26);
            this.chkAnnulla.TabIndex = 19;
            this.chkAnnulla.Tag = "";
            this.chkAnnulla.Text = "Annulla dichiarazione: ";
            this.chkAnnulla.UseVisualStyleBackColor = true;
            this.chkAnnulla.Visible = false;
            // 
            // grpAnagraficaDichiarazione
            // 
            this.grpAnagraficaDichiarazione.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.grpAnagraficaDichiarazione.Controls.Add(this.grbAnnullaDich);
            this.grpAnagraficaDichiarazione.Controls.Add(this.grbSoggDichiarante);
            this.grpAnagraficaDichiarazione.Controls.Add(this.panInfoDich);
            this.grpAnagraficaDichiarazione.Controls.Add(this.lblInfoTipoDich);
            this.grpAnagraficaDichiarazione.Controls.Add(this.cmbTipoDichDichiarante);
            this.grpAnagraficaDichiarazione.Location = new System.Drawing.Point(0, 0);
            this.grpAnagraficaDichiarazione.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpAnagraficaDichiarazione.Name = "grpAnagraficaDichiarazione";
            this.grpAnagraficaDichiarazione.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpAnagraficaDichiarazione.Size = new System.Drawing.Size(984, 542);
            this.grpAnagraficaDichiarazione.TabIndex = 4;
            this.grpAnagraficaDichiarazione.TabStop = false;
            this.grpAnagraficaDichiarazione.Text = "Dichiarazione";
            // 
            // UC2_Dichiarazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpAnagraficaDichiarazione);
            this.Name = "UC2_Dichiarazione";
            this.Size = new System.Drawing.Size(984, 542);
            this.panInfoDich.ResumeLayout(false);
            this.grbSoggDichiarante.ResumeLayout(false);
            this.grbSoggDichiarante.PerformLayout();
            this.grbAnnullaDich.ResumeLayout(false);
            this.grpAnagraficaDichiarazione.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion     

        private System.Windows.Forms.ComboBox cmbTipoDichDichiarante;
        private System.Windows.Forms.Label lblInfoTipoDich;
        private System.Windows.Forms.Panel panInfoDich;
        private System.Windows.Forms.DateTimePicker dtpDataEvento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grbSoggDichiarante;
        private System.Windows.Forms.TextBox txtAltro;
        private System.Windows.Forms.ComboBox cmbTipoSoggDichiarante;
        private System.Windows.Forms.Label lblCFSoggDichiarante;
        private System.Windows.Forms.TextBox txtCFSoggDichiarante;
        private System.Windows.Forms.Label lblTiposoggDichiarante;
        private System.Windows.Forms.GroupBox grbAnnullaDich;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnConfermaAnnulla;
        private System.Windows.Forms.ComboBox cmbTipoAnnullamento;
        private System.Windows.Forms.CheckBox chkAnnulla;
        private System.Windows.Forms.GroupBox grpAnagraficaDichiarazione;
    }
}
