/*
 * Drives the declaration-type part of the income declaration form. It validates earlier tabs when
 * the user moves across the declaration tabs, reshapes the family-nucleus tabs, and keeps the DICH
 * model in step when a declaration type or a new civil status is picked. Choosing a type sets
 * _sTipoDichiarazione and the subject's TIPODICHIARAZIONE, rebuilds or empties the nucleus, then
 * lets ImpostaAbilitazioniMaschera show the controls that type needs. A civil-status change is
 * checked against the code in DICH.MATRICOLA, then ImpostaNucleoFamiliare uses the change date to
 * add or remove the spouse through AddConiuge and DeleteConiuge. Reaching the summary tab runs the
 * tab checks in order, then the formal checks and the warnings, and only then may enable
 * confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DichiarazioniReddituali
{
    public partial class frmDichiarazioni : Form
    {
        /// <summary>
        /// Runs on every tab selection. UltimoTabDichSelezionato remembers the previous tab, so
        /// leaving the composition tab can replay the nucleus tab handler. Moving forward re-runs
        /// the checks of every earlier tab in the order matricola, type, composition, summary.
        /// </summary>
        private void tabDichiarazione_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lets pending window messages be processed before layout is suspended.
            Application.DoEvents();
            SuspendLayout();
            // The finally block makes every early return below still reach ResumeLayout, so
            // SuspendLayout and ResumeLayout stay paired.
            try
            {
                // While _fbloccatipodichChange is true the tab change is ignored entirely, and
                // UltimoTabDichSelezionato keeps its old value.
                if (_fbloccatipodichChange) return;
                if (tabDichiarazione.SelectedTab == tabPagMatricola)
                {
                    // Coming back from the composition tab, the nucleus tab handler is called with
                    // null EventArgs so its work runs for the nucleus page currently shown.
                    if (UltimoTabDichSelezionato == tabPagCompDich)
                        tabNucleoFamiliare_SelectedIndexChanged(tabNucleoFamiliare, null);
                    UltimoTabDichSelezionato = tabPagMatricola;
                }
                else if (tabDichiarazione.SelectedTab == tabPagTipoDich)
                {
                    if (UltimoTabDichSelezionato == tabPagCompDich)
                        tabNucleoFamiliare_SelectedIndexChanged(tabNucleoFamiliare, null);
                    UltimoTabDichSelezionato = tabPagTipoDich;
                    // Here the result of ControllaTabMatricola is not used, so the type tab opens
                    // whether or not the check passes.
                    ControllaTabMatricola();
                    // Caps the civil-status change date at the end of the presentation day. The
                    // text is read by position as dd/MM/yyyy: characters 6-9 are the year, 3-4 the
                    // month and 0-1 the day, so 05/02/YYYY gives 5 February YYYY 23:59:59.
                    if (txtdatapresentazione.Text.Length != 0)
                        dtpVariazioneStatoCivile.MaxDate = new DateTime(int.Parse(txtdatapresentazione.Text.Substring(6, 4)),
                            int.Parse(txtdatapresentazione.Text.Substring(3, 2)),
                            int.Parse(txtdatapresentazione.Text.Substring(0, 2)),
                            23, 59, 59);
                }
                else if (tabDichiarazione.SelectedTab == tabPagCompDich)
                {
                    // The composition tab needs both earlier tabs to pass. On failure the method
                    // returns without updating UltimoTabDichSelezionato.
                    if (!ControllaTabMatricola()) return;
                    if (!ControllaTabTipoDich()) return;
                    UltimoTabDichSelezionato = tabPagCompDich;
                }
                else
                {
                    // Any other tab is the summary. For an annulled declaration only a notice is
                    // appended, the lists are not cleared and nothing is checked.
                    if (DICH.FLAGANNULLATA == "S")
                    {
                        lstBoxRiepilogo.Items.Add("La dichiarazione è stata annullata.");
                        return;
                    }
                    lstErrori.Items.Clear();
                    lstBoxRiepilogo.Items.Clear();

                    // The three tab checks run in order, and the first failure stops the method
                    // with btnConfermaDati left as it was.
                    if (!ControllaTabMatricola()) return;
                    if (!ControllaTabTipoDich()) return;
                    if (!ControllaTabCompoDich()) return;
                    UltimoTabDichSelezionato = tabPagRiepilogo;

                    //solo per controlli
                    if (DICH.EsisteConuige())
                    {
                        // DICH.CON is 2 when a spouse exists but is excluded, 1 when the spouse
                        // takes part and 0 with no spouse. The spouse is read from slot 0 of
                        // NUCLEO.
                        if (DICH.Nucleo.NUCLEO[0].ESCLUSODICHIARAZIONE)
                            DICH.CON = "2";
                        else
                            DICH.CON = "1";
                    }
                    else
                        DICH.CON = "0";

                    //anomalie sui valori reingressati
                    Program.Errori = "";
                    // The formal checks fill this list with Entry items. Program.Errori is reset
                    // just before.
                    var errori = new List<Entry>();
                    BusinessEntityLayer.EseguiControlli.ControllaDichiarazione
                        .controlloFormanleDichiarazione(errori, DICH);

                    // The summary is loaded before errors are shown, so it is filled even when the
                    // declaration does not pass.
                    CaricaRiepilogo();
                    if (errori.Count > 0)
                    {
                        // Each error becomes a row with image 0, an empty first column and "Valore
                        // - err" as sub-item. Any error disables confirmation and returns before
                        // the warnings are listed.
                        for (var iWhile = 0; iWhile < errori.Count; iWhile++)
                        {
                            var objItem = new ListViewItem();
                            objItem.ImageIndex = 0;
                            objItem.SubItems.Add(errori[iWhile].Valore + " - " + errori[iWhile].err);
                            lstErrori.Items.Add(objItem);
                        }
                        btnConfermaDati.Enabled = false;
                        return;
                    }

                    // Warnings from ControllaAvvisiNucleo are listed like errors but do not block
                    // confirmation.
                    DICH.ControllaAvvisiNucleo();
                    for (var iWhile = 0; iWhile < DICH._listaAvvisi.Count; iWhile++)
                    {
                        var objItem = new ListViewItem();
                        objItem.ImageIndex = 0;
                        objItem.SubItems.Add(DICH._listaAvvisi[iWhile].err);
                        lstErrori.Items.Add(objItem);
                    }

                    // In a correction (_fRettifica), confirmation is enabled only when the
                    // upper-cased caption of btnModificaDichiarazione contains ANNULLA. Otherwise
                    // btnConfermaDati keeps its current state.
                    if (_fRettifica && !btnModificaDichiarazione.Text.ToUpper().Contains("ANNULLA")) return;


                    btnConfermaDati.Enabled = true;
                }

            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Reconciles the spouse with the civil status chosen by the user, using the matricola's
        /// rilevanza code, the old and new status codes and the change date. It acts only for type
        /// "1" with a loaded matricola.
        /// </summary>
        private void ImpostaNucleoFamiliare()
        {
            if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE != "1") return;

            if (DICH.MATRICOLA == null) return;

            // With FlagLavoroAutonomo key "2" no spouse logic runs: the nucleus is replaced by an
            // empty 15-slot array whenever slot 0 is filled.
            if (DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2")
            {
                if (DICH.Nucleo.NUCLEO[0] != null)
                    DICH.Nucleo.NUCLEO = new BusinessEntityLayer.ANAGRAFICASOGGETTI[15];
                return;
            }

            // With ANNORICHIESTAREDDITI equal to Y, the window spans 1 January Y 00:00:00 to 31
            // December Y 23:59:59 and is compared with the dtpVariazioneStatoCivile value.
            var dtaIni = new DateTime(int.Parse(Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI), 1, 1, 0, 0, 0);
            var dtaFin = new DateTime(int.Parse(Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI), 12, 31, 23, 59, 59);
            // Rilevanza keys other than 0, 1 and 2 match no case and leave the spouse unchanged.
            switch((int) DICH.MATRICOLA.CodiceRilevanzaConiuge.Key)
            {
                case 0:
                    //E' stato impostato nella matricola di rilevanza coniuge "non vivente con titolare"
                    DeleteConiuge();
                    break;

                // The branches below are tried in order and the first match wins. Old code 0 with
                // new "2" takes the second branch, not the NON NOTO ones. Combinations matching
                // none, such as old 3 with new 4, change nothing. From old 0 to 3 or 4 the date
                // must be strictly after the start of the year, while the other branches include
                // the boundary.
                case 1:
                    //E' stato impostato nella matricola di rilevanza coniuge "vivente con titolare"

                    //Il titolare da coniuge è diventato vedovo nell'anno
                    if ((int) DICH.MATRICOLA.CodiceStatoCivile.Key == 2 && _sNuovoStatoCivile != "2")
                    {
                        //PRIMA ERA CONIUGATO E ORA VEDOVO
                        //Decorrenza stato civile successiva rispetto all'anno in corso (pertanto nessu modifica sul coniuge)
                        if (dtpVariazioneStatoCivile.Value >= dtaIni)
                            AddConiuge();
                        else
                            DeleteConiuge();
                    }
                    //Il titolare da vedovo è diventato coniugato nell'anno
                    else if ((int) DICH.MATRICOLA.CodiceStatoCivile.Key != 2 && _sNuovoStatoCivile == "2")
                    {
                        //Decorrenza stato civile precedente dell'anno in corso (pertanto nessu modifica sul coniuge)
                        if (dtpVariazioneStatoCivile.Value <= dtaFin)
                        {
                            // After adding, the spouse is marked with TIPOVARCF "3" and the
                            // CF-change combo is replaced by the new-subject labels. The spouse is
                            // expected in slot 0 of NUCLEO.
                            AddConiuge();
                            cmbVarCFConiuge.Visible = false;
                            lblVarCFConiuge.Visible = true;
                            lblNuovoSoggetto.Visible = true;
                            DICH.Nucleo.NUCLEO[0].TIPOVARCF = "3";
                        }
                        else
                            DeleteConiuge();
                    }
                    //Il titolare era Non noto ed ha scelto un altro stato civile cenilbe
                    else if ((int) DICH.MATRICOLA.CodiceStatoCivile.Key == 0 &&
                             (_sNuovoStatoCivile == "3" || _sNuovoStatoCivile == "4"))
                    {
                        //Il titolare da NON NOTO è diventato coniugato nell'anno
                        if (dtpVariazioneStatoCivile.Value > dtaIni)
                            AddConiuge();
                        else
                            DeleteConiuge();
                    }
                    //Il titolare era Non noto ed ha scelto un altro stato civile non cenilbe
                    else if ((int) DICH.MATRICOLA.CodiceStatoCivile.Key == 0)
                    {
                        //Il titolare da NON NOTO è diventato Single o Divorziato nell'anno
                        if (_sNuovoStatoCivile == "1" || _sNuovoStatoCivile == "5")
                        {
                            // From NON NOTO, new values 1 or 5 drop the spouse. Any other new
                            // value passes through this branch with no change.
                            DeleteConiuge();
                        }
                    }
                    //Il coniuge ora ha un nuovo stato civile out rimane coniugato perchè risposato
                    //ma le cui spese sono rilevabili con la matricola del primo coniuge
                    else if ((int) DICH.MATRICOLA.CodiceStatoCivile.Key == 4 && _sNuovoStatoCivile == "5")
                    {
                        // Old code 4 moving to 5 also drops the spouse.
                        DeleteConiuge();
                    }

                    break;

                // Under rilevanza 2 the spouse is kept only when the old code is 0 or 2, the new
                // status is "3" and the change date is on or after the start of the year. Every
                // other combination removes it.
                case 2:
                    //E' stato impostato nella matricola di rilevanza coniuge "vivente fiscalmente a carico"
                    if ((int) DICH.MATRICOLA.CodiceStatoCivile.Key == 0 ||
                        (int) DICH.MATRICOLA.CodiceStatoCivile.Key == 2)
                    {
                        if (_sNuovoStatoCivile == "3")
                        {
                            //La decorrena della volontaria separazione è precedente alla data di inizio anno
                            if (dtpVariazioneStatoCivile.Value >= dtaIni)
                            {
                                // Same new-subject marking as under rilevanza 1, with
                                // chkConiugeDichiarato hidden as well.
                                AddConiuge();
                                chkConiugeDichiarato.Visible = false;
                                cmbVarCFConiuge.Visible = false;
                                lblVarCFConiuge.Visible = true;
                                lblNuovoSoggetto.Visible = true;
                                DICH.Nucleo.NUCLEO[0].TIPOVARCF = "3";
                            }
                            else
                                DeleteConiuge();
                        }
                        else
                            DeleteConiuge();
                    }
                    else
                        DeleteConiuge();
                    break;
            }
        }

        /// <summary>
        /// Checks the declarant fields in a fixed order: surname, name, civil status, at least one
        /// contact, then the format of email, PEC, telephone and mobile. The first failure shows a
        /// warning and returns false.
        /// </summary>
        private bool controllaTipoDichiarazione()
        {
            if (txtCognomeDichiarante.Text.Length == 0)
            {
                if (MessageBox.Show(ERR_CODICE_FISCALE_BLANK, "Attenzione", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning) == DialogResult.OK)
                    return false;
            }
            if (txtNomeDichiarante.Text.Length == 0)
            {
                if (MessageBox.Show(ERR_NOME_BLANK, "Attenzione", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning) == DialogResult.OK)
                    return false;
            }
            // Index 0 of the civil-status combo is NON NOTO, which does not count as a choice.
            if (cmbStatoCivileDichiarante.SelectedIndex == 0)
            {
                if (MessageBox.Show("Selezionare uno stato civile valido", "Attenzione", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning) == DialogResult.OK)
                    return false;
            }

            // At least one of the four contact fields must be filled, no matter which.
            if (txtEmail.Text.Length == 0 && txtPec.Text.Length == 0 && txtTelefono.Text.Length == 0 &&
                txtCellulare.Text.Length == 0)
            {
                if (MessageBox.Show("Inserire uno tra i campi del conttatto (Email, Pec, Telefono o Cellulare )",
                    "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    return false;
            }

            // Email and PEC are checked only when filled. The second argument of ControllaMail
            // tells them apart: false for email, true for PEC.
            if (txtEmail.Text.Length != 0)
                if (!ControllaMail(txtEmail.Text, false)) return false;

            if (txtPec.Text.Length != 0)
                if (!ControllaMail(txtPec.Text, true)) return false;

            // ControllaNumeri receives the text boxes themselves and runs even when they are
            // empty.
            if (!ControllaNumeri(txtTelefono, "Telefono")) return false;
            if (!ControllaNumeri(txtCellulare, "Cellulare")) return false;

            return true;
        }

        /// <summary>
        /// Rebuilds the nucleus tabs for the current _sTipoDichiarazione. Types 3, 4 and 5 lose the
        /// spouse and children pages; type 1 gets back missing pages and a fresh children list;
        /// other values leave the pages as they are.
        /// </summary>
        private void ImpostaTabNucleoFam()
        {
            cmbElencoFigli.Items.Clear();
            cmbElencoFigli.Refresh();

            // _fBloccaIndexChangedTabNucleoFamiliare stays true for the whole rebuild and is set
            // back to false at the end.
            _fBloccaIndexChangedTabNucleoFamiliare = true;
            if (_sTipoDichiarazione == "4" || _sTipoDichiarazione == "5" || _sTipoDichiarazione == "3")
            {
                tabNucleoFamiliare.TabPages.Remove(tabPagConiuge);
                tabNucleoFamiliare.TabPages.Remove(tabPagFigli);
                btnInserisciImporti.Enabled = false;
            }

            else if (_sTipoDichiarazione == "1")
            {
                // Missing pages are restored from the tabPagIstanzaAPagina fields, so the same
                // page object returns with its controls. TabPages.Add appends it at the end.
                if (!tabNucleoFamiliare.TabPages.Contains(tabPagTitolare))
                {
                    tabPagTitolare = new TabPage();
                    tabPagTitolare = tabPagIstanzaAPaginaTitolare;
                    tabNucleoFamiliare.TabPages.Add(tabPagTitolare);
                }

                if (!tabNucleoFamiliare.TabPages.Contains(tabPagConiuge))
                {
                    tabPagConiuge = new TabPage();
                    tabPagConiuge = tabPagIstanzaAPaginaConiuge;
                    tabNucleoFamiliare.TabPages.Add(tabPagConiuge);
                }

                if (!tabNucleoFamiliare.TabPages.Contains(tabPagFigli))
                {
                    tabPagFigli = new TabPage();
                    tabPagFigli = tabPagIstanzaAPaginaFigli;
                    tabNucleoFamiliare.TabPages.Add(tabPagFigli);
                    // Children are counted in NUCLEO order up to the first null slot, numbering
                    // only TIPOSOGGETTO "F" entries. For [spouse, F, F, null, ...] this gives "1°
                    // Figlio" and "2° Figlio", and the first one is selected.
                    var index = 0;
                    foreach (var tmpResult in DICH.Nucleo.NUCLEO)
                    {
                        if (tmpResult == null) break;

                        if (tmpResult.TIPOSOGGETTO == "F")
                        {
                            cmbElencoFigli.Items.Add(Convert.ToString(index + 1) + "° Figlio");
                            index++;
                        }
                    }
                    if (cmbElencoFigli.Items.Count > 0) cmbElencoFigli.SelectedIndex = 0;
                }
                else
                {
                    // Same listing when the children page is already present.
                    var field = 0;
                    foreach (var tmpResult in DICH.Nucleo.NUCLEO)
                    {
                        if (tmpResult == null) break;

                        if (tmpResult.TIPOSOGGETTO == "F")
                        {
                            cmbElencoFigli.Items.Add(Convert.ToString(field + 1) + "° Figlio");
                            field++;
                        }
                    }
                    if (cmbElencoFigli.Items.Count > 0) cmbElencoFigli.SelectedIndex = 0;
                }

                // TabIndex sets the keyboard order titolare, spouse, children; it does not reorder
                // the pages.
                tabPagTitolare.TabIndex = 1;
                tabPagConiuge.TabIndex = 2;
                tabPagFigli.TabIndex = 3;

                // The spouse page stays only if GetRilevanzaConiugeInBaseStatoCivile accepts the
                // matricola's rilevanza code.
                var ret = GetRilevanzaConiugeInBaseStatoCivile((int) DICH.MATRICOLA.CodiceRilevanzaConiuge.Key);
                if (!ret)
                    tabNucleoFamiliare.TabPages.Remove(tabPagConiuge);

                // txtNumeroFigliDichiaranti must hold an integer; zero removes the children page.
                if (int.Parse(txtNumeroFigliDichiaranti.Text) == 0)
                    tabNucleoFamiliare.TabPages.Remove(tabPagFigli);
            }

            _fBloccaIndexChangedTabNucleoFamiliare = false;
        }

        /// <summary>
        /// The text box always receives the picked day as a short date. DICH.DATAPRESENTAZIONE is
        /// set only when ControllaDataPresentazione accepts it.
        /// </summary>
        private void dateTimePickerpresen_ValueChanged(object sender, EventArgs e)
        {
            ControllaDataPresentazione();
            txtdatapresentazione.Text = dtpPresentasione.SelectionStart.ToShortDateString();
        }

        /// <summary>
        /// Accepts a presentation date from exactly one year before the current moment up to the
        /// current moment. A day more than a year back, or any day after now, gets a warning and
        /// false.
        /// </summary>
        private bool ControllaDataPresentazione()

        {
            DateTime old;
            var cur = DateTime.Now;
            old = cur.AddYears(-1);

            if (dtpPresentasione.SelectionStart < old)
            {
                MessageBox.Show("La data di presentazione non è valida. ", "Attenzione", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return false;
            }

            else if (dtpPresentasione.SelectionStart > DateTime.Now)
            {
                MessageBox.Show("La data di presentazione non può essere maggiore della data odierna. ", "Attenzione",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Stored as text in the short date format of the current culture.
            DICH.DATAPRESENTAZIONE = dtpPresentasione.SelectionStart.ToShortDateString();
            return true;
        }

        /// <summary>
        /// The combo index equals the civil-status code in DICH.MATRICOLA. Picking the matricola's
        /// own code cancels any variation; a different code is checked against the allowed
        /// transitions before being taken.
        /// </summary>
        private void cmbStatoCivileDichiarante_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_FBloccaStatocivileIndexChange) return;
            if (cmbStatoCivileDichiarante.SelectedIndex == (int) DICH.MATRICOLA.CodiceStatoCivile.Key)
            {
                _sNuovoStatoCivile = Convert.ToString((int) DICH.MATRICOLA.CodiceStatoCivile.Key);
                fVariazioneStatoCivile = false;
                dtpVariazioneStatoCivile.Visible = false;
                lblDecorrenzaStatoCivile.Visible = false;
                // Unless FlagLavoroAutonomo is "2", returning to the original status restores the
                // spouse only for code 2 with rilevanza 1 and removes it otherwise. The else
                // belongs to the inner if.
                if (DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString() != "2")
                    if ((int) DICH.MATRICOLA.CodiceStatoCivile.Key == 2 &&
                        (int) DICH.MATRICOLA.CodiceRilevanzaConiuge.Key == 1)
                        AddConiuge();
                    else
                        DeleteConiuge();
            }
            else
            {
                if (cmbStatoCivileDichiarante.SelectedIndex == 0)
                {
                    MessageBox.Show("Lo stato civile NON NOTO non può essere assegnato come nuovo stato civile.",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Resetting SelectedIndex raises this handler again. That call matches the
                    // matricola code, runs the reset branch and writes STATOCIVILERIENTRATO.
                    cmbStatoCivileDichiarante.SelectedIndex = (int) DICH.MATRICOLA.CodiceStatoCivile.Key;
                    return;
                }

                var bolStatoNonValido = false;
                // Allowed transitions by matricola code: from 1 only to 2, from 2 to anything but
                // 1 and 5, from 3 to anything but 4 and 5, and from other codes to anything but 0.
                // For example, code 3 to index 4 is refused and reverted.
                switch (DICH.MATRICOLA.CodiceStatoCivile.Key.ToString())
                {
                    case "1":
                        if (cmbStatoCivileDichiarante.SelectedIndex != 2) bolStatoNonValido = true;
                        break;
                    case "2":
                        if (cmbStatoCivileDichiarante.SelectedIndex == 5 || cmbStatoCivileDichiarante.SelectedIndex == 1)
                            bolStatoNonValido = true;
                        break;
                    case "3":
                        if (cmbStatoCivileDichiarante.SelectedIndex == 4 || cmbStatoCivileDichiarante.SelectedIndex == 5)
                            bolStatoNonValido = true;
                        break;
                }

                if (bolStatoNonValido)
                {
                    MessageBox.Show(
                        "Lo stato civile selezionato non è valido rispetto a quello definito nella matricola",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbStatoCivileDichiarante.SelectedIndex = (int) DICH.MATRICOLA.CodiceStatoCivile.Key;
                    return;
                }
                // A valid change records the new code as text and shows the change-date picker set
                // to its MaxDate, which is the end of the presentation day once one was entered.
                // ImpostaNucleoFamiliare then reads that date.
                fVariazioneStatoCivile = true;
                _sNuovoStatoCivile = Convert.ToString(cmbStatoCivileDichiarante.SelectedIndex);
                dtpVariazioneStatoCivile.Visible = true;
                dtpVariazioneStatoCivile.Value = dtpVariazioneStatoCivile.MaxDate;
                lblDecorrenzaStatoCivile.Visible = true;

                ImpostaNucleoFamiliare();
            }
            // Reached only when this call did not return early.
            DICH.STATOCIVILERIENTRATO = _sNuovoStatoCivile;
        }

        /// <summary>
        /// Makes sure both the spouse page and a spouse record exist. When both are already there,
        /// nothing happens.
        /// </summary>
        private void AddConiuge()

        {
            // Control.Contains also searches nested controls, so this tells whether the spouse
            // page is currently hosted.
            if (!tabNucleoFamiliare.Contains(tabPagConiuge))
            {
                tabPagConiuge = new TabPage();
                tabPagConiuge = tabPagIstanzaAPaginaConiuge;
                tabNucleoFamiliare.TabPages.Add(tabPagConiuge);

                tabPagTitolare.TabIndex = 1;
                tabPagConiuge.TabIndex = 2;
                if (tabNucleoFamiliare.Contains(tabPagFigli)) tabPagFigli.TabIndex = 3;
            }

            //se non viene caricato il coniuge ne viene fatto l'inserimento
            if (!DICH.EsisteConuige())
            {
                // The new spouse gets the titolare's full matricola, the income lines for the
                // matricola's TipoRigo and work flag, the second entry of
                // TipoSoggetto.elencoTipoSoggetto as subject type, and OBBLIGORED "0".
                var objConiuge = new BusinessEntityLayer.ANAGRAFICASOGGETTI();
                objConiuge.MATRICOLA = DICH.MATRICOLA.MatricolaCompleta;

                objConiuge.ValorizzaElencoRedditi(DICH.MATRICOLA.TipoRigo.Valore,
                    DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                objConiuge.TIPOSOGGETTO = TipoSoggetto.elencoTipoSoggetto[1];

                objConiuge.OBBLIGORED = "0";

                var exits = new bool();
                // AggiungiConiugeANucleo reports whether the spouse could be placed; on false only
                // a warning is shown.
                exits = DICH.AggiungiConiugeANucleo(objConiuge);
                if (!exits)
                    MessageBox.Show("Impossibile associare il conuige al nucleo familiare", "Attenzione",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Removes the spouse page and the spouse record, each only if present, so repeated calls
        /// do nothing more.
        /// </summary>
        private void DeleteConiuge()

        {
            if (tabNucleoFamiliare.Contains(tabPagConiuge)) tabNucleoFamiliare.TabPages.Remove(tabPagConiuge);

            if (DICH.EsisteConuige()) DICH.EliminaConiugeDaDichiarazione();
        }

        /// <summary>
        /// Applies the type picked in the combo, mapping index 0 to "1", 1 to "3", 3 to "4" and 4
        /// to "5". Index 2 sets no type but still takes the branch that zeroes CON and FIGLI.
        /// ImpostaDichiarazioneSoggetti runs at the end for every index.
        /// </summary>
        private void cmbTipoDichDichiarante_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_fbloccatipodichChange) return;
            // Index 1 is refused when FlagLavoroAutonomo is 1 or 2. Setting index 0 raises this
            // handler again, and the rest of this call then also runs with index 0.
            if (cmbTipoDichDichiarante.SelectedIndex == 1)
                if (DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2" ||
                    DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "1")
                {
                    MessageBox.Show(
                        "Non è possibile selezionare la dichiarazione BREVE ZERORED per il tipo di 'Lavoro autonomo' dichiarato nella matricola",
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbTipoDichDichiarante.SelectedIndex = 0;
                }

            panInfoDich.Visible = false;
            txtNumeroFigliDichiaranti.Enabled = false;

            // Lowering MinDate to the control's lowest value first keeps the MaxDate set later in
            // ImpostaAbilitazioniMaschera from falling below a MinDate left by an earlier type.
            dtpDataEvento.MinDate = new DateTime(1753, 1, 1);
            // The foreign-residence check box is shown only for index 0. When it is hidden, event
            // data is cleared unless the type stored before this change is "5".
            EsterocheckBox.Visible = cmbTipoDichDichiarante.SelectedIndex == 0;
            if (!EsterocheckBox.Visible && DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE != "5")
            {
                DICH.Nucleo.SOGGETTO.DATAEVENTO = "";
                DICH.Nucleo.SOGGETTO.EVENTO = "";
                EsterodateTimePicker.Visible = false;
            }

            // The text box and the empty nucleus use NumeroFigli.Valore, while FIGLI below uses
            // NumeroFigli.Key.
            if (DICH.MATRICOLA != null) txtNumeroFigliDichiaranti.Text = DICH.MATRICOLA.NumeroFigli.Valore;

            if (cmbTipoDichDichiarante.SelectedIndex == 0)
            {
                _sTipoDichiarazione = "1";
                DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE = _sTipoDichiarazione;

                // Outside a correction, the titolare's incomes and an empty nucleus are rebuilt
                // from the matricola. In a correction the loaded nucleus is kept;
                // ImpostaNucleoPerRettifica runs in both cases.
                if (!_fRettifica)
                {
                    DICH.Nucleo.SOGGETTO.ValorizzaElencoRedditi(DICH.ID_RIGHI,
                        DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());

                    DICH.Nucleo.ImpostoNucleoVuoto(int.Parse(DICH.MATRICOLA.CodiceRilevanzaConiuge.Key.ToString()),
                        int.Parse(DICH.MATRICOLA.NumeroFigli.Valore),
                        DICH.MATRICOLA.CodiceStatoCivile.Key.ToString(), DICH.ID_RIGHI,
                        DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                }

                ImpostaNucleoPerRettifica();
                ImpostaAbilitazioniMaschera();
                DICH.Nucleo.SOGGETTO.EVENTO = "";
                // CON is 1 only for rilevanza key 1.
                if (DICH.MATRICOLA.CodiceRilevanzaConiuge.Key.ToString() == "1")
                    DICH.CON = "1";
                else
                    DICH.CON = "0";
                DICH.FIGLI = DICH.MATRICOLA.NumeroFigli.Key.ToString();
            }
            else
            {
                // For non-ordinary indexes the declaration counts no spouse and "00" children.
                if (tabPagCompDich.Contains(tabPagConiuge)) tabNucleoFamiliare.TabPages.Remove(tabPagConiuge);
                if (tabPagCompDich.Contains(tabPagFigli)) tabNucleoFamiliare.TabPages.Remove(tabPagFigli);
                DICH.CON = "0";
                DICH.FIGLI = "00";
            }

            // Types 3, 4 and 5 each start from an empty 15-slot nucleus, set their event label,
            // rebuild only the titolare's incomes and clear the shown income list.
            if (cmbTipoDichDichiarante.SelectedIndex == 1)
            {
                _sTipoDichiarazione = "3";
                DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE = _sTipoDichiarazione;
                DICH.Nucleo.NUCLEO = new BusinessEntityLayer.ANAGRAFICASOGGETTI[15];
                ImpostaAbilitazioniMaschera();
                DICH.Nucleo.SOGGETTO.EVENTO = "RINUNCIA";

                DICH.Nucleo.SOGGETTO.ValorizzaElencoRedditi(DICH.ID_RIGHI,
                    DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                lstRedditi.Items.Clear();
            }

            if (cmbTipoDichDichiarante.SelectedIndex == 3)
            {
                _sTipoDichiarazione = "4";
                DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE = _sTipoDichiarazione;
                DICH.Nucleo.NUCLEO = new BusinessEntityLayer.ANAGRAFICASOGGETTI[15];
                ImpostaAbilitazioniMaschera();
                DICH.Nucleo.SOGGETTO.EVENTO = "DECESSO";

                DICH.Nucleo.SOGGETTO.ValorizzaElencoRedditi(DICH.ID_RIGHI,
                    DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                lstRedditi.Items.Clear();
            }
            if (cmbTipoDichDichiarante.SelectedIndex == 4)
            {
                _sTipoDichiarazione = "5";
                DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE = _sTipoDichiarazione;
                DICH.Nucleo.NUCLEO = new BusinessEntityLayer.ANAGRAFICASOGGETTI[15];
                ImpostaAbilitazioniMaschera();
                DICH.Nucleo.SOGGETTO.EVENTO = "ESPATRIO";

                DICH.Nucleo.SOGGETTO.ValorizzaElencoRedditi(DICH.ID_RIGHI,
                    DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                lstRedditi.Items.Clear();
            }

            ImpostaDichiarazioneSoggetti();
        }

        /// <summary>
        /// Shows or hides the controls of the composition tab and the event panel for the current
        /// _sTipoDichiarazione, and sets the event-date limits for types 4 and 5.
        /// </summary>
        private void ImpostaAbilitazioniMaschera()
        {
            if (_sTipoDichiarazione == "1")
            {
                grbAsseveratiTitolare.Visible = true;
                lblVarianzaTitolare.Visible = true;
                cmbVariazioneRedTitolare.Visible = true;
                btnInserisciImporti.Enabled = true;

                cmbObbligoRedTitolare.Visible = true;
                lblObbligoRedTitolare.Visible = true;

                // Spouse and children controls appear only for pages currently under
                // tabPagCompDich, so the result depends on which nucleus pages are present at call
                // time.
                if (tabPagCompDich.Contains(tabPagConiuge))
                {
                    cmbObbligoRedConiuge.Visible = true;
                    lblObbligoRedConiuge.Visible = true;

                    grbAsseveratiConiuge.Visible = true;
                    lblVarianzaConiuge.Visible = true;
                    cmbVariazioneRedConiuge.Visible = true;
                }

                if (tabPagCompDich.Contains(tabPagFigli))
                {
                    lblObbligoRedFigli.Visible = true;
                    cmbObbligoRedFigli.Visible = true;

                    grbAsseveratiFigli.Visible = true;
                    lblVarianzaFigli.Visible = true;
                    cmbVariazioneRedFigli.Visible = true;
                }

                // The delegated-subject fields are cleared and hidden for types 1, 3 and 5; only
                // type 4 shows them.
                txtCFSoggDichiarante.Text = "";
                cmbTipoSoggDichiarante.SelectedIndex = 0;
                grbSoggDichiarante.Visible = false;

                if (_fRettifica && !_fInsModDichiarazine)
                {
                    btnInserisciImporti.Enabled = true;
                }
            }
            else if (_sTipoDichiarazione == "3")
            {
                grbAsseveratiTitolare.Visible = false;

                lblVarianzaTitolare.Visible = false;
                cmbVariazioneRedTitolare.Visible = false;
                btnInserisciImporti.Enabled = false;

                cmbObbligoRedTitolare.Visible = true;
                lblObbligoRedTitolare.Visible = true;

                txtCFSoggDichiarante.Text = "";
                cmbTipoSoggDichiarante.SelectedIndex = 0;
                grbSoggDichiarante.Visible = false;
            }

            else if (_sTipoDichiarazione == "4")
            {
                panInfoDich.Visible = true;

                var dtaOdierna = DateTime.Now;
                // Today's date is read back from its short date text by position, as dd/MM/yyyy.
                var anno = int.Parse(dtaOdierna.ToShortDateString().Substring(6, 4));
                var mese = int.Parse(dtaOdierna.ToShortDateString().Substring(3, 2));
                var giorno = int.Parse(dtaOdierna.ToShortDateString().Substring(0, 2));

                //La data minima a partire dalla quale è possibile dichiarare il decesso è il 01/01/2007
                dtpDataEvento.MaxDate = new DateTime(anno, mese, giorno, 23, 59, 59);
                // Death dates run from 1 January 2007 to today 23:59:59.
                dtpDataEvento.MinDate = new DateTime(2007, 1, 1);

                cmbTipoSoggDichiarante.SelectedIndex = 0;
                txtAltro.Text = "";
                grbSoggDichiarante.Visible = true;

                grbAsseveratiTitolare.Visible = false;
                lblVarianzaTitolare.Visible = false;
                cmbVariazioneRedTitolare.Visible = false;
                btnInserisciImporti.Enabled = false;

                cmbObbligoRedTitolare.Visible = true;
                lblObbligoRedTitolare.Visible = true;
            }
            else if (_sTipoDichiarazione == "5")
            {
                // DataEspatrio is the year before ANNORICHIESTAREDDITI. With Y, the final range is
                // 1 January 2009 to 31 December Y-1 23:59:59, and the value starts at 31 December
                // Y-1 00:00.
                var DataEspatrio = Convert.ToInt16(Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI) - 1;
                DICH.Nucleo.NUCLEO = new BusinessEntityLayer.ANAGRAFICASOGGETTI[15];
                _sTipoDichiarazione = "5";
                panInfoDich.Visible = true;

                var anno = int.Parse(Program.IMPOSTAZIONI.SogliaFineAnnoPrecedente.ToShortDateString().Substring(6, 4));
                var mese = int.Parse(Program.IMPOSTAZIONI.SogliaFineAnnoPrecedente.ToShortDateString().Substring(3, 2));
                int giorno =
                    int.Parse(Program.IMPOSTAZIONI.SogliaFineAnnoPrecedente.ToShortDateString().Substring(0, 2));
                // This limit from SogliaFineAnnoPrecedente is replaced by the DataEspatrio limit
                // set just after.
                dtpDataEvento.MaxDate = new DateTime(anno, mese, giorno, 23, 59, 59);
                dtpDataEvento.MinDate = new DateTime(2009, 1, 1);

                dtpDataEvento.MaxDate = new DateTime(DataEspatrio, 12, 31, 23, 59, 59);
                dtpDataEvento.Value = new DateTime(DataEspatrio, 12, 31);

                grbAsseveratiTitolare.Visible = false;
                lblVarianzaTitolare.Visible = false;
                cmbVariazioneRedTitolare.Visible = false;
                btnInserisciImporti.Enabled = false;

                cmbObbligoRedTitolare.Visible = true;
                lblObbligoRedTitolare.Visible = true;

                txtCFSoggDichiarante.Text = "";
                cmbTipoSoggDichiarante.SelectedIndex = 0;
                grbSoggDichiarante.Visible = false;
            }
        }
    }
}
