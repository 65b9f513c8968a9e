namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    partial class UC1_Matricola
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.imgPresentazione = new System.Windows.Forms.PictureBox();
            this.dtpPresentasione = new System.Windows.Forms.MonthCalendar();
            this.txtdatapresentazione = new System.Windows.Forms.TextBox();
            this.lblObbligoRed = new System.Windows.Forms.Label();
            this.chk_Acquisizione = new System.Windows.Forms.CheckBox();
            this.btnOggi = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAzzera = new System.Windows.Forms.Button();
            this.txtMatricola = new System.Windows.Forms.TextBox();
            this.lblMatricola = new System.Windows.Forms.Label();
            this.lblCampagna = new System.Windows.Forms.Label();
            this.cmbCampagna = new System.Windows.Forms.ComboBox();
            this.lstViewMatricola = new System.Windows.Forms.ListView();
            this.columnCheck = new System.Windows.Forms.ColumnHeader();
            this.columnCampo = new System.Windows.Forms.ColumnHeader();
            this.columnValore = new System.Windows.Forms.ColumnHeader();
            this.columnNote = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPresentazione)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.Controls.Add(this.imgPresentazione);
            this.panel1.Controls.Add(this.dtpPresentasione);
            this.panel1.Controls.Add(this.txtdatapresentazione);
            this.panel1.Controls.Add(this.lblObbligoRed);
            this.panel1.Controls.Add(this.chk_Acquisizione);
            this.panel1.Controls.Add(this.btnOggi);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnAzzera);
            this.panel1.Controls.Add(this.txtMatricola);
            this.panel1.Controls.Add(this.lblMatricola);
            this.panel1.Controls.Add(this.lblCampagna);
            this.panel1.Controls.Add(this.cmbCampagna);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 180);
            this.panel1.TabIndex = 2;
            // 
            // imgPresentazione
            // 
            this.imgPresentazione.Image = global::DichiarazioniReddituali.Properties.Resources.Insert;
            this.imgPresentazione.Location = new System.Drawing.Point(449, 55);
            this.imgPresentazione.Name = "imgPresentazione";
            this.imgPresentazione.Size = new System.Drawing.Size(24, 24);
            this.imgPresentazione.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgPresentazione.TabIndex = 43;
            this.imgPresentazione.TabStop = false;
            this.imgPresentazione.Click += new System.EventHandler(this.imgPresentazione_Click);
            // 
            // dtpPresentasione
            // 
            this.dtpPresentasione.Location = new System.Drawing.Point(207, -1);
            this.dtpPresentasione.MaxDate = new System.DateTime(2015, 12, 31, 0, 0, 0, 0);
            this.dtpPresentasione.Name = "dtpPresentasione";
            this.dtpPresentasione.TabIndex = 42;
            this.dtpPresentasione.Visible = false;
            this.dtpPresentasione.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.dtpPresentasione_DateSelected);
            // 
            // txtdatapresentazione
            // 
            this.txtdatapresentazione.Enabled = false;
            this.txtdatapresentazione.Location = new System.Drawing.Point(207, 59);
            this.txtdatapresentazione.Name = "txtdatapresentazione";
            this.txtdatapresentazione.ReadOnly = true;
            this.txtdatapresentazione.Size = new System.Drawing.Size(238, 20);
            this.txtdatapresentazione.TabIndex = 41;
            this.txtdatapresentazione.TabStop = false;
            // 
            // lblObbligoRed
            // 
            this.lblObbligoRed.AutoSize = true;
            this.lblObbligoRed.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObbligoRed.Location = new System.Drawing.Point(19, 142);
            this.lblObbligoRed.Name = "lblObbligoRed";
            this.lblObbligoRed.Size = new System.Drawing.Size(624, 16);
            this.lblObbligoRed.TabIndex = 40;
            this.lblObbligoRed.Text = "Il nucleo non è obbligato a presentare dichiarazione RED ai sensi dell’Art. 2 della convenzione";
            this.lblObbligoRed.Visible = false;
            // 
            // chk_Acquisizione
            // 
            this.chk_Acquisizione.Enabled = false;
            this.chk_Acquisizione.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.chk_Acquisizione.Location = new System.Drawing.Point(22, 92);
            this.chk_Acquisizione.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk_Acquisizione.Name = "chk_Acquisizione";
            this.chk_Acquisizione.Size = new System.Drawing.Size(676, 46);
            this.chk_Acquisizione.TabIndex = 39;
            this.chk_Acquisizione.Text = "Il CAF/libero professionista dichiara di essere in possesso della richiesta sottoscritta dal pensionato ad effettuare l’acquisizione e trasmissione dei dati";
            this.chk_Acquisizione.UseVisualStyleBackColor = true;
            this.chk_Acquisizione.CheckedChanged += new System.EventHandler(this.chk_Acquisizione_CheckedChanged);
            // 
            // btnOggi
            // 
            this.btnOggi.AccessibleDescription = "Imposta la data di presentazione al giorno corrente";
            this.btnOggi.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOggi.Location = new System.Drawing.Point(492, 53);
            this.btnOggi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOggi.Name = "btnOggi";
            this.btnOggi.Size = new System.Drawing.Size(125, 34);
            this.btnOggi.TabIndex = 38;
            this.btnOggi.Text = "Imposta ad oggi";
            this.btnOggi.UseVisualStyleBackColor = true;
            this.btnOggi.Click += new System.EventHandler(this.btnOggi_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(19, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Dichiarazione presentata il";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAzzera
            // 
            this.btnAzzera.AccessibleDescription = "Imposta la maschera per l'immissione di una nuova matricola";
            this.btnAzzera.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAzzera.Location = new System.Drawing.Point(492, 6);
            this.btnAzzera.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAzzera.Name = "btnAzzera";
            this.btnAzzera.Size = new System.Drawing.Size(125, 33);
            this.btnAzzera.TabIndex = 4;
            this.btnAzzera.Text = "Nuova matricola";
            this.btnAzzera.UseVisualStyleBackColor = true;
            this.btnAzzera.Click += new System.EventHandler(this.btnAzzera_Click);
            // 
            // txtMatricola
            // 
            this.txtMatricola.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMatricola.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMatricola.Location = new System.Drawing.Point(207, 11);
            this.txtMatricola.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMatricola.MaxLength = 28;
            this.txtMatricola.Name = "txtMatricola";
            this.txtMatricola.Size = new System.Drawing.Size(266, 23);
            this.txtMatricola.TabIndex = 1;
            this.txtMatricola.TextChanged += new System.EventHandler(this.txtMatricola_TextChanged);
            // 
            // lblMatricola
            // 
            this.lblMatricola.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatricola.Location = new System.Drawing.Point(19, 14);
            this.lblMatricola.Name = "lblMatricola";
            this.lblMatricola.Size = new System.Drawing.Size(182, 20);
            this.lblMatricola.TabIndex = 0;
            this.lblMatricola.Text = "Matricola";
            this.lblMatricola.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCampagna
            // 
            this.lblCampagna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampagna.Location = new System.Drawing.Point(19, 148);
            this.lblCampagna.Name = "lblCampagna";
            this.lblCampagna.Size = new System.Drawing.Size(182, 20);
            this.lblCampagna.TabIndex = 44;
            this.lblCampagna.Text = "Campagna";
            this.lblCampagna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCampagna
            // 
            this.cmbCampagna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCampagna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCampagna.Location = new System.Drawing.Point(207, 145);
            this.cmbCampagna.Name = "cmbCampagna";
            this.cmbCampagna.Size = new System.Drawing.Size(266, 24);
            this.cmbCampagna.TabIndex = 0;
            this.cmbCampagna.SelectedIndexChanged += new System.EventHandler(this.cmbCampagna_SelectedIndexChanged);
            // 
            // lstViewMatricola
            // 
            this.lstViewMatricola.BackColor = System.Drawing.Color.White;
            this.lstViewMatricola.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewMatricola.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheck,
            this.columnCampo,
            this.columnValore,
            this.columnNote});
            this.lstViewMatricola.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewMatricola.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewMatricola.GridLines = true;
            this.lstViewMatricola.Location = new System.Drawing.Point(0, 180);
            this.lstViewMatricola.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lstViewMatricola.Name = "lstViewMatricola";
            this.lstViewMatricola.Size = new System.Drawing.Size(984, 362);
            this.lstViewMatricola.TabIndex = 3;
            this.lstViewMatricola.UseCompatibleStateImageBehavior = false;
            this.lstViewMatricola.View = System.Windows.Forms.View.Details;
            // 
            // columnCheck
            // 
            this.columnCheck.Text = "Test";
            this.columnCheck.Width = 65;
            // 
            // columnCampo
            // 
            this.columnCampo.Text = "Campo";
            this.columnCampo.Width = 220;
            // 
            // columnValore
            // 
            this.columnValore.Text = "Valore";
            this.columnValore.Width = 220;
            // 
            // columnNote
            // 
            this.columnNote.Text = "Note";
            this.columnNote.Width = 400;
            // 
            // UC1_Matricola
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstViewMatricola);
            this.Controls.Add(this.panel1);
            this.Name = "UC1_Matricola";
            this.Size = new System.Drawing.Size(984, 542);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPresentazione)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox imgPresentazione;
        private System.Windows.Forms.MonthCalendar dtpPresentasione;
        private System.Windows.Forms.TextBox txtdatapresentazione;
        private System.Windows.Forms.Label lblObbligoRed;
        private System.Windows.Forms.CheckBox chk_Acquisizione;
        private System.Windows.Forms.Button btnOggi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAzzera;
        private System.Windows.Forms.TextBox txtMatricola;
        private System.Windows.Forms.Label lblMatricola;
        private System.Windows.Forms.Label lblCampagna;
        private System.Windows.Forms.ComboBox cmbCampagna;
        private System.Windows.Forms.ListView lstViewMatricola;
        private System.Windows.Forms.ColumnHeader columnCheck;
        private System.Windows.Forms.ColumnHeader columnCampo;
        private System.Windows.Forms.ColumnHeader columnValore;
        private System.Windows.Forms.ColumnHeader columnNote;
    }
}
