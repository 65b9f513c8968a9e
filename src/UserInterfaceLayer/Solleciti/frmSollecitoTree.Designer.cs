namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class frmSollecitoTree
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Matricola");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Dichiarazione");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Imposta Nucleo");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Nucleo Familiare");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Conferma");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSollecitoTree));
            this.panel_header = new System.Windows.Forms.Panel();
            this.btnHome = new System.Windows.Forms.Button();
            this.lblValoreTipoCampagna = new System.Windows.Forms.Label();
            this.lblTipoCampagna = new System.Windows.Forms.Label();
            this.lblCurrentState = new System.Windows.Forms.Label();
            this.lblStato = new System.Windows.Forms.Label();
            this.lblFase = new System.Windows.Forms.Label();
            this.lblCurrentFase = new System.Windows.Forms.Label();
            this.lblInfoMatricola = new System.Windows.Forms.Label();
            this.panel_footer = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSalva = new System.Windows.Forms.Button();
            this.btnControlla = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnAvanti = new System.Windows.Forms.Button();
            this.btnChiudi = new System.Windows.Forms.Button();
            this.btnIndietro = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRimuoviFamiliare = new System.Windows.Forms.Button();
            this.btnAggiungiFamiliare = new System.Windows.Forms.Button();
            this.btnStampa = new System.Windows.Forms.Button();
            this.btnModifica = new System.Windows.Forms.Button();
            this.btnCancella = new System.Windows.Forms.Button();
            this.panel_body = new System.Windows.Forms.Panel();
            this.panel_tree_view = new System.Windows.Forms.Panel();
            this.toolTipAcquisizione = new System.Windows.Forms.ToolTip(this.components);
            this.panel_header.SuspendLayout();
            this.panel_footer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_tree_view.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_header
            // 
            this.panel_header.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_header.Controls.Add(this.btnHome);
            this.panel_header.Controls.Add(this.lblValoreTipoCampagna);
            this.panel_header.Controls.Add(this.lblTipoCampagna);
            this.panel_header.Controls.Add(this.lblCurrentState);
            this.panel_header.Controls.Add(this.lblStato);
            this.panel_header.Controls.Add(this.lblFase);
            this.panel_header.Controls.Add(this.lblCurrentFase);
            this.panel_header.Controls.Add(this.lblInfoMatricola);
            this.panel_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_header.Font = new System.Drawing.Font("Verdana", 10F);
            this.panel_header.Location = new System.Drawing.Point(0, 0);
            this.panel_header.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel_header.Name = "panel_header";
            this.panel_header.Size = new System.Drawing.Size(984, 68);
            this.panel_header.TabIndex = 3;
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
            // lblValoreTipoCampagna
            // 
            this.lblValoreTipoCampagna.AutoSize = true;
            this.lblValoreTipoCampagna.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValoreTipoCampagna.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblValoreTipoCampagna.Location = new System.Drawing.Point(155, 12);
            this.lblValoreTipoCampagna.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValoreTipoCampagna.Name = "lblValoreTipoCampagna";
            this.lblValoreTipoCampagna.Size = new System.Drawing.Size(66, 17);
            this.lblValoreTipoCampagna.TabIndex = 8;
            this.lblValoreTipoCampagna.Text = "Sollecito";
            // 
            // lblTipoCampagna
            // 
            this.lblTipoCampagna.AutoSize = true;
            this.lblTipoCampagna.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoCampagna.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTipoCampagna.Location = new System.Drawing.Point(12, 12);
            this.lblTipoCampagna.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipoCampagna.Name = "lblTipoCampagna";
            this.lblTipoCampagna.Size = new System.Drawing.Size(135, 17);
            this.lblTipoCampagna.TabIndex = 7;
            this.lblTipoCampagna.Text = "Tipo Campagna:";
            // 
            // lblCurrentState
            // 
            this.lblCurrentState.AutoSize = true;
            this.lblCurrentState.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentState.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCurrentState.Location = new System.Drawing.Point(379, 39);
            this.lblCurrentState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrentState.Name = "lblCurrentState";
            this.lblCurrentState.Size = new System.Drawing.Size(114, 17);
            this.lblCurrentState.TabIndex = 6;
            this.lblCurrentState.Text = "Stato Corrente";
            // 
            // lblStato
            // 
            this.lblStato.AutoSize = true;
            this.lblStato.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStato.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblStato.Location = new System.Drawing.Point(12, 39);
            this.lblStato.Name = "lblStato";
            this.lblStato.Size = new System.Drawing.Size(55, 17);
            this.lblStato.TabIndex = 5;
            this.lblStato.Text = "Stato:";
            // 
            // lblFase
            // 
            this.lblFase.AutoSize = true;
            this.lblFase.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFase.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblFase.Location = new System.Drawing.Point(333, 39);
            this.lblFase.Name = "lblFase";
            this.lblFase.Size = new System.Drawing.Size(49, 17);
            this.lblFase.TabIndex = 4;
            this.lblFase.Text = "Fase:";
            // 
            // lblCurrentFase
            // 
            this.lblCurrentFase.AutoSize = true;
            this.lblCurrentFase.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFase.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCurrentFase.Location = new System.Drawing.Point(65, 39);
            this.lblCurrentFase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrentFase.Name = "lblCurrentFase";
            this.lblCurrentFase.Size = new System.Drawing.Size(107, 17);
            this.lblCurrentFase.TabIndex = 3;
            this.lblCurrentFase.Text = "Fase Corrente";
            // 
            // lblInfoMatricola
            // 
            this.lblInfoMatricola.AutoSize = true;
            this.lblInfoMatricola.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoMatricola.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblInfoMatricola.Location = new System.Drawing.Point(333, 12);
            this.lblInfoMatricola.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoMatricola.Name = "lblInfoMatricola";
            this.lblInfoMatricola.Size = new System.Drawing.Size(84, 17);
            this.lblInfoMatricola.TabIndex = 0;
            this.lblInfoMatricola.Text = "Matricola:";
            // 
            // panel_footer
            // 
            this.panel_footer.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_footer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_footer.Controls.Add(this.panel2);
            this.panel_footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_footer.Font = new System.Drawing.Font("Verdana", 10F);
            this.panel_footer.Location = new System.Drawing.Point(176, 610);
            this.panel_footer.Margin = new System.Windows.Forms.Padding(0);
            this.panel_footer.Name = "panel_footer";
            this.panel_footer.Size = new System.Drawing.Size(808, 52);
            this.panel_footer.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnSalva);
            this.panel2.Controls.Add(this.btnControlla);
            this.panel2.Controls.Add(this.lblStatus);
            this.panel2.Controls.Add(this.btnAvanti);
            this.panel2.Controls.Add(this.btnChiudi);
            this.panel2.Controls.Add(this.btnIndietro);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(804, 48);
            this.panel2.TabIndex = 3;
            // 
            // btnSalva
            // 
            this.btnSalva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalva.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnSalva.Location = new System.Drawing.Point(360, 7);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(105, 30);
            this.btnSalva.TabIndex = 6;
            this.btnSalva.Text = "Salva ";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // btnControlla
            // 
            this.btnControlla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnControlla.Location = new System.Drawing.Point(138, 7);
            this.btnControlla.Name = "btnControlla";
            this.btnControlla.Size = new System.Drawing.Size(105, 30);
            this.btnControlla.TabIndex = 100;
            this.btnControlla.Text = "Controlla";
            this.btnControlla.UseVisualStyleBackColor = true;
            this.btnControlla.Click += new System.EventHandler(this.btnControlla_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(3, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAvanti
            // 
            this.btnAvanti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAvanti.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnAvanti.Location = new System.Drawing.Point(471, 7);
            this.btnAvanti.Name = "btnAvanti";
            this.btnAvanti.Size = new System.Drawing.Size(156, 30);
            this.btnAvanti.TabIndex = 7;
            this.btnAvanti.Text = "Salva e continua";
            this.btnAvanti.UseVisualStyleBackColor = true;
            this.btnAvanti.Click += new System.EventHandler(this.btnAvanti_Click);
            // 
            // btnChiudi
            // 
            this.btnChiudi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChiudi.Location = new System.Drawing.Point(659, 7);
            this.btnChiudi.Name = "btnChiudi";
            this.btnChiudi.Size = new System.Drawing.Size(131, 30);
            this.btnChiudi.TabIndex = 8;
            this.btnChiudi.Text = "Nuova Matricola";
            this.btnChiudi.UseVisualStyleBackColor = true;
            this.btnChiudi.Click += new System.EventHandler(this.btnChiudi_Click);
            // 
            // btnIndietro
            // 
            this.btnIndietro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIndietro.Location = new System.Drawing.Point(249, 7);
            this.btnIndietro.Name = "btnIndietro";
            this.btnIndietro.Size = new System.Drawing.Size(105, 30);
            this.btnIndietro.TabIndex = 5;
            this.btnIndietro.Text = " Indietro";
            this.btnIndietro.UseVisualStyleBackColor = true;
            this.btnIndietro.Click += new System.EventHandler(this.btnIndietro_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Menu;
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Menu;
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(176, 594);
            this.splitContainer1.SplitterDistance = 394;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Menu;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Verdana", 10F);
            this.treeView1.HideSelection = false;
            this.treeView1.ItemHeight = 20;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.treeView1.Name = "treeView1";
            treeNode1.Checked = true;
            treeNode1.Name = "nodoMatricola";
            treeNode1.NodeFont = new System.Drawing.Font("Verdana", 10F);
            treeNode1.Tag = "1";
            treeNode1.Text = "Matricola";
            treeNode2.Name = "nodoDichiarazione";
            treeNode2.NodeFont = new System.Drawing.Font("Verdana", 10F);
            treeNode2.Tag = "2";
            treeNode2.Text = "Dichiarazione";
            treeNode3.Name = "nodoImpostaNucleo";
            treeNode3.NodeFont = new System.Drawing.Font("Verdana", 10F);
            treeNode3.Tag = "3";
            treeNode3.Text = "Imposta Nucleo";
            treeNode4.Name = "nodoNucleo";
            treeNode4.NodeFont = new System.Drawing.Font("Verdana", 10F);
            treeNode4.Tag = "90";
            treeNode4.Text = "Nucleo Familiare";
            treeNode5.Name = "nodoConferma";
            treeNode5.NodeFont = new System.Drawing.Font("Verdana", 10F);
            treeNode5.Tag = "5";
            treeNode5.Text = "Conferma";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(172, 390);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick_NEW);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnRimuoviFamiliare);
            this.panel1.Controls.Add(this.btnAggiungiFamiliare);
            this.panel1.Controls.Add(this.btnStampa);
            this.panel1.Controls.Add(this.btnModifica);
            this.panel1.Controls.Add(this.btnCancella);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(172, 191);
            this.panel1.TabIndex = 0;
            // 
            // btnRimuoviFamiliare
            // 
            this.btnRimuoviFamiliare.Location = new System.Drawing.Point(1, 148);
            this.btnRimuoviFamiliare.Name = "btnRimuoviFamiliare";
            this.btnRimuoviFamiliare.Size = new System.Drawing.Size(168, 38);
            this.btnRimuoviFamiliare.TabIndex = 4;
            this.btnRimuoviFamiliare.Text = "Rimuovi Familiare";
            this.btnRimuoviFamiliare.UseVisualStyleBackColor = true;
            this.btnRimuoviFamiliare.Click += new System.EventHandler(this.btnRimuoviFamiliare_Click);
            // 
            // btnAggiungiFamiliare
            // 
            this.btnAggiungiFamiliare.Location = new System.Drawing.Point(1, 111);
            this.btnAggiungiFamiliare.Name = "btnAggiungiFamiliare";
            this.btnAggiungiFamiliare.Size = new System.Drawing.Size(168, 38);
            this.btnAggiungiFamiliare.TabIndex = 3;
            this.btnAggiungiFamiliare.Text = "Aggiungi Familiare";
            this.btnAggiungiFamiliare.UseVisualStyleBackColor = true;
            this.btnAggiungiFamiliare.Click += new System.EventHandler(this.btnAggiungiFamiliare_Click);
            // 
            // btnStampa
            // 
            this.btnStampa.Enabled = false;
            this.btnStampa.Location = new System.Drawing.Point(1, 74);
            this.btnStampa.Name = "btnStampa";
            this.btnStampa.Size = new System.Drawing.Size(168, 38);
            this.btnStampa.TabIndex = 2;
            this.btnStampa.Text = "Stampa";
            this.btnStampa.UseVisualStyleBackColor = true;
            this.btnStampa.Click += new System.EventHandler(this.btnStampa_Click);
            // 
            // btnModifica
            // 
            this.btnModifica.Enabled = false;
            this.btnModifica.Location = new System.Drawing.Point(0, 0);
            this.btnModifica.Name = "btnModifica";
            this.btnModifica.Size = new System.Drawing.Size(169, 38);
            this.btnModifica.TabIndex = 0;
            this.btnModifica.Text = "Modifica";
            this.btnModifica.UseVisualStyleBackColor = true;
            this.btnModifica.Click += new System.EventHandler(this.btnModifica_Click);
            // 
            // btnCancella
            // 
            this.btnCancella.Enabled = false;
            this.btnCancella.Location = new System.Drawing.Point(1, 37);
            this.btnCancella.Name = "btnCancella";
            this.btnCancella.Size = new System.Drawing.Size(168, 38);
            this.btnCancella.TabIndex = 1;
            this.btnCancella.Text = "Cancella";
            this.btnCancella.UseVisualStyleBackColor = true;
            this.btnCancella.Click += new System.EventHandler(this.btnCancella_Click);
            // 
            // panel_body
            // 
            this.panel_body.AutoScroll = true;
            this.panel_body.AutoScrollMinSize = new System.Drawing.Size(1100, 542);
            this.panel_body.BackColor = System.Drawing.SystemColors.Menu;
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(176, 68);
            this.panel_body.Margin = new System.Windows.Forms.Padding(0);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(808, 542);
            this.panel_body.TabIndex = 7;
            // 
            // panel_tree_view
            // 
            this.panel_tree_view.AutoScroll = true;
            this.panel_tree_view.Controls.Add(this.splitContainer1);
            this.panel_tree_view.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_tree_view.Location = new System.Drawing.Point(0, 68);
            this.panel_tree_view.Margin = new System.Windows.Forms.Padding(0);
            this.panel_tree_view.Name = "panel_tree_view";
            this.panel_tree_view.Size = new System.Drawing.Size(176, 594);
            this.panel_tree_view.TabIndex = 6;
            // 
            // frmSollecitoTree
            // 
            this.AcceptButton = this.btnSalva;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_footer);
            this.Controls.Add(this.panel_tree_view);
            this.Controls.Add(this.panel_header);
            this.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "frmSollecitoTree";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Acquisizione";
            this.Load += new System.EventHandler(this.frmSollecitoTree_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSollecitoTree_FormClosed);
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            this.panel_footer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_tree_view.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel_header;
        private System.Windows.Forms.Label lblInfoMatricola;
        private System.Windows.Forms.Panel panel_footer;
        private System.Windows.Forms.Button btnIndietro;
        private System.Windows.Forms.Button btnAvanti;
        private System.Windows.Forms.Label lblCurrentFase;
        private System.Windows.Forms.Panel panel_body;
        private System.Windows.Forms.Label lblFase;
        private System.Windows.Forms.Button btnChiudi;
        private System.Windows.Forms.Button btnStampa;
        private System.Windows.Forms.Button btnCancella;
        private System.Windows.Forms.Button btnModifica;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel_tree_view;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblCurrentState;
        private System.Windows.Forms.Label lblStato;
        private System.Windows.Forms.Label lblTipoCampagna;
        private System.Windows.Forms.Label lblValoreTipoCampagna;
        private System.Windows.Forms.Button btnRimuoviFamiliare;
        private System.Windows.Forms.Button btnAggiungiFamiliare;
        private System.Windows.Forms.Button btnControlla;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.ToolTip toolTipAcquisizione;
    }
}
