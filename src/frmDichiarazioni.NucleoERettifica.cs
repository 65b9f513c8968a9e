/*
 * Manages the household tabs (titolare, coniuge, figli) and the modify, rectify, cancel and annul
 * actions of the declaration form, keeping the shared DICH model in step with the controls. When
 * the user changes household tab, the page being left is written back into its ANAGRAFICASOGGETTI
 * record before the subject of the new page is loaded, so edits carry over between pages. The
 * flags _fRettifica and _fInsModDichiarazine, set by the modify button, choose the button captions
 * and which fields AbilitaCampiModificaRettifica unlocks. Children are looked up with an offset of
 * one when a spouse exists, because the spouse is read from NUCLEO[0]. ImpostaPulsantiMaschera
 * rebuilds the button states from FLAGANNULLATA and FLAGSTATOLAVORAZIONE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DichiarazioniReddituali.BusinessEntityLayer;

using System.Data.SqlServerCe;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Reporting.WinForms;

namespace DichiarazioniReddituali
{
    public    partial class frmDichiarazioni : Form
    {
       
        
        
        #region Eventi

        #region principale
        private void   tabNucleoFamiliare_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Parte normale dell' evento
            // When the blocking flag is set, the handler exits before it touches any caption or
            // copies any field back into the model.
            if (_fBloccaIndexChangedTabNucleoFamiliare)
                return;

            // The caption is reset to its verb on each change, and the branches below append the
            // subject. For example, "Modifica " plus "importi redditi coniuge".
            if ( _fRettifica)			
				btnInserisciImporti.Text = "Modifica ";
			else			
				btnInserisciImporti.Text = "Inserisci ";
            // In insert/modify mode the amounts button is enabled for declaration type "1".
            // Nothing here disables it for other types, so it keeps its earlier state.
            if (_fInsModDichiarazine)
            {
                if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1")            {
						btnInserisciImporti.Enabled = true;
					}
                chkConiugeDichiarato.Enabled = true;

			}			
			// A spouse marked as declared separately takes no income entry, so the button is
			// disabled on the spouse page even if the step above enabled it.
			if (tabNucleoFamiliare.SelectedTab == tabPagConiuge && chkConiugeDichiarato.Checked == true)
				btnInserisciImporti.Enabled = false;

            // _Soggetto is used twice. First it holds the record of the page being left so that
            // page can be saved. Then it is reassigned to the subject of the page now selected,
            // which is what CaricaListaRed receives.
            ANAGRAFICASOGGETTI _Soggetto = null;
            // Saves the child page being left. UltimoTabSelezionato still refers to the previous
            // page at this point, because it is only updated in the load part further down.
            if (UltimoTabSelezionato == tabPagFigli)
            {
                int contatore = 0;
                if (DICH.EsisteConuige())
                {
                    contatore = 1;
                }
                // With a spouse, the lookup index is the combo index plus one. For example, the
                // second child (SelectedIndex 1) is looked up with 2.
                _Soggetto = DICH.Nucleo.CercaFiglioByIndex(cmbElencoFigli.SelectedIndex + contatore);

                if (_Soggetto != null)
                {
                    _Soggetto.NOME = txtNomeFiglio .Text;
                    _Soggetto.COGNOME = txtCognomeFiglio.Text;
                    // Each member record takes the titolare's MATRICOLA.
                    _Soggetto.MATRICOLA = DICH.Nucleo.SOGGETTO.MATRICOLA;

					
					#region data nascita
                    // The birth date is rebuilt by joining the day/month label text with the
                    // chosen year. The step is skipped when the year combo has no items.
                    if (cmbAnnoNascitaFiglio.Items.Count > 0)
                        _Soggetto.DATANASCITA = lblDataNascitaFiglio.Text + cmbAnnoNascitaFiglio.SelectedItem.ToString();
					#endregion

                    _Soggetto.SESSO = lblSessoFiglio.Text;
                    _Soggetto.CODICEFISCALE = txtCodiceFiscaleFiglio.Text;
					
					// lo metto cmq
                    _Soggetto.CF_RIENTRATO = txtcfRientratoFigli.Text;

                    // OBBLIGORED stores the combo index as text, so its meaning depends on the
                    // order of the combo items.
                    if (cmbObbligoRedFigli.SelectedIndex >= 0)
						_Soggetto.OBBLIGORED = cmbObbligoRedFigli.SelectedIndex.ToString();
					
					// When the stated code differs from the code in possession, a variation type
					// is required. Combo index 0 counts as no choice, and the stored value is the
					// index minus one, so index 2 is saved as "1". Without a choice the handler
					// returns here and skips both the rest of the save and the load of the new
					// page.
					if (_Soggetto.CODICEFISCALE != _Soggetto.CF_RIENTRATO )
					{
						if (cmbVarCFFigli.SelectedIndex > 0)
							_Soggetto.TIPOVARCF = (cmbVarCFFigli.SelectedIndex-1).ToString();	
						else
						{
							MessageBox.Show("Selezionare la tipologia di variazione del codice fiscale nella pagina dei figli", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					else 
						_Soggetto.TIPOVARCF = "0";
					
					// lo metto cmq
                    if (rdbFigliAsseverati.Checked == true)
                        _Soggetto.DOCUMENTATO = "1";
                    else
                        _Soggetto.DOCUMENTATO = "0";
                    _Soggetto.VARIAZIONERED = cmbVariazioneRedFigli.SelectedIndex.ToString();
                }
            }


			// Saves the spouse page being left, but only when a spouse exists.
			if (UltimoTabSelezionato == tabPagConiuge && DICH.EsisteConuige())
			{
                _Soggetto = DICH.Nucleo.NUCLEO[0];

                _Soggetto.COGNOME = txtCognomeConiuge.Text;
                _Soggetto.NOME = txtNomeConiuge.Text;
                _Soggetto.MATRICOLA = DICH.Nucleo.SOGGETTO.MATRICOLA;
                _Soggetto.SESSO = lblSessoConiuge.Text;

				#region data nascita
                if (cmbAnnoNascitaConiuge.Items.Count > 0)
                    _Soggetto.DATANASCITA = lblDataNascitaConiuge.Text + cmbAnnoNascitaConiuge.SelectedItem.ToString();
                #endregion

                _Soggetto.CODICEFISCALE = txtCodiceFiscaleConiuge.Text;
                // lo metto cmq
                _Soggetto.CF_RIENTRATO = txtcfRientratoConiuge.Text;
                _Soggetto.VARIAZIONERED = cmbVariazioneRedConiuge.SelectedIndex.ToString();
                if (cmbObbligoRedConiuge.SelectedIndex >= 0) 
                    _Soggetto.OBBLIGORED = cmbObbligoRedConiuge.SelectedIndex.ToString();


				// A TIPOVARCF of "3" is left untouched. The variation check is skipped for that
				// value, so the spouse combo cannot overwrite it.
				if (_Soggetto.TIPOVARCF != "3")
				{
                    if (_Soggetto.CODICEFISCALE != _Soggetto.CF_RIENTRATO)
					{
                        if (cmbVarCFConiuge.SelectedIndex > 0)
							_Soggetto.TIPOVARCF = (cmbVarCFConiuge.SelectedIndex-1).ToString();
						else
						{
                            MessageBox.Show("Selezionare la tipologia di variazione del codice fiscale nella pagina del coniuge", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					else
                        _Soggetto.TIPOVARCF = "0";
				}
				if(rdbConiugeAsseverati.Checked==true)
                    _Soggetto.DOCUMENTATO="1";
				else
                    _Soggetto.DOCUMENTATO = "0";
			}			


			// This check reads UltimoTabDichSelezionato, not UltimoTabSelezionato. For the
			// titolare, only the income-variation and documented flags are written back.
			if (UltimoTabDichSelezionato == tabPagTitolare)
			{

                _Soggetto = DICH.Nucleo.SOGGETTO;
				// lo metto cmq
                _Soggetto.VARIAZIONERED = cmbVariazioneRedTitolare.SelectedIndex.ToString();
				if(rdbTitolareAsseverati.Checked==true)
                    _Soggetto.DOCUMENTATO = "1";
				else
                    _Soggetto.DOCUMENTATO = "0";				
			}

			// Load part: the newly selected page is recorded as the last one, so the next tab
			// change saves it.
			if (tabNucleoFamiliare.SelectedTab == tabPagTitolare)			
			{
				btnInserisciImporti.Text += "importi redditi titolare";

                _Soggetto = DICH.Nucleo.SOGGETTO;
                UltimoTabSelezionato = tabPagTitolare;
                // _fTabTitolareNonModificabile overrides any earlier enabling of the amounts
                // button.
                if (_fTabTitolareNonModificabile)
                    btnInserisciImporti.Enabled = false;
            }

			if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)			
			{
				btnInserisciImporti.Text += "importi redditi coniuge";
				UltimoTabSelezionato = tabPagConiuge;
                // If NUCLEO[0] cannot be read, the exception message is captured and dropped.
                // _Soggetto then keeps whatever the save part assigned.
                try
                {
                    _Soggetto = DICH.Nucleo.NUCLEO[0];
                }
                catch (Exception ex)
                {
                    string ErrorMessage = ex.Message;
                }
            }

			if (tabNucleoFamiliare.SelectedTab == tabPagFigli)			
			{
				btnInserisciImporti.Text += "importi redditi " + cmbElencoFigli.Text.ToUpper();
				UltimoTabSelezionato = tabPagFigli;
				int contatore =0;
                if (DICH.EsisteConuige())
                {
                    contatore = 1;
                }
                _Soggetto = DICH.Nucleo.CercaFiglioByIndex(cmbElencoFigli.SelectedIndex+contatore);
			}

            // CaricaListaRed receives the subject of the page now shown, which can be null for a
            // missing child. Exceptions are caught here, so the tab change still completes.
            try
            {
                CaricaListaRed(_Soggetto);
            }
            catch (Exception ex)
            {
                string ErrorMessage = ex.Message;
            }

            #endregion
        }

        /// <summary>
        /// Each edit derives the child's birth date and sex labels from the fiscal code through the
        /// shared helper. The helper is passed "F", the same letter used as TIPOSOGGETTO for
        /// children.
        /// </summary>
        private void txtCodiceFiscaleFiglio_TextChanged(object sender, EventArgs e)
        {

            Funzioni.GetDataNascitaSessoDaCodiceFiscale(txtCodiceFiscaleFiglio.Text, lblDataNascitaFiglio, cmbAnnoNascitaFiglio, lblSessoFiglio, "F");

        }

        /// <summary>
        /// Copies the spouse code into the "in possession" field as it is typed. The two fields
        /// therefore match, and the leave handler hides the variation combo unless the second field
        /// is edited afterwards.
        /// </summary>
        private void txtCodiceFiscaleConiuge_TextChanged(object sender, EventArgs e)
        {
            txtcfRientratoConiuge.Text = txtCodiceFiscaleConiuge.Text;
        }
        #endregion

        #region Funzioni
        /// <summary>
        /// Prepares the household tabs for rectification. Both member pages are removed first and
        /// added back only when a spouse or children are present. When FlagLavoroAutonomo has key
        /// "2", only the titolare page remains. For declaration types 3, 4 and 5 the titolare page
        /// shows the obligation combo, hides the documented group and the variation and Estero
        /// controls, and no member page is added.
        /// </summary>
        private void ImpostaNucleoPerRettifica()
		{
            tabNucleoFamiliare.TabPages.Remove(tabPagConiuge);
            tabNucleoFamiliare.TabPages.Remove(tabPagFigli);

            if (DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2")
                return;

            // For these types the method returns before checking the nucleus, so no spouse or
            // child page is added back.
            if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "5" 
                || DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "3"
                || DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "4")
            {
                grbAsseveratiTitolare.Visible = false;
                cmbObbligoRedTitolare.Visible = true;
                lblObbligoRedTitolare.Visible = true;

				///togli discordanza/////
                lblVarianzaTitolare.Visible = false;
                cmbVariazioneRedTitolare.Visible = false;
                EsterocheckBox.Visible = false;
                return;
            }

            if (DICH.Nucleo.NUCLEO[0] != null)
            {
                if (DICH.EsisteConuige())
                {
                    // The page added is the kept instance tabPagIstanzaAPaginaConiuge; the TabPage
                    // created on this line is replaced at once.
                    tabPagConiuge = new TabPage();
                    tabPagConiuge = tabPagIstanzaAPaginaConiuge;

                    tabNucleoFamiliare.TabPages.Add(tabPagConiuge);

                    // A spouse with declaration type "3" is ticked as declared and flagged as
                    // excluded from this declaration.
                    if (DICH.Nucleo.NUCLEO[0].TIPODICHIARAZIONE == "3")
                    {
                        chkConiugeDichiarato.Checked = true;
                        DICH.Nucleo.NUCLEO[0].ESCLUSODICHIARAZIONE = true;

                    }
                }
                // A first child can be at NUCLEO[0] when there is no spouse, or at NUCLEO[1] after
                // a spouse, so both slots are checked for type "F".
                if ((DICH.Nucleo.NUCLEO[0] != null && DICH.Nucleo.NUCLEO[0].TIPOSOGGETTO == "F" )||
                    (DICH.Nucleo.NUCLEO[1] != null && DICH.Nucleo.NUCLEO[1].TIPOSOGGETTO == "F" )
                    )
                {
                    tabPagFigli = new TabPage();
                    tabPagFigli = tabPagIstanzaAPaginaFigli;

                    tabNucleoFamiliare.TabPages.Add(tabPagFigli);
                    int contatoreFigli = 0;
                    cmbElencoFigli.Items.Clear();
                    // Counts the members that are neither "T" nor "C", stopping at the first null
                    // slot. For example, a spouse plus two children gives 2, and the combo lists
                    // "1° Figlio" and "2° Figlio".
                    foreach (ANAGRAFICASOGGETTI _item in DICH.Nucleo.NUCLEO)
                    {
                        if (_item == null)                        
                            break;
                        
                        if (_item.TIPOSOGGETTO != "T" && _item.TIPOSOGGETTO != "C")
                            contatoreFigli++;
                    }
                    for (int _key = 0; _key < contatoreFigli; _key++)
                    {
                        cmbElencoFigli.Items.Add(Convert.ToString(_key + 1) + "° Figlio");
                    }
                    // The first child is selected by default.
                    cmbElencoFigli.SelectedIndex = 0;
                }
            } 			
		}

		/// <summary>
		/// Copies _sTipoDichiarazione to the titolare and then to each nucleus member, stopping at
		/// the first null entry. Nothing changes when SOGGETTO is null.
		/// </summary>
		private void ImpostaDichiarazioneSoggetti()
		{
            if (DICH.Nucleo.SOGGETTO != null)
            {
                DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE = _sTipoDichiarazione;
                if (DICH.Nucleo.NUCLEO.Count() > 0)
                {
                    foreach (ANAGRAFICASOGGETTI _item in DICH.Nucleo.NUCLEO)
                    {
                        if (_item == null)                        
                            return;
						
                        _item.TIPODICHIARAZIONE = _sTipoDichiarazione;
                    }
                }
            }
	}

	
		#endregion

        #region 09 closed Form (chiude form)
        /// <summary>
        /// Re-enables the main window's menu, then disposes the form.
        /// </summary>
        private void frmDichiarazioni_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.Global_MainMdiForm.AbilitaMenu();
            Dispose(true);
        }


        #endregion        

        #region 19 click buttonCancellaDichiarazione (cancella dichiarazione)

        /// <summary>
        /// Deletion runs only after the user confirms with OK. On success the form hides and
        /// closes, and the main window reopens the acquisition screen by calling its menu handler
        /// with null arguments.
        /// </summary>
        private void btnCancellaDichiarazione_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, 
                "Si è sicuri di voler eliminare la dichiarazione relativa al soggetto: " + DICH.Nucleo.SOGGETTO.CODICEFISCALE + " ?", 
                "INFO!", 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (CancellaDichiarazione())
                {
                    MessageBox.Show("Dichiarazione cancellata con successo", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Hide();
                    Close();
                    Program.Global_MainMdiForm.acquisizioneToolStripMenuItem_Click(null, null);
                }
            }
        }

        #endregion

        #region 20 click btnAnnullaDichiarazione (annulla dichiarazione)
        private void btnAnnullaDichiarazione_Click(object sender, EventArgs e)
        {
            if (cmbTipoAnnullamento.SelectedIndex < 0)
            {					
				// Choosing a cancellation type is required. Without one, message F007 is shown and
				// nothing is updated.
				MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F007"].ToString(), "ATETNZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (MessageBox.Show(this,Program.ErroriEsiti.ListaEsiti["F008"].ToString(),"ATTENZIONE!",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)
                ==DialogResult.OK)
            {
                // The type sent is the 1-based position, so combo index 0 becomes "1". A result
                // greater than zero means at least one row was marked.
                if (AnnullaDichiarazione(Convert.ToString(cmbTipoAnnullamento.SelectedIndex + 1)) > 0)
                {
                    MessageBox.Show("Dichiarazione annullata correttamente", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// The local flag is set to match the database, so ImpostaPulsantiMaschera
					// takes its annulled branch. Both tab controls are then disabled.
					DICH.FLAGANNULLATA = "S";
                    ImpostaPulsantiMaschera();

					Funzioni.DisabilitaControlli(tabDichiarazione);
					Funzioni.DisabilitaControlli(tabNucleoFamiliare);
					

					lblFase.Text = "DICHIARAZIONE ANNULLATA";
                }
            }
        }
        #endregion

        #region 21 click buttonModificaDichiarazione (attiva la modifica dichiarazione)

        /// <summary>
        /// Toggles editing. While the caption contains "Annulla", editing is abandoned: DICH is
        /// replaced with a new Dichiarazione and CheckMatricola runs again from the first tab.
        /// Otherwise, state "A" enters modify mode with _fInsModDichiarazine set to true, and any
        /// other state enters rectification only. Both paths set _fRettifica and copy it to
        /// DICH.Rettifica before fields are unlocked.
        /// </summary>
        private void btnModificaDichiarazione_Click(object sender, EventArgs e)
        {
			if (btnModificaDichiarazione.Text.Contains("Annulla"))
			{
				//completo la modifica quindi irequisiti di controllo ancora non sono soddisfatti e devo riabilitare
				//il calcolo
				btnInserisciImporti.Enabled = false;
				DICH = new Dichiarazione();
				tabDichiarazione.SelectedIndex = 0;
				CheckMatricola();
				// DoEvents lets pending UI messages run before returning.
				Application.DoEvents();
				return;
			}
            btnOggi.Enabled = true;//provvedimento acquisizione

            if (DICH.FLAGSTATOLAVORAZIONE == "A")
            {
                btnModificaDichiarazione.Text = "Annulla modifica";
                _fInsModDichiarazine = true;
                _fRettifica = true;
                DICH.Rettifica = _fRettifica;

            }
            else
            {
                btnModificaDichiarazione.Text = "Annulla rettifica";
                _fInsModDichiarazine = false;
                _fRettifica = true;
                DICH.Rettifica = _fRettifica;
            }						

            tabDichiarazione.TabPages[0].Enabled = true;
            tabDichiarazione.TabPages[1].Enabled = true;
            tabDichiarazione.TabPages[2].Enabled = true;

            // The declarant's variation-type controls are shown only when a stored variation other
            // than "0" exists.
            if (DICH.Nucleo.SOGGETTO.TIPOVARCF == "0")
            {
                cmbTipoVarCf.Visible = false;
                lblTipoVarCf.Visible = false;

            }
            else
            {
                cmbTipoVarCf.Visible = true;
                lblTipoVarCf.Visible = true;
            }

            dtpVariazioneStatoCivile.Enabled = true;
            // The date picker is enabled here but kept hidden.
            dtpVariazioneStatoCivile.Visible = false;
            cmbStatoCivileDichiarante.Enabled = true ;
            cmbTipoDichDichiarante.Enabled = true;

            AbilitaCampiModificaRettifica();

            btnConfermaDati.Enabled = true;

            // _fRettifica is true on both paths above, so the fiscal-code boxes are always enabled
            // at this point.
            if (_fRettifica)
            {
                txtCodiceFiscaleFiglio.Enabled = true;
                txtcfRientratoFigli.Enabled = true;
                txtCodiceFiscaleConiuge.Enabled = true;
                txtcfRientratoConiuge.Enabled = true;
                txtcfRientratoDichiarante.Enabled = true;
            }

            if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1")            
                btnInserisciImporti.Enabled = true;

            Application.DoEvents();

        }

        /// <summary>
        /// Unlocks the editable fields of the current declaration. btnOggi is shown only outside
        /// rectification. Spouse fields open only when a spouse exists. Child fields open when the
        /// first child slot holds a record.
        /// </summary>
        private void AbilitaCampiModificaRettifica()
        {
            if (!_fRettifica)
            {
                btnOggi.Visible = true;
                btnOggi.Enabled = true;
            }
            _BloccaClickImmagine = false;

            // DICHIARANTE			
            txtcfRientratoDichiarante.ReadOnly = false;
            txtCognomeDichiarante.ReadOnly = false;
            txtNomeDichiarante.ReadOnly = false;
            txtEmail.ReadOnly = false;
            txtPec.ReadOnly = false;
            txtTelefono.ReadOnly = false;
            txtCellulare.ReadOnly = false;
            txtNumeroFigliDichiaranti.ReadOnly = false;
            cmbStatoCivileDichiarante.Enabled = true;
            cmbTipoDichDichiarante.Enabled = true;
            // FINE DICHIARANTE
            // TITOLARE
            cmbVariazioneRedTitolare.Enabled = true;

            cmbAnnoNascitaTitolare.Enabled = true;

            // The fields about the declaring person and the event open only for declaration type
            // "4".
            if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "4")
            {
                txtCFSoggDichiarante.ReadOnly = false ;
                txtCFSoggDichiarante.Enabled = true;
                cmbTipoSoggDichiarante.Enabled = true;
                dtpDataEvento.Enabled = true;
                txtAltro.Enabled = true;
            }
            // asseverati
            rdbTitolareAsseverati.Enabled = true;
            rdbTitolareNonAsseverati.Enabled = true;
            EsterocheckBox.Enabled = true;
            cmbObbligoRedTitolare.Enabled = true;
            // FINE TITOLARE
            int contatore = 0;
            if (DICH.EsisteConuige())
            {
                contatore++;
                txtCodiceFiscaleConiuge.ReadOnly = false;
                txtcfRientratoConiuge.ReadOnly = false;
                txtNomeConiuge.ReadOnly = false;
                txtCognomeConiuge.ReadOnly = false;
                rdbConiugeAsseverati.Enabled = true;
                rdbConiugeNonAsseverati.Enabled = true;
                cmbObbligoRedConiuge.Enabled = true;

                chkConiugeDichiarato.Enabled = true;
                cmbVariazioneRedConiuge.Enabled = true;

                cmbAnnoNascitaConiuge.Enabled = true;
            }
            // contatore is 1 when there is a spouse, so the first child slot is NUCLEO[1]; without
            // a spouse it is NUCLEO[0]. Because && binds tighter than ||, the two cases are tested
            // as separate pairs.
            if (contatore == 1 && DICH.Nucleo.NUCLEO[1] != null ||
                contatore == 0 && DICH.Nucleo.NUCLEO[0] != null)
            {
                txtCodiceFiscaleFiglio.ReadOnly = false;
                txtcfRientratoFigli.ReadOnly = false;
                txtNomeFiglio.ReadOnly = false;
                txtCognomeFiglio.ReadOnly = false;
                rdbFigliAsseverati.Enabled = true;
                rdbFigliNonAsseverati.Enabled = true;
                cmbObbligoRedFigli.Enabled = true;

                cmbVariazioneRedFigli.Enabled = true;

                cmbAnnoNascitaFiglio.Enabled = true;
            }

        }
        #endregion


        #region 23 cancella dichiarazione (DICH.CancellaDichiarazione())

        private bool CancellaDichiarazione()
        {
             // True only when DICH.CancellaDichiarazione returns 0.
             return (DICH.CancellaDichiarazione() == 0 ? true : false);
        }
        #endregion

        #region 24 annulla dichiarazione (AnnullaDichiarazione())
        /// <summary>
        /// Marks every DICHIARAZIONI row with the current full matricola as annulled with the given
        /// type, inside a transaction, and returns the number of rows changed. On SqlCeException
        /// the stack trace is added to Global_ListaErrori and 0 is returned, which the caller
        /// treats as failure. The connection is closed in finally.
        /// </summary>
        private int AnnullaDichiarazione(string TipoAnnullamento)
        {
            int result = 0;
            using (SqlCeConnection connection = new SqlCeConnection(Program.Global_ConnectionString))
            {
                try
                {
					connection.Open();
					// Commit is reached only after the update succeeds; an exception skips it.
					SqlCeTransaction Transaction = connection.BeginTransaction();
                    using (SqlCeCommand cmd = new SqlCeCommand())
                    {
                        cmd.Connection = connection;
						
						cmd.Transaction = Transaction;
						cmd.CommandText = 			
							"UPDATE DICHIARAZIONI SET FLAGANNULLATA = 'S', TIPOANNULLAMENTO = @TipoAnnullamento WHERE MATRICOLA = @Matricola";
						cmd.Parameters.AddWithValue("@TipoAnnullamento", TipoAnnullamento ?? "");
						// Joining with "" turns a null matricola into an empty-string parameter.
						cmd.Parameters.AddWithValue("@Matricola", "" + DICH.MATRICOLA.MatricolaCompleta);
                        result = cmd.ExecuteNonQuery();
                    }
					Transaction.Commit();
					return result;
                }
                catch (SqlCeException ex)
                {
                    Program.Global_ListaErrori.Add(ex.StackTrace);                                        
                    return 0;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        #endregion

        #region frmDichiarazioni_Resize()
        /// <summary>
        /// Centres the confirm button in its panel. For example, a panel 400 wide and a button 100
        /// wide give Left = 200 − 50 = 150.
        /// </summary>
        private void frmDichiarazioni_Resize(object sender, EventArgs e)
        {
            ResizeListe();
            btnConfermaDati.Left = panConfermaDati.Width / 2 - btnConfermaDati.Width / 2;
        }
        #endregion

        private void dtpDataEvento_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Changing the civil-status variation date flags both the event date and the civil status
        /// as changed, then rebuilds the household.
        /// </summary>
        private void dtpVariazioneStatoCivile_ValueChanged(object sender, EventArgs e)
        {
            fVariazioneDataEvento = true;
            fVariazioneStatoCivile = true;
            ImpostaNucleoFamiliare();
        }

		#endregion

        /// <summary>
        /// FLAGDELEGA is "1" while the box is checked and "0" otherwise.
        /// </summary>
        private void chk_Acquisizione_CheckedChanged(object sender, EventArgs e)
        {
			if (chk_Acquisizione.Checked)
			{
				DICH.FLAGDELEGA = "1";
			}
			else
			{
                DICH.FLAGDELEGA = "0";
			}
        }
        private void rdbTitolareAsseverati_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbTitolareAsseverati.Checked == true)
                DICH.Nucleo.SOGGETTO.DOCUMENTATO = "1";
            else
                DICH.Nucleo.SOGGETTO.DOCUMENTATO = "0";
        }

        /// <summary>
        /// Writes the documented flag straight to slot NUCLEO[0], the slot the tab handler uses for
        /// the spouse.
        /// </summary>
        private void rdbConiugeAsseverati_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbConiugeAsseverati.Checked == true)
                DICH.Nucleo.NUCLEO[0].DOCUMENTATO = "1";
            else
                DICH.Nucleo.NUCLEO[0].DOCUMENTATO = "0";
        }

        /// <summary>
        /// Uses the same offset as the tab handler: the combo index plus one when a spouse exists.
        /// It does nothing when no child record is found.
        /// </summary>
        private void rdbFigliAsseverati_CheckedChanged(object sender, EventArgs e)
        {
            int contatore = 0;
            if (DICH.EsisteConuige())
            {
                contatore = 1;
            }
            
            contatore += cmbElencoFigli.SelectedIndex;

            ANAGRAFICASOGGETTI _Soggetto = DICH.Nucleo.CercaFiglioByIndex(contatore);

            if (_Soggetto == null)
                return;

            if (rdbFigliAsseverati.Checked )
                _Soggetto.DOCUMENTATO = "1";
            else
                _Soggetto.DOCUMENTATO = "0";
        }
        #region imposta pulsanti
        /// <summary>
        /// Button states come first from FLAGANNULLATA. An annulled declaration leaves only reset
        /// and new declaration enabled and hides reprint. Otherwise FLAGSTATOLAVORAZIONE decides:
        /// "N" enables insertion and blocks modify and delete; "A" allows modify, delete and
        /// reprint; "T", "M" and "R" switch to rectification captions and disable delete. A state
        /// not listed leaves the buttons as they were.
        /// </summary>
        private void ImpostaPulsantiMaschera()
        {
			if (DICH.FLAGANNULLATA == "S")
			{
				btnOggi.Enabled = false;
                btnAzzera.Enabled = true;
				btnInserisciImporti.Enabled = false;
				btnConfermaDati.Enabled = false;

				btnNuovaDichiarazione.Enabled = true;
				btnModificaDichiarazione.Enabled = false;
				btnCancellaDichiarazione.Enabled = false;
				btnRistampa.Visible = false;

				return;
			}

			
			switch (DICH.FLAGSTATOLAVORAZIONE)
            {


                case "N": // dichiarazione nuova
                    btnOggi.Enabled = true;
                    btnAzzera.Enabled = true;
                    btnInserisciImporti.Enabled = true;
                    if (tabNucleoFamiliare.SelectedTab == tabPagTitolare)
                        btnInserisciImporti.Text = "Inserisci importi redditi Titolare";            
                    else if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
                        btnInserisciImporti.Text = "Inserisci importi redditi Coniuge";
                    else if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
                        btnInserisciImporti.Text = "Inserisci importi redditi " + DICH.CercaFiglio(
                            TipoSoggetto.GetFiglioInBaseAIndice(cmbElencoFigli.SelectedIndex ) );


                    btnConfermaDati.Enabled = false;

                    btnNuovaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Enabled = false;
                    btnModificaDichiarazione.Text = "Modifica dichiarazione";
                    btnCancellaDichiarazione.Enabled = false;
                    btnRistampa.Visible = false;


                    break;


                case "A":  //dichiarazione acquisita

                    btnOggi.Enabled = false;
                    btnAzzera.Enabled = true;
                    btnInserisciImporti.Enabled = false;
                    if (tabNucleoFamiliare.SelectedTab == tabPagTitolare)
                        btnInserisciImporti.Text = "Modifica importi redditi Titolare";
                    else if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
                        btnInserisciImporti.Text = "Modifica importi redditi Coniuge";
                    else if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
                        btnInserisciImporti.Text = "Modifica importi redditi " + DICH.CercaFiglio(TipoSoggetto.GetFiglioInBaseAIndice(cmbElencoFigli.SelectedIndex ) );

                    btnConfermaDati.Enabled = false;
                    btnConfermaDati.Text = CONFERMA_DATI;

                    btnNuovaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Text = "Modifica dichiarazione";
                    btnCancellaDichiarazione.Enabled = true;
                    btnRistampa.Visible = true;
                    btnRistampa.Enabled = true;
                    break;

                case "T": //dichiarazione trattata




                    btnOggi.Enabled = false;
                    btnAzzera.Enabled = true;
                    btnInserisciImporti.Enabled = false;
                    if (tabNucleoFamiliare.SelectedTab == tabPagTitolare)
                        btnInserisciImporti.Text = "Modifica importi redditi Titolare";
                    else if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
                        btnInserisciImporti.Text = "Modifica importi redditi Coniuge";
                    else if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
                        btnInserisciImporti.Text = "Modifica importi redditi " + DICH.CercaFiglio(TipoSoggetto.GetFiglioInBaseAIndice(cmbElencoFigli.SelectedIndex ));

                    btnConfermaDati.Enabled = false;
                    btnConfermaDati.Text = RETTIFICA_DATI;

                    btnNuovaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Text = "Rettifica dichiarazione";
                    btnCancellaDichiarazione.Enabled = false;
                    btnRistampa.Visible = true;
                    btnRistampa.Enabled = true;
                    break;
                case "M": // dichiarazione modificata


                    btnOggi.Enabled = false;
                    btnAzzera.Enabled = true;
                    btnInserisciImporti.Enabled = false;
                    if (tabNucleoFamiliare.SelectedTab == tabPagTitolare)
                        btnInserisciImporti.Text = "Modifica importi redditi Titolare";
                    else if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
                        btnInserisciImporti.Text = "Modifica importi redditi Coniuge";
                    else if (tabNucleoFamiliare.SelectedTab == tabPagConiuge)
                        btnInserisciImporti.Text = "Modifica importi redditi " + DICH.CercaFiglio(TipoSoggetto.GetFiglioInBaseAIndice(cmbElencoFigli.SelectedIndex));

                    btnConfermaDati.Enabled = false;
                    btnConfermaDati.Text = RETTIFICA_DATI;

                    btnNuovaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Text = "Rettifica dichiarazione";
                    btnCancellaDichiarazione.Enabled = false;
                    btnRistampa.Visible = true;
                    break;
                case "R":
                    btnOggi.Enabled = false;
                    btnAzzera.Enabled = true;
                    btnInserisciImporti.Enabled = false;

                    btnConfermaDati.Enabled = false;
                    btnConfermaDati.Text = RETTIFICA_DATI;

                    btnNuovaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Enabled = true;
                    btnModificaDichiarazione.Text = "Rettifica dichiarazione";
                    btnCancellaDichiarazione.Enabled = false;
                    btnRistampa.Visible = true;
                    btnRistampa.Enabled = true;
                    break;


            }
        }
        #endregion



        /// <summary>
        /// Validates the spouse code when focus leaves the box. Non-empty text that fails the
        /// pattern shows a message, returns focus and stops. Birth date and sex are then derived
        /// from the code in possession, not the typed one. With TIPOVARCF "3" the new-subject label
        /// is shown and the variation combo hidden. Otherwise the combo appears only when the two
        /// codes differ and the new-subject label is not visible.
        /// </summary>
        private void txtCodiceFiscaleConiuge_Leave(object sender, EventArgs e)
        {
            if (txtCodiceFiscaleConiuge.Text != "")
            {
                // This pattern passes only when the whole text is made of digits and uppercase
                // letters.
                string _regexCodice = "^([0-9]|[A-Z])+$";
                Regex _regex = new Regex(_regexCodice);
                if (!_regex.IsMatch(txtCodiceFiscaleConiuge.Text))
                {
                    MessageBox.Show(MSG_CODICEFISCALE_ERR_emesso, 
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCodiceFiscaleConiuge.Focus();
                    return;
                }
            }

            Funzioni.GetDataNascitaSessoDaCodiceFiscale(txtcfRientratoConiuge.Text, lblDataNascitaConiuge, cmbAnnoNascitaConiuge, lblSessoConiuge, "C");


			if (DICH.Nucleo.NUCLEO[0].TIPOVARCF != "3")
			{
				
                    if (txtCodiceFiscaleConiuge.Text == txtcfRientratoConiuge.Text)
                    {
                        cmbVarCFConiuge.Visible = false;
                        lblVarCFConiuge.Visible = false;

                    }
                    else if (!lblNuovoSoggetto.Visible)
                    {
                        cmbVarCFConiuge.Visible = true;
                        lblVarCFConiuge.Visible = true;
                    }
			}
			else
			{
				lblVarCFConiuge.Visible = true;
				lblNuovoSoggetto.Visible =true;
				cmbVarCFConiuge.Visible = false;
			}
        }

        /// <summary>
        /// Runs only in rectification. When the stored child code is not blank and differs from the
        /// typed one, the variation combo is shown and reset to index 0, which the tab handler
        /// treats as no choice until the user picks one.
        /// </summary>
        private void txtCodiceFiscaleFiglio_Leave(object sender, EventArgs e)
        {
			if (_fRettifica)
			{
				int contatore = 0;
                if (DICH.EsisteConuige())
                {
                    contatore = 1;
                }
                ANAGRAFICASOGGETTI _Soggetto = DICH.Nucleo.CercaFiglioByIndex(cmbElencoFigli.SelectedIndex + contatore);

                if (_Soggetto != null)
                {
                    if (_Soggetto.CODICEFISCALE.Trim().Length > 0)
                    {
                        if (_Soggetto.CODICEFISCALE != txtCodiceFiscaleFiglio.Text)
                        {
                            cmbVarCFFigli.Visible = true;
                            lblVarCfFigli.Visible = true;
                            cmbVarCFFigli.SelectedIndex = 0;
                            return;
                        }
                        else
                        {
                            cmbVarCFFigli.Visible = false;
                            lblVarCfFigli.Visible = false;
                        }
                    }
                }

			}
        }

        private void btnRistampa_Click(object sender, EventArgs e)
        {
            Stampa();
        }

        /// <summary>
        /// Outside rectification, an empty code in possession is prefilled from the declarant's
        /// code label.
        /// </summary>
        private void txtCodiceFiscaleDichiarante_Leave_1(object sender, EventArgs e)
        {
            if (!(_fRettifica) && txtcfRientratoDichiarante.Text.Trim().Length == 0)
                txtcfRientratoDichiarante.Text = lblcodicefiscaledichiarante.Text;
        }
        /// <summary>
        /// Uses the same digits-and-uppercase check as the spouse code. When the code in possession
        /// differs from the declarant label, the variation combo is shown, reset to index 0 and
        /// given focus so a type is chosen.
        /// </summary>
        private void txtcfRientratoDichiarante_Leave(object sender, EventArgs e)
        {
            if (txtcfRientratoDichiarante.Text != "")
            {
                string _regexCodice = "^([0-9]|[A-Z])+$";
                Regex _regex = new Regex(_regexCodice);
                if (!_regex.IsMatch(txtcfRientratoDichiarante.Text))
                {
                    MessageBox.Show(MSG_CODICEFISCALE_ERR_possesso,
                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtcfRientratoDichiarante.Focus();
                    return;
                }
            }

            if ( lblcodicefiscaledichiarante.Text == txtcfRientratoDichiarante.Text)
            {
                lblTipoVarCf.Visible = false;
                cmbTipoVarCf.Visible = false;
            }
            else
            {
                lblTipoVarCf.Visible = true;
                cmbTipoVarCf.Visible = true;
                cmbTipoVarCf.SelectedIndex=0;
                cmbTipoVarCf.Focus();
            }


        }
    }
}
