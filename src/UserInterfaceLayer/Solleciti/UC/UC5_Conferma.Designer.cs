namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
	partial class UC5_Conferma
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

		#region Codice generato da Progettazione componenti

		/// <summary>
		/// Codice generato da Progettazione componenti
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstErrori = new System.Windows.Forms.ListView();
			this.clmErrore = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.clmMessaggio = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.lstBoxRiepilogo = new System.Windows.Forms.ListBox();
			this.lblInfoPreparazioneStampa = new System.Windows.Forms.Label();
			this.panPreparazioneStampa = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panPreparazioneStampa.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lstErrori);
			this.panel1.Controls.Add(this.panPreparazioneStampa);
			this.panel1.Controls.Add(this.lstBoxRiepilogo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(808, 542);
			this.panel1.TabIndex = 0;
			// 
			// lstErrori
			// 
			this.lstErrori.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmErrore,
            this.clmMessaggio});
			this.lstErrori.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstErrori.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstErrori.ForeColor = System.Drawing.Color.Black;
			this.lstErrori.GridLines = true;
			this.lstErrori.Location = new System.Drawing.Point(0, 260);
			this.lstErrori.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lstErrori.Name = "lstErrori";
			this.lstErrori.Size = new System.Drawing.Size(808, 282);
			this.lstErrori.TabIndex = 7;
			this.lstErrori.UseCompatibleStateImageBehavior = false;
			this.lstErrori.View = System.Windows.Forms.View.Details;
			// 
			// clmErrore
			// 
			this.clmErrore.Text = "";
			this.clmErrore.Width = 24;
			// 
			// clmMessaggio
			// 
			this.clmMessaggio.Text = "Messaggio";
			this.clmMessaggio.Width = 827;
			// 
			// lstBoxRiepilogo
			// 
			this.lstBoxRiepilogo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lstBoxRiepilogo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstBoxRiepilogo.FormattingEnabled = true;
			this.lstBoxRiepilogo.ItemHeight = 16;
			this.lstBoxRiepilogo.Location = new System.Drawing.Point(0, 0);
			this.lstBoxRiepilogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lstBoxRiepilogo.Name = "lstBoxRiepilogo";
			this.lstBoxRiepilogo.Size = new System.Drawing.Size(808, 260);
			this.lstBoxRiepilogo.TabIndex = 5;
			// 
			// lblInfoPreparazioneStampa
			// 
			this.lblInfoPreparazioneStampa.AutoSize = true;
			this.lblInfoPreparazioneStampa.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInfoPreparazioneStampa.Location = new System.Drawing.Point(17, 14);
			this.lblInfoPreparazioneStampa.Name = "lblInfoPreparazioneStampa";
			this.lblInfoPreparazioneStampa.Size = new System.Drawing.Size(381, 18);
			this.lblInfoPreparazioneStampa.TabIndex = 1;
			this.lblInfoPreparazioneStampa.Text = "Preparazione stampa in corso attendere...";
			// 
			// panPreparazioneStampa
			// 
			this.panPreparazioneStampa.BackColor = System.Drawing.Color.White;
			this.panPreparazioneStampa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panPreparazioneStampa.Controls.Add(this.lblInfoPreparazioneStampa);
			this.panPreparazioneStampa.Location = new System.Drawing.Point(121, 86);
			this.panPreparazioneStampa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panPreparazioneStampa.Name = "panPreparazioneStampa";
			this.panPreparazioneStampa.Size = new System.Drawing.Size(569, 57);
			this.panPreparazioneStampa.TabIndex = 6;
			this.panPreparazioneStampa.Visible = false;
			// 
			// UC5_Conferma
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 10F);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "UC5_Conferma";
			this.Size = new System.Drawing.Size(808, 542);
			this.panel1.ResumeLayout(false);
			this.panPreparazioneStampa.ResumeLayout(false);
			this.panPreparazioneStampa.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox lstBoxRiepilogo;
        private System.Windows.Forms.ListView lstErrori;
        private System.Windows.Forms.ColumnHeader clmErrore;
        private System.Windows.Forms.ColumnHeader clmMessaggio;
        private System.Windows.Forms.Panel panPreparazioneStampa;
        private System.Windows.Forms.Label lblInfoPreparazioneStampa;
	}
} 
