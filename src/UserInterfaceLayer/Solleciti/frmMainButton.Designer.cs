namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class frmMainButton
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainButton));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblEsci = new System.Windows.Forms.Label();
            this.lblPacchetto = new System.Windows.Forms.Label();
            this.lblStatistiche = new System.Windows.Forms.Label();
            this.lblRicerca = new System.Windows.Forms.Label();
            this.lblFornitore = new System.Windows.Forms.Label();
            this.btnEsci = new System.Windows.Forms.Button();
            this.btnPacchetto = new System.Windows.Forms.Button();
            this.btnStat = new System.Windows.Forms.Button();
            this.btnRicerca = new System.Windows.Forms.Button();
            this.btnFornitore = new System.Windows.Forms.Button();
            this.btnAcquisizione = new System.Windows.Forms.Button();
            this.lblAcquisizione = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiControllaPacchetto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsiCreaPacchetto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSbloccaPacchetto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiImportaPacchetto = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.lblEsci, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblPacchetto, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblStatistiche, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRicerca, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblFornitore, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnEsci, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnPacchetto, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnStat, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnRicerca, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFornitore, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAcquisizione, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAcquisizione, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(225, 104);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(696, 406);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblEsci
            // 
            this.lblEsci.AutoSize = true;
            this.lblEsci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEsci.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblEsci.Location = new System.Drawing.Point(466, 386);
            this.lblEsci.Name = "lblEsci";
            this.lblEsci.Size = new System.Drawing.Size(227, 20);
            this.lblEsci.TabIndex = 11;
            this.lblEsci.Text = "Esci";
            this.lblEsci.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPacchetto
            // 
            this.lblPacchetto.AutoSize = true;
            this.lblPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblPacchetto.Location = new System.Drawing.Point(234, 386);
            this.lblPacchetto.Name = "lblPacchetto";
            this.lblPacchetto.Size = new System.Drawing.Size(226, 20);
            this.lblPacchetto.TabIndex = 10;
            this.lblPacchetto.Text = "Pacchetto";
            this.lblPacchetto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatistiche
            // 
            this.lblStatistiche.AutoSize = true;
            this.lblStatistiche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatistiche.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblStatistiche.Location = new System.Drawing.Point(3, 386);
            this.lblStatistiche.Name = "lblStatistiche";
            this.lblStatistiche.Size = new System.Drawing.Size(225, 20);
            this.lblStatistiche.TabIndex = 9;
            this.lblStatistiche.Text = "Statistiche";
            this.lblStatistiche.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRicerca
            // 
            this.lblRicerca.AutoSize = true;
            this.lblRicerca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRicerca.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblRicerca.Location = new System.Drawing.Point(466, 183);
            this.lblRicerca.Name = "lblRicerca";
            this.lblRicerca.Size = new System.Drawing.Size(227, 20);
            this.lblRicerca.TabIndex = 8;
            this.lblRicerca.Text = "Ricerca";
            this.lblRicerca.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFornitore
            // 
            this.lblFornitore.AutoSize = true;
            this.lblFornitore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFornitore.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblFornitore.Location = new System.Drawing.Point(234, 183);
            this.lblFornitore.Name = "lblFornitore";
            this.lblFornitore.Size = new System.Drawing.Size(226, 20);
            this.lblFornitore.TabIndex = 7;
            this.lblFornitore.Text = "Configurazione Utente";
            this.lblFornitore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEsci
            // 
            this.btnEsci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEsci.Image = global::DichiarazioniReddituali.Properties.Resources.Exit_Main;
            this.btnEsci.Location = new System.Drawing.Point(466, 206);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(227, 177);
            this.btnEsci.TabIndex = 5;
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // btnPacchetto
            // 
            this.btnPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPacchetto.Image = global::DichiarazioniReddituali.Properties.Resources.pacchetto_Main;
            this.btnPacchetto.Location = new System.Drawing.Point(234, 206);
            this.btnPacchetto.Name = "btnPacchetto";
            this.btnPacchetto.Size = new System.Drawing.Size(226, 177);
            this.btnPacchetto.TabIndex = 4;
            this.btnPacchetto.UseVisualStyleBackColor = true;
            this.btnPacchetto.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnStat
            // 
            this.btnStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStat.Image = global::DichiarazioniReddituali.Properties.Resources.statistiche_Main;
            this.btnStat.Location = new System.Drawing.Point(3, 206);
            this.btnStat.Name = "btnStat";
            this.btnStat.Size = new System.Drawing.Size(225, 177);
            this.btnStat.TabIndex = 3;
            this.btnStat.UseVisualStyleBackColor = true;
            this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
            // 
            // btnRicerca
            // 
            this.btnRicerca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRicerca.Image = global::DichiarazioniReddituali.Properties.Resources.controlla_Main;
            this.btnRicerca.Location = new System.Drawing.Point(466, 3);
            this.btnRicerca.Name = "btnRicerca";
            this.btnRicerca.Size = new System.Drawing.Size(227, 177);
            this.btnRicerca.TabIndex = 2;
            this.btnRicerca.UseVisualStyleBackColor = true;
            this.btnRicerca.Click += new System.EventHandler(this.btnRicerca_Click);
            // 
            // btnFornitore
            // 
            this.btnFornitore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFornitore.Image = global::DichiarazioniReddituali.Properties.Resources.fornitore_Main;
            this.btnFornitore.Location = new System.Drawing.Point(234, 3);
            this.btnFornitore.Name = "btnFornitore";
            this.btnFornitore.Size = new System.Drawing.Size(226, 177);
            this.btnFornitore.TabIndex = 1;
            this.btnFornitore.UseVisualStyleBackColor = true;
            this.btnFornitore.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnAcquisizione
            // 
            this.btnAcquisizione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAcquisizione.Image = global::DichiarazioniReddituali.Properties.Resources.acquisisci_Main;
            this.btnAcquisizione.Location = new System.Drawing.Point(3, 3);
            this.btnAcquisizione.Name = "btnAcquisizione";
            this.btnAcquisizione.Size = new System.Drawing.Size(225, 177);
            this.btnAcquisizione.TabIndex = 0;
            this.btnAcquisizione.UseVisualStyleBackColor = true;
            this.btnAcquisizione.Click += new System.EventHandler(this.btnAcquisizione_Click);
            // 
            // lblAcquisizione
            // 
            this.lblAcquisizione.AutoSize = true;
            this.lblAcquisizione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcquisizione.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblAcquisizione.Location = new System.Drawing.Point(3, 183);
            this.lblAcquisizione.Name = "lblAcquisizione";
            this.lblAcquisizione.Size = new System.Drawing.Size(225, 20);
            this.lblAcquisizione.TabIndex = 6;
            this.lblAcquisizione.Text = "Acquisisci";
            this.lblAcquisizione.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAcquisizione.Click += new System.EventHandler(this.lblAcquisizione_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiControllaPacchetto,
            this.toolStripSeparator1,
            this.tsiCreaPacchetto,
            this.tsiSbloccaPacchetto,
            this.tsiImportaPacchetto});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(208, 98);
            // 
            // tsiControllaPacchetto
            // 
            this.tsiControllaPacchetto.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.tsiControllaPacchetto.Image = global::DichiarazioniReddituali.Properties.Resources.controllaPacchetto;
            this.tsiControllaPacchetto.Name = "tsiControllaPacchetto";
            this.tsiControllaPacchetto.Size = new System.Drawing.Size(207, 22);
            this.tsiControllaPacchetto.Text = "Controlla pacchetto";
            this.tsiControllaPacchetto.Click += new System.EventHandler(this.tsiControllaPacchetto_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // tsiCreaPacchetto
            // 
            this.tsiCreaPacchetto.Image = global::DichiarazioniReddituali.Properties.Resources.creaPacchetto;
            this.tsiCreaPacchetto.Name = "tsiCreaPacchetto";
            this.tsiCreaPacchetto.Size = new System.Drawing.Size(207, 22);
            this.tsiCreaPacchetto.Text = "Crea pacchetto";
            this.tsiCreaPacchetto.Click += new System.EventHandler(this.tsiCreaPacchetto_Click);
            // 
            // tsiSbloccaPacchetto
            // 
            this.tsiSbloccaPacchetto.Image = global::DichiarazioniReddituali.Properties.Resources.sbloccaPacchetto;
            this.tsiSbloccaPacchetto.Name = "tsiSbloccaPacchetto";
            this.tsiSbloccaPacchetto.Size = new System.Drawing.Size(207, 22);
            this.tsiSbloccaPacchetto.Text = "Sblocca pacchetto";
            this.tsiSbloccaPacchetto.Click += new System.EventHandler(this.tsiSbloccaPacchetto_Click);
            // 
            // tsiImportaPacchetto
            // 
            this.tsiImportaPacchetto.Image = global::DichiarazioniReddituali.Properties.Resources.importaPacchetto;
            this.tsiImportaPacchetto.Name = "tsiImportaPacchetto";
            this.tsiImportaPacchetto.Size = new System.Drawing.Size(207, 22);
            this.tsiImportaPacchetto.Text = "Importa pacchetto";
            this.tsiImportaPacchetto.Click += new System.EventHandler(this.tsiImportaPacchetto_Click);
            // 
            // frmMainButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(1121, 597);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(907, 596);
            this.Name = "frmMainButton";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dichiarazioni reddituali";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMainButton_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnEsci;
        private System.Windows.Forms.Button btnStat;
        private System.Windows.Forms.Button btnRicerca;
        private System.Windows.Forms.Button btnFornitore;
        private System.Windows.Forms.Button btnAcquisizione;
        private System.Windows.Forms.Label lblAcquisizione;
        private System.Windows.Forms.Label lblEsci;
        private System.Windows.Forms.Label lblPacchetto;
        private System.Windows.Forms.Label lblStatistiche;
        private System.Windows.Forms.Label lblRicerca;
        private System.Windows.Forms.Label lblFornitore;
        private System.Windows.Forms.Button btnPacchetto;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsiControllaPacchetto;
        private System.Windows.Forms.ToolStripMenuItem tsiCreaPacchetto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsiSbloccaPacchetto;
        private System.Windows.Forms.ToolStripMenuItem tsiImportaPacchetto;
    }
}
