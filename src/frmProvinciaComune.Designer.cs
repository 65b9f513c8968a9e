namespace DichiarazioniReddituali
{
    partial class frmProvinciaComune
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

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.lblProvincia = new System.Windows.Forms.Label();
            this.lblComune = new System.Windows.Forms.Label();
            this.cmbComune = new System.Windows.Forms.ComboBox();
            this.cmbProvincia = new System.Windows.Forms.ComboBox();
            this.panInfoPrComune = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEsci = new System.Windows.Forms.Button();
            this.btnSalva = new System.Windows.Forms.Button();
            this.txtDescrizionePr = new System.Windows.Forms.TextBox();
            this.panInfoPrComune.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProvincia
            // 
            this.lblProvincia.AutoSize = true;
            this.lblProvincia.Location = new System.Drawing.Point(16, 13);
            this.lblProvincia.Name = "lblProvincia";
            this.lblProvincia.Size = new System.Drawing.Size(51, 13);
            this.lblProvincia.TabIndex = 0;
            this.lblProvincia.Text = "Provincia";
            // 
            // lblComune
            // 
            this.lblComune.AutoSize = true;
            this.lblComune.Location = new System.Drawing.Point(16, 63);
            this.lblComune.Name = "lblComune";
            this.lblComune.Size = new System.Drawing.Size(46, 13);
            this.lblComune.TabIndex = 1;
            this.lblComune.Text = "Comune";
            // 
            // cmbComune
            // 
            this.cmbComune.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbComune.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbComune.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComune.FormattingEnabled = true;
            this.cmbComune.Location = new System.Drawing.Point(19, 89);
            this.cmbComune.Name = "cmbComune";
            this.cmbComune.Size = new System.Drawing.Size(476, 21);
            this.cmbComune.TabIndex = 39;
            this.cmbComune.SelectedIndexChanged += new System.EventHandler(this.cmbComune_SelectedIndexChanged);
            // 
            // cmbProvincia
            // 
            this.cmbProvincia.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProvincia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProvincia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProvincia.FormattingEnabled = true;
            this.cmbProvincia.Location = new System.Drawing.Point(19, 29);
            this.cmbProvincia.Name = "cmbProvincia";
            this.cmbProvincia.Size = new System.Drawing.Size(80, 21);
            this.cmbProvincia.TabIndex = 38;
            this.cmbProvincia.SelectedIndexChanged += new System.EventHandler(this.cmbProvincia_SelectedIndexChanged);
            // 
            // panInfoPrComune
            // 
            this.panInfoPrComune.Controls.Add(this.txtDescrizionePr);
            this.panInfoPrComune.Controls.Add(this.lblProvincia);
            this.panInfoPrComune.Controls.Add(this.cmbComune);
            this.panInfoPrComune.Controls.Add(this.lblComune);
            this.panInfoPrComune.Controls.Add(this.cmbProvincia);
            this.panInfoPrComune.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInfoPrComune.Location = new System.Drawing.Point(0, 0);
            this.panInfoPrComune.Name = "panInfoPrComune";
            this.panInfoPrComune.Size = new System.Drawing.Size(520, 139);
            this.panInfoPrComune.TabIndex = 40;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnEsci);
            this.panel1.Controls.Add(this.btnSalva);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 139);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 44);
            this.panel1.TabIndex = 41;
            // 
            // btnEsci
            // 
            this.btnEsci.Location = new System.Drawing.Point(264, 9);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(75, 23);
            this.btnEsci.TabIndex = 1;
            this.btnEsci.Text = "Annulla";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // btnSalva
            // 
            this.btnSalva.Location = new System.Drawing.Point(183, 9);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(75, 23);
            this.btnSalva.TabIndex = 0;
            this.btnSalva.Text = "Conferma";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // txtDescrizionePr
            // 
            this.txtDescrizionePr.Location = new System.Drawing.Point(106, 29);
            this.txtDescrizionePr.Name = "txtDescrizionePr";
            this.txtDescrizionePr.ReadOnly = true;
            this.txtDescrizionePr.Size = new System.Drawing.Size(389, 20);
            this.txtDescrizionePr.TabIndex = 40;
            // 
            // frmProvinciaComune
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 183);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panInfoPrComune);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmProvinciaComune";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleziona Provincia/Comune";
            this.Load += new System.EventHandler(this.frmProvinciaComune_Load);
            this.panInfoPrComune.ResumeLayout(false);
            this.panInfoPrComune.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblProvincia;
        private System.Windows.Forms.Label lblComune;
        private System.Windows.Forms.ComboBox cmbComune;
        private System.Windows.Forms.ComboBox cmbProvincia;
        private System.Windows.Forms.Panel panInfoPrComune;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnEsci;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.TextBox txtDescrizionePr;
    }
}
