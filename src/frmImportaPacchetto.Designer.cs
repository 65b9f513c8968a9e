namespace DichiarazioniReddituali
{
    partial class frmImportaPacchetto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportaPacchetto));
            this.panRicercaPacchetto = new System.Windows.Forms.Panel();
            this.btnApriPacchetto = new System.Windows.Forms.Button();
            this.btnApri = new System.Windows.Forms.Button();
            this.txtPathPacchetto = new System.Windows.Forms.TextBox();
            this.lblApriPacchetto = new System.Windows.Forms.Label();
            this.panOpzioni = new System.Windows.Forms.Panel();
            this.pgbImportaPacchetti = new System.Windows.Forms.ProgressBar();
            this.btnImportaPacchetto = new System.Windows.Forms.Button();
            this.panInfoMessaggi = new System.Windows.Forms.Panel();
            this.panInformazioniTestata = new System.Windows.Forms.Panel();
            this.lblScarti = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblInfoNumeroDichiarazioni = new System.Windows.Forms.Label();
            this.lblNumeroDichiarazioni = new System.Windows.Forms.Label();
            this.lblInfoDataInvio = new System.Windows.Forms.Label();
            this.lblDataInvio = new System.Windows.Forms.Label();
            this.lblInfoTipoInvio = new System.Windows.Forms.Label();
            this.lblTipoInvio = new System.Windows.Forms.Label();
            this.panElencoDichiarazioni = new System.Windows.Forms.Panel();
            this.lstListaDichiarazioni = new System.Windows.Forms.ListBox();
            this.panRicercaPacchetto.SuspendLayout();
            this.panOpzioni.SuspendLayout();
            this.panInfoMessaggi.SuspendLayout();
            this.panInformazioniTestata.SuspendLayout();
            this.panElencoDichiarazioni.SuspendLayout();
            this.SuspendLayout();
            // 
            // panRicercaPacchetto
            // 
            this.panRicercaPacchetto.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panRicercaPacchetto.Controls.Add(this.btnApriPacchetto);
            this.panRicercaPacchetto.Controls.Add(this.btnApri);
            this.panRicercaPacchetto.Controls.Add(this.txtPathPacchetto);
            this.panRicercaPacchetto.Controls.Add(this.lblApriPacchetto);
            this.panRicercaPacchetto.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRicercaPacchetto.Location = new System.Drawing.Point(0, 0);
            this.panRicercaPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.panRicercaPacchetto.Name = "panRicercaPacchetto";
            this.panRicercaPacchetto.Size = new System.Drawing.Size(1140, 48);
            this.panRicercaPacchetto.TabIndex = 1;
            // 
            // btnApriPacchetto
            // 
            this.btnApriPacchetto.Enabled = false;
            this.btnApriPacchetto.Location = new System.Drawing.Point(893, 7);
            this.btnApriPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.btnApriPacchetto.Name = "btnApriPacchetto";
            this.btnApriPacchetto.Size = new System.Drawing.Size(111, 28);
            this.btnApriPacchetto.TabIndex = 3;
            this.btnApriPacchetto.Text = "Apri";
            this.btnApriPacchetto.UseVisualStyleBackColor = true;
            this.btnApriPacchetto.Click += new System.EventHandler(this.btnApriPacchetto_Click);
            // 
            // btnApri
            // 
            this.btnApri.Location = new System.Drawing.Point(845, 7);
            this.btnApri.Margin = new System.Windows.Forms.Padding(4);
            this.btnApri.Name = "btnApri";
            this.btnApri.Size = new System.Drawing.Size(40, 28);
            this.btnApri.TabIndex = 2;
            this.btnApri.Text = "...";
            this.btnApri.UseVisualStyleBackColor = true;
            this.btnApri.Click += new System.EventHandler(this.btnApri_Click);
            // 
            // txtPathPacchetto
            // 
            this.txtPathPacchetto.Location = new System.Drawing.Point(125, 10);
            this.txtPathPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.txtPathPacchetto.Name = "txtPathPacchetto";
            this.txtPathPacchetto.ReadOnly = true;
            this.txtPathPacchetto.Size = new System.Drawing.Size(711, 23);
            this.txtPathPacchetto.TabIndex = 1;
            // 
            // lblApriPacchetto
            // 
            this.lblApriPacchetto.AutoSize = true;
            this.lblApriPacchetto.Location = new System.Drawing.Point(16, 14);
            this.lblApriPacchetto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApriPacchetto.Name = "lblApriPacchetto";
            this.lblApriPacchetto.Size = new System.Drawing.Size(106, 16);
            this.lblApriPacchetto.TabIndex = 0;
            this.lblApriPacchetto.Text = "Apri pacchetto";
            // 
            // panOpzioni
            // 
            this.panOpzioni.Controls.Add(this.pgbImportaPacchetti);
            this.panOpzioni.Controls.Add(this.btnImportaPacchetto);
            this.panOpzioni.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panOpzioni.Location = new System.Drawing.Point(0, 552);
            this.panOpzioni.Margin = new System.Windows.Forms.Padding(4);
            this.panOpzioni.Name = "panOpzioni";
            this.panOpzioni.Size = new System.Drawing.Size(1140, 52);
            this.panOpzioni.TabIndex = 2;
            // 
            // pgbImportaPacchetti
            // 
            this.pgbImportaPacchetti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgbImportaPacchetti.Location = new System.Drawing.Point(0, 0);
            this.pgbImportaPacchetti.Margin = new System.Windows.Forms.Padding(4);
            this.pgbImportaPacchetti.Name = "pgbImportaPacchetti";
            this.pgbImportaPacchetti.Size = new System.Drawing.Size(1140, 52);
            this.pgbImportaPacchetti.TabIndex = 1;
            this.pgbImportaPacchetti.Visible = false;
            // 
            // btnImportaPacchetto
            // 
            this.btnImportaPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImportaPacchetto.Enabled = false;
            this.btnImportaPacchetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportaPacchetto.Location = new System.Drawing.Point(0, 0);
            this.btnImportaPacchetto.Margin = new System.Windows.Forms.Padding(4);
            this.btnImportaPacchetto.Name = "btnImportaPacchetto";
            this.btnImportaPacchetto.Size = new System.Drawing.Size(1140, 52);
            this.btnImportaPacchetto.TabIndex = 0;
            this.btnImportaPacchetto.Text = "IMPORTA PACCHETTO";
            this.btnImportaPacchetto.UseVisualStyleBackColor = true;
            this.btnImportaPacchetto.Click += new System.EventHandler(this.btnImportaPacchetto_Click);
            // 
            // panInfoMessaggi
            // 
            this.panInfoMessaggi.Controls.Add(this.panInformazioniTestata);
            this.panInfoMessaggi.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInfoMessaggi.Location = new System.Drawing.Point(0, 48);
            this.panInfoMessaggi.Margin = new System.Windows.Forms.Padding(4);
            this.panInfoMessaggi.Name = "panInfoMessaggi";
            this.panInfoMessaggi.Size = new System.Drawing.Size(1140, 84);
            this.panInfoMessaggi.TabIndex = 6;
            // 
            // panInformazioniTestata
            // 
            this.panInformazioniTestata.BackColor = System.Drawing.Color.LightBlue;
            this.panInformazioniTestata.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panInformazioniTestata.Controls.Add(this.lblScarti);
            this.panInformazioniTestata.Controls.Add(this.label2);
            this.panInformazioniTestata.Controls.Add(this.lblInfoNumeroDichiarazioni);
            this.panInformazioniTestata.Controls.Add(this.lblNumeroDichiarazioni);
            this.panInformazioniTestata.Controls.Add(this.lblInfoDataInvio);
            this.panInformazioniTestata.Controls.Add(this.lblDataInvio);
            this.panInformazioniTestata.Controls.Add(this.lblInfoTipoInvio);
            this.panInformazioniTestata.Controls.Add(this.lblTipoInvio);
            this.panInformazioniTestata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panInformazioniTestata.Location = new System.Drawing.Point(0, 0);
            this.panInformazioniTestata.Margin = new System.Windows.Forms.Padding(4);
            this.panInformazioniTestata.Name = "panInformazioniTestata";
            this.panInformazioniTestata.Size = new System.Drawing.Size(1140, 84);
            this.panInformazioniTestata.TabIndex = 0;
            this.panInformazioniTestata.Visible = false;
            // 
            // lblScarti
            // 
            this.lblScarti.AutoSize = true;
            this.lblScarti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScarti.Location = new System.Drawing.Point(225, 62);
            this.lblScarti.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblScarti.Name = "lblScarti";
            this.lblScarti.Size = new System.Drawing.Size(16, 16);
            this.lblScarti.TabIndex = 9;
            this.lblScarti.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Location = new System.Drawing.Point(1, 62);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Numero scarti :";
            // 
            // lblInfoNumeroDichiarazioni
            // 
            this.lblInfoNumeroDichiarazioni.AutoSize = true;
            this.lblInfoNumeroDichiarazioni.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoNumeroDichiarazioni.Location = new System.Drawing.Point(225, 43);
            this.lblInfoNumeroDichiarazioni.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoNumeroDichiarazioni.Name = "lblInfoNumeroDichiarazioni";
            this.lblInfoNumeroDichiarazioni.Size = new System.Drawing.Size(178, 16);
            this.lblInfoNumeroDichiarazioni.TabIndex = 7;
            this.lblInfoNumeroDichiarazioni.Text = "lblInfoNumeroDichiarazioni";
            this.lblInfoNumeroDichiarazioni.Click += new System.EventHandler(this.lblInfoNumeroDichiarazioni_Click);
            // 
            // lblNumeroDichiarazioni
            // 
            this.lblNumeroDichiarazioni.AutoSize = true;
            this.lblNumeroDichiarazioni.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDichiarazioni.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblNumeroDichiarazioni.Location = new System.Drawing.Point(1, 43);
            this.lblNumeroDichiarazioni.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumeroDichiarazioni.Name = "lblNumeroDichiarazioni";
            this.lblNumeroDichiarazioni.Size = new System.Drawing.Size(153, 16);
            this.lblNumeroDichiarazioni.TabIndex = 6;
            this.lblNumeroDichiarazioni.Text = "Numero dichiarazioni :";
            this.lblNumeroDichiarazioni.Click += new System.EventHandler(this.lblNumeroDichiarazioni_Click);
            // 
            // lblInfoDataInvio
            // 
            this.lblInfoDataInvio.AutoSize = true;
            this.lblInfoDataInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoDataInvio.Location = new System.Drawing.Point(120, 22);
            this.lblInfoDataInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoDataInvio.Name = "lblInfoDataInvio";
            this.lblInfoDataInvio.Size = new System.Drawing.Size(111, 16);
            this.lblInfoDataInvio.TabIndex = 3;
            this.lblInfoDataInvio.Text = "lblInfoDataInvio";
            // 
            // lblDataInvio
            // 
            this.lblDataInvio.AutoSize = true;
            this.lblDataInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataInvio.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDataInvio.Location = new System.Drawing.Point(4, 22);
            this.lblDataInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDataInvio.Name = "lblDataInvio";
            this.lblDataInvio.Size = new System.Drawing.Size(113, 16);
            this.lblDataInvio.TabIndex = 2;
            this.lblDataInvio.Text = "Data creazione:";
            // 
            // lblInfoTipoInvio
            // 
            this.lblInfoTipoInvio.AutoSize = true;
            this.lblInfoTipoInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoTipoInvio.Location = new System.Drawing.Point(120, 4);
            this.lblInfoTipoInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoTipoInvio.Name = "lblInfoTipoInvio";
            this.lblInfoTipoInvio.Size = new System.Drawing.Size(108, 16);
            this.lblInfoTipoInvio.TabIndex = 1;
            this.lblInfoTipoInvio.Text = "lblInfoTipoInvio";
            // 
            // lblTipoInvio
            // 
            this.lblTipoInvio.AutoSize = true;
            this.lblTipoInvio.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoInvio.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTipoInvio.Location = new System.Drawing.Point(4, 4);
            this.lblTipoInvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoInvio.Name = "lblTipoInvio";
            this.lblTipoInvio.Size = new System.Drawing.Size(77, 16);
            this.lblTipoInvio.TabIndex = 0;
            this.lblTipoInvio.Text = "Tipo invio:";
            // 
            // panElencoDichiarazioni
            // 
            this.panElencoDichiarazioni.Controls.Add(this.lstListaDichiarazioni);
            this.panElencoDichiarazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panElencoDichiarazioni.Location = new System.Drawing.Point(0, 132);
            this.panElencoDichiarazioni.Margin = new System.Windows.Forms.Padding(4);
            this.panElencoDichiarazioni.Name = "panElencoDichiarazioni";
            this.panElencoDichiarazioni.Size = new System.Drawing.Size(1140, 420);
            this.panElencoDichiarazioni.TabIndex = 7;
            // 
            // lstListaDichiarazioni
            // 
            this.lstListaDichiarazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstListaDichiarazioni.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstListaDichiarazioni.FormattingEnabled = true;
            this.lstListaDichiarazioni.HorizontalScrollbar = true;
            this.lstListaDichiarazioni.ItemHeight = 16;
            this.lstListaDichiarazioni.Location = new System.Drawing.Point(0, 0);
            this.lstListaDichiarazioni.Margin = new System.Windows.Forms.Padding(4);
            this.lstListaDichiarazioni.Name = "lstListaDichiarazioni";
            this.lstListaDichiarazioni.ScrollAlwaysVisible = true;
            this.lstListaDichiarazioni.Size = new System.Drawing.Size(1140, 420);
            this.lstListaDichiarazioni.TabIndex = 0;
            // 
            // frmImportaPacchetto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 604);
            this.Controls.Add(this.panElencoDichiarazioni);
            this.Controls.Add(this.panInfoMessaggi);
            this.Controls.Add(this.panOpzioni);
            this.Controls.Add(this.panRicercaPacchetto);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmImportaPacchetto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importa pacchetto";
            this.Load += new System.EventHandler(this.frmImportaPacchetto_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImportaPacchetto_FormClosed);
            this.panRicercaPacchetto.ResumeLayout(false);
            this.panRicercaPacchetto.PerformLayout();
            this.panOpzioni.ResumeLayout(false);
            this.panInfoMessaggi.ResumeLayout(false);
            this.panInformazioniTestata.ResumeLayout(false);
            this.panInformazioniTestata.PerformLayout();
            this.panElencoDichiarazioni.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panRicercaPacchetto;
        private System.Windows.Forms.Button btnApriPacchetto;
        private System.Windows.Forms.Button btnApri;
        private System.Windows.Forms.TextBox txtPathPacchetto;
        private System.Windows.Forms.Label lblApriPacchetto;
        private System.Windows.Forms.Panel panOpzioni;
        private System.Windows.Forms.ProgressBar pgbImportaPacchetti;
        private System.Windows.Forms.Button btnImportaPacchetto;
        private System.Windows.Forms.Panel panInfoMessaggi;
        private System.Windows.Forms.Panel panInformazioniTestata;
        private System.Windows.Forms.Label lblInfoNumeroDichiarazioni;
        private System.Windows.Forms.Label lblNumeroDichiarazioni;
        private System.Windows.Forms.Label lblInfoDataInvio;
        private System.Windows.Forms.Label lblDataInvio;
        private System.Windows.Forms.Label lblInfoTipoInvio;
        private System.Windows.Forms.Label lblTipoInvio;
        private System.Windows.Forms.Panel panElencoDichiarazioni;
        private System.Windows.Forms.ListBox lstListaDichiarazioni;
        private System.Windows.Forms.Label lblScarti;
        private System.Windows.Forms.Label label2;
    }
}
