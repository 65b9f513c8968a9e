using System;
using System.Collections.Generic;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti;
namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class ErroriUC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlAggiungiFamiliare;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAggiungiFamiliareFRM;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ListView listErrori;
        private System.Windows.Forms.PictureBox btnErrRight;
        private System.Windows.Forms.Label lblNumProblemi;
        private System.Windows.Forms.ColumnHeader Codice;
        private System.Windows.Forms.ColumnHeader Descrizione;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public List<String> ListaErrori { get; set; }

        public ErroriUC()
        {
            InitializeComponent();
            CenterToScreen();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErroriUC));
            this.pnlAggiungiFamiliare = new System.Windows.Forms.Panel();
            this.listErrori = new System.Windows.Forms.ListView();
            this.Codice = new System.Windows.Forms.ColumnHeader();
            this.Descrizione = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNumProblemi = new System.Windows.Forms.Label();
            this.btnErrRight = new System.Windows.Forms.PictureBox();
            this.lblAggiungiFamiliareFRM = new System.Windows.Forms.Label();
            this.pnlAggiungiFamiliare.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnErrRight)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAggiungiFamiliare
            // 
            this.pnlAggiungiFamiliare.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlAggiungiFamiliare.Controls.Add(this.listErrori);
            this.pnlAggiungiFamiliare.Controls.Add(this.panel2);
            this.pnlAggiungiFamiliare.Controls.Add(this.panel1);
            this.pnlAggiungiFamiliare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAggiungiFamiliare.Location = new System.Drawing.Point(0, 0);
            this.pnlAggiungiFamiliare.Margin = new System.Windows.Forms.Padding(7);
            this.pnlAggiungiFamiliare.Name = "pnlAggiungiFamiliare";
            this.pnlAggiungiFamiliare.Size = new System.Drawing.Size(652, 319);
            this.pnlAggiungiFamiliare.TabIndex = 7;
            // 
            // listErrori
            // 
            this.listErrori.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Codice,
            this.Descrizione});
            this.listErrori.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listErrori.GridLines = true;
            this.listErrori.Location = new System.Drawing.Point(0, 73);
            this.listErrori.Margin = new System.Windows.Forms.Padding(4);
            this.listErrori.Name = "listErrori";
            this.listErrori.Size = new System.Drawing.Size(652, 191);
            this.listErrori.TabIndex = 3;
            this.listErrori.UseCompatibleStateImageBehavior = false;
            this.listErrori.View = System.Windows.Forms.View.Details;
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 264);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(652, 55);
            this.panel2.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(652, 55);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk.Location = new System.Drawing.Point(221, 4);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(209, 47);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblNumProblemi);
            this.panel1.Controls.Add(this.btnErrRight);
            this.panel1.Controls.Add(this.lblAggiungiFamiliareFRM);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 73);
            this.panel1.TabIndex = 2;
            // 
            // lblNumProblemi
            // 
            this.lblNumProblemi.AutoSize = true;
            this.lblNumProblemi.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumProblemi.Location = new System.Drawing.Point(405, 7);
            this.lblNumProblemi.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNumProblemi.Name = "lblNumProblemi";
            this.lblNumProblemi.Size = new System.Drawing.Size(231, 17);
            this.lblNumProblemi.TabIndex = 4;
            this.lblNumProblemi.Text = "Ci sono n problemi da risolvere ";
            this.lblNumProblemi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNumProblemi.Visible = false;
            // 
            // btnErrRight
            // 
            this.btnErrRight.Image = ((System.Drawing.Image)(resources.GetObject("btnErrRight.Image")));
            this.btnErrRight.Location = new System.Drawing.Point(15, 4);
            this.btnErrRight.Margin = new System.Windows.Forms.Padding(4);
            this.btnErrRight.Name = "btnErrRight";
            this.btnErrRight.Size = new System.Drawing.Size(60, 60);
            this.btnErrRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnErrRight.TabIndex = 85;
            this.btnErrRight.TabStop = false;
            this.btnErrRight.Tag = "1";
            // 
            // lblAggiungiFamiliareFRM
            // 
            this.lblAggiungiFamiliareFRM.AutoSize = true;
            this.lblAggiungiFamiliareFRM.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            this.lblAggiungiFamiliareFRM.Location = new System.Drawing.Point(96, 22);
            this.lblAggiungiFamiliareFRM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAggiungiFamiliareFRM.Name = "lblAggiungiFamiliareFRM";
            this.lblAggiungiFamiliareFRM.Size = new System.Drawing.Size(369, 29);
            this.lblAggiungiFamiliareFRM.TabIndex = 0;
            this.lblAggiungiFamiliareFRM.Text = "Risolvi i seguenti problemi";
            // 
            // ErroriUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 319);
            this.Controls.Add(this.pnlAggiungiFamiliare);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ErroriUC";
            this.Text = "Errori";
            this.pnlAggiungiFamiliare.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnErrRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
