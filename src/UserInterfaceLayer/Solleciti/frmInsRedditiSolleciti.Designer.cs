namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class frmInsRedditiSolleciti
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
            this.lblSoggetto = new System.Windows.Forms.Label();
            this.lstCodici = new System.Windows.Forms.ListView();
            this.colCodice = new System.Windows.Forms.ColumnHeader();
            this.colDescrizione = new System.Windows.Forms.ColumnHeader();
            this.colTipo = new System.Windows.Forms.ColumnHeader();
            this.colTotale = new System.Windows.Forms.ColumnHeader();
            this.lblAnno = new System.Windows.Forms.Label();
            this.cmbAnno = new System.Windows.Forms.ComboBox();
            this.lstPeriodi = new System.Windows.Forms.ListView();
            this.colMeseInizio = new System.Windows.Forms.ColumnHeader();
            this.colMeseFine = new System.Windows.Forms.ColumnHeader();
            this.colImporto = new System.Windows.Forms.ColumnHeader();
            this.lblMeseInizio = new System.Windows.Forms.Label();
            this.txtMeseInizio = new System.Windows.Forms.TextBox();
            this.lblMeseFine = new System.Windows.Forms.Label();
            this.txtMeseFine = new System.Windows.Forms.TextBox();
            this.lblImporto = new System.Windows.Forms.Label();
            this.txtImporto = new System.Windows.Forms.TextBox();
            this.btnAggiungi = new System.Windows.Forms.Button();
            this.btnElimina = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSoggetto
            // 
            this.lblSoggetto.AutoSize = true;
            this.lblSoggetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoggetto.Location = new System.Drawing.Point(12, 9);
            this.lblSoggetto.Name = "lblSoggetto";
            this.lblSoggetto.Size = new System.Drawing.Size(76, 13);
            this.lblSoggetto.TabIndex = 0;
            this.lblSoggetto.Text = "Redditi del";
            // 
            // lstCodici
            // 
            this.lstCodici.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCodice,
            this.colDescrizione,
            this.colTipo,
            this.colTotale});
            this.lstCodici.FullRowSelect = true;
            this.lstCodici.GridLines = true;
            this.lstCodici.HideSelection = false;
            this.lstCodici.Location = new System.Drawing.Point(12, 32);
            this.lstCodici.MultiSelect = false;
            this.lstCodici.Name = "lstCodici";
            this.lstCodici.Size = new System.Drawing.Size(596, 170);
            this.lstCodici.TabIndex = 1;
            this.lstCodici.UseCompatibleStateImageBehavior = false;
            this.lstCodici.View = System.Windows.Forms.View.Details;
            this.lstCodici.SelectedIndexChanged += new System.EventHandler(this.lstCodici_SelectedIndexChanged);
            // 
            // colCodice
            // 
            this.colCodice.Text = "Codice";
            this.colCodice.Width = 55;
            // 
            // colDescrizione
            // 
            this.colDescrizione.Text = "Descrizione";
            this.colDescrizione.Width = 330;
            // 
            // colTipo
            // 
            this.colTipo.Text = "Tipo";
            this.colTipo.Width = 90;
            // 
            // colTotale
            // 
            this.colTotale.Text = "Totale";
            this.colTotale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTotale.Width = 100;
            // 
            // lblAnno
            // 
            this.lblAnno.AutoSize = true;
            this.lblAnno.Location = new System.Drawing.Point(12, 215);
            this.lblAnno.Name = "lblAnno";
            this.lblAnno.Size = new System.Drawing.Size(72, 13);
            this.lblAnno.TabIndex = 2;
            this.lblAnno.Text = "Anno reddito:";
            // 
            // cmbAnno
            // 
            this.cmbAnno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnno.Location = new System.Drawing.Point(100, 211);
            this.cmbAnno.Name = "cmbAnno";
            this.cmbAnno.Size = new System.Drawing.Size(160, 21);
            this.cmbAnno.TabIndex = 3;
            this.cmbAnno.SelectedIndexChanged += new System.EventHandler(this.cmbAnno_SelectedIndexChanged);
            // 
            // lstPeriodi
            // 
            this.lstPeriodi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMeseInizio,
            this.colMeseFine,
            this.colImporto});
            this.lstPeriodi.FullRowSelect = true;
            this.lstPeriodi.GridLines = true;
            this.lstPeriodi.HideSelection = false;
            this.lstPeriodi.Location = new System.Drawing.Point(12, 240);
            this.lstPeriodi.MultiSelect = false;
            this.lstPeriodi.Name = "lstPeriodi";
            this.lstPeriodi.Size = new System.Drawing.Size(300, 150);
            this.lstPeriodi.TabIndex = 4;
            this.lstPeriodi.UseCompatibleStateImageBehavior = false;
            this.lstPeriodi.View = System.Windows.Forms.View.Details;
            // 
            // colMeseInizio
            // 
            this.colMeseInizio.Text = "Mese inizio";
            this.colMeseInizio.Width = 85;
            // 
            // colMeseFine
            // 
            this.colMeseFine.Text = "Mese fine";
            this.colMeseFine.Width = 85;
            // 
            // colImporto
            // 
            this.colImporto.Text = "Importo";
            this.colImporto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colImporto.Width = 110;
            // 
            // lblMeseInizio
            // 
            this.lblMeseInizio.AutoSize = true;
            this.lblMeseInizio.Location = new System.Drawing.Point(330, 243);
            this.lblMeseInizio.Name = "lblMeseInizio";
            this.lblMeseInizio.Size = new System.Drawing.Size(61, 13);
            this.lblMeseInizio.TabIndex = 5;
            this.lblMeseInizio.Text = "Mese inizio:";
            // 
            // txtMeseInizio
            // 
            this.txtMeseInizio.Location = new System.Drawing.Point(420, 240);
            this.txtMeseInizio.MaxLength = 2;
            this.txtMeseInizio.Name = "txtMeseInizio";
            this.txtMeseInizio.Size = new System.Drawing.Size(50, 20);
            this.txtMeseInizio.TabIndex = 6;
            this.txtMeseInizio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMeseFine
            // 
            this.lblMeseFine.AutoSize = true;
            this.lblMeseFine.Location = new System.Drawing.Point(330, 270);
            this.lblMeseFine.Name = "lblMeseFine";
            this.lblMeseFine.Size = new System.Drawing.Size(56, 13);
            this.lblMeseFine.TabIndex = 7;
            this.lblMeseFine.Text = "Mese fine:";
            // 
            // txtMeseFine
            // 
            this.txtMeseFine.Location = new System.Drawing.Point(420, 267);
            this.txtMeseFine.MaxLength = 2;
            this.txtMeseFine.Name = "txtMeseFine";
            this.txtMeseFine.Size = new System.Drawing.Size(50, 20);
            this.txtMeseFine.TabIndex = 8;
            this.txtMeseFine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblImporto
            // 
            this.lblImporto.AutoSize = true;
            this.lblImporto.Location = new System.Drawing.Point(330, 297);
            this.lblImporto.Name = "lblImporto";
            this.lblImporto.Size = new System.Drawing.Size(45, 13);
            this.lblImporto.TabIndex = 9;
            this.lblImporto.Text = "Importo:";
            // 
            // txtImporto
            // 
            this.txtImporto.Location = new System.Drawing.Point(420, 294);
            this.txtImporto.MaxLength = 9;
            this.txtImporto.Name = "txtImporto";
            this.txtImporto.Size = new System.Drawing.Size(100, 20);
            this.txtImporto.TabIndex = 10;
            this.txtImporto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAggiungi
            // 
            this.btnAggiungi.Location = new System.Drawing.Point(330, 330);
            this.btnAggiungi.Name = "btnAggiungi";
            this.btnAggiungi.Size = new System.Drawing.Size(90, 25);
            this.btnAggiungi.TabIndex = 11;
            this.btnAggiungi.Text = "Aggiungi";
            this.btnAggiungi.UseVisualStyleBackColor = true;
            this.btnAggiungi.Click += new System.EventHandler(this.btnAggiungi_Click);
            // 
            // btnElimina
            // 
            this.btnElimina.Location = new System.Drawing.Point(430, 330);
            this.btnElimina.Name = "btnElimina";
            this.btnElimina.Size = new System.Drawing.Size(90, 25);
            this.btnElimina.TabIndex = 12;
            this.btnElimina.Text = "Elimina";
            this.btnElimina.UseVisualStyleBackColor = true;
            this.btnElimina.Click += new System.EventHandler(this.btnElimina_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(432, 405);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnulla.Location = new System.Drawing.Point(523, 405);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(85, 28);
            this.btnAnnulla.TabIndex = 14;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            // 
            // frmInsRedditiSolleciti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(620, 445);
            this.Controls.Add(this.lblSoggetto);
            this.Controls.Add(this.lstCodici);
            this.Controls.Add(this.lblAnno);
            this.Controls.Add(this.cmbAnno);
            this.Controls.Add(this.lstPeriodi);
            this.Controls.Add(this.lblMeseInizio);
            this.Controls.Add(this.txtMeseInizio);
            this.Controls.Add(this.lblMeseFine);
            this.Controls.Add(this.txtMeseFine);
            this.Controls.Add(this.lblImporto);
            this.Controls.Add(this.txtImporto);
            this.Controls.Add(this.btnAggiungi);
            this.Controls.Add(this.btnElimina);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInsRedditiSolleciti";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Redditi";
            this.Load += new System.EventHandler(this.frmInsRedditiSolleciti_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSoggetto;
        private System.Windows.Forms.ListView lstCodici;
        private System.Windows.Forms.ColumnHeader colCodice;
        private System.Windows.Forms.ColumnHeader colDescrizione;
        private System.Windows.Forms.ColumnHeader colTipo;
        private System.Windows.Forms.ColumnHeader colTotale;
        private System.Windows.Forms.Label lblAnno;
        private System.Windows.Forms.ComboBox cmbAnno;
        private System.Windows.Forms.ListView lstPeriodi;
        private System.Windows.Forms.ColumnHeader colMeseInizio;
        private System.Windows.Forms.ColumnHeader colMeseFine;
        private System.Windows.Forms.ColumnHeader colImporto;
        private System.Windows.Forms.Label lblMeseInizio;
        private System.Windows.Forms.TextBox txtMeseInizio;
        private System.Windows.Forms.Label lblMeseFine;
        private System.Windows.Forms.TextBox txtMeseFine;
        private System.Windows.Forms.Label lblImporto;
        private System.Windows.Forms.TextBox txtImporto;
        private System.Windows.Forms.Button btnAggiungi;
        private System.Windows.Forms.Button btnElimina;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnnulla;
    }
}
