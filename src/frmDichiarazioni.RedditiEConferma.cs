/*
 * Handles the income and confirmation stage of a declaration. Income entry opens a dialog on a
 * scratch copy of the holder, spouse or selected child, copies accepted edits back to that member
 * and refreshes the income list. Changing the child combo first writes the form fields into the
 * previously shown child (tracked by iUltimoIndiceFiglioSelezionato) and then loads the new one.
 * Confirming deletes and re-saves the declaration through DICH, then either shows collected errors
 * or locks the tabs and prints. Children sit in DICH.Nucleo.NUCLEO after the spouse, so child
 * indexes shift by one when DICH.EsisteConuige() is true.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DichiarazioniReddituali
{
    public partial class frmDichiarazioni : Form
    {

        #region "Metodi"

        //Metodo per la gestione degli inserimenti/modifiche redditi
        private void btnInserisciImporti_Click(object sender, EventArgs e)
        {
            // In correction mode, opening the dialog counts as a change: the confirm button takes
            // the correction caption, and starting a new declaration stays blocked until
            // btnConfermaDati_Click re-enables it at its end.
            if (_fRettifica)
            {
                _fDichiarazioneModificata = true;
                btnConfermaDati.Text = RETTIFICA_DATI;
                btnNuovaDichiarazione.Enabled = false;
            }
            frmInsRedditi fres = new frmInsRedditi();
     
            
            // The three tab checks are independent; if none of the three tabs is selected,
            // SoggettoImporti and the caption stay unset.
            if (tabNucleoFamiliare.SelectedTab == tabPagTitolare)
            {
                fres.SoggettoImporti = "Titolare";
                fres.Text = "Redditi titolare";
               
                    
            }

            if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
            {
                fres.SoggettoImporti = "Coniuge";
                fres.Text = "Redditi coniuge";
              
            }
            if (tabNucleoFamiliare.SelectedTab == tabPagFigli)
            {
                // The child label is the selected combo text, so SelectedIndex must be 0 or more
                // or the Items lookup throws.
                fres.SoggettoImporti = cmbElencoFigli.Items[cmbElencoFigli.SelectedIndex].ToString();
                fres.Text = "Redditi figlio";
           }

            // tmpAna is a scratch copy. It first gets an income list built from the declaration's
            // row ids and self-employment flag, then the member's personal data and income values
            // are cloned into it, so a cancelled dialog leaves the member untouched.
            BusinessEntityLayer.ANAGRAFICASOGGETTI tmpAna = new BusinessEntityLayer.ANAGRAFICASOGGETTI();
            tmpAna.ValorizzaElencoRedditi(DICH.ID_RIGHI,DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
            // Componente starts as an empty instance and is replaced by the real nucleus member
            // below; if no tab matches, it stays this empty object.
            BusinessEntityLayer.ANAGRAFICASOGGETTI Componente=new BusinessEntityLayer.ANAGRAFICASOGGETTI();
            fres.DICH = DICH;
            fres.TipoRigo = DICH.MATRICOLA.TipoRigo.Key.ToString().Trim().ToUpper();
            
            if (tabNucleoFamiliare.SelectedTab == tabPagTitolare)
            {
                Componente = DICH.Nucleo.SOGGETTO;
                tmpAna.ClonaAnagrafica(Componente);
                Componente.ClonaVociRedditi(ref tmpAna.ElencoRedditi);
            }
            if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
            {
                // The spouse is read from the first slot of NUCLEO.
                Componente = DICH.Nucleo.NUCLEO[0];
                tmpAna.ClonaAnagrafica(Componente);
                Componente.ClonaVociRedditi(ref tmpAna.ElencoRedditi);
            }
            if (tabNucleoFamiliare.SelectedTab == tabPagFigli)
            {
                int intCorr=0;
                // Children follow the spouse in NUCLEO. With a spouse, combo index 1 (second
                // child) maps to NUCLEO[2]; without one, it maps to NUCLEO[1].
                if (DICH.EsisteConuige()) intCorr=1;
                Componente = DICH.Nucleo.NUCLEO[cmbElencoFigli.SelectedIndex + intCorr];
                tmpAna.ClonaAnagrafica(Componente);
                Componente.ClonaVociRedditi(ref tmpAna.ElencoRedditi);
            }

            fres.Componente=tmpAna;
            // Edits are copied back only on OK. Personal data goes from the copy to the member,
            // income values go through ClonaVociRedditi into the member's list by ref, and the
            // list view is reloaded from the member.
            if (fres.ShowDialog(this) == DialogResult.OK)
            {
                Componente.ClonaAnagrafica(tmpAna);
                tmpAna.ClonaVociRedditi(ref Componente.ElencoRedditi);
                CaricaListaRed(Componente);
            }
            
        }

        //Gestione della data di arrivo all'estero del coniuge
        private void EsterocheckBox_CheckedChanged(object sender, EventArgs e)
        {
            EsterodateTimePicker.Visible = EsterocheckBox.Checked;
            if (EsterocheckBox.Checked)
            {
                // The lower bound is the first of January of the configured estimate year;
                // ANNOPREVENTIVO must be numeric and within Int16 range or Convert throws.
                int SogliaInizioAnno = Convert.ToInt16(Program.IMPOSTAZIONI.ANNOPREVENTIVO);
                EsterodateTimePicker.MinDate = new DateTime(SogliaInizioAnno, 1, 1);
                // The submission date is read at fixed positions: day at 0–1, month at 3–4, year
                // at 6–9 (dd/MM/yyyy). Shorter or non-numeric text throws.
                int anno = int.Parse(txtdatapresentazione.Text.Substring(6,4));
                int mese = int.Parse(txtdatapresentazione.Text.Substring(3, 2));
                int giorno = int.Parse(txtdatapresentazione.Text.Substring(0, 2));
                // The bound is set to 23:59:59 so that any time on the submission day is accepted.
                EsterodateTimePicker.MaxDate = new DateTime(anno, mese, giorno, 23, 59, 59);
                // Resetting Value to MinDate after both bounds are set keeps the value inside the
                // allowed range.
                EsterodateTimePicker.Value = EsterodateTimePicker.MinDate;
            }
        }

       

        //Gestione nucleo familiare
        private bool GetRilevanzaConiugeInBaseStatoCivile(int rilevanzaconiuge)
        {
            //Metodo che viene chiamato per capire se il coniuge del dichiarante è rilevante ai fini della presente versione, in base allo stato civile corrente del dichiarante e dello stato civile del dichiarante nella matricola
            bool rit = false;

            //se il coniuge non è rilevante mi fermo
            if (rilevanzaconiuge == 0) return rit;
            


            //variazione dello stato civile al 30/09/2012
            bool fVariazioneStato = false;
            // A variation is assumed whenever the status chosen in the combo differs from the
            // registry code; this relies on combo indexes matching registry codes.
            if (cmbStatoCivileDichiarante.SelectedIndex != (int)DICH.MATRICOLA.CodiceStatoCivile.Key) fVariazioneStato = true;

            //se il coniuge in matricola è rilevante
            if (rilevanzaconiuge == 1)
            {
                // With relevance 1, the spouse can count only if the registry also marks it
                // relevant (code 1); any other code returns false at once.
                if ((int)DICH.MATRICOLA.CodiceRilevanzaConiuge.Key != 1) return false;
                // Registry code 2 with no change in the combo makes the spouse relevant
                // immediately, whatever the declaration type.
                if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key == 2 && !fVariazioneStato)
                {
                    rit = true;
                    return rit;
                }
                if (_sTipoDichiarazione == "1")
                {
                    // For type "1", a change to combo index 3 dated before
                    // SogliaInizioAnnocampagna returns true; on or after that threshold,
                    // evaluation falls through to the later blocks.
                    if (fVariazioneStato && cmbStatoCivileDichiarante.SelectedIndex == 3)
                    {
                        //se divorzio prima dell'anno della dichiarazione
                        if (dtpVariazioneStatoCivile.Value < Program.IMPOSTAZIONI.SogliaInizioAnnocampagna)
                        {
                            rit = true;
                            return rit;
                        }
                    }
                }
                //Rilevanza del coniuge
                if (_sTipoDichiarazione == "1" && (int)DICH.MATRICOLA.CodiceStatoCivile.Key == 0)
                {
                    if (fVariazioneStato)
                    {
                        // For type "1" with registry code 0, a change to index 4 or 5 dated on or
                        // after SogliaInizioAnnoPrecedente returns true.
                        if (cmbStatoCivileDichiarante.SelectedIndex == 4 || cmbStatoCivileDichiarante.SelectedIndex == 5)
                        {
                            if (dtpVariazioneStatoCivile.Value >= Program.IMPOSTAZIONI.SogliaInizioAnnoPrecedente)
                            {
                                rit = true;
                                return rit;
                            }
                        }
                    }
                }
               
                // For type "1" with registry code 2 and a change, the variation date alone decides
                // the result, and the method returns here without reaching the type 7/8 block.
                if (_sTipoDichiarazione == "1" && (int)DICH.MATRICOLA.CodiceStatoCivile.Key == 2)
                {
                    if (fVariazioneStato)
                    {
                        if (dtpVariazioneStatoCivile.Value >= Program.IMPOSTAZIONI.SogliaInizioAnnoPrecedente)
                        {
                            rit = true;
                        }
                        else
                        {
                            rit = false;
                        }
                        return rit;
                       
                    }
                }
                if (_sTipoDichiarazione == "7" || _sTipoDichiarazione == "8")
                {
                    // This test reads fVariazioneStatoCivile, not the local fVariazioneStato
                    // computed above. Registry code 2 then gives true only for a variation dated
                    // on or after SogliaInizioAnnoPrecedente.
                    if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key == 2 && fVariazioneStatoCivile)
                    {
                        if (dtpVariazioneStatoCivile.Value < Program.IMPOSTAZIONI.SogliaInizioAnnoPrecedente)
                        {
                            rit = false;
                        }
                        else
                        {
                            rit = true;
                        }
                        return rit;
                    }
                }

            }
            // Relevance 2 does not look at the registry relevance code; only the registry status,
            // the new combo status and the variation date matter.
            if (rilevanzaconiuge == 2)
            {
                if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key == 2)
                {
                    if (fVariazioneStato)
                    {
                        // Registry code 2 changed to index 4 on or after the previous-year
                        // threshold returns true before any type check.
                        if (cmbStatoCivileDichiarante.SelectedIndex == 4 && dtpVariazioneStatoCivile.Value >= Program.IMPOSTAZIONI.SogliaInizioAnnoPrecedente)
                        {
                            rit = true;
                            return rit;
                        }
                    }
                }
                if (_sTipoDichiarazione == "1" && (int)DICH.MATRICOLA.CodiceStatoCivile.Key == 0)
                {
                    if (fVariazioneStato)
                    {
                        if (cmbStatoCivileDichiarante.SelectedIndex == 4 && dtpVariazioneStatoCivile.Value >= Program.IMPOSTAZIONI.SogliaInizioAnnoPrecedente)
                        {
                            rit = true;
                            return rit;
                        }
                    }
                }
                if (_sTipoDichiarazione == "7" || _sTipoDichiarazione == "8")
                {
                    if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key == 2)
                    {
                        if (fVariazioneStato)
                        {
                            // For types 7/8, a non-4 status is decided by the date. An index-4
                            // status reaching this point has a date before the threshold (the
                            // block above returned otherwise), so rit stays false.
                            if (cmbStatoCivileDichiarante.SelectedIndex != 4)
                            {
                                if (dtpVariazioneStatoCivile.Value >= Program.IMPOSTAZIONI.SogliaInizioAnnoPrecedente)
                                {
                                    rit = true;
                                }
                                else
                                {
                                    rit = false;
                                }
                            }
                            return rit;
                        }
                    }
                }
                
            }

            // Any relevance other than 0, 1 or 2, or any case not matched above, returns false.
            return rit;
        }

       

        //GESTIONE FIGLI FISCALMENTE A CARICO
        private void cmbElencoFigli_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Does nothing unless the children tab is showing.
                if (tabNucleoFamiliare.SelectedTab == tabPagFigli)
                {
                    if (_fRettifica)
                    {
                        btnInserisciImporti.Text = "Modifica ";
                        btnInserisciImporti.Text += "importi redditi " + cmbElencoFigli.Text.ToUpper();
                    }
                    else
                    {
                        btnInserisciImporti.Text = "Inserisci ";
                        btnInserisciImporti.Text += "importi redditi " + cmbElencoFigli.Text.ToUpper();
                    }
                    // Step one: the form fields are saved into the previously shown child, with a
                    // +1 offset when there is a spouse. This must happen before the fields are
                    // overwritten by the new selection, or edits to that child would be lost.
                    int iCorr = iUltimoIndiceFiglioSelezionato;
                    if (DICH.EsisteConuige()) iCorr++;
                    BusinessEntityLayer.ANAGRAFICASOGGETTI tmpAna = DICH.Nucleo.CercaFiglioByIndex(iCorr);
                    if (tmpAna != null)
                    {
                        tmpAna.CODICEFISCALE = txtCodiceFiscaleFiglio.Text;
                        tmpAna.CF_RIENTRATO = txtcfRientratoFigli.Text;
                        // When the returned tax code differs from the entered one, a variation
                        // type is required. Combo index 0 means none, and index n is stored as n-1
                        // (index 2 is saved as "1"). Without a selection the method returns early,
                        // so the new child is not loaded and the last-index marker still points at
                        // the old child.
                        if (tmpAna.CF_RIENTRATO!=tmpAna.CODICEFISCALE)
                        {
                            if (cmbVarCFFigli.SelectedIndex > 0)
                                tmpAna.TIPOVARCF = (cmbVarCFFigli.SelectedIndex-1).ToString();
                            else
                            {
                                MessageBox.Show("Selezionare la tipologia di variazione del codice fiscale nella pagina del coniuge","Attenzione",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        tmpAna.VARIAZIONERED = cmbVariazioneRedFigli.SelectedIndex.ToString();
                        tmpAna.COGNOME = txtCognomeFiglio.Text;
                        tmpAna.NOME = txtNomeFiglio.Text;

                        // The birth date is rebuilt as the day/month label plus the selected year
                        // only when a tax code is present; the year combo must then have a
                        // selected item.
                        if (tmpAna.CODICEFISCALE != "")
                            tmpAna.DATANASCITA = lblDataNascitaFiglio.Text + cmbAnnoNascitaFiglio.SelectedItem.ToString();
                        tmpAna.SESSO = lblSessoFiglio.Text;
                        tmpAna.OBBLIGORED = cmbObbligoRedFigli.SelectedIndex.ToString();
                        if (rdbFigliAsseverati.Checked)
                            tmpAna.DOCUMENTATO = "1";
                        else
                            tmpAna.DOCUMENTATO = "0";
                        
                    }
                    // Step two: the newly selected child is loaded using the same spouse offset.
                    iCorr = 0;
                    if (DICH.EsisteConuige()) iCorr++;
                   
                    // Clearing the year combo and resetting the placeholders stops the previous
                    // child's values from remaining when the new child has no tax code.
                    cmbAnnoNascitaFiglio.Items.Clear();
                    lblDataNascitaFiglio.Text = "__/__/";
                    lblSessoFiglio.Text = "__";
                    BusinessEntityLayer.ANAGRAFICASOGGETTI tmpFig = DICH.Nucleo.CercaFiglioByIndex(iCorr + cmbElencoFigli.SelectedIndex);

                    txtCodiceFiscaleFiglio.Text = tmpFig.CODICEFISCALE;
                    txtcfRientratoFigli.Text = tmpFig.CF_RIENTRATO;
                    
                    // This reverses the storage mapping: a stored "1" selects index 2. A null or
                    // non-numeric value falls back to index 0. When the two codes match, the combo
                    // keeps its previous selection.
                    if (tmpFig.CODICEFISCALE != tmpFig.CF_RIENTRATO)
                    {
                        try
                        {
                            cmbVarCFFigli.SelectedIndex = int.Parse(tmpFig.TIPOVARCF) + 1;
                        }
                        catch
                        {
                            cmbVarCFFigli.SelectedIndex = 0;
                        }
                    }

                    txtCognomeFiglio.Text = tmpFig.COGNOME;
                    txtNomeFiglio.Text = tmpFig.NOME;
                    if (tmpFig.CODICEFISCALE != null && tmpFig.CODICEFISCALE.Trim().Length > 0)
                    {
                       
                        string DataCalcolata = string.Empty;
                        string SessoCalcolato = string.Empty;
                        // A stored birth date longer than nine characters fills the year combo and
                        // labels. Otherwise, date and sex are derived from the returned tax code.
                        if (tmpFig.DATANASCITA.Trim().Length > 9)
                        {
                            impostaDataAnnoCombo(tmpFig.DATANASCITA, tmpFig.CODICEFISCALE,cmbAnnoNascitaFiglio,lblDataNascitaFiglio,lblSessoFiglio);
                        }
                        else
                        {
                            Funzioni.GetDataNascitaSessoDaCodiceFiscale(tmpFig.CF_RIENTRATO, ref DataCalcolata, ref SessoCalcolato);
                            lblDataNascitaFiglio.Text = DataCalcolata;
                            lblSessoFiglio.Text = SessoCalcolato;
                        }
                    }
                    rdbFigliAsseverati.Checked = (tmpFig.DOCUMENTATO=="1");
                    rdbFigliNonAsseverati.Checked = !rdbFigliAsseverati.Checked;
                    CaricaListaRed(tmpFig);
                    // The index is recorded only after a successful load, so the next selection
                    // change writes back into this child.
                    iUltimoIndiceFiglioSelezionato = cmbElencoFigli.SelectedIndex;
                    // Both values are stored as combo index strings, so they must parse as ints
                    // within the combo's range or the catch below reports the exception.
                    cmbObbligoRedFigli.SelectedIndex = int.Parse(tmpFig.OBBLIGORED.ToString());
                    cmbVariazioneRedFigli.SelectedIndex = int.Parse(tmpFig.VARIAZIONERED.ToString());

                }
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when one exists, otherwise the exception's
                // own message.
                MessageBox.Show(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
	}

        //CARICAMENTO ELENCO IMPORTI
        private void CaricaListaRed(BusinessEntityLayer.ANAGRAFICASOGGETTI Soggetto)
        {
            //carica l'elenco dei redditi per il componente
            lstRedditi.Items.Clear();
            int i = 0;
            foreach (BusinessEntityLayer.TIPOREDDITO tr in Soggetto.ElencoRedditi)
            {
                // Only income types whose first IMPORTIRED entry is set are listed. The columns
                // are row id, the total formatted with "n" (group separators, two decimals in the
                // current culture) and the description.
                if (tr.IMPORTIRED[0]!= null)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = tr.IDRIGO;
                    item.SubItems.Add(string.Format("{0:n}", tr.CalcolaTotaleReddito(false)));
                    item.SubItems.Add(tr.DESCRIZIONE);
                    lstRedditi.Items.Add(item);
                }
                i++;
            }
        }

        //CONTROLLO CORRETTEZZA EMAIL E PEC
        private bool ControllaMail(string text,bool pec)
        {
            //controllo sul formato della mail
            string strRegex = @"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";
            // The local part must start and end with a letter or digit. Each domain label needs at
            // least two characters, starting and ending with a letter or digit and followed by a
            // dot. The final suffix must be 2–9 letters, so a one-letter domain label fails.
            Regex re = new Regex(strRegex);
            if (re.IsMatch(text))
            {
                return true;
            }
            else
            {
                // The pec flag changes only the message wording; a mismatch returns false either
                // way.
                if (pec)
                {
                    MessageBox.Show(this, "Formato indirizzo PEC (" + text + ") non valido.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    MessageBox.Show(this, "Formato indirizzo email (" + text + ") non valido.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
        }

        private void CaricaDescrizioniVociTipiRigo()
        {
          
        }

        //Ridimensionamento delle colonne della lista
        private void ResizeListe()
        {
           
            // The description column takes whatever client width the first two columns leave; the
            // list needs at least three columns.
            lstRedditi.Columns[2].Width = lstRedditi.ClientSize.Width - (lstRedditi.Columns[0].Width + lstRedditi.Columns[1].Width);
            
        }

        //Controllo se obj contiene valori numerici
        private bool ControllaNumeri(object obj, string Campo)
        {
            //funzione che controlla se obj contiene valori numerici
            if (((TextBox)obj).Text.Trim() != "")
            {
                try
                {
                    // Only whole numbers in long range pass: "12.5", "12a" or an overflowing value
                    // all trigger the warning.
                    long expression = long.Parse(((TextBox)obj).Text);
                }
                catch
                {
                    MessageBox.Show(this, "ATTENZIONE! Valore non valido per il campo " + Campo, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }
        private void btnConfermaDati_Click(object sender, EventArgs e)
        {

            // Index 0 is treated as no valid status; the form switches to the declaration-type tab
            // and stops.
            if (this.cmbStatoCivileDichiarante.SelectedIndex == 0)
            {
                MessageBox.Show("Lo stato civile del dichiarazione non è valido. ", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabDichiarazione.SelectedTab = tabPagTipoDich;
                Application.DoEvents();
                return;
            }
            DICH.DATAACQUISIZIONE.Key = DateTime.Now;
            // Work-state transitions: N becomes A, T becomes M, R becomes S; any other value is
            // kept.
            if (DICH.FLAGSTATOLAVORAZIONE == "N")
                DICH.FLAGSTATOLAVORAZIONE = "A";
            if (DICH.FLAGSTATOLAVORAZIONE == "T")
                DICH.FLAGSTATOLAVORAZIONE = "M";
            if (DICH.FLAGSTATOLAVORAZIONE == "R")
                DICH.FLAGSTATOLAVORAZIONE = "S";
            int iReturn;
            if (_fRettifica && DICH.FLAGSTATOLAVORAZIONE == "T")
            {
                if (MessageBox.Show(this, "Confermando il programma automaticamente segnerà questa dichiarazione come rettificata. Continuare?", "ATTENZIONE!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // CancellaDichiarazione returns 0 on success, while 1, 2 and 3 identify the
                // failing stage (declaration, subjects, subjects' amounts). Any positive value
                // stops before saving.
                iReturn = DICH.CancellaDichiarazione();
                switch (iReturn)
                {
                    case 1: MessageBox.Show("Errore durante la modifica dei dati della dichiarazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop); break;
                    case 2: MessageBox.Show("Errore durante la modifica dei dati dei soggetti della dichiarazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop); break;
                    case 3: MessageBox.Show("Errore durante la modifica dei dati degli importi dei soggetti della dichiarazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop); break;
                }
                if (iReturn > 0) return;
                DICH.SalvaDichiarazione("I");
            }
            else
            {
                // For type "1" with the spouse's waiver checked, the user must confirm before the
                // existing data is deleted.
                if (chkConiugeDichiarato.Checked && _sTipoDichiarazione == "1")
                    if (MessageBox.Show("Il coniuge ha presentato dichiarazione di Rinuncia. Continuare con l'acquisizione della dichiarazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }


                iReturn = DICH.CancellaDichiarazione();
                switch (iReturn)
                {
                    case 1: MessageBox.Show("Errore durante la modifica dei dati della dichiarazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop); break;
                    case 2: MessageBox.Show("Errore durante la modifica dei dati dei soggetti della dichiarazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop); break;
                    case 3: MessageBox.Show("Errore durante la modifica dei dati degli importi dei soggetti della dichiarazione.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop); break;
                }
                if (iReturn > 0) return;
                // SalvaDichiarazione("I") returning more than 0 means the insert failed, and the
                // confirmation stops here.
                if (DICH.SalvaDichiarazione("I") > 0)
                {
                    MessageBox.Show(this, "Si è verificato un errore in fase di inserimento della dichiarazione. I dati non verranno salvati.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }


            }

            // If the global error list has entries, they are shown through CaricaErroriAvvisi and
            // the form stays editable. Otherwise the first three tabs and all controls are locked
            // and the print runs.
            if (Program.Global_ListaErrori.Count > 0)
            {
                CaricaErroriAvvisi(true, _hListaErrori);
            }
            else
            {
                tabDichiarazione.TabPages[0].Enabled = false;
                tabDichiarazione.TabPages[1].Enabled = false;
                tabDichiarazione.TabPages[2].Enabled = false;
                Funzioni.DisabilitaControlli(tabDichiarazione);
                if (_fRettifica)
                {
                    MessageBox.Show(this, "Rettifica dichiarazione andata a buon fine", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MessageBox.Show(this, "Inserimento dichiarazione andato a buon fine", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After the first successful insert, the form and DICH switch to correction
                    // mode, so a later confirmation is handled as a correction.
                    _fRettifica = true;
                    DICH.Rettifica = _fRettifica;
                }
                Application.DoEvents();
                Stampa();
            }
            // These resets run whether or not errors were found.
            _fInsModDichiarazine = false;
            ImpostaPulsantiMaschera();
            btnNuovaDichiarazione.Enabled = true;
        }
        #region Stampa & Aperture/Chiusura form
        //STAMPA
        void Stampa()
        {
            // Centres the progress panel in its parent using integer division.
            panPreparazioneStampa.Left = (panPreparazioneStampa.Parent.Width) / 2 - panPreparazioneStampa.Width / 2;
            panPreparazioneStampa.Top = (panPreparazioneStampa.Parent.Height) / 2 - panPreparazioneStampa.Height / 2;
            panPreparazioneStampa.Visible = true;
            // Any exception from report creation is caught without a message; the finally block
            // hides the panel in every case.
            try
            {
                switch (_sTipoDichiarazione)
                {

                    case "3":
                        Report.StampaRinuncia2013 srinunciacup = new Report.StampaRinuncia2013();
                        srinunciacup.fornitore = Program.FORNITORE;
                        srinunciacup.TipoUtente = "D";
                        break;
                    case "4":
                        Report.StampaDecesso2013 sdeccup = new Report.StampaDecesso2013();
                        sdeccup.fornitore = Program.FORNITORE;
                        sdeccup.TipoUtente = "D";
                        break;
                    case "5":
                        Report.StampaEspatrio2013 sexpatrio = new Report.StampaEspatrio2013();
                        sexpatrio.fornitore = Program.FORNITORE;
                        sexpatrio.TipoUtente = "D";
                        break;
                    // Types 1, 7 and 8 build the full PDF report with the supplier's name, legal
                    // representative and office code, then call CreaStampa.
                    case "1":
                    case "7":
                    case "8":
                        Report.StampaCompletaPdf stamca = new Report.StampaCompletaPdf();
                        stamca.DenominazioneCAF = Program.FORNITORE.DENOMINAZIONE;
                        stamca.CognomeLPR = Program.FORNITORE.COGNOME;
                        stamca.NomeLPR = Program.FORNITORE.NOME;
                        stamca.UtentePerif = Program.FORNITORE.CODICEUFFICIOFORNITORE;
                        stamca.Modello = "MOD. CERT. RED/ ";
                        stamca.CreaStampa();
                        break;
                }
            }
            catch
            {

            }
            finally
            {
                panPreparazioneStampa.Visible = false;
            }
        }
        private void btnNuovaDichiarazione_Click(object sender, EventArgs e)
        {
            // The form is hidden and closed, and then the acquisition entry of the main MDI form
            // is triggered to open a fresh one.
            this.Hide();
            this.Close();
            Program.Global_MainMdiForm.acquisizioneToolStripMenuItem_Click(null, null);
       
         
        } 
        #endregion
        #endregion
        //GESTIONE RINUNCIA CONIUGE
        private void chkConiugeDichiarato_CheckedChanged(object sender, EventArgs e)
        {
            // The spouse is looked up by component code "C"; the code below requires that one
            // exists.
            BusinessEntityLayer.ANAGRAFICASOGGETTI Conige = DICH.Nucleo.CercaComponente("C");
            Conige.ESCLUSODICHIARAZIONE = chkConiugeDichiarato.Checked;
            lblVarianzaConiuge.Visible = !Conige.ESCLUSODICHIARAZIONE;
            cmbVariazioneRedConiuge.Visible = !Conige.ESCLUSODICHIARAZIONE;
            grbAsseveratiConiuge.Visible = !Conige.ESCLUSODICHIARAZIONE;
            // Excluding the spouse rebuilds its income list from scratch, sets CON to "2" and the
            // spouse's type to "3", and refreshes the list. Including it sets CON to "1" and
            // copies the holder's declaration type.
            if (Conige.ESCLUSODICHIARAZIONE)
            {
                Conige.ElencoRedditi = null;
                Conige.ValorizzaElencoRedditi(DICH.ID_RIGHI, DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                DICH.CON = "2";
                Conige.TIPODICHIARAZIONE = "3";
                CaricaListaRed(Conige);
            }
            else
            {
                DICH.CON = "1";
                Conige.TIPODICHIARAZIONE = DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE;
            }
            // The income button stays disabled while the spouse is excluded.
            btnInserisciImporti.Enabled = !chkConiugeDichiarato.Checked;
        }
    }
}
