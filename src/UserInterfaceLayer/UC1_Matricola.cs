using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    public partial class UC1_Matricola : UC_Step
    {
        public override string NomeStep
        {
            get
            {
                return "Inserimento Matricola";
            }
        }

        public Form form { get; set; }

        private List<UC_MatricolaListener> listeners;
        public const string MATRICOLA = "MATRICOLA";
        
        public UC1_Matricola()
        {
            InitializeComponent();
        }

        public UC1_Matricola(DataPacket dataPacket)
            : this()
        {
            this.DataPacket = dataPacket;
            this.form = form;
            listeners = new List<UC_MatricolaListener>();
        }

        /// <summary>
        /// La dichiarazione del pacchetto dati condiviso dagli step.
        /// </summary>
        private Dichiarazione Dichiarazione
        {
            get { return DataPacket.Dichiarazione; }
            set { DataPacket.Dichiarazione = value; }
        }

        public void resetDichiarazione()
        {
        }

        public void impostaDicDaRicerca(string matricola, string tipoCampagna, string annoCampagna)
        {
        }

        public void addUC_MatricolaListener(UC_MatricolaListener lis)
        {
            if (!listeners.Contains(lis))
            {
                listeners.Add(lis);
            }
        }

        /// <summary>
        /// Listeners are called in the order they were added. Duplicates are never added, so each
        /// listener is called once.
        /// </summary>
        void notifyAll(string tipo, object par)
        {
            foreach (UC_MatricolaListener lis in listeners)
            {
                lis.notifyUC_Matricola(tipo, par);
            }
        }

        /// <summary>
        /// Metodo di validazione della matricola.
        /// </summary>
        /// <returns>Ritorna valore sempre vero, solo allo scopo di implementare il template pattern.</returns>
        /// <remarks>La validazione risulta superflua, in quanto la procedura di check della matricola viene scatenata da evento TextChanged della textbox stessa.</remarks>
        public override bool validaEsalva(bool finestraErrori, TipoSalva tipoSalva)
        {
            return true;
        }

        private void txtMatricola_TextChanged(object sender, EventArgs e)
        {
            // The box is capped at 28 characters, so the check runs only on a full-length code.
            // Shorter text disables the acquisition checkbox.
            if (txtMatricola.Text.Length == 28)
            {
                CheckMatricola();
            }
            else
            {
                chk_Acquisizione.Enabled = false;
            }
        }

        /// <summary>
        /// This rebuilds the Dichiarazione from scratch on every check, so nothing from an earlier
        /// code carries over.
        /// </summary>
        public void CheckMatricola()
        {
            this.SuspendLayout();
            lstViewMatricola.Items.Clear();
            Dichiarazione = new Dichiarazione();
            Dichiarazione.MATRICOLA = new Matricola(txtMatricola.Text);
            Dichiarazione.Nucleo.SOGGETTO.MATRICOLA = Dichiarazione.MATRICOLA.MatricolaCompleta;
            Dichiarazione.Nucleo.SOGGETTO.TIPOSOGGETTO = "T";

            // ID_RIGHI is set before the error test, so it is filled even for a rejected code.
            Dichiarazione.ID_RIGHI = Dichiarazione.MATRICOLA.TipoRigo.Key.ToString();

            if (Dichiarazione.MATRICOLA.fErrore)
            {
                // Layout is resumed before the early return so the control is not left suspended.
                // The list stays empty.
                this.ResumeLayout();
                MessageBox.Show(this, "Matricola errata", "Attenzione",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ScriviInfoMatricola("Codice fiscale", Dichiarazione.MATRICOLA.CodiceFiscale);
            ScriviInfoMatricola("Emissione", Dichiarazione.MATRICOLA.Emissione);
            ScriviInfoMatricola("Anni richiesti", Dichiarazione.MATRICOLA.AnniRichiesti);
            ScriviInfoMatricola("Stato civile", Dichiarazione.MATRICOLA.CodiceStatoCivile);
            ScriviInfoMatricola("Rilevanza coniuge", Dichiarazione.MATRICOLA.CodiceRilevanzaConiuge);
            ScriviInfoMatricola("Numero figli", Dichiarazione.MATRICOLA.NumeroFigli);
            ScriviInfoMatricola("Tipo rigo", Dichiarazione.MATRICOLA.TipoRigo);
            ScriviInfoMatricola("Lavoro dipendente", Dichiarazione.MATRICOLA.FlagLavoroDipendente);
            ScriviInfoMatricola("Lavoro autonomo", Dichiarazione.MATRICOLA.FlagLavoroAutonomo);
            ScriviInfoMatricola("Pensione estera", Dichiarazione.MATRICOLA.FlagPensioniEstere);

            Dichiarazione.FIGLI = Dichiarazione.MATRICOLA.NumeroFigli.Key.ToString();

            btnAzzera.Enabled = true;

            notifyAll(UC1_Matricola.MATRICOLA, "MATRICOLA : " + Dichiarazione.MATRICOLA.MatricolaCompleta);
            
            //Tento il caricamento della dichiarazione
            if (!Dichiarazione.CaricaDichiarazione())
            {
                // With no stored declaration, CON becomes "1" only when the spouse relevance key
                // is "1", and OBBLIGORED starts at "0".
                if (Dichiarazione.MATRICOLA.CodiceRilevanzaConiuge.Key.ToString() == "1")
                {
                    Dichiarazione.CON = "1";
                }
                else
                {
                    Dichiarazione.CON = "0";
                }
                Dichiarazione.OBBLIGORED = "0";

                // Listeners get a second MATRICOLA notification here, carrying the text as typed.
                notifyAll(UC1_Matricola.MATRICOLA, "Matricola: " + txtMatricola.Text);
                
            }
            else
            {
                // Once a declaration is loaded, its code cannot be edited in this box.
                txtMatricola.ReadOnly = true;
            }
            this.ResumeLayout();
            Application.DoEvents();
        }

        /// <summary>
        /// The first subitem stays empty because the first column shows only the state image. Image
        /// 0 marks an error and image 1 a valid value.
        /// </summary>
        private void ScriviInfoMatricola(string nomecampo1, Entry entry1)
        {
            ListViewItem item = new ListViewItem();
            if (entry1.err != string.Empty)
            {
                item.StateImageIndex = 0;
                item.SubItems.Add(nomecampo1);
                item.SubItems.Add(entry1.err);
            }
            else
            {
                item.StateImageIndex = 1;
                item.SubItems.Add(nomecampo1);
                item.SubItems.Add(entry1.Valore);
                // The match needs "Presente " with its trailing space.
                if ((nomecampo1 == "Lavoro autonomo") && (entry1.Valore.Contains("Presente ")))
                {
                    item.SubItems.Add("Obbligatorio dichiarare i periodi di lavoro autonomo, per i redditi aA2, A3 e A4.");
                }
            }
            lstViewMatricola.Items.Add(item);
        }
    }
}
