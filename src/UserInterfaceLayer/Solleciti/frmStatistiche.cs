/*
 * For each active campaign, CalcolaStatistiche reads the status, cancellation flag, type and
 * package of every saved declaration and tallies them into rows of CAMPAGNA, VOCE and NUMERO. The
 * Load handler joins these per-campaign tables into one grid source and stops at the first
 * campaign whose query fails. descriviStato turns a status flag into a label, and frmRicerca also
 * uses it to rewrite the status column of its search results. Closing the form re-enables the main
 * window's buttons.
 */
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
    /// Conteggi delle dichiarazioni salvate per ciascuna campagna attiva: per stato di
    /// lavorazione, annullate, per tipo di dichiarazione e numero di pacchetti.
    /// </summary>
    public partial class frmStatistiche : Form
    {
        public frmStatistiche()
        {
            InitializeComponent();
            this.CenterToScreen();
        }

        private void frmStatistiche_Load(object sender, EventArgs e)
        {
            DataTable tabella = null;
            // The first campaign's table becomes the accumulator, and later tables are merged into
            // it. They have no primary key, so Merge appends their rows. With no active campaigns,
            // tabella stays null and the grid is bound to null.
            foreach (string[] campagna in Program.DATISISTEMA.CampagneAttive())
            {
                DataTable conteggi = CalcolaStatistiche(campagna[0], campagna[1]);
                if (conteggi == null)
                {
                    MessageBox.Show("ATTENZIONE! Errore durante la lettura delle dichiarazioni.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning here leaves the grid unbound, so the counts already computed for
                    // earlier campaigns are not shown either.
                    return;
                }
                if (tabella == null)
                    tabella = conteggi;
                else
                    tabella.Merge(conteggi);
            }
            dgvStatistiche.DataSource = tabella;
        }

        private void frmStatistiche_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.Global_MainButtonForm.enableButton(true);
        }

        /// <summary>
        /// Descrizione dello stato di lavorazione (FLAGSTATOLAVORAZIONE) di una dichiarazione.
        /// </summary>
        internal static string descriviStato(string flag)
        {
            switch (flag)
            {
                case DichiarazioneReddituale.FLAG_STATO_DICHIARAZIONE_BOZZA:
                    return "Bozza";
                case DichiarazioneReddituale.FLAG_STATO_DICHIARAZIONE_ACQUISITA:
                    return "Acquisita";
                case DichiarazioneReddituale.FLAG_STATO_DICHIARAZIONE_TRASMESSA:
                    return "Trasmessa";
                case DichiarazioneReddituale.FLAG_STATO_DICHIARAZIONE_TRASMESSO_ANNULLAMENTO:
                    return "Trasmesso annullamento";
            }
            // A flag outside the four known states, including the empty string a null column
            // yields, comes back unchanged as its own label.
            return flag;
        }

        /// <summary>
        /// Conteggi delle dichiarazioni di una campagna, una riga per voce (CAMPAGNA, VOCE, NUMERO).
        /// Ritorna null su errore del database.
        /// </summary>
        internal static DataTable CalcolaStatistiche(string tipoCampagna, string annoCampagna)
        {
            string str = "SELECT FLAGSTATOLAVORAZIONE, FLAGANNULLATA, TIPODICHIARAZIONE, PACCHETTO FROM " + NomiTabelle.Dichiarazioni
                       + " WHERE TIPOCAMPAGNA = @tipoCampagna AND ANNOCAMPAGNA = @annoCampagna";

            DataSet ds = new DataSet();
            using (SqlCeConnection conn = new SqlCeConnection(Program.Global_ConnectionString))
            {
                SqlCeDataAdapter da = new SqlCeDataAdapter();
                da.SelectCommand = new SqlCeCommand(str, conn);
                da.SelectCommand.Parameters.AddWithValue("@tipoCampagna", tipoCampagna ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@annoCampagna", annoCampagna ?? string.Empty);
                try
                {
                    da.Fill(ds);
                }
                catch (SqlCeException)
                {
                    return null;
                }
            }

            // The four known states are seeded with zero so that each gets a "Stato" row even when
            // no declaration has it. An unexpected flag value gets its own entry when it is first
            // seen.
            Dictionary<string, int> stati = new Dictionary<string, int>();
            foreach (string s in new string[] { DichiarazioneReddituale.FLAG_STATO_DICHIARAZIONE_BOZZA, DichiarazioneReddituale.FLAG_STATO_DICHIARAZIONE_ACQUISITA,
                                                DichiarazioneReddituale.FLAG_STATO_DICHIARAZIONE_TRASMESSA, DichiarazioneReddituale.FLAG_STATO_DICHIARAZIONE_TRASMESSO_ANNULLAMENTO })
                stati[s] = 0;
            // A sorted dictionary makes the "Tipo" rows come out ordered by type code.
            SortedDictionary<string, int> tipi = new SortedDictionary<string, int>();
            List<string> pacchetti = new List<string>();
            int annullate = 0;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string stato = dr["FLAGSTATOLAVORAZIONE"].ToString().Trim();
                // For example, three declarations sharing one known flag raise its seeded 0 to 3,
                // while an unknown flag starts at 1.
                stati[stato] = stati.ContainsKey(stato) ? stati[stato] + 1 : 1;

                // Only a value that is exactly "S" after trimming counts as cancelled; any other
                // value or a null does not.
                if (dr["FLAGANNULLATA"].ToString().Trim() == "S")
                    annullate++;

                string tipo = dr["TIPODICHIARAZIONE"].ToString().Trim();
                tipi[tipo] = tipi.ContainsKey(tipo) ? tipi[tipo] + 1 : 1;

                // Packages are counted once each, and blank values are skipped. For example,
                // values "P1", "P1" and "" give a count of 1.
                string pacchetto = dr["PACCHETTO"].ToString().Trim();
                if (pacchetto.Length > 0 && !pacchetti.Contains(pacchetto))
                    pacchetti.Add(pacchetto);
            }

            DataTable conteggi = new DataTable();
            conteggi.Columns.Add("CAMPAGNA", typeof(string));
            conteggi.Columns.Add("VOCE", typeof(string));
            conteggi.Columns.Add("NUMERO", typeof(int));
            // The campaign label uses the same text as frmRicerca's combo: the decoded campaign
            // type, a space, then the year.
            string campagna = FunzioniUC.undecodeTipoCampagna(tipoCampagna) + " " + annoCampagna;

            // The total counts every row read, including cancelled declarations, so it also equals
            // the sum of the "Stato" rows.
            conteggi.Rows.Add(campagna, "Dichiarazioni salvate", ds.Tables[0].Rows.Count);
            foreach (KeyValuePair<string, int> s in stati)
                conteggi.Rows.Add(campagna, "Stato: " + descriviStato(s.Key), s.Value);
            conteggi.Rows.Add(campagna, "Annullate", annullate);
            foreach (KeyValuePair<string, int> t in tipi)
            {
                string descrizione = TipoDichiarazione.DecodificaTipoDichiarazione(t.Key);
                // When the type code has no decoded description, the raw code is shown instead.
                conteggi.Rows.Add(campagna, "Tipo: " + (descrizione.Length > 0 ? descrizione.Trim() : t.Key), t.Value);
            }
            conteggi.Rows.Add(campagna, "Pacchetti", pacchetti.Count);
            return conteggi;
        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
