namespace DichiarazioniReddituali
{
    partial class frmInserisciPensioni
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInserisciPensioni));
            this.panImporti = new System.Windows.Forms.Panel();
            this.chkFacoltativi = new System.Windows.Forms.CheckBox();
            this.chkDocumentato = new System.Windows.Forms.CheckBox();
            this.lblRedditiDel = new System.Windows.Forms.Label();
            this.txtH5 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtH4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtH2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtH3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtH1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panInfo = new System.Windows.Forms.Panel();
            this.rtxtInfoTipoRigo = new System.Windows.Forms.RichTextBox();
            this.panOpzioni = new System.Windows.Forms.Panel();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.btnConferma = new System.Windows.Forms.Button();
            this.panImporti.SuspendLayout();
            this.panInfo.SuspendLayout();
            this.panOpzioni.SuspendLayout();
            this.SuspendLayout();
            // 
            // panImporti
            // 
            this.panImporti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panImporti.Controls.Add(this.chkFacoltativi);
            this.panImporti.Controls.Add(this.chkDocumentato);
            this.panImporti.Controls.Add(this.lblRedditiDel);
            this.panImporti.Controls.Add(this.txtH5);
            this.panImporti.Controls.Add(this.label5);
            this.panImporti.Controls.Add(this.txtH4);
            this.panImporti.Controls.Add(this.label4);
            this.panImporti.Controls.Add(this.txtH2);
            this.panImporti.Controls.Add(this.label3);
            this.panImporti.Controls.Add(this.txtH3);
            this.panImporti.Controls.Add(this.label2);
            this.panImporti.Controls.Add(this.txtH1);
            this.panImporti.Controls.Add(this.label1);
            this.panImporti.Dock = System.Windows.Forms.DockStyle.Top;
            this.panImporti.Location = new System.Drawing.Point(0, 0);
            this.panImporti.Name = "panImporti";
            this.panImporti.Size = new System.Drawing.Size(462, 158);
            this.panImporti.TabIndex = 2;
            // 
            // chkFacoltativi
            // 
            this.chkFacoltativi.AutoSize = true;
            this.chkFacoltativi.Location = new System.Drawing.Point(111, 35);
            this.chkFacoltativi.Name = "chkFacoltativi";
            this.chkFacoltativi.Size = new System.Drawing.Size(74, 17);
            this.chkFacoltativi.TabIndex = 36;
            this.chkFacoltativi.Text = "Facoltativi";
            this.chkFacoltativi.UseVisualStyleBackColor = true;
            this.chkFacoltativi.Visible = false;
            // 
            // chkDocumentato
            // 
            this.chkDocumentato.AutoSize = true;
            this.chkDocumentato.Location = new System.Drawing.Point(15, 35);
            this.chkDocumentato.Name = "chkDocumentato";
            this.chkDocumentato.Size = new System.Drawing.Size(86, 17);
            this.chkDocumentato.TabIndex = 35;
            this.chkDocumentato.Text = "Documentati";
            this.chkDocumentato.UseVisualStyleBackColor = true;
            this.chkDocumentato.Visible = false;
            // 
            // lblRedditiDel
            // 
            this.lblRedditiDel.AutoSize = true;
            this.lblRedditiDel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRedditiDel.Location = new System.Drawing.Point(12, 9);
            this.lblRedditiDel.Name = "lblRedditiDel";
            this.lblRedditiDel.Size = new System.Drawing.Size(76, 13);
            this.lblRedditiDel.TabIndex = 34;
            this.lblRedditiDel.Text = "Pensioni del";
            // 
            // txtH5
            // 
            this.txtH5.Location = new System.Drawing.Point(99, 118);
            this.txtH5.Name = "txtH5";
            this.txtH5.Size = new System.Drawing.Size(140, 20);
            this.txtH5.TabIndex = 5;
            this.txtH5.Tag = "H5";
            this.txtH5.Text = "0";
            this.txtH5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtH5.Enter += new System.EventHandler(this.txt_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "H5";
            // 
            // txtH4
            // 
            this.txtH4.Location = new System.Drawing.Point(311, 92);
            this.txtH4.Name = "txtH4";
            this.txtH4.Size = new System.Drawing.Size(140, 20);
            this.txtH4.TabIndex = 4;
            this.txtH4.Tag = "H4";
            this.txtH4.Text = "0";
            this.txtH4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtH4.Enter += new System.EventHandler(this.txt_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(273, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "H4";
            // 
            // txtH2
            // 
            this.txtH2.Location = new System.Drawing.Point(311, 70);
            this.txtH2.Name = "txtH2";
            this.txtH2.Size = new System.Drawing.Size(140, 20);
            this.txtH2.TabIndex = 1;
            this.txtH2.Tag = "H2";
            this.txtH2.Text = "0";
            this.txtH2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtH2.Enter += new System.EventHandler(this.txt_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(273, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "H2";
            // 
            // txtH3
            // 
            this.txtH3.Location = new System.Drawing.Point(99, 92);
            this.txtH3.Name = "txtH3";
            this.txtH3.Size = new System.Drawing.Size(140, 20);
            this.txtH3.TabIndex = 3;
            this.txtH3.Tag = "H3";
            this.txtH3.Text = "0";
            this.txtH3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtH3.Enter += new System.EventHandler(this.txt_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "H3";
            // 
            // txtH1
            // 
            this.txtH1.Location = new System.Drawing.Point(99, 70);
            this.txtH1.Name = "txtH1";
            this.txtH1.Size = new System.Drawing.Size(140, 20);
            this.txtH1.TabIndex = 1;
            this.txtH1.Tag = "H1";
            this.txtH1.Text = "0";
            this.txtH1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtH1.Enter += new System.EventHandler(this.txt_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "H1";
            // 
            // panInfo
            // 
            this.panInfo.Controls.Add(this.rtxtInfoTipoRigo);
            this.panInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInfo.Location = new System.Drawing.Point(0, 158);
            this.panInfo.Name = "panInfo";
            this.panInfo.Size = new System.Drawing.Size(462, 46);
            this.panInfo.TabIndex = 3;
            // 
            // rtxtInfoTipoRigo
            // 
            this.rtxtInfoTipoRigo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.rtxtInfoTipoRigo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtInfoTipoRigo.Location = new System.Drawing.Point(0, 0);
            this.rtxtInfoTipoRigo.Name = "rtxtInfoTipoRigo";
            this.rtxtInfoTipoRigo.ReadOnly = true;
            this.rtxtInfoTipoRigo.Size = new System.Drawing.Size(462, 46);
            this.rtxtInfoTipoRigo.TabIndex = 1;
            this.rtxtInfoTipoRigo.Text = "";
            // 
            // panOpzioni
            // 
            this.panOpzioni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panOpzioni.Controls.Add(this.btnAnnulla);
            this.panOpzioni.Controls.Add(this.btnConferma);
            this.panOpzioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOpzioni.Location = new System.Drawing.Point(0, 204);
            this.panOpzioni.Name = "panOpzioni";
            this.panOpzioni.Size = new System.Drawing.Size(462, 38);
            this.panOpzioni.TabIndex = 4;
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(245, 6);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(75, 23);
            this.btnAnnulla.TabIndex = 1;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // btnConferma
            // 
            this.btnConferma.Location = new System.Drawing.Point(164, 6);
            this.btnConferma.Name = "btnConferma";
            this.btnConferma.Size = new System.Drawing.Size(75, 23);
            this.btnConferma.TabIndex = 0;
            this.btnConferma.Text = "Conferma";
            this.btnConferma.UseVisualStyleBackColor = true;
            this.btnConferma.Click += new System.EventHandler(this.btnConferma_Click);
            // 
            // frmInserisciPensioni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 242);
            this.Controls.Add(this.panOpzioni);
            this.Controls.Add(this.panInfo);
            this.Controls.Add(this.panImporti);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInserisciPensioni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmInserisciPensioni";
            this.Load += new System.EventHandler(this.frmInserisciPensioni_Load);
            this.panImporti.ResumeLayout(false);
            this.panImporti.PerformLayout();
            this.panInfo.ResumeLayout(false);
            this.panOpzioni.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panImporti;
        private System.Windows.Forms.CheckBox chkFacoltativi;
        private System.Windows.Forms.CheckBox chkDocumentato;
        private System.Windows.Forms.Label lblRedditiDel;
        private System.Windows.Forms.TextBox txtH5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtH4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtH2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtH3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtH1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panInfo;
        private System.Windows.Forms.Panel panOpzioni;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.Button btnConferma;
        private System.Windows.Forms.RichTextBox rtxtInfoTipoRigo;
    }
}
