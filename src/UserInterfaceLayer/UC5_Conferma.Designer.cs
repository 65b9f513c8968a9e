namespace DichiarazioniReddituali.UserInterfaceLayer
{
    partial class UC5_Conferma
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstBoxRiepilogo = new System.Windows.Forms.ListBox();
            this.panPreparazioneStampa = new System.Windows.Forms.Panel();
            this.lblInfoPreparazioneStampa = new System.Windows.Forms.Label();
            this.lstErrori = new System.Windows.Forms.ListView();
            this.clmErrore = new System.Windows.Forms.ColumnHeader();
            this.clmMessaggio = new System.Windows.Forms.ColumnHeader();
            this.panPreparazioneStampa.SuspendLayout();
            this.SuspendLayout();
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
            this.lstBoxRiepilogo.Size = new System.Drawing.Size(984, 260);
            this.lstBoxRiepilogo.TabIndex = 1;
            // 
            // panPreparazioneStampa
            // 
            this.panPreparazioneStampa.BackColor = System.Drawing.Color.White;
            this.panPreparazioneStampa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panPreparazioneStampa.Controls.Add(this.lblInfoPreparazioneStampa);
            this.panPreparazioneStampa.Location = new System.Drawing.Point(125, 105);
            this.panPreparazioneStampa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panPreparazioneStampa.Name = "panPreparazioneStampa";
            this.panPreparazioneStampa.Size = new System.Drawing.Size(569, 57);
            this.panPreparazioneStampa.TabIndex = 3;
            this.panPreparazioneStampa.Visible = false;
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
            // lstErrori
            // 
            this.lstErrori.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmErrore,
            this.clmMessaggio});
            this.lstErrori.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstErrori.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstErrori.ForeColor = System.Drawing.Color.Black;
            this.lstErrori.GridLines = true;
            this.lstErrori.Location = new System.Drawing.Point(0, 260);
            this.lstErrori.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lstErrori.Name = "lstErrori";
            this.lstErrori.Size = new System.Drawing.Size(984, 223);
            this.lstErrori.TabIndex = 5;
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
            // UC5_Conferma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstErrori);
            this.Controls.Add(this.panPreparazioneStampa);
            this.Controls.Add(this.lstBoxRiepilogo);
            this.Name = "UC5_Conferma";
            this.Size = new System.Drawing.Size(984, 542);
            this.panPreparazioneStampa.ResumeLayout(false);
            this.panPreparazioneStampa.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListBox lstBoxRiepilogo;
        private System.Windows.Forms.Panel panPreparazioneStampa;
        private System.Windows.Forms.Label lblInfoPreparazioneStampa;
        private System.Windows.Forms.ListView lstErrori;
        private System.Windows.Forms.ColumnHeader clmErrore;
        private System.Windows.Forms.ColumnHeader clmMessaggio;
    }
}
