/*
 * Collects five whole-number pension amounts and writes them into
 * ComponenteDichiarazione.RedditiPensioniEstere when confirmed. Load shows Componente in the
 * heading and builds a code-to-description table from Program.Global_dsTipoRigo. Focusing an
 * amount box shows the description for its Tag. The caller reads DialogResult: OK after saving,
 * Abort after cancelling.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DichiarazioniReddituali
{
    public partial class frmInserisciPensioni : Form
    {
        public string Componente = string.Empty;

        public ComponenteDichiarazione ComponenteDichiarazione = new ComponenteDichiarazione();

        private Hashtable ListaTipiRigo = new Hashtable();

        public frmInserisciPensioni()
        {
            InitializeComponent();
        }

        private void frmInserisciPensioni_Load(object sender, EventArgs e)
        {
            // Cleared first because Hashtable.Add throws on a key already present. Keys are
            // trimmed and upper-cased, so an id stored as " h1 " still matches the Tag "H1".
            ListaTipiRigo.Clear();

            lblRedditiDel.Text = "Pensioni del " + Componente;

            foreach (DataRow row in Program.Global_dsTipoRigo.Tables[0].Rows)
            {
                ListaTipiRigo.Add(row["id"].ToString().ToUpper().Trim(), row["Descrizione"].ToString());
            }
        }

        private void txt_Enter(object sender, EventArgs e)
        {
            // A Tag with no matching id makes the indexer return null, and ToString then throws.
            rtxtInfoTipoRigo.Text = ListaTipiRigo[((TextBox)sender).Tag].ToString();
        }

        private void btnConferma_Click(object sender, EventArgs e)
        {
            // Every amount is read before any is written: an empty or non-numeric field stops the
            // confirmation with a message and leaves the amounts and DialogResult unchanged.
            int h1, h2, h3, h4, h5;
            if (!Int32.TryParse(txtH1.Text, out h1) || !Int32.TryParse(txtH2.Text, out h2) || !Int32.TryParse(txtH3.Text, out h3) ||
                !Int32.TryParse(txtH4.Text, out h4) || !Int32.TryParse(txtH5.Text, out h5))
            {
                MessageBox.Show(this, "Inserire un importo numerico in ogni campo.", "Pensioni", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ComponenteDichiarazione.RedditiPensioniEstere.H1 = h1;
            ComponenteDichiarazione.RedditiPensioniEstere.H2 = h2;
            ComponenteDichiarazione.RedditiPensioniEstere.H3 = h3;
            ComponenteDichiarazione.RedditiPensioniEstere.H4 = h4;
            ComponenteDichiarazione.RedditiPensioniEstere.H5 = h5;

            DialogResult = DialogResult.OK;
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            // Abort returns without touching the stored amounts.
            DialogResult = DialogResult.Abort;
        }
    }
}
