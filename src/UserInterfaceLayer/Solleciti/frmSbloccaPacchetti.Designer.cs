namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    partial class frmSbloccaPacchetti
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.uc_SbloccaPacchetto = new DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto.SbloccaPacchetto();
            this.SuspendLayout();
            // 
            // uc_SbloccaPacchetto
            // 
            this.uc_SbloccaPacchetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_SbloccaPacchetto.Location = new System.Drawing.Point(0, 0);
            this.uc_SbloccaPacchetto.Name = "uc_SbloccaPacchetto";
            this.uc_SbloccaPacchetto.Size = new System.Drawing.Size(1000, 650);
            this.uc_SbloccaPacchetto.TabIndex = 0;
            // 
            // frmSbloccaPacchetti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.uc_SbloccaPacchetto);
            this.Name = "frmSbloccaPacchetti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sblocco del Pacchetto";
            this.Load += new System.EventHandler(this.frmSbloccaPacchetti_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSbloccaPacchetti_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto.SbloccaPacchetto uc_SbloccaPacchetto;
    }
}
