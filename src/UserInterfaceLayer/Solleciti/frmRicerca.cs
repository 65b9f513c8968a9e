using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    /// <summary>
    /// Ricerca delle dichiarazioni salvate di una campagna attiva, per matricola o codice fiscale,
    /// e apertura di quella scelta nell'acquisizione (frmSollecitoTree).
    /// </summary>
    public partial class frmRicerca : Form
    {
        /// <summary>
        /// Campagne attive nell'ordine delle voci della combo: { TIPOCAMPAGNA, ANNOCAMPAGNA }.
        /// </summary>
        private List<string[]> campagne;

        public frmRicerca()
        {
            InitializeComponent();
            this.CenterToScreen();
        }

        private void frmRicerca_Load(object sender, EventArgs e)
        {
            // Only active campaigns are offered: loading a declaration of an inactive year fails
            // on its settings (DichiarazioneReddituale.CaricaDichiarazione).
            campagne = Program.DATISISTEMA.CampagneAttive();
            foreach (string[] campagna in campagne)
            {
                cmbCampagna.Items.Add(FunzioniUC.undecodeTipoCampagna(campagna[0]) + " " + campagna[1]);
            }
            if (cmbCampagna.Items.Count > 0)
            {
                cmbCampagna.SelectedIndex = 0;
            }
        }

        private void frmRicerca_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.Global_MainButtonForm.enableButton(true);
        }

        /// <summary>
        /// Dichiarazioni della campagna con il titolare, filtrate per matricola e/o per codice
        /// fiscale (CODICEFISCALE o CF_RIENTRATO di uno dei soggetti); un filtro vuoto non si
        /// applica. Ritorna null su errore del database.
        /// </summary>
        internal static DataTable CercaDichiarazioni(string tipoCampagna, string annoCampagna, string matricola, string codiceFiscale)
        {
            string str = "SELECT D.MATRICOLA, D.TIPOCAMPAGNA, D.ANNOCAMPAGNA, S.COGNOME, S.NOME, D.FLAGSTATOLAVORAZIONE, D.DATAACQUISIZIONE, D.PACCHETTO"
                       + " FROM " + NomiTabelle.Dichiarazioni + " D LEFT JOIN " + NomiTabelle.Soggetti + " S"
                       + " ON S.MATRICOLA = D.MATRICOLA AND S.TIPOCAMPAGNA = D.TIPOCAMPAGNA AND S.ANNOCAMPAGNA = D.ANNOCAMPAGNA AND S.TIPOSOGGETTO = 'T'"
                       + " WHERE D.TIPOCAMPAGNA = @tipoCampagna AND D.ANNOCAMPAGNA = @annoCampagna";
            if (!string.IsNullOrEmpty(matricola))
            {
                str += " AND D.MATRICOLA = @matricola";
            }
            if (!string.IsNullOrEmpty(codiceFiscale))
            {
                str += " AND EXISTS (SELECT F.MATRICOLA FROM " + NomiTabelle.Soggetti + " F WHERE F.MATRICOLA = D.MATRICOLA AND F.TIPOCAMPAGNA = D.TIPOCAMPAGNA"
                     + " AND F.ANNOCAMPAGNA = D.ANNOCAMPAGNA AND (F.CODICEFISCALE = @codiceFiscale OR F.CF_RIENTRATO = @codiceFiscale))";
            }
            str += " ORDER BY D.MATRICOLA";

            DataSet ds = new DataSet();
            using (SqlCeConnection conn = new SqlCeConnection(Program.Global_ConnectionString))
            {
                SqlCeDataAdapter da = new SqlCeDataAdapter();
                da.SelectCommand = new SqlCeCommand(str, conn);
                da.SelectCommand.Parameters.AddWithValue("@tipoCampagna", tipoCampagna ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@annoCampagna", annoCampagna ?? string.Empty);
                if (!string.IsNullOrEmpty(matricola))
                {
                    da.SelectCommand.Parameters.AddWithValue("@matricola", matricola);
                }
                if (!string.IsNullOrEmpty(codiceFiscale))
                {
                    da.SelectCommand.Parameters.AddWithValue("@codiceFiscale", codiceFiscale);
                }
                try
                {
                    da.Fill(ds);
                }
                catch (SqlCeException)
                {
                    return null;
                }
            }
            return ds.Tables[0];
        }

        private void btnCerca_Click(object sender, EventArgs e)
        {
            if (cmbCampagna.SelectedIndex < 0)
            {
                MessageBox.Show("Nessuna campagna attiva.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string[] campagna = campagne[cmbCampagna.SelectedIndex];

            DataTable risultati = CercaDichiarazioni(campagna[0], campagna[1], txtMatricola.Text.Trim(), txtCodiceFiscale.Text.Trim());
            dgvRisultati.DataSource = null;
            if (risultati == null)
            {
                MessageBox.Show("ATTENZIONE! Errore durante la ricerca delle dichiarazioni.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (DataRow dr in risultati.Rows)
            {
                dr["FLAGSTATOLAVORAZIONE"] = frmStatistiche.descriviStato(dr["FLAGSTATOLAVORAZIONE"].ToString().Trim());
            }
            dgvRisultati.DataSource = risultati;
            if (risultati.Rows.Count == 0)
            {
                MessageBox.Show("Nessuna dichiarazione trovata.", "Ricerca", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the selected declaration in the acquisition tree the way frmDichiarazioniPresenti
        /// does. This form closes first: the tree's navigation is static, so one tree at a time.
        /// </summary>
        private void btnApri_Click(object sender, EventArgs e)
        {
            if (dgvRisultati.CurrentRow == null)
            {
                MessageBox.Show("Selezionare una dichiarazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRowView riga = (DataRowView)dgvRisultati.CurrentRow.DataBoundItem;

            Close();
            frmSollecitoTree frmSollecito = new frmSollecitoTree();
            frmSollecito.MdiParent = this.MdiParent;
            frmSollecito.DICHDARICERCA = riga["MATRICOLA"].ToString().Trim();
            frmSollecito.TIPOCAMPAGNADARICERCA = riga["TIPOCAMPAGNA"].ToString().Trim();
            frmSollecito.ANNOCAMPAGNADARICERCA = riga["ANNOCAMPAGNA"].ToString().Trim();
            // After Close, whose FormClosed re-enables the buttons: they stay off while the tree is open.
            Program.Global_MainButtonForm.enableButton(false);
            frmSollecito.Show();
        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
