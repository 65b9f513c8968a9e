/*
 * Fills a two-column list view from ListaErrori by splitting each entry into a code and a
 * description, and sets the dialog result to OK when the button is clicked.
 */
using System;
using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public partial class ErroriUC : Form
    {
        public void caricaErrori()
        {
            listErrori.Items.Clear();
            string TheStrOld;
            string TheStrNew;
            ListViewItem item = null;
            foreach (string Errore in ListaErrori)
            {
                // For example, "E012 Missing value" gives "E012" and "Missing value", and the
                // character at index 4 is skipped; an entry shorter than five characters throws.
                TheStrOld = Errore.Substring(0, 4);
                TheStrNew = Errore.Substring(5);
                item = new ListViewItem();
                item.Text = TheStrOld;
                item.SubItems.Add(TheStrNew);
                listErrori.Items.Add(item);

            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
