/*
 * A dialog that collects the surname, first name, tax code and birth date of an acquiring person.
 * On load it caps the birth date picker and adds tooltips. Salva runs validaMaschera, which
 * highlights invalid fields, lists errors in an ErroriUC dialog, or on success stores an
 * Acquisitore in Program.ACQUISITORE. Salva after a successful check, and Ignora with no check,
 * both close this form and open frmSollecitoTree under the same MDI parent. The main button form
 * is re-enabled when this form closes and disabled again before the tree form is shown.
 */
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public class frmAcquisitore : Form
    {
        private IContainer components = null;
        private Panel panelBase;
        private Panel panelFooter;
        private Panel panelBody;
        private Panel panelHeader;
        private Button btnSalva;
        private Button btnEsci;
        private Label lblTitolo;
        private PictureBox btnErrRight;
        private TextBox txtNomeAcquisitore;
        private Label lblNomeAcq;
        private TextBox txtCognomeAcquisitore;
        private Label lblCognomeAcq;
        private TextBox txtCFAcquisitore;
        private Label lblCFAcq;
        private Label lblDataNascitaAcq;
        private DateTimePicker dtpDataNascitaAcq;

        public frmAcquisitore()
        {
            InitializeComponent();
            this.CenterToScreen();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAcquisitore));
            this.panelBase = new Panel();
            this.panelBody = new Panel();
            this.lblDataNascitaAcq = new Label();
            this.dtpDataNascitaAcq = new DateTimePicker();
            this.txtNomeAcquisitore = new TextBox();
            this.lblNomeAcq = new Label();
            this.txtCognomeAcquisitore = new TextBox();
            this.lblCognomeAcq = new Label();
            this.txtCFAcquisitore = new TextBox();
            this.lblCFAcq = new Label();
            this.panelFooter = new Panel();
            this.btnSalva = new Button();
            this.btnEsci = new Button();
            this.panelHeader = new Panel();
            this.btnErrRight = new PictureBox();
            this.lblTitolo = new Label();
            this.panelBase.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((ISupportInitialize)this.btnErrRight).BeginInit();
            this.SuspendLayout();
            // panelBase
            this.panelBase.Controls.Add(this.panelBody);
            this.panelBase.Controls.Add(this.panelFooter);
            this.panelBase.Controls.Add(this.panelHeader);
            this.panelBase.Dock = DockStyle.Fill;
            this.panelBase.Location = new Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new Size(684, 312);
            this.panelBase.TabIndex = 0;
            // panelBody
            this.panelBody.Controls.Add(this.lblDataNascitaAcq);
            this.panelBody.Controls.Add(this.dtpDataNascitaAcq);
            this.panelBody.Controls.Add(this.txtNomeAcquisitore);
            this.panelBody.Controls.Add(this.lblNomeAcq);
            this.panelBody.Controls.Add(this.txtCognomeAcquisitore);
            this.panelBody.Controls.Add(this.lblCognomeAcq);
            this.panelBody.Controls.Add(this.txtCFAcquisitore);
            this.panelBody.Controls.Add(this.lblCFAcq);
            this.panelBody.Dock = DockStyle.Fill;
            this.panelBody.Location = new Point(0, 73);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new Size(684, 182);
            this.panelBody.TabIndex = 1;
            this.panelBody.Paint += new PaintEventHandler(this.panelBody_Paint);
            // lblDataNascitaAcq
            this.lblDataNascitaAcq.AutoSize = true;
            this.lblDataNascitaAcq.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblDataNascitaAcq.Location = new Point(12, 133);
            this.lblDataNascitaAcq.Name = "lblDataNascitaAcq";
            this.lblDataNascitaAcq.Size = new Size(115, 16);
            this.lblDataNascitaAcq.TabIndex = 72;
            this.lblDataNascitaAcq.Text = "Data di Nascita:";
            // dtpDataNascitaAcq
            this.dtpDataNascitaAcq.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.dtpDataNascitaAcq.Location = new Point(129, 128);
            this.dtpDataNascitaAcq.Margin = new Padding(3, 4, 3, 4);
            this.dtpDataNascitaAcq.Name = "dtpDataNascitaAcq";
            this.dtpDataNascitaAcq.Size = new Size(279, 23);
            this.dtpDataNascitaAcq.TabIndex = 4;
            // txtNomeAcquisitore
            this.txtNomeAcquisitore.CharacterCasing = CharacterCasing.Upper;
            this.txtNomeAcquisitore.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtNomeAcquisitore.Location = new Point(129, 62);
            this.txtNomeAcquisitore.MaxLength = 50;
            this.txtNomeAcquisitore.Name = "txtNomeAcquisitore";
            this.txtNomeAcquisitore.Size = new Size(543, 23);
            this.txtNomeAcquisitore.TabIndex = 2;
            this.txtNomeAcquisitore.Tag = "Nome";
            // lblNomeAcq
            this.lblNomeAcq.AutoSize = true;
            this.lblNomeAcq.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblNomeAcq.Location = new Point(12, 65);
            this.lblNomeAcq.Name = "lblNomeAcq";
            this.lblNomeAcq.Size = new Size(50, 16);
            this.lblNomeAcq.TabIndex = 14;
            this.lblNomeAcq.Text = "Nome:";
            // txtCognomeAcquisitore
            this.txtCognomeAcquisitore.CharacterCasing = CharacterCasing.Upper;
            this.txtCognomeAcquisitore.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtCognomeAcquisitore.Location = new Point(129, 29);
            this.txtCognomeAcquisitore.MaxLength = 50;
            this.txtCognomeAcquisitore.Name = "txtCognomeAcquisitore";
            this.txtCognomeAcquisitore.Size = new Size(543, 23);
            this.txtCognomeAcquisitore.TabIndex = 1;
            this.txtCognomeAcquisitore.Tag = "Cognome";
            // lblCognomeAcq
            this.lblCognomeAcq.AutoSize = true;
            this.lblCognomeAcq.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblCognomeAcq.Location = new Point(12, 32);
            this.lblCognomeAcq.Name = "lblCognomeAcq";
            this.lblCognomeAcq.Size = new Size(74, 16);
            this.lblCognomeAcq.TabIndex = 13;
            this.lblCognomeAcq.Text = "Cognome:";
            // txtCFAcquisitore
            this.txtCFAcquisitore.CharacterCasing = CharacterCasing.Upper;
            this.txtCFAcquisitore.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtCFAcquisitore.Location = new Point(129, 95);
            this.txtCFAcquisitore.MaxLength = 16;
            this.txtCFAcquisitore.Name = "txtCFAcquisitore";
            this.txtCFAcquisitore.Size = new Size(279, 23);
            this.txtCFAcquisitore.TabIndex = 3;
            this.txtCFAcquisitore.Tag = "Utente";
            // lblCFAcq
            this.lblCFAcq.AutoSize = true;
            this.lblCFAcq.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblCFAcq.Location = new Point(12, 98);
            this.lblCFAcq.Name = "lblCFAcq";
            this.lblCFAcq.Size = new Size(108, 16);
            this.lblCFAcq.TabIndex = 9;
            this.lblCFAcq.Text = "Codice Fiscale:";
            // panelFooter
            this.panelFooter.BackColor = SystemColors.HighlightText;
            this.panelFooter.BorderStyle = BorderStyle.FixedSingle;
            this.panelFooter.Controls.Add(this.btnSalva);
            this.panelFooter.Controls.Add(this.btnEsci);
            this.panelFooter.Dock = DockStyle.Bottom;
            this.panelFooter.Location = new Point(0, 255);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new Size(684, 57);
            this.panelFooter.TabIndex = 0;
            // btnSalva
            this.btnSalva.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnSalva.Location = new Point(506, 13);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new Size(80, 30);
            this.btnSalva.TabIndex = 5;
            this.btnSalva.Text = "Salva";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new EventHandler(this.btnSalva_Click);
            // btnEsci
            this.btnEsci.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnEsci.Location = new Point(592, 13);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new Size(80, 30);
            this.btnEsci.TabIndex = 6;
            this.btnEsci.Text = "Ignora";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new EventHandler(this.btnEsci_Click);
            // panelHeader
            this.panelHeader.BackColor = SystemColors.GradientInactiveCaption;
            this.panelHeader.BorderStyle = BorderStyle.FixedSingle;
            this.panelHeader.Controls.Add(this.btnErrRight);
            this.panelHeader.Controls.Add(this.lblTitolo);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(684, 73);
            this.panelHeader.TabIndex = 2;
            // btnErrRight
            this.btnErrRight.Image = Resources.Acquisitore50;
            this.btnErrRight.Location = new Point(13, 6);
            this.btnErrRight.Margin = new Padding(4);
            this.btnErrRight.Name = "btnErrRight";
            this.btnErrRight.Size = new Size(60, 60);
            this.btnErrRight.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnErrRight.TabIndex = 86;
            this.btnErrRight.TabStop = false;
            this.btnErrRight.Tag = "1";
            // lblTitolo
            this.lblTitolo.AutoSize = true;
            this.lblTitolo.Font = new Font("Verdana", 18f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblTitolo.Location = new Point(80, 22);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new Size(228, 29);
            this.lblTitolo.TabIndex = 0;
            this.lblTitolo.Text = "Dati Acquisitore";
            // frmAcquisitore
            this.AcceptButton = this.btnSalva;
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.GradientActiveCaption;
            this.ClientSize = new Size(684, 312);
            this.Controls.Add(this.panelBase);
            this.Font = new Font("Verdana", 10f);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4);
            this.Name = "frmAcquisitore";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Acquisitore";
            this.Load += new EventHandler(this.frmAcquisitore_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmAcquisitore_FormClosed);
            this.panelBase.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((ISupportInitialize)this.btnErrRight).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs once when the form first loads, so the birth date limit is based on the clock at
        /// opening time.
        /// </summary>
        private void frmAcquisitore_Load(object sender, EventArgs e)
        {
            setMinDataNascita();
            setToolTipMessage();
        }

        /// <summary>
        /// Runs on every close, including the Close calls in both button handlers.
        /// </summary>
        private void frmAcquisitore_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.Global_MainButtonForm.enableButton(true);
        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed before this handler goes on, which re-enables the main
            // buttons. That is why the disable call has to come after Close.
            Close();
            frmSollecitoTree frm = new frmSollecitoTree();
            frm.MdiParent = this.MdiParent;
            Program.Global_MainButtonForm.enableButton(false);
            frm.Show();
        }

        /// <summary>
        /// Nothing happens when validation fails: the form stays open with the invalid labels shown
        /// in red.
        /// </summary>
        private void btnSalva_Click(object sender, EventArgs e)
        {
            if (validaMaschera(true))
            {
                Close();
                frmSollecitoTree frm = new frmSollecitoTree();
                frm.MdiParent = this.MdiParent;
                Program.Global_MainButtonForm.enableButton(false);
                frm.Show();
            }
        }

        /// <summary>
        /// Gives all four field labels the same colour; validaMaschera uses it to clear earlier red
        /// highlights.
        /// </summary>
        private void setLabelColor(Color color)
        {
            lblCognomeAcq.ForeColor = color;
            lblNomeAcq.ForeColor = color;
            lblCFAcq.ForeColor = color;
            lblDataNascitaAcq.ForeColor = color;
        }

        /// <summary>
        /// The latest selectable birth date is day 1 of the current month, 19 years back, so anyone
        /// younger than that cannot be entered.
        /// </summary>
        private void setMinDataNascita()
        {
            DateTime dtmNow = DateTime.Now;
            int anniLimiteBambini = 19;
            int anno = dtmNow.Year - anniLimiteBambini;
            int mese = dtmNow.Month;

            DateTime dtmAnniLimite = new DateTime(anno, mese, 1);
            this.dtpDataNascitaAcq.MaxDate = dtmAnniLimite;
        }

        /// <summary>
        /// Returns true only when no field is flagged. On success it has the side effect of
        /// replacing Program.ACQUISITORE; finestraErrori controls whether the error dialog is
        /// shown.
        /// </summary>
        private bool validaMaschera(bool finestraErrori)
        {
            // Resets the label colours first, so fields fixed since the last attempt no longer
            // show as red.
            setLabelColor(Color.Black);

            //errori
            bool campiValidi = true;
            bool nomeValido = true;
            bool cognomeValido = true;
            bool cfValido = true;
            bool dataNascitaValida = true;

            string nome = txtNomeAcquisitore.Text.Trim();
            string cognome = txtCognomeAcquisitore.Text.Trim();
            string cf = txtCFAcquisitore.Text.Trim();
            // The birth date is stored as an eight-digit year-month-day string, not as a DateTime.
            string dataNascita = dtpDataNascitaAcq.Value.ToString("yyyyMMdd");
            string cfCalcolato;

            //codice fiscale
            if (string.IsNullOrEmpty(cf))
            {
                cfValido = false;
            }
            else
            {
                // The text box caps input at 16 characters, so this rejects only shorter codes
                // before the format check.
                if(cf.Length == 16)
                {
                    if (!EseguiControlli.ControllaCodiceFiscale(cf))
                    {
                        cfValido = false;
                    }
                }
                else
                {
                    cfValido = false;
                }
                
                // Name and surname are checked only when the tax code is valid. With a bad code,
                // empty name fields are not reported.
                if (cfValido)
                {
                    if ((!string.IsNullOrEmpty(nome)) && (!string.IsNullOrEmpty(cognome)))
                    {
                        cfCalcolato = "";
                        // A mismatch between the code and the names cannot be pinned to one field,
                        // so both name and surname are flagged.
                        if (!Funzioni.CheckCongruitaCodiceFiscale(cf, cognome, nome, ref cfCalcolato))
                        {
                            nomeValido = false;
                            cognomeValido = false;
                        }
                    }
                    else
                    {
                        // When either name field is empty, no congruence check is made; only the
                        // empty fields are flagged.
                        if (string.IsNullOrEmpty(nome))
                        {
                            nomeValido = false;
                        }

                        if (string.IsNullOrEmpty(cognome))
                        {
                            cognomeValido = false;
                        }
                    }
                }
            }
            
            if(!nomeValido || !cognomeValido || !cfValido || !dataNascitaValida)
            {
                List<string> errori = new List<string>();

                if (!nomeValido)
                {
                    lblNomeAcq.ForeColor = Color.Red;
                    errori.Add("0030 Il nome dell'acquisitore non è corretto");
                }

                if (!cognomeValido)
                {
                    lblCognomeAcq.ForeColor = Color.Red;
                    errori.Add("0031 Il cognome dell'acquisitore non è corretto");
                }

                if (!cfValido)
                {
                    lblCFAcq.ForeColor = Color.Red;
                    errori.Add("0032 Il Codice Fiscale dell'acquisitore non è corretto");
                }

                if (!dataNascitaValida)
                {
                    lblDataNascitaAcq.ForeColor = Color.Red;
                    errori.Add("0033 La data di nascita dell'acquisitore non è corretta");
                }

                campiValidi = false;

                // The error list is filled for every flagged field, but the dialog appears only
                // when the caller asks for it.
                if (finestraErrori && errori.Count > 0)
                {
                    ErroriUC frmErrori = new ErroriUC();
                    frmErrori.ListaErrori = errori;
                    frmErrori.caricaErrori();
                    if (frmErrori.ShowDialog(this) == DialogResult.OK)
                    {
                        frmErrori.Close();
                    }
                }
            }
            else
            {
                //controlli passati -> imposta dati acquisitore
                Program.ACQUISITORE = new Acquisitore
                {
                    Nome = nome,
                    Cognome = cognome,
                    CF = cf,
                    DataNascita = dataNascita
                };
            }
            // Remains true only on the success branch, where the new Acquisitore has already been
            // stored.
            return campiValidi;
        }

        private void panelBody_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A new ToolTip is created on every call; it is called only from the Load handler.
        /// </summary>
        private void setToolTipMessage()
        {
            var tip1 = new ToolTip();
            tip1.SetToolTip(this.btnSalva, "Salva i dati dell'Acquisitore");
            tip1.SetToolTip(this.btnEsci, "Salta inserimento");
        }

    }
}
