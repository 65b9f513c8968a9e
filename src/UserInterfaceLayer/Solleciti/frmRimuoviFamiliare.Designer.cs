namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class frmRimuoviFamiliare
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRimuoviFamiliare));
            this.pnlAggiungiFamiliare = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRimuoviFamiliareFRM = new System.Windows.Forms.Label();
            this.btnRimuoviFamiliareAnnulla = new System.Windows.Forms.Button();
            this.btnRimuoviFamiliare = new System.Windows.Forms.Button();
            this.pnlAggiungiFamiliare.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAggiungiFamiliare
            // 
            this.pnlAggiungiFamiliare.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlAggiungiFamiliare.Controls.Add(this.panel1);
            this.pnlAggiungiFamiliare.Controls.Add(this.btnRimuoviFamiliareAnnulla);
            this.pnlAggiungiFamiliare.Controls.Add(this.btnRimuoviFamiliare);
            this.pnlAggiungiFamiliare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAggiungiFamiliare.Location = new System.Drawing.Point(0, 0);
            this.pnlAggiungiFamiliare.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.pnlAggiungiFamiliare.Name = "pnlAggiungiFamiliare";
            this.pnlAggiungiFamiliare.Size = new System.Drawing.Size(377, 187);
            this.pnlAggiungiFamiliare.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblRimuoviFamiliareFRM);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(377, 60);
            this.panel1.TabIndex = 2;
            // 
            // lblRimuoviFamiliareFRM
            // 
            this.lblRimuoviFamiliareFRM.AutoSize = true;
            this.lblRimuoviFamiliareFRM.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRimuoviFamiliareFRM.Location = new System.Drawing.Point(71, 18);
            this.lblRimuoviFamiliareFRM.Name = "lblRimuoviFamiliareFRM";
            this.lblRimuoviFamiliareFRM.Size = new System.Drawing.Size(255, 25);
            this.lblRimuoviFamiliareFRM.TabIndex = 0;
            this.lblRimuoviFamiliareFRM.Text = "Rimuovi il Familiare ?";
            // 
            // btnRimuoviFamiliareAnnulla
            // 
            this.btnRimuoviFamiliareAnnulla.Location = new System.Drawing.Point(202, 105);
            this.btnRimuoviFamiliareAnnulla.Name = "btnRimuoviFamiliareAnnulla";
            this.btnRimuoviFamiliareAnnulla.Size = new System.Drawing.Size(125, 44);
            this.btnRimuoviFamiliareAnnulla.TabIndex = 1;
            this.btnRimuoviFamiliareAnnulla.Text = "NO";
            this.btnRimuoviFamiliareAnnulla.UseVisualStyleBackColor = true;
            // 
            // btnRimuoviFamiliare
            // 
            this.btnRimuoviFamiliare.Location = new System.Drawing.Point(56, 105);
            this.btnRimuoviFamiliare.Name = "btnRimuoviFamiliare";
            this.btnRimuoviFamiliare.Size = new System.Drawing.Size(125, 44);
            this.btnRimuoviFamiliare.TabIndex = 0;
            this.btnRimuoviFamiliare.Text = "SI";
            this.btnRimuoviFamiliare.UseVisualStyleBackColor = true;
            // 
            // frmRimuoviFamiliare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 187);
            this.Controls.Add(this.pnlAggiungiFamiliare);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmRimuoviFamiliare";
            this.Text = "Rimuovi Familiare";
            this.pnlAggiungiFamiliare.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlAggiungiFamiliare;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRimuoviFamiliareFRM;
        private System.Windows.Forms.Button btnRimuoviFamiliareAnnulla;
        private System.Windows.Forms.Button btnRimuoviFamiliare;
    }
}
