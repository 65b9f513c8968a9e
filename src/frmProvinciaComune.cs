/*
 * Modal dialog that lets the user pick a province and then one of its towns from a SQL Server
 * Compact database, returning the choice in public fields. On load it fills the province list,
 * then loads the towns of the selected province. Each later province change reloads the towns, and
 * each town change copies its Comune and ComuneFiscale columns into sComune and sComuneFiscale.
 * The caller reads these fields after Conferma returns OK or Annulla returns Cancel.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;

namespace DichiarazioniReddituali
{
    public partial class frmProvinciaComune : Form
    {

        #region Costruttore

        public frmProvinciaComune()
        {
            InitializeComponent();
        }

        #endregion

        #region Proprietà e variabili

        /// <summary>
        /// Chooses the label wording at load: true for birthplace, false for residence; set it
        /// before showing the form.
        /// </summary>
        public bool fPrComuneNascita = true;
        /// <summary>
        /// Holds the selected province id; sComune and sComuneFiscale stay empty until a town row
        /// is selected.
        /// </summary>
        public string sProvincia = string.Empty;
        public string sComune = string.Empty;
        public string sComuneFiscale = string.Empty;

        /// <summary>
        /// Set while the province list is bound, so the selection event raised by binding does not
        /// load towns before Load does.
        /// </summary>
        private bool _fStopSelectedChange = false;

        #endregion

        #region Eventi

        private void frmProvinciaComune_Load(object sender, EventArgs e)
        {

            if (fPrComuneNascita)
            {
                lblProvincia.Text = "Seleziona provincia di nascita";
                lblComune.Text = "Seleziona comune di nascita";
            }
            else
            {
                lblProvincia.Text = "Seleziona provincia di residenza";
                lblComune.Text = "Seleziona comune di residenza";
            }

            CaricaComboProvincia();

            // Errors while loading towns are swallowed; the province description and id are still
            // read below.
            try
            {
                CaricaComboComuni(((DataRowView)cmbProvincia.SelectedItem).Row["Id"].ToString());
            }
            catch { }

            txtDescrizionePr.Text = ((DataRowView)cmbProvincia.SelectedItem).Row["Descrizione"].ToString();
            sProvincia = ((DataRowView)cmbProvincia.SelectedItem).Row["id"].ToString();
        }


        private void btnSalva_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cmbProvincia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_fStopSelectedChange)
                return;

            CaricaComboComuni(((DataRowView)cmbProvincia.SelectedItem).Row["id"].ToString());
            txtDescrizionePr.Text = ((DataRowView)cmbProvincia.SelectedItem).Row["Descrizione"].ToString();
            sProvincia = ((DataRowView)cmbProvincia.SelectedItem).Row["id"].ToString();
        }

        private void cmbComune_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With an unbound or empty list SelectedItem is null, so Row throws and the empty
            // catch keeps the previous values.
            try
            {
                sComune = ((DataRowView)cmbComune.SelectedItem).Row["Comune"].ToString();
                sComuneFiscale = ((DataRowView)cmbComune.SelectedItem).Row["ComuneFiscale"].ToString();
            }
            catch { }
        }

        #endregion

        #region Metodi

        private void CaricaComboProvincia()
        {
            _fStopSelectedChange = true;
            cmbProvincia.Items.Clear();
            using (SqlCeConnection cn = new SqlCeConnection("Data Source = " + Properties.Settings.Default.PATHDB))
            {
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter())
                {
                    da.SelectCommand = new SqlCeCommand("Select id,descrizione from Provincie", cn);
                    da.Fill(ds);

                    // The combo shows the id column, while txtDescrizionePr shows the description.
                    cmbProvincia.DataSource = ds.Tables[0];
                    cmbProvincia.DisplayMember = "id";
                    cmbProvincia.ValueMember = "descrizione";
                }
            }
            _fStopSelectedChange = false;
        }

        private void CaricaComboComuni(string idProvincia)
        {
            // DataSource is cleared first because WinForms rejects Items.Clear on a bound
            // ComboBox.
            cmbComune.DataSource = null;
            cmbComune.Items.Clear();
            using (SqlCeConnection cn = new SqlCeConnection("Data Source = " + Properties.Settings.Default.PATHDB))
            {
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter())
                {
                    da.SelectCommand = new SqlCeCommand("Select * from Comuni where Provincia = @Provincia", cn);
                    // A null id is sent as DBNull, which matches no row under =, so the town list
                    // is empty.
                    da.SelectCommand.Parameters.AddWithValue("@Provincia", (object)idProvincia ?? DBNull.Value);
                    da.Fill(ds);

                    cmbComune.DataSource = ds.Tables[0];
                    cmbComune.DisplayMember = "Comune";
                    cmbComune.ValueMember = "ComuneFiscale";
                }
            }
        }

        #endregion
    }
}
