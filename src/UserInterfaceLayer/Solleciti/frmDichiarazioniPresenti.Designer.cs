namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DichiarazioniReddituali.BusinessEntityLayer;
    

    partial class frmDichiarazioniPresenti
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlDicPresenti;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox grbAzioni;
        private System.Windows.Forms.RadioButton rdbSostituisciDic;
        private System.Windows.Forms.RadioButton rdbVediDic;
        private System.Windows.Forms.RadioButton rdbCancDic;
        private System.Windows.Forms.Panel panelHeaderDicPresenti;
        private System.Windows.Forms.Label lblTitoloDicPresenti;
        private System.Windows.Forms.Button btnEseguiAzioneDicPresente;
        public String MAT_DICH_DB { get; set; }
        
        public String TIPO_CAMPAGNA_DICH_DB { get; set; }

        public String ANNO_CAMPAGNA_DICH_DB { get; set; }

        private DichiarazioneReddituale _DICH_PACK;
        public DichiarazioneReddituale DICH_PACK
        {
            get { return this._DICH_PACK; }
            set { this._DICH_PACK = value; }

        }


        public frmDichiarazioniPresenti()
        {
            InitializeComponent();
        }

        private void btnEseguiAzioneDicPresente_Click(object sender, EventArgs e)
        {
            if (rdbVediDic.Checked)
            {
                frmSollecitoTree frmSollecito = new frmSollecitoTree();
                frmSollecito.DICHDARICERCA = this.MAT_DICH_DB;
                frmSollecito.TIPOCAMPAGNADARICERCA = this.TIPO_CAMPAGNA_DICH_DB;
                frmSollecito.ANNOCAMPAGNADARICERCA = this.ANNO_CAMPAGNA_DICH_DB;
                Program.Global_MainButtonForm.enableButton(false);
                frmSollecito.Show();
            }
            this.DialogResult = DialogResult.OK;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDichiarazioniPresenti));
            this.pnlDicPresenti = new System.Windows.Forms.Panel();
            this.btnEseguiAzioneDicPresente = new System.Windows.Forms.Button();
            this.grbAzioni = new System.Windows.Forms.GroupBox();
            this.rdbSostituisciDic = new System.Windows.Forms.RadioButton();
            this.rdbVediDic = new System.Windows.Forms.RadioButton();
            this.rdbCancDic = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.panelHeaderDicPresenti = new System.Windows.Forms.Panel();
            this.lblTitoloDicPresenti = new System.Windows.Forms.Label();
            this.pnlDicPresenti.SuspendLayout();
            this.grbAzioni.SuspendLayout();
            this.panelHeaderDicPresenti.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDicPresenti
            // 
            this.pnlDicPresenti.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlDicPresenti.Controls.Add(this.btnEseguiAzioneDicPresente);
            this.pnlDicPresenti.Controls.Add(this.grbAzioni);
            this.pnlDicPresenti.Controls.Add(this.btnOk);
            this.pnlDicPresenti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDicPresenti.Location = new System.Drawing.Point(0, 73);
            this.pnlDicPresenti.Margin = new System.Windows.Forms.Padding(7);
            this.pnlDicPresenti.Name = "pnlDicPresenti";
            this.pnlDicPresenti.Size = new System.Drawing.Size(564, 217);
            this.pnlDicPresenti.TabIndex = 8;
            // 
            // btnEseguiAzioneDicPresente
            // 
            this.btnEseguiAzioneDicPresente.Location = new System.Drawing.Point(235, 172);
            this.btnEseguiAzioneDicPresente.Name = "btnEseguiAzioneDicPresente";
            this.btnEseguiAzioneDicPresente.Size = new System.Drawing.Size(94, 36);
            this.btnEseguiAzioneDicPresente.TabIndex = 108;
            this.btnEseguiAzioneDicPresente.Text = "Procedi";
            this.btnEseguiAzioneDicPresente.UseVisualStyleBackColor = true;
            this.btnEseguiAzioneDicPresente.Click += new System.EventHandler(this.btnEseguiAzioneDicPresente_Click);
            // 
            // grbAzioni
            // 
            this.grbAzioni.Controls.Add(this.rdbSostituisciDic);
            this.grbAzioni.Controls.Add(this.rdbVediDic);
            this.grbAzioni.Controls.Add(this.rdbCancDic);
            this.grbAzioni.Location = new System.Drawing.Point(20, 23);
            this.grbAzioni.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbAzioni.Name = "grbAzioni";
            this.grbAzioni.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbAzioni.Size = new System.Drawing.Size(524, 125);
            this.grbAzioni.TabIndex = 107;
            this.grbAzioni.TabStop = false;
            this.grbAzioni.Text = "Azioni";
            // 
            // rdbSostituisciDic
            // 
            this.rdbSostituisciDic.AutoSize = true;
            this.rdbSostituisciDic.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbSostituisciDic.Location = new System.Drawing.Point(29, 83);
            this.rdbSostituisciDic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbSostituisciDic.Name = "rdbSostituisciDic";
            this.rdbSostituisciDic.Size = new System.Drawing.Size(464, 20);
            this.rdbSostituisciDic.TabIndex = 92;
            this.rdbSostituisciDic.Text = "Sostituisci Dichiarazione in DB con Dichiarazione in Paccheto";
            this.rdbSostituisciDic.UseVisualStyleBackColor = true;
            // 
            // rdbVediDic
            // 
            this.rdbVediDic.AutoSize = true;
            this.rdbVediDic.Checked = true;
            this.rdbVediDic.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbVediDic.Location = new System.Drawing.Point(29, 27);
            this.rdbVediDic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbVediDic.Name = "rdbVediDic";
            this.rdbVediDic.Size = new System.Drawing.Size(270, 20);
            this.rdbVediDic.TabIndex = 90;
            this.rdbVediDic.TabStop = true;
            this.rdbVediDic.Text = "Vedi Dichiarazione Presente in DB";
            this.rdbVediDic.UseVisualStyleBackColor = true;
            // 
            // rdbCancDic
            // 
            this.rdbCancDic.AutoSize = true;
            this.rdbCancDic.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCancDic.Location = new System.Drawing.Point(29, 55);
            this.rdbCancDic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbCancDic.Name = "rdbCancDic";
            this.rdbCancDic.Size = new System.Drawing.Size(300, 20);
            this.rdbCancDic.TabIndex = 91;
            this.rdbCancDic.Text = "Cancella Dichiarazione Presente in DB";
            this.rdbCancDic.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(243, 431);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(167, 54);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // panelHeaderDicPresenti
            // 
            this.panelHeaderDicPresenti.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelHeaderDicPresenti.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHeaderDicPresenti.Controls.Add(this.lblTitoloDicPresenti);
            this.panelHeaderDicPresenti.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderDicPresenti.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderDicPresenti.Margin = new System.Windows.Forms.Padding(4);
            this.panelHeaderDicPresenti.Name = "panelHeaderDicPresenti";
            this.panelHeaderDicPresenti.Size = new System.Drawing.Size(564, 73);
            this.panelHeaderDicPresenti.TabIndex = 9;
            // 
            // lblTitoloDicPresenti
            // 
            this.lblTitoloDicPresenti.AutoSize = true;
            this.lblTitoloDicPresenti.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitoloDicPresenti.Location = new System.Drawing.Point(185, 22);
            this.lblTitoloDicPresenti.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitoloDicPresenti.Name = "lblTitoloDicPresenti";
            this.lblTitoloDicPresenti.Size = new System.Drawing.Size(188, 25);
            this.lblTitoloDicPresenti.TabIndex = 0;
            this.lblTitoloDicPresenti.Text = "Scegli cosa fare";
            // 
            // frmDichiarazioniPresenti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 290);
            this.Controls.Add(this.pnlDicPresenti);
            this.Controls.Add(this.panelHeaderDicPresenti);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDichiarazioniPresenti";
            this.Text = "Dichiarazioni Già Presenti";
            this.pnlDicPresenti.ResumeLayout(false);
            this.grbAzioni.ResumeLayout(false);
            this.grbAzioni.PerformLayout();
            this.panelHeaderDicPresenti.ResumeLayout(false);
            this.panelHeaderDicPresenti.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
