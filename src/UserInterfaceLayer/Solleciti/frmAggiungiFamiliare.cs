/*
 * Builds a dialog for picking a family member to add: a header panel, a group box whose two radio
 * buttons are mutually exclusive, and add and cancel buttons, all inside a panel docked to fill
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public class frmAggiungiFamiliare : Form
    {
        private IContainer components;
        private Panel pnlAggiungiFamiliare;
        private Button btnAnnulla;
        private Button btnAggiungi;
        private Panel panel1;
        private Label lblAggiungiFamiliareFRM;
        private GroupBox grbAggiungiFamiliare;
        private RadioButton radioAggiungiConiuge;
        private RadioButton radioFiglio;

        /// <summary>
        /// Frees the designer container only on explicit disposal, not during finalisation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        { 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAggiungiFamiliare));
            this.pnlAggiungiFamiliare = new System.Windows.Forms.Panel();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.btnAggiungi = new System.Windows.Forms.Button();
            this.grbAggiungiFamiliare = new System.Windows.Forms.GroupBox();
            this.radioAggiungiConiuge = new System.Windows.Forms.RadioButton();
            this.radioFiglio = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAggiungiFamiliareFRM = new System.Windows.Forms.Label();
            this.pnlAggiungiFamiliare.SuspendLayout();
            this.grbAggiungiFamiliare.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAggiungiFamiliare
            // 
            this.pnlAggiungiFamiliare.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlAggiungiFamiliare.Controls.Add(this.grbAggiungiFamiliare);
            this.pnlAggiungiFamiliare.Controls.Add(this.panel1);
            this.pnlAggiungiFamiliare.Controls.Add(this.btnAnnulla);
            this.pnlAggiungiFamiliare.Controls.Add(this.btnAggiungi);
            this.pnlAggiungiFamiliare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAggiungiFamiliare.Location = new System.Drawing.Point(0, 0);
            this.pnlAggiungiFamiliare.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.pnlAggiungiFamiliare.Name = "pnlAggiungiFamiliare";
            this.pnlAggiungiFamiliare.Size = new System.Drawing.Size(386, 293);
            this.pnlAggiungiFamiliare.TabIndex = 6;
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(249, 237);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(125, 44);
            this.btnAnnulla.TabIndex = 1;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            // 
            // btnAggiungi
            // 
            this.btnAggiungi.Location = new System.Drawing.Point(12, 237);
            this.btnAggiungi.Name = "btnAggiungi";
            this.btnAggiungi.Size = new System.Drawing.Size(125, 44);
            this.btnAggiungi.TabIndex = 0;
            this.btnAggiungi.Text = "Aggiungi";
            this.btnAggiungi.UseVisualStyleBackColor = true;
            // 
            // grbAggiungiFamiliare
            // 
            this.grbAggiungiFamiliare.Controls.Add(this.radioAggiungiConiuge);
            this.grbAggiungiFamiliare.Controls.Add(this.radioFiglio);
            this.grbAggiungiFamiliare.Location = new System.Drawing.Point(28, 82);
            this.grbAggiungiFamiliare.Name = "grbAggiungiFamiliare";
            this.grbAggiungiFamiliare.Size = new System.Drawing.Size(317, 130);
            this.grbAggiungiFamiliare.TabIndex = 5;
            this.grbAggiungiFamiliare.TabStop = false;
            this.grbAggiungiFamiliare.Text = "Familiare";
            // 
            // radioAggiungiConiuge
            // 
            this.radioAggiungiConiuge.AutoSize = true;
            this.radioAggiungiConiuge.Location = new System.Drawing.Point(49, 59);
            this.radioAggiungiConiuge.Name = "radioAggiungiConiuge";
            this.radioAggiungiConiuge.Size = new System.Drawing.Size(83, 21);
            this.radioAggiungiConiuge.TabIndex = 4;
            this.radioAggiungiConiuge.TabStop = true;
            this.radioAggiungiConiuge.Text = "Coniuge";
            this.radioAggiungiConiuge.UseVisualStyleBackColor = true;
            // 
            // radioFiglio
            // 
            this.radioFiglio.AutoSize = true;
            this.radioFiglio.Location = new System.Drawing.Point(187, 59);
            this.radioFiglio.Name = "radioFiglio";
            this.radioFiglio.Size = new System.Drawing.Size(61, 21);
            this.radioFiglio.TabIndex = 3;
            this.radioFiglio.TabStop = true;
            this.radioFiglio.Text = "Figlio";
            this.radioFiglio.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblAggiungiFamiliareFRM);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(386, 60);
            this.panel1.TabIndex = 2;
            // 
            // lblAggiungiFamiliareFRM
            // 
            this.lblAggiungiFamiliareFRM.AutoSize = true;
            this.lblAggiungiFamiliareFRM.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold);
            this.lblAggiungiFamiliareFRM.Location = new System.Drawing.Point(10, 16);
            this.lblAggiungiFamiliareFRM.Name = "lblAggiungiFamiliareFRM";
            this.lblAggiungiFamiliareFRM.Size = new System.Drawing.Size(367, 25);
            this.lblAggiungiFamiliareFRM.TabIndex = 0;
            this.lblAggiungiFamiliareFRM.Text = "Scegli il Familiare da Agiungere";
            // 
            // frmAggiungiFamiliare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 293);
            this.Controls.Add(this.pnlAggiungiFamiliare);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmAggiungiFamiliare";
            this.Text = "Aggiungi Familiare";
            this.Load += new System.EventHandler(this.frmAggiungiFamiliare_Load);
            this.pnlAggiungiFamiliare.ResumeLayout(false);
            this.grbAggiungiFamiliare.ResumeLayout(false);
            this.grbAggiungiFamiliare.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }



        public frmAggiungiFamiliare()
        {
            InitializeComponent();
        }

        private void frmAggiungiFamiliare_Load(object sender, EventArgs e)
        {

        }
    }
}
