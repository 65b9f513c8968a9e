namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class frmStatistiche
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.PictureBox picStatistiche;
        private System.Windows.Forms.Label lblTitolo;
        private System.Windows.Forms.DataGridView dgvStatistiche;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCampagna;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVoce;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumero;
        private System.Windows.Forms.Panel panelFooter;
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
            this.picStatistiche = new System.Windows.Forms.PictureBox();
            this.lblTitolo = new System.Windows.Forms.Label();
            this.dgvStatistiche = new System.Windows.Forms.DataGridView();
            this.colCampagna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVoce = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.btnEsci = new System.Windows.Forms.Button();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatistiche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatistiche)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeader.Controls.Add(this.picStatistiche);
            this.panelHeader.Controls.Add(this.lblTitolo);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(584, 73);
            this.panelHeader.TabIndex = 0;
            // 
            // picStatistiche
            // 
            this.picStatistiche.Image = global::DichiarazioniReddituali.Properties.Resources.statistiche_Main;
            this.picStatistiche.Location = new System.Drawing.Point(13, 6);
            this.picStatistiche.Name = "picStatistiche";
            this.picStatistiche.Size = new System.Drawing.Size(60, 60);
            this.picStatistiche.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStatistiche.TabIndex = 1;
            this.picStatistiche.TabStop = false;
            // 
            // lblTitolo
            // 
            this.lblTitolo.AutoSize = true;
            this.lblTitolo.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitolo.Location = new System.Drawing.Point(80, 22);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(320, 29);
            this.lblTitolo.TabIndex = 0;
            this.lblTitolo.Text = "Statistiche Dichiarazioni";
            // 
            // dgvStatistiche
            // 
            this.dgvStatistiche.AllowUserToAddRows = false;
            this.dgvStatistiche.AllowUserToDeleteRows = false;
            this.dgvStatistiche.AutoGenerateColumns = false;
            this.dgvStatistiche.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvStatistiche.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCampagna,
            this.colVoce,
            this.colNumero});
            this.dgvStatistiche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStatistiche.Location = new System.Drawing.Point(0, 73);
            this.dgvStatistiche.Name = "dgvStatistiche";
            this.dgvStatistiche.ReadOnly = true;
            this.dgvStatistiche.RowHeadersVisible = false;
            this.dgvStatistiche.Size = new System.Drawing.Size(584, 381);
            this.dgvStatistiche.TabIndex = 1;
            // 
            // colCampagna
            // 
            this.colCampagna.DataPropertyName = "CAMPAGNA";
            this.colCampagna.HeaderText = "Campagna";
            this.colCampagna.Name = "colCampagna";
            this.colCampagna.ReadOnly = true;
            this.colCampagna.Width = 140;
            // 
            // colVoce
            // 
            this.colVoce.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVoce.DataPropertyName = "VOCE";
            this.colVoce.HeaderText = "Voce";
            this.colVoce.Name = "colVoce";
            this.colVoce.ReadOnly = true;
            // 
            // colNumero
            // 
            this.colNumero.DataPropertyName = "NUMERO";
            this.colNumero.HeaderText = "Numero";
            this.colNumero.Name = "colNumero";
            this.colNumero.ReadOnly = true;
            this.colNumero.Width = 90;
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFooter.Controls.Add(this.btnEsci);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 454);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(584, 57);
            this.panelFooter.TabIndex = 2;
            // 
            // btnEsci
            // 
            this.btnEsci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEsci.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEsci.Location = new System.Drawing.Point(492, 13);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(80, 30);
            this.btnEsci.TabIndex = 0;
            this.btnEsci.Text = "Esci";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // frmStatistiche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(584, 511);
            this.Controls.Add(this.dgvStatistiche);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelHeader);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Name = "frmStatistiche";
            this.Text = "Statistiche";
            this.Load += new System.EventHandler(this.frmStatistiche_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmStatistiche_FormClosed);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatistiche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatistiche)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
