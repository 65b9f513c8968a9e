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
            ListaTipiRigo.Clear();

            lblRedditiDel.Text = "Pensioni del " + Componente;

            foreach (DataRow row in Program.Global_dsTipoRigo.Tables[0].Rows)
            {
                // Two ids equal after normalizing make Add throw.
                ListaTipiRigo.Add(row["id"].ToString().ToUpper().Trim(), row["Descrizione"].ToString());
            }
        }

        private void txt_Enter(object sender, EventArgs e)
        {
            // Tag must match an id as stored, upper-cased and trimmed; an unknown Tag gives null
            // and ToString throws.
            rtxtInfoTipoRigo.Text = ListaTipiRigo[((TextBox)sender).Tag].ToString();
        }

        private void btnConferma_Click(object sender, EventArgs e)
        {
            // Parse throws on empty, non-numeric or out-of-range text; fields are written in
            // order, so a failure leaves earlier amounts already saved and DialogResult unset.
            ComponenteDichiarazione.RedditiPensioniEstere.H1 = Int32.Parse(txtH1.Text);
            ComponenteDichiarazione.RedditiPensioniEstere.H2 = Int32.Parse(txtH2.Text);
            ComponenteDichiarazione.RedditiPensioniEstere.H3 = Int32.Parse(txtH3.Text);
            ComponenteDichiarazione.RedditiPensioniEstere.H4 = Int32.Parse(txtH4.Text);
            ComponenteDichiarazione.RedditiPensioniEstere.H5 = Int32.Parse(txtH5.Text);

            DialogResult = DialogResult.OK;
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
        }
    }
}
