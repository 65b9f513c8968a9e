namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class frmPacchetto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPacchetto));
            this.panelBase = new System.Windows.Forms.Panel();
            this.panel_body = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnErrRight = new System.Windows.Forms.PictureBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSbloccaPacchetto = new System.Windows.Forms.Label();
            this.lblImportaPacchetto = new System.Windows.Forms.Label();
            this.lblControllaPacchetto = new System.Windows.Forms.Label();
            this.btnSblocca = new System.Windows.Forms.Button();
            this.btnImporta = new System.Windows.Forms.Button();
            this.btnCreaPacchetto = new System.Windows.Forms.Button();
            this.btnControlla = new System.Windows.Forms.Button();
            this.lblCreaPacchetto = new System.Windows.Forms.Label();
            this.panel_header = new System.Windows.Forms.Panel();
            this.lblAnnoCampagnaValorePacchetto = new System.Windows.Forms.Label();
            this.lblTipoCampagnaValorePacchetto = new System.Windows.Forms.Label();
            this.lblTipoCampagnaPacchetto = new System.Windows.Forms.Label();
            this.lblAnnoCampagnaPacchetto = new System.Windows.Forms.Label();
            this.lblFaseCorrente = new System.Windows.Forms.Label();
            this.lblFase = new System.Windows.Forms.Label();
            this.lblCurrentState = new System.Windows.Forms.Label();
            this.lblStato = new System.Windows.Forms.Label();
            this.btnHome = new System.Windows.Forms.Button();
            this.panelBase.SuspendLayout();
            this.panel_body.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnErrRight)).BeginInit();
            this.panelButton.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.panel_body);
            this.panelBase.Controls.Add(this.panelButton);
            this.panelBase.Controls.Add(this.panel_header);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(984, 662);
            this.panelBase.TabIndex = 0;
            // 
            // panel_body
            // 
            this.panel_body.AutoScroll = true;
            this.panel_body.AutoScrollMinSize = new System.Drawing.Size(1100, 642);
            this.panel_body.BackColor = System.Drawing.SystemColors.Menu;
            this.panel_body.Controls.Add(this.tableLayoutPanel2);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(176, 68);
            this.panel_body.Margin = new System.Windows.Forms.Padding(0);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(808, 594);
            this.panel_body.TabIndex = 9;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.btnErrRight, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1100, 642);
            this.tableLayoutPanel2.TabIndex = 87;
            // 
            // btnErrRight
            // 
            this.btnErrRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnErrRight.Image = global::DichiarazioniReddituali.Properties.Resources.pacchetto_200;
            this.btnErrRight.Location = new System.Drawing.Point(370, 218);
            this.btnErrRight.Margin = new System.Windows.Forms.Padding(4);
            this.btnErrRight.Name = "btnErrRight";
            this.btnErrRight.Size = new System.Drawing.Size(358, 206);
            this.btnErrRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnErrRight.TabIndex = 87;
            this.btnErrRight.TabStop = false;
            this.btnErrRight.Tag = "1";
            // 
            // panelButton
            // 
            this.panelButton.AutoScroll = true;
            this.panelButton.BackColor = System.Drawing.SystemColors.Menu;
            this.panelButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButton.Controls.Add(this.tableLayoutPanel1);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButton.Location = new System.Drawing.Point(0, 68);
            this.panelButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(176, 594);
            this.panelButton.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblSbloccaPacchetto, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblImportaPacchetto, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblControllaPacchetto, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnSblocca, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnImporta, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnCreaPacchetto, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnControlla, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCreaPacchetto, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.19474F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.851662F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.13287F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.851662F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.13287F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.851662F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.13287F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.851662F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(174, 592);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblSbloccaPacchetto
            // 
            this.lblSbloccaPacchetto.AutoSize = true;
            this.lblSbloccaPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSbloccaPacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblSbloccaPacchetto.Location = new System.Drawing.Point(3, 554);
            this.lblSbloccaPacchetto.Name = "lblSbloccaPacchetto";
            this.lblSbloccaPacchetto.Size = new System.Drawing.Size(168, 38);
            this.lblSbloccaPacchetto.TabIndex = 10;
            this.lblSbloccaPacchetto.Text = "Sblocca Pacchetto";
            this.lblSbloccaPacchetto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblImportaPacchetto
            // 
            this.lblImportaPacchetto.AutoSize = true;
            this.lblImportaPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportaPacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblImportaPacchetto.Location = new System.Drawing.Point(3, 407);
            this.lblImportaPacchetto.Name = "lblImportaPacchetto";
            this.lblImportaPacchetto.Size = new System.Drawing.Size(168, 34);
            this.lblImportaPacchetto.TabIndex = 9;
            this.lblImportaPacchetto.Text = "Importa Pacchetto Esterno";
            this.lblImportaPacchetto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblControllaPacchetto
            // 
            this.lblControllaPacchetto.AutoSize = true;
            this.lblControllaPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblControllaPacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblControllaPacchetto.Location = new System.Drawing.Point(3, 260);
            this.lblControllaPacchetto.Name = "lblControllaPacchetto";
            this.lblControllaPacchetto.Size = new System.Drawing.Size(168, 34);
            this.lblControllaPacchetto.TabIndex = 8;
            this.lblControllaPacchetto.Text = "Controlla Pacchetto Esterno\r\n";
            this.lblControllaPacchetto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSblocca
            // 
            this.btnSblocca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSblocca.Image = global::DichiarazioniReddituali.Properties.Resources.sbloccaPacchetto_70;
            this.btnSblocca.Location = new System.Drawing.Point(3, 444);
            this.btnSblocca.Name = "btnSblocca";
            this.btnSblocca.Size = new System.Drawing.Size(168, 107);
            this.btnSblocca.TabIndex = 7;
            this.btnSblocca.UseVisualStyleBackColor = true;
            this.btnSblocca.Click += new System.EventHandler(this.btnSblocca_Click);
            // 
            // btnImporta
            // 
            this.btnImporta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImporta.Image = global::DichiarazioniReddituali.Properties.Resources.importaPacchetto_70;
            this.btnImporta.Location = new System.Drawing.Point(3, 297);
            this.btnImporta.Name = "btnImporta";
            this.btnImporta.Size = new System.Drawing.Size(168, 107);
            this.btnImporta.TabIndex = 6;
            this.btnImporta.UseVisualStyleBackColor = true;
            this.btnImporta.Click += new System.EventHandler(this.btnImporta_Click);
            // 
            // btnCreaPacchetto
            // 
            this.btnCreaPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCreaPacchetto.Image = global::DichiarazioniReddituali.Properties.Resources.creaPacchetto_701;
            this.btnCreaPacchetto.Location = new System.Drawing.Point(3, 3);
            this.btnCreaPacchetto.Name = "btnCreaPacchetto";
            this.btnCreaPacchetto.Size = new System.Drawing.Size(168, 107);
            this.btnCreaPacchetto.TabIndex = 4;
            this.btnCreaPacchetto.UseVisualStyleBackColor = true;
            this.btnCreaPacchetto.Click += new System.EventHandler(this.btnCreaPacchetto_Click);
            // 
            // btnControlla
            // 
            this.btnControlla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnControlla.Image = global::DichiarazioniReddituali.Properties.Resources.controllaPacchetto_801;
            this.btnControlla.Location = new System.Drawing.Point(3, 150);
            this.btnControlla.Name = "btnControlla";
            this.btnControlla.Size = new System.Drawing.Size(168, 107);
            this.btnControlla.TabIndex = 5;
            this.btnControlla.UseVisualStyleBackColor = true;
            this.btnControlla.Click += new System.EventHandler(this.btnControlla_Click);
            // 
            // lblCreaPacchetto
            // 
            this.lblCreaPacchetto.AutoSize = true;
            this.lblCreaPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreaPacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblCreaPacchetto.Location = new System.Drawing.Point(3, 113);
            this.lblCreaPacchetto.Name = "lblCreaPacchetto";
            this.lblCreaPacchetto.Size = new System.Drawing.Size(168, 34);
            this.lblCreaPacchetto.TabIndex = 7;
            this.lblCreaPacchetto.Text = "Crea Pacchetto";
            this.lblCreaPacchetto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel_header
            // 
            this.panel_header.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_header.Controls.Add(this.lblAnnoCampagnaValorePacchetto);
            this.panel_header.Controls.Add(this.lblTipoCampagnaValorePacchetto);
            this.panel_header.Controls.Add(this.lblTipoCampagnaPacchetto);
            this.panel_header.Controls.Add(this.lblAnnoCampagnaPacchetto);
            this.panel_header.Controls.Add(this.lblFaseCorrente);
            this.panel_header.Controls.Add(this.lblFase);
            this.panel_header.Controls.Add(this.lblCurrentState);
            this.panel_header.Controls.Add(this.lblStato);
            this.panel_header.Controls.Add(this.btnHome);
            this.panel_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_header.Font = new System.Drawing.Font("Verdana", 10F);
            this.panel_header.Location = new System.Drawing.Point(0, 0);
            this.panel_header.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel_header.Name = "panel_header";
            this.panel_header.Size = new System.Drawing.Size(984, 68);
            this.panel_header.TabIndex = 4;
            // 
            // lblAnnoCampagnaValorePacchetto
            // 
            this.lblAnnoCampagnaValorePacchetto.AutoSize = true;
            this.lblAnnoCampagnaValorePacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnoCampagnaValorePacchetto.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAnnoCampagnaValorePacchetto.Location = new System.Drawing.Point(525, 11);
            this.lblAnnoCampagnaValorePacchetto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnnoCampagnaValorePacchetto.Name = "lblAnnoCampagnaValorePacchetto";
            this.lblAnnoCampagnaValorePacchetto.Size = new System.Drawing.Size(124, 17);
            this.lblAnnoCampagnaValorePacchetto.TabIndex = 17;
            this.lblAnnoCampagnaValorePacchetto.Text = "Anno Campagna";
            // 
            // lblTipoCampagnaValorePacchetto
            // 
            this.lblTipoCampagnaValorePacchetto.AutoSize = true;
            this.lblTipoCampagnaValorePacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoCampagnaValorePacchetto.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTipoCampagnaValorePacchetto.Location = new System.Drawing.Point(153, 11);
            this.lblTipoCampagnaValorePacchetto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoCampagnaValorePacchetto.Name = "lblTipoCampagnaValorePacchetto";
            this.lblTipoCampagnaValorePacchetto.Size = new System.Drawing.Size(117, 17);
            this.lblTipoCampagnaValorePacchetto.TabIndex = 16;
            this.lblTipoCampagnaValorePacchetto.Text = "Tipo Campagna";
            // 
            // lblTipoCampagnaPacchetto
            // 
            this.lblTipoCampagnaPacchetto.AutoSize = true;
            this.lblTipoCampagnaPacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoCampagnaPacchetto.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTipoCampagnaPacchetto.Location = new System.Drawing.Point(11, 11);
            this.lblTipoCampagnaPacchetto.Name = "lblTipoCampagnaPacchetto";
            this.lblTipoCampagnaPacchetto.Size = new System.Drawing.Size(135, 17);
            this.lblTipoCampagnaPacchetto.TabIndex = 15;
            this.lblTipoCampagnaPacchetto.Text = "Tipo Campagna:";
            // 
            // lblAnnoCampagnaPacchetto
            // 
            this.lblAnnoCampagnaPacchetto.AutoSize = true;
            this.lblAnnoCampagnaPacchetto.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnoCampagnaPacchetto.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAnnoCampagnaPacchetto.Location = new System.Drawing.Point(376, 11);
            this.lblAnnoCampagnaPacchetto.Name = "lblAnnoCampagnaPacchetto";
            this.lblAnnoCampagnaPacchetto.Size = new System.Drawing.Size(142, 17);
            this.lblAnnoCampagnaPacchetto.TabIndex = 14;
            this.lblAnnoCampagnaPacchetto.Text = "Anno Campagna:";
            // 
            // lblFaseCorrente
            // 
            this.lblFaseCorrente.AutoSize = true;
            this.lblFaseCorrente.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaseCorrente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblFaseCorrente.Location = new System.Drawing.Point(432, 37);
            this.lblFaseCorrente.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFaseCorrente.Name = "lblFaseCorrente";
            this.lblFaseCorrente.Size = new System.Drawing.Size(0, 17);
            this.lblFaseCorrente.TabIndex = 13;
            // 
            // lblFase
            // 
            this.lblFase.AutoSize = true;
            this.lblFase.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFase.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblFase.Location = new System.Drawing.Point(376, 37);
            this.lblFase.Name = "lblFase";
            this.lblFase.Size = new System.Drawing.Size(49, 17);
            this.lblFase.TabIndex = 12;
            this.lblFase.Text = "Fase:";
            // 
            // lblCurrentState
            // 
            this.lblCurrentState.AutoSize = true;
            this.lblCurrentState.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentState.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCurrentState.Location = new System.Drawing.Point(120, 37);
            this.lblCurrentState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrentState.Name = "lblCurrentState";
            this.lblCurrentState.Size = new System.Drawing.Size(114, 17);
            this.lblCurrentState.TabIndex = 11;
            this.lblCurrentState.Text = "Stato Corrente";
            // 
            // lblStato
            // 
            this.lblStato.AutoSize = true;
            this.lblStato.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblStato.Location = new System.Drawing.Point(11, 37);
            this.lblStato.Name = "lblStato";
            this.lblStato.Size = new System.Drawing.Size(102, 17);
            this.lblStato.TabIndex = 10;
            this.lblStato.Text = "Operazione:";
            // 
            // btnHome
            // 
            this.btnHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHome.Image = global::DichiarazioniReddituali.Properties.Resources.home;
            this.btnHome.Location = new System.Drawing.Point(911, 11);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(60, 45);
            this.btnHome.TabIndex = 9;
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // frmPacchetto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.panelBase);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "frmPacchetto";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Pacchetto";
            this.Load += new System.EventHandler(this.frmPacchetto_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPacchetto_FormClosed);
            this.panelBase.ResumeLayout(false);
            this.panel_body.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnErrRight)).EndInit();
            this.panelButton.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.Panel panel_header;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Panel panel_body;
        private System.Windows.Forms.Button btnSblocca;
        private System.Windows.Forms.Button btnImporta;
        private System.Windows.Forms.Button btnCreaPacchetto;
        private System.Windows.Forms.Button btnControlla;
        private System.Windows.Forms.Label lblStato;
        private System.Windows.Forms.Label lblCurrentState;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSbloccaPacchetto;
        private System.Windows.Forms.Label lblImportaPacchetto;
        private System.Windows.Forms.Label lblControllaPacchetto;
        private System.Windows.Forms.Label lblCreaPacchetto;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox btnErrRight;
        private System.Windows.Forms.Label lblFase;
        private System.Windows.Forms.Label lblFaseCorrente;
        private System.Windows.Forms.Label lblAnnoCampagnaValorePacchetto;
        private System.Windows.Forms.Label lblTipoCampagnaValorePacchetto;
        private System.Windows.Forms.Label lblTipoCampagnaPacchetto;
        private System.Windows.Forms.Label lblAnnoCampagnaPacchetto;
        private DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto.CreaPacchetto uc_CreaPacchetto;
        private DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto.ControllaPacchetto uc_ControllaPacchetto;
        private DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto.ImportaPacchetto uc_ImportaPacchetto;
        private DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto.SbloccaPacchetto uc_SbloccaPacchetto;
    }
}
