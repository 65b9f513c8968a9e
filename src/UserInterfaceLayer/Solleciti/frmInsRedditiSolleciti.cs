using System;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    /// <summary>
    /// Finestra degli importi di un componente (titolare, coniuge o figlio): per ogni codice
    /// reddito del rigo i periodi dell'anno richiesto e, per A3 e A4 del titolare con lavoro
    /// autonomo "2", quelli dell'anno a preventivo. Si lavora su una copia dei redditi, che con OK
    /// torna in Componente.ElencoRedditi; Annulla lascia il componente com'era.
    /// </summary>
    public partial class frmInsRedditiSolleciti : Form
    {
        public string SoggettoImporti { get; set; }
        public DichiarazioneReddituale DICH { get; set; }
        public string TipoRigo { get; set; }
        public Soggetto Componente { get; set; }

        // Periodi al massimo per anno e per codice: tanti sono gli slot di IMPORTIRED e
        // IMPORTIPREVENTIVO.
        private const int MAX_PERIODI = 6;

        internal TIPOREDDITO[] redditiInModifica;
        private string annoRichiesta;
        private string annoPreventivo;

        public frmInsRedditiSolleciti()
        {
            InitializeComponent();
        }

        private void frmInsRedditiSolleciti_Load(object sender, EventArgs e)
        {
            if (!CaricaRedditi())
            {
                MessageBox.Show(this, "Nessun reddito previsto per il rigo " + TipoRigo + ".", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Cancel;
                return;
            }
            lblSoggetto.Text = "Redditi del " + SoggettoImporti + ": " + Componente.COGNOME + " " + Componente.NOME + " (rigo " + TipoRigo + ")";
            lstCodici.Items.Clear();
            foreach (TIPOREDDITO reddito in redditiInModifica)
            {
                ListViewItem itm = new ListViewItem(reddito.IDRIGO.Trim());
                itm.SubItems.Add(reddito.DESCRIZIONE);
                itm.SubItems.Add(reddito.OBBLIGATORIO == "1" ? "Obbligatorio" : "Facoltativo");
                itm.SubItems.Add(String.Format("{0:C}", reddito.CalcolaTotaleReddito(false)));
                itm.Tag = reddito;
                lstCodici.Items.Add(itm);
            }
            if (lstCodici.Items.Count > 0)
                lstCodici.Items[0].Selected = true;
            MostraPeriodi();
        }

        /// <summary>
        /// Legge gli anni della campagna e copia i redditi del componente. Se il componente non ha
        /// ancora l'elenco dei redditi, lo costruisce dal rigo. Falso se il rigo non ha redditi.
        /// </summary>
        internal bool CaricaRedditi()
        {
            annoRichiesta = Program.DATISISTEMA.GetParametro(DICH.TIPOCAMPAGNA, DICH.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
            annoPreventivo = Program.DATISISTEMA.GetParametro(DICH.TIPOCAMPAGNA, DICH.ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore;
            if (Componente.ElencoRedditi == null)
                Componente.ValorizzaElencoRedditi(Soggetto.recuperaElencoRedditi(TipoRigo), DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
            if (Componente.ElencoRedditi == null)
                return false;
            Componente.ClonaVociRedditi(ref redditiInModifica);
            return true;
        }

        /// <summary>
        /// Solo A3 e A4 del titolare, con lavoro autonomo "2", hanno importi a preventivo: sono i
        /// soli che il pacchetto scrive e che i controlli P017/P018 riguardano.
        /// </summary>
        private bool HaPreventivo(TIPOREDDITO reddito)
        {
            string codice = reddito.IDRIGO.Trim();
            return Componente.TIPOSOGGETTO == "T" && (codice == "A3" || codice == "A4")
                && DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2";
        }

        /// <summary>
        /// Aggiunge un periodo nel primo slot libero. Restituisce null se il periodo è stato
        /// aggiunto, altrimenti il messaggio che dice perché è stato rifiutato.
        /// </summary>
        internal string AggiungiPeriodo(TIPOREDDITO reddito, bool preventivo, string meseInizio, string meseFine, string importo)
        {
            int inizio, fine, valore;
            if (!int.TryParse(meseInizio, out inizio) || inizio < 1 || inizio > 12)
                return "Mese di inizio non valido: inserire un numero da 1 a 12.";
            if (!int.TryParse(meseFine, out fine) || fine < 1 || fine > 12)
                return "Mese di fine non valido: inserire un numero da 1 a 12.";
            if (inizio > fine)
                return "Il mese di inizio non può essere successivo al mese di fine.";
            if (!int.TryParse(importo, out valore) || valore < 0)
                return "Importo non valido: inserire un numero intero non negativo.";

            IMPORTIPERIODO[] periodi = preventivo ? reddito.IMPORTIPREVENTIVO : reddito.IMPORTIRED;
            int slot = 0;
            while (slot < MAX_PERIODI && periodi[slot] != null)
            {
                if (int.Parse(periodi[slot].MESEINIZIO) == inizio && int.Parse(periodi[slot].MESEFINE) == fine)
                    return "Periodo già inserito per questo reddito.";
                slot++;
            }
            if (slot == MAX_PERIODI)
                return "Inseriti troppi periodi: al massimo " + MAX_PERIODI + " per anno.";

            IMPORTIPERIODO periodo = new IMPORTIPERIODO();
            periodo.ANNOREDDITO = preventivo ? annoPreventivo : annoRichiesta;
            periodo.MESEINIZIO = inizio.ToString();
            periodo.MESEFINE = fine.ToString();
            periodo.IMPORTO = valore;
            periodi[slot] = periodo;
            return null;
        }

        /// <summary>
        /// Toglie il periodo e fa scorrere i successivi, così gli slot restano pieni dallo 0.
        /// </summary>
        internal void EliminaPeriodo(TIPOREDDITO reddito, bool preventivo, int indice)
        {
            IMPORTIPERIODO[] periodi = preventivo ? reddito.IMPORTIPREVENTIVO : reddito.IMPORTIRED;
            for (int i = indice; i < MAX_PERIODI - 1; i++)
                periodi[i] = periodi[i + 1];
            periodi[MAX_PERIODI - 1] = null;
        }

        /// <summary>
        /// Riporta i periodi della copia nei redditi del componente.
        /// </summary>
        internal void ApplicaRedditi()
        {
            for (int i = 0; i < redditiInModifica.Length; i++)
            {
                Componente.ElencoRedditi[i].IMPORTIRED = redditiInModifica[i].IMPORTIRED;
                Componente.ElencoRedditi[i].IMPORTIPREVENTIVO = redditiInModifica[i].IMPORTIPREVENTIVO;
            }
        }

        private TIPOREDDITO RedditoSelezionato()
        {
            return lstCodici.SelectedItems.Count > 0 ? (TIPOREDDITO)lstCodici.SelectedItems[0].Tag : null;
        }

        private bool PreventivoSelezionato()
        {
            return cmbAnno.SelectedIndex == 1;
        }

        private void lstCodici_SelectedIndexChanged(object sender, EventArgs e)
        {
            TIPOREDDITO reddito = RedditoSelezionato();
            cmbAnno.Items.Clear();
            if (reddito == null)
            {
                MostraPeriodi();
                return;
            }
            cmbAnno.Items.Add(annoRichiesta);
            if (HaPreventivo(reddito))
                cmbAnno.Items.Add(annoPreventivo + " (preventivo)");
            cmbAnno.Enabled = cmbAnno.Items.Count > 1;
            cmbAnno.SelectedIndex = 0;
        }

        private void cmbAnno_SelectedIndexChanged(object sender, EventArgs e)
        {
            MostraPeriodi();
        }

        private void MostraPeriodi()
        {
            lstPeriodi.Items.Clear();
            TIPOREDDITO reddito = RedditoSelezionato();
            bool abilita = reddito != null && cmbAnno.SelectedIndex >= 0;
            btnAggiungi.Enabled = abilita;
            btnElimina.Enabled = abilita;
            if (!abilita)
                return;
            foreach (IMPORTIPERIODO periodo in PreventivoSelezionato() ? reddito.IMPORTIPREVENTIVO : reddito.IMPORTIRED)
            {
                if (periodo == null)
                    break;
                ListViewItem itm = new ListViewItem(periodo.MESEINIZIO);
                itm.SubItems.Add(periodo.MESEFINE);
                itm.SubItems.Add(String.Format("{0:C}", periodo.IMPORTO));
                lstPeriodi.Items.Add(itm);
            }
            lstCodici.SelectedItems[0].SubItems[3].Text = String.Format("{0:C}", reddito.CalcolaTotaleReddito(false));
        }

        private void btnAggiungi_Click(object sender, EventArgs e)
        {
            string errore = AggiungiPeriodo(RedditoSelezionato(), PreventivoSelezionato(), txtMeseInizio.Text.Trim(), txtMeseFine.Text.Trim(), txtImporto.Text.Trim());
            if (errore != null)
            {
                MessageBox.Show(this, errore, "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            txtMeseInizio.Text = string.Empty;
            txtMeseFine.Text = string.Empty;
            txtImporto.Text = string.Empty;
            MostraPeriodi();
            txtMeseInizio.Focus();
        }

        private void btnElimina_Click(object sender, EventArgs e)
        {
            if (lstPeriodi.SelectedIndices.Count == 0)
            {
                MessageBox.Show(this, "Selezionare il periodo da eliminare.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            EliminaPeriodo(RedditoSelezionato(), PreventivoSelezionato(), lstPeriodi.SelectedIndices[0]);
            MostraPeriodi();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ApplicaRedditi();
            DialogResult = DialogResult.OK;
        }
    }
}
