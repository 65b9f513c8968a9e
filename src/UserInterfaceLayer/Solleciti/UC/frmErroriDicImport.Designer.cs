namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    partial class frmErroriDicImport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErroriDicImport));
            this.panelErroriDicImport = new System.Windows.Forms.Panel();
            this.listErroriDicImport = new System.Windows.Forms.ListView();
            this.Codice = new System.Windows.Forms.ColumnHeader();
            this.Descrizione = new System.Windows.Forms.ColumnHeader();
            this.btnOk = new System.Windows.Forms.Button();
            this.panelHeaderErroriDicImport = new System.Windows.Forms.Panel();
            this.btnErrLeft = new System.Windows.Forms.PictureBox();
            this.lblErroriDicImport = new System.Windows.Forms.Label();
            this.panelErroriDicImport.SuspendLayout();
            this.panelHeaderErroriDicImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnErrLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // panelErroriDicImport
            // 
            this.panelErroriDicImport.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelErroriDicImport.Controls.Add(this.listErroriDicImport);
            this.panelErroriDicImport.Controls.Add(this.btnOk);
            this.panelErroriDicImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelErroriDicImport.Location = new System.Drawing.Point(0, 73);
            this.panelErroriDicImport.Margin = new System.Windows.Forms.Padding(7);
            this.panelErroriDicImport.Name = "panelErroriDicImport";
            this.panelErroriDicImport.Size = new System.Drawing.Size(620, 352);
            this.panelErroriDicImport.TabIndex = 8;
            // 
            // listErroriDicImport
            // 
            this.listErroriDicImport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Codice,
            this.Descrizione});
            this.listErroriDicImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listErroriDicImport.GridLines = true;
            this.listErroriDicImport.Location = new System.Drawing.Point(0, 0);
            this.listErroriDicImport.Margin = new System.Windows.Forms.Padding(4);
            this.listErroriDicImport.Name = "listErroriDicImport";
            this.listErroriDicImport.Size = new System.Drawing.Size(620, 352);
            this.listErroriDicImport.TabIndex = 3;
            this.listErroriDicImport.UseCompatibleStateImageBehavior = false;
            this.listErroriDicImport.View = System.Windows.Forms.View.Details;
            // 
            // Codice
            // 
            this.Codice.Text = "Codice";
            this.Codice.Width = 77;
            // 
            // Descrizione
            // 
            this.Descrizione.Text = "Descrizione";
            this.Descrizione.Width = 557;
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
            // panelHeaderErroriDicImport
            // 
            this.panelHeaderErroriDicImport.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelHeaderErroriDicImport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHeaderErroriDicImport.Controls.Add(this.btnErrLeft);
            this.panelHeaderErroriDicImport.Controls.Add(this.lblErroriDicImport);
            this.panelHeaderErroriDicImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderErroriDicImport.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderErroriDicImport.Margin = new System.Windows.Forms.Padding(4);
            this.panelHeaderErroriDicImport.Name = "panelHeaderErroriDicImport";
            this.panelHeaderErroriDicImport.Size = new System.Drawing.Size(620, 73);
            this.panelHeaderErroriDicImport.TabIndex = 9;
            // 
            // btnErrLeft
            // 
            this.btnErrLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnErrLeft.Image")));
            this.btnErrLeft.Location = new System.Drawing.Point(11, 8);
            this.btnErrLeft.Margin = new System.Windows.Forms.Padding(4);
            this.btnErrLeft.Name = "btnErrLeft";
            this.btnErrLeft.Size = new System.Drawing.Size(52, 52);
            this.btnErrLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnErrLeft.TabIndex = 84;
            this.btnErrLeft.TabStop = false;
            this.btnErrLeft.Tag = "1";
            // 
            // lblErroriDicImport
            // 
            this.lblErroriDicImport.AutoSize = true;
            this.lblErroriDicImport.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold);
            this.lblErroriDicImport.Location = new System.Drawing.Point(71, 22);
            this.lblErroriDicImport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblErroriDicImport.Name = "lblErroriDicImport";
            this.lblErroriDicImport.Size = new System.Drawing.Size(391, 25);
            this.lblErroriDicImport.TabIndex = 0;
            this.lblErroriDicImport.Text = "Sono presenti i seguenti problemi";
            // 
            // frmErroriDicImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 425);
            this.Controls.Add(this.panelErroriDicImport);
            this.Controls.Add(this.panelHeaderErroriDicImport);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmErroriDicImport";
            this.Text = "frmErroriDicImport";
            this.panelErroriDicImport.ResumeLayout(false);
            this.panelHeaderErroriDicImport.ResumeLayout(false);
            this.panelHeaderErroriDicImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnErrLeft)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelErroriDicImport;
        private System.Windows.Forms.ListView listErroriDicImport;
        private System.Windows.Forms.ColumnHeader Codice;
        private System.Windows.Forms.ColumnHeader Descrizione;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panelHeaderErroriDicImport;
        private System.Windows.Forms.PictureBox btnErrLeft;
        private System.Windows.Forms.Label lblErroriDicImport;
    }
}
