/*
 * Event handlers for the declaration form keep the in-memory declaration DICH in step with what
 * the user types or picks. The fiscal-code text boxes fill in birth date and sex, and show or hide
 * the variation controls. The combo boxes write their selected index, or a code derived from it,
 * into the declarant, spouse (NUCLEO[0]) or the currently selected child. The flags
 * _fBloccaTipoDichiarante, _fBloccaComboObbligoRed and _BloccaClickImmagine stop some handlers
 * from acting, so combos and the picture can be changed without side effects. impostaDataAnnoCombo
 * splits a stored date into a day/month label and a year combo, and the year-combo handlers join
 * them back into DATANASCITA.
 */
using DichiarazioniReddituali.BusinessEntityLayer;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DichiarazioniReddituali
{
    public partial class frmDichiarazioni : Form
    {
        private void txtcfRientratoConiuge_Leave(object sender, EventArgs e)
        {
            // An empty code skips the character check but still goes on to the birth-date lookup
            // and the variation controls below.
            if (txtcfRientratoConiuge.Text != "")
            {
                //Controllo carattere codice fiscale
                string stringa = "^([0-9]|[A-Z])+$";
                // IsMatch succeeds only when the whole text is made of digits and uppercase
                // letters.
                Regex verifica = new Regex(stringa);

                // On a bad code the warning is shown, focus is kept in the box and the handler
                // returns, so no birth date or variation state is derived from it.
                if (!verifica.IsMatch(txtcfRientratoConiuge.Text))
                {
                    MessageBox.Show(MSG_CODICEFISCALE_ERR_emesso, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtcfRientratoConiuge.Focus();
                    return;
                }
            }
            Funzioni.GetDataNascitaSessoDaCodiceFiscale(txtcfRientratoConiuge.Text, lblDataNascitaConiuge, cmbAnnoNascitaConiuge, lblSessoConiuge, "C");
            // When the spouse's TIPOVARCF is "3" the label and lblNuovoSoggetto are shown and the
            // variation combo stays hidden; otherwise visibility depends on whether the returning
            // code matches the spouse's original code.
            if (DICH.Nucleo.NUCLEO[0].TIPOVARCF != "3")
            {
                if (txtCodiceFiscaleConiuge.Text == txtcfRientratoConiuge.Text)
                {
                    // selezionato il coniuge originario, non occorre il tipovarcf
                    lblVarCFConiuge.Visible = false;
                    cmbVarCFConiuge.Visible = false;
                    return;
                }

                // Mostra variazione codice fiscale
                lblVarCFConiuge.Visible = true;
                cmbVarCFConiuge.Visible = true;
                cmbVarCFConiuge.SelectedIndex = 0;// Pulisce anche  l' evento index changed della combo
            }
            else
            {
                lblVarCFConiuge.Visible = true;
                lblNuovoSoggetto.Visible = true;
                cmbVarCFConiuge.Visible = false;
            }
        }

        /// <summary>
        /// Standard form disposal: the designer's components container is released only on an
        /// explicit Dispose, and the base Form then frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void txtCodiceFiscaleFiglio_TextChanged_1(object sender, EventArgs e)
        {
            // Mirrors the child's code into the returning-child box, so the two stay equal until
            // the returning box is edited, and txtcfRientratoFigli_Leave hides the variation combo
            // while they match.
            txtcfRientratoFigli.Text = txtCodiceFiscaleFiglio.Text;
        }

        private void txtCodiceFiscaleFiglio_Leave_1(object sender, EventArgs e)
        {
            // Reads the mirrored box, which holds the same text as txtCodiceFiscaleFiglio after
            // the TextChanged handler above.
            Funzioni.GetDataNascitaSessoDaCodiceFiscale(txtcfRientratoFigli.Text, lblDataNascitaFiglio, cmbAnnoNascitaFiglio, lblSessoFiglio, "F");
            if (txtCodiceFiscaleConiuge.Text == txtcfRientratoConiuge.Text)
            {
                // Nasconde cf variazione coniuge
                lblVarCFConiuge.Visible = false;
                cmbVarCFConiuge.Visible = false;
                return;
            }

            // Mostra cf variazione coniuge
            lblVarCFConiuge.Visible = true;
            cmbVarCFConiuge.Visible = true;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // While _BloccaClickImmagine is set the picture does nothing and the calendar keeps
            // its current visibility.
            if (_BloccaClickImmagine)
            {
                return;
            }
            this.dtpPresentasione.Visible = !this.dtpPresentasione.Visible;
        }

        private void dtpPresentasione_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Writes the first selected day in the current culture's short date format.
            txtdatapresentazione.Text = dtpPresentasione.SelectionStart.ToShortDateString();
        }


        private void dtpPresentasione_Leave(object sender, EventArgs e)
        {
            // The calendar closes both when focus leaves it and when the mouse leaves it, so it is
            // only open while being used.
            this.dtpPresentasione.Visible = false;
        }

        private void dtpPresentasione_MouseLeave(object sender, EventArgs e)
        {
            this.dtpPresentasione.Visible = false;
        }

        private void txtcfRientratoFigli_Leave(object sender, EventArgs e)
        {
            Funzioni.GetDataNascitaSessoDaCodiceFiscale(txtcfRientratoFigli.Text, lblDataNascitaFiglio, cmbAnnoNascitaFiglio, lblSessoFiglio, "F");

            // Matching codes mean no change of fiscal code for this child, so the variation
            // controls are hidden and reset is skipped.
            if (txtCodiceFiscaleFiglio.Text == txtcfRientratoFigli.Text)
            {
                // Nasconde cf variazione figli
                cmbVarCFFigli.Visible = false;
                lblVarCfFigli.Visible = false;
                return;
            }

            // Mostra cf variazione figli
            cmbVarCFFigli.Visible = true;
            lblVarCfFigli.Visible = true;
            cmbVarCFFigli.SelectedIndex = 0;// Pulisce anche  l' evento index changed della combo
        }

        private void cmbTipoSoggDichiarante_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visibility of txtAltro is updated on every change, even when _fBloccaTipoDichiarante
            // is set; only index 2 shows it, cleared and editable.
            switch (cmbTipoSoggDichiarante.SelectedIndex)
            {
                case 2:
                    txtAltro.Text = "";
                    txtAltro.Visible = true;
                    txtAltro.ReadOnly = false;
                    break;

                default:
                    txtAltro.Visible = false;
                    break;
            }
            // With the flag set, the index can be changed on screen without touching
            // DICH.TIPODICHIARANTE.
            if (_fBloccaTipoDichiarante)
            {
                return;
            }
            switch (cmbTipoSoggDichiarante.SelectedIndex)
            {
                // Index 0 maps to "C", 1 to "F", 2 to "A"; any other index, including -1, leaves
                // the stored type as it was.
                case 0:
                    DICH.TIPODICHIARANTE = "C";
                    break;
                case 1:
                    DICH.TIPODICHIARANTE = "F";
                    break;
                case 2:
                    DICH.TIPODICHIARANTE = "A";
                    break;
                default:
                    break;
            }
        }

        private void chkAnnulla_CheckedChanged(object sender, EventArgs e)
        {
            // Both controls follow the check box, so unchecking disables the confirm button even
            // if a cancellation type was chosen.
            cmbTipoAnnullamento.Enabled = chkAnnulla.Checked;
            btnConfermaAnnulla.Enabled = chkAnnulla.Checked;
        }

        private void cmbVariazioneRedConiuge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stored value is the index as text, e.g. index 2 becomes "2".
            DICH.Nucleo.NUCLEO[0].VARIAZIONERED = cmbVariazioneRedConiuge.SelectedIndex.ToString();
        }

        private void cmbVariazioneRedTitolare_SelectedIndexChanged(object sender, EventArgs e)
        {
            DICH.Nucleo.SOGGETTO.VARIAZIONERED = cmbVariazioneRedTitolare.SelectedIndex.ToString();
        }

        private void cmbTipoAnnullamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only enables the confirm button; clearing the selection to -1 never disables it
            // again.
            if (cmbTipoAnnullamento.SelectedIndex != -1)
            {
                btnConfermaAnnulla.Enabled = true;
            }
        }

        private void impostaDichiarazione(Boolean Caricata)
        {
            // Starts a new declaration as non-rectification, with the declarant as subject type.
            if (!Caricata) //Se non devo caricare la dichiarazione mi inserisco come DICHIARANTE per default
            {
                _fRettifica = false;
                // Setting index 0 raises cmbTipoSoggDichiarante_SelectedIndexChanged, which hides
                // txtAltro and, unless _fBloccaTipoDichiarante is set, stores "C".
                cmbTipoSoggDichiarante.SelectedIndex = 0;
                DICH.Rettifica = _fRettifica;
            }
        }

        private void frmDichiarazioni_Layout(object sender, LayoutEventArgs e)
        {
            // Runs on every layout pass; a blank or whitespace-only value leaves txtMatricola
            // untouched.
            if (DICHDARICERCA.Trim().Length > 0)
            {
                txtMatricola.Text = DICHDARICERCA;
            }
        }

        private void cmbTipoVarCf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // La mia classe restituisce posizione 0 null, 1  e 2 i valori di tipovarcf

            if (cmbTipoVarCf.SelectedIndex != 0)
            {
                // Index 0 is the empty entry and is ignored; index n stores n - 1, so index 1
                // gives "0" and index 2 gives "1".
                DICH.Nucleo.SOGGETTO.TIPOVARCF = (cmbTipoVarCf.SelectedIndex - 1).ToString();
            }
        }

        private void cmbVarCFConiuge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // La mia classe restituisce posizione 0 null, 1  e 2 i valori di tipovarcf
            if (cmbVarCFConiuge.SelectedIndex != 0)
            {
                // Same mapping as for the declarant, written to the spouse entry NUCLEO[0].
                DICH.Nucleo.NUCLEO[0].TIPOVARCF = (cmbVarCFConiuge.SelectedIndex - 1).ToString();
            }
        }

        private void cmbVarCFFigli_SelectedIndexChanged(object sender, EventArgs e)
        {
            // La mia classe restituisce posizione 0 null, 1  e 2 i valori di tipovarcf
            if (cmbVarCFFigli.SelectedIndex != 0)
            {
                // The child position is shifted by one when a spouse exists; e.g. the second child
                // in cmbElencoFigli (index 1) with a spouse is looked up with 2.
                ANAGRAFICASOGGETTI Fglio = DICH.Nucleo.CercaFiglioByIndex(cmbElencoFigli.SelectedIndex + (DICH.EsisteConuige() ? 1 : 0));
                Fglio.TIPOVARCF = (cmbVarCFFigli.SelectedIndex - 1).ToString();
            }
        }

        private void ImpostaItemComboObbligoRed(ComboBox objCombo, string ObbligoRed)
        {
            // "0", "1" and "2" select the matching index; any other value, including null, leaves
            // the current selection unchanged.
            switch (ObbligoRed)
            {
                case "0":
                    objCombo.SelectedIndex = 0;
                    break;
                case "1":
                    objCombo.SelectedIndex = 1;
                    break;
                case "2":
                    objCombo.SelectedIndex = 2;
                    break;
            }
        }

        private void cmbObbligoRedConiuge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _fBloccaComboObbligoRed is set the combo can be filled without changing the
            // declaration's obligation.
            if (_fBloccaComboObbligoRed)
            {
                return;
            }
            // Obbligatorio il Soggetto stesso
            if (cmbObbligoRedConiuge.SelectedIndex == 1)
            {
                // Index 1 means this subject is obliged, which is enough to set the whole
                // declaration's OBBLIGORED to "1".
                DICH.Nucleo.NUCLEO[0].OBBLIGORED = "1";
                DICH.OBBLIGORED = "1";
            }
            else // Non Obbligatorio il Soggetto stesso
            {
                // Otherwise the subject's own value is stored first, and the declaration-wide
                // value is then decided by cercaOggligoRedNucleo.
                DICH.Nucleo.NUCLEO[0].OBBLIGORED = cmbObbligoRedConiuge.SelectedIndex.ToString();
                // Controlla lo stato degli altri obblighi redichiarativi.
                if (DICH.Nucleo.cercaOggligoRedNucleo())
                {
                    // soggetti del nucleo che da obbligo di redchiarativi
                    DICH.OBBLIGORED = "1";
                }
                else
                {
                    // Nessun Soggetto del nucleo che obbligatorio
                    DICH.OBBLIGORED = "0";
                }
            }
        }

        private void cmbObbligoRedFigli_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_fBloccaComboObbligoRed)
            {
                return;
            }
            // sono in modifica ed ho fatto una modifica;
            int e2 = 0;
            // e2 shifts the child position past the spouse, as in
            // cmbVarCFFigli_SelectedIndexChanged.
            if (DICH.EsisteConuige())
            {
                e2 = 1;
            }
            ANAGRAFICASOGGETTI Fglio = DICH.Nucleo.CercaFiglioByIndex(cmbElencoFigli.SelectedIndex + e2);
            // The child's own value is written before the declaration-wide check below runs.
            Fglio.OBBLIGORED = cmbObbligoRedFigli.SelectedIndex.ToString();

            // Obbligatorio il Soggetto stesso
            if (cmbObbligoRedFigli.SelectedIndex == 1)
            {
                DICH.OBBLIGORED = "1";
            }
            else
            {
                // Controlla lo stato degli altri obblighi redichiarativi.
                if (DICH.Nucleo.cercaOggligoRedNucleo())
                {
                    // soggetti del nucleo che da obbligo di redchiarativi
                    DICH.OBBLIGORED = "1";
                }
                else
                {
                    // Nessun Soggetto del nucleo che obbligatorio
                    DICH.OBBLIGORED = "0";
                }
            }
        }

        /// <summary>
        /// Same rule as for spouse and children: index 1 forces "1"; any other index defers to
        /// cercaOggligoRedNucleo.
        /// </summary>
        private void cmbObbligoRedTitolare_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_fBloccaComboObbligoRed)
            {
                return;
            }
            // sono in modifica ed ho fatto una modifica;
            DICH.Nucleo.SOGGETTO.OBBLIGORED = cmbObbligoRedTitolare.SelectedIndex.ToString();

            // Obbligatorio il Soggetto stesso
            if (cmbObbligoRedTitolare.SelectedIndex == 1)
            {
                DICH.OBBLIGORED = "1";
            }
            else
            {
                // Controlla lo stato degli altri obblighi redichiarativi.
                if (DICH.Nucleo.cercaOggligoRedNucleo())
                {
                    // soggetti del nucleo che da obbligo di redchiarativi
                    DICH.OBBLIGORED = "1";
                }
                else
                {
                    // Nessun Soggetto del nucleo che obbligatorio
                    DICH.OBBLIGORED = "0";
                }
            }
        }

        private void cmbAnnoNascitaTitolare_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each level of DICH is checked in turn, so a change made while the declaration is not
            // yet built writes nothing.
            if (DICH == null)
            {
                return;
            }
            if (DICH.Nucleo == null)
            {
                return;
            }
            if (DICH.Nucleo.SOGGETTO == null)
            {
                return;
            }
            // The label holds "dd/MM/" and the selected year is appended, e.g. "05/03/" + "1987"
            // gives "05/03/1987".
            DICH.Nucleo.SOGGETTO.DATANASCITA = lblDataNascitaTitolare.Text + cmbAnnoNascitaTitolare.SelectedItem.ToString();
        }

        private void cmbAnnoNascitaConiuge_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DICH == null)
            {
                return;
            }
            if (DICH.Nucleo == null)
            {
                return;
            }
            if (DICH.Nucleo.NUCLEO == null)
            {
                return;
            }
            // The spouse's date is written to NUCLEO[0] with the same label-plus-year join as the
            // declarant's.
            if (DICH.Nucleo.NUCLEO[0] == null)
            {
                return;
            }
            DICH.Nucleo.NUCLEO[0].DATANASCITA = lblDataNascitaConiuge.Text + cmbAnnoNascitaConiuge.SelectedItem.ToString();
        }

        private void cmbAnnoNascitaFiglio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DICH == null)
            {
                return;
            }
            if (DICH.Nucleo == null)
            {
                return;
            }
            if (DICH.Nucleo.NUCLEO == null)
            {
                return;
            }
            if (DICH.Nucleo.NUCLEO[0] == null)
            {
                return;
            }

            int Esiste = 0;
            // Here spouse presence is read from NUCLEO[0].TIPOSOGGETTO being "C", and it adds one
            // to the child position.
            if (DICH.Nucleo.NUCLEO[0].TIPOSOGGETTO == "C")
            {
                Esiste++;
            }
            ANAGRAFICASOGGETTI Fglio = DICH.Nucleo.CercaFiglioByIndex(cmbElencoFigli.SelectedIndex + Esiste);

            Fglio.DATANASCITA = lblDataNascitaFiglio.Text + cmbAnnoNascitaFiglio.SelectedItem.ToString();
        }

        /// <summary>
        /// Expects datanascita as day/month/year with a year of at least four characters, and
        /// CFSoggetto of at least eleven characters.
        /// </summary>
        private void impostaDataAnnoCombo(String datanascita, String CFSoggetto, ComboBox combo, Label GiornoMese, Label Sesso)
        {
            // resetta la combo
            combo.Items.Clear();
            // data
            String[] elementi = datanascita.Split('/');
            // Fewer than three date parts leaves the combo empty and the labels unchanged.
            if (elementi.Length == 0) return;
            if (elementi.Length < 3) return;

            // Day and month are zero-padded, e.g. "5/3/1987" gives "05/03/".
            GiornoMese.Text = elementi[0].PadLeft(2, '0') + "/" + elementi[1].PadLeft(2, '0') + "/";

            // Two-digit years up to 13 get both centuries; e.g. "2010" adds "1910" and "2010", and
            // the century "20" selects index 1.
            if (int.Parse(elementi[2].Substring(2, 2)) <= 13)
            {
                combo.Items.Add("19" + elementi[2].Substring(2, 2));
                combo.Items.Add("20" + elementi[2].Substring(2, 2));
                if (elementi[2].Substring(0, 2) == "19") combo.SelectedIndex = 0;
                else combo.SelectedIndex = 1;
            }
            else
            {
                // Later years add "19xx" and add "20xx" only when the stored century is 20; e.g.
                // "1987" gives ["1987"] and "2020" gives ["1920", "2020"], and the last item is
                // selected.
                combo.Items.Add("19" + elementi[2].Substring(2, 2));
                if (elementi[2].Substring(0, 2) == "20") combo.Items.Add("20" + elementi[2].Substring(2, 2));
                combo.SelectedIndex = combo.Items.Count - 1;
            }

            //*************************************************************************
            // sesso

            String SessoLetta = CFSoggetto.Substring(9, 2);
            // Characters 10 and 11 of the fiscal code are the birth-day digits, and values above
            // 40 mark a female subject.
            Sesso.Text = "M";
            if (int.Parse(SessoLetta) > 40) Sesso.Text = "F";
        }
    }
}
