/*
 * Loads a saved income declaration into the form's tabs and checks those tabs, writing the
 * dichiarante's entries back into DICH. ValorizzaCampiRettifica copies DICH into the controls and
 * locks most of them. It also writes the birth date and sex shown on screen back into the titolare
 * and the first family members. ControllaTabMatricola, ControllaTabTipoDich and
 * ControllaTabCompoDich each validate one tab, showing a warning and switching to the offending
 * tab on failure. The stato civile combo and GetIdStatoCivileSelezionato rely on the combo items
 * being in the same order as the rows of Program.Global_dsStatoCivile.Tables[0], which
 * CaricaComboStatoCivile sets up.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

#region System References
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
#endregion
#region Virtual Print References
#endregion
#region Business Logic
using DichiarazioniReddituali.BusinessEntityLayer;
#endregion

#pragma warning disable 169, 219, 168, 108
namespace DichiarazioniReddituali {
	public partial class frmDichiarazioni : Form {

		#region FUNZIONI PRIVATE

		/// <summary>
		/// Fills the form from DICH for a rectification and makes the personal fields read-only or
		/// disabled. The spouse and first-child pages are filled only when the titolare's
		/// TIPODICHIARAZIONE is "1".
		/// </summary>
		private void ValorizzaCampiRettifica() {
			// Pagina Matricola
			this.txtMatricola.ReadOnly = true;

			// Mese e anno 
			if (this.DICH.DATAPRESENTAZIONE.ToString().Length == 8 || this.DICH.DATAPRESENTAZIONE.ToString().Contains('T')) {
				// DATAPRESENTAZIONE of length 8, or containing 'T', is read as a compact date:
				// characters 0-3 are the year, 4-5 the month, 6-7 the day. Any text that fits
				// neither this layout nor the one below makes int.Parse or the DateTime
				// constructor throw.
				int giorno = int.Parse(this.DICH.DATAPRESENTAZIONE.ToString().Substring(6, 2));
				int mese = int.Parse(this.DICH.DATAPRESENTAZIONE.ToString().Substring(4, 2));
				int anno = int.Parse(this.DICH.DATAPRESENTAZIONE.ToString().Substring(0, 4));
				this.dtpPresentasione.SelectionStart = new DateTime(anno, mese, giorno, 0, 0, 0);
			} else {
				// Otherwise the date is read as day, month and year with one separator character
				// between them: day at 0, month at 3, four-digit year at 6.
				int giorno = int.Parse(this.DICH.DATAPRESENTAZIONE.ToString().Substring(0, 2));
				int mese = int.Parse(this.DICH.DATAPRESENTAZIONE.ToString().Substring(3, 2));
				int anno = int.Parse(this.DICH.DATAPRESENTAZIONE.ToString().Substring(6, 4));
				this.dtpPresentasione.SelectionStart = new DateTime(anno, mese, giorno, 0, 0, 0);
			}

			// The text box shows the stored string as is, not the date rebuilt for the picker.
			this.txtdatapresentazione.Text = DICH.DATAPRESENTAZIONE;

			// Codice fiscale
			this.lblcodicefiscaledichiarante.Text = DICH.Nucleo.SOGGETTO.CODICEFISCALE;
			// Codice fiscale rientrato
			this.txtcfRientratoDichiarante.Text = DICH.Nucleo.SOGGETTO.CF_RIENTRATO;

			// The variation-type combo is shown only when the returned codice fiscale differs from
			// the original one.
			if (DICH.Nucleo.SOGGETTO.CODICEFISCALE != DICH.Nucleo.SOGGETTO.CF_RIENTRATO) {
				if (DICH.Nucleo.SOGGETTO.TIPOVARCF != null || DICH.Nucleo.SOGGETTO.TIPOVARCF != "") {
					this.lblTipoVarCf.Visible = true;
					this.cmbTipoVarCf.Visible = true;
					try {
						// The combo index is the stored code plus one, so a stored "2" selects
						// item 3. A non-numeric code falls back to item 0. ControllaTabTipoDich
						// subtracts one when saving.
						this.cmbTipoVarCf.SelectedIndex = int.Parse(DICH.Nucleo.SOGGETTO.TIPOVARCF) + 1;
					} catch {
						cmbTipoVarCf.SelectedIndex = 0;
					}
				}
			} else {
				this.cmbTipoVarCf.Visible = false;
				this.lblTipoVarCf.Visible = false;
			}
			this.txtcfRientratoDichiarante.ReadOnly = true;

			// Cognome
			this.txtCognomeDichiarante.Text = DICH.Nucleo.SOGGETTO.COGNOME;
			this.txtCognomeDichiarante.ReadOnly = true;
			//Nome
			this.txtNomeDichiarante.Text = DICH.Nucleo.SOGGETTO.NOME;
			this.txtNomeDichiarante.ReadOnly = true;
			//Email
			this.txtEmail.Text = DICH.EMAIL;
			this.txtEmail.ReadOnly = true;
			//Pec
			this.txtPec.Text = DICH.PEC;
			this.txtPec.ReadOnly = true;
			//Telefono
			this.txtTelefono.Text = DICH.TELEFONO;
			this.txtTelefono.ReadOnly = true;
			//Cellulare
			this.txtCellulare.Text = DICH.CELLULARE;
			this.txtCellulare.ReadOnly = true;
			//Font_Numero figli
			this.txtNumeroFigliDichiaranti.Text = int.Parse(DICH.MATRICOLA.NumeroFigli.Valore).ToString();
			this.txtNumeroFigliDichiaranti.ReadOnly = true;

			// The flag stays true while the stato civile combo is set from data and disabled, and
			// is cleared afterwards. The combo index is the position of the row whose trimmed id
			// equals STATOCIVILE.
			this._FBloccaStatocivileIndexChange = true;

			// Stato civile
			this.cmbStatoCivileDichiarante.SelectedIndex = Program.Global_dsStatoCivile.Tables[0].Rows.IndexOf(Program.Global_dsStatoCivile.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r => r["id"].ToString().Trim() == DICH.Nucleo.SOGGETTO.STATOCIVILE));

			// When the stato civile differs from the one in the matricola record, the variation
			// date picker is shown read-only. An unparseable DATAVARSTATOCIVILE leaves the
			// picker's current value, because the catch is empty.
			if(DICH.MATRICOLA.CodiceStatoCivile.Key.ToString() != DICH.Nucleo.SOGGETTO.STATOCIVILE) {
				this.dtpVariazioneStatoCivile.Visible = true;
				if(DICH.Nucleo.SOGGETTO.DATAVARSTATOCIVILE != null && DICH.Nucleo.SOGGETTO.DATAVARSTATOCIVILE != "") {
					try {
						dtpVariazioneStatoCivile.Value = Convert.ToDateTime(DICH.Nucleo.SOGGETTO.DATAVARSTATOCIVILE);
					} catch { }
				}

				this.dtpVariazioneStatoCivile.Enabled = false;
			}

			this.cmbStatoCivileDichiarante.Enabled = false;

			// Tipo dichiarazione titolare
			this.cmbTipoDichDichiarante.Enabled = false;

			this._FBloccaStatocivileIndexChange = false;

			// Tab Titolare (Nucleo familiare) TITOLARE
			// Codice fiscale Titolare
			this.lblCodiceFiscaleTitolare.Text = this.txtcfRientratoDichiarante.Text;
			//nome
			this.lblNomeTitolare.Text = DICH.Nucleo.SOGGETTO.NOME;
			//cognome
			this.lblCognomeTitolare.Text = DICH.Nucleo.SOGGETTO.COGNOME;

			this.cmbAnnoNascitaTitolare.Enabled = false;
			// Sets the obbligo reddituale combo from the stored OBBLIGORED code and then locks it.
			ImpostaItemComboObbligoRed((cmbObbligoRedTitolare), DICH.Nucleo.SOGGETTO.OBBLIGORED);
			this.cmbObbligoRedTitolare.Enabled = false;

			// A trimmed birth date longer than 9 characters is taken as complete. A shorter one is
			// replaced by the date and sex derived from the codice fiscale, with "T" passed for
			// the titolare.
			if (DICH.Nucleo.SOGGETTO.DATANASCITA.Trim().Length > 9) {
				impostaDataAnnoCombo(DICH.Nucleo.SOGGETTO.DATANASCITA, DICH.Nucleo.SOGGETTO.CODICEFISCALE, this.cmbAnnoNascitaTitolare, this.lblDataNascitaTitolare, this.lblSessoTitolare);
			} else {
				Funzioni.GetDataNascitaSessoDaCodiceFiscale(this.lblCodiceFiscaleTitolare.Text, this.lblDataNascitaTitolare, this.cmbAnnoNascitaTitolare, this.lblSessoTitolare, "T");
			}
			// DATANASCITA is rebuilt from the label text plus the selected year. This needs the
			// birth-year combo to have a selected item after the calls above.
			DICH.Nucleo.SOGGETTO.DATANASCITA = this.lblDataNascitaTitolare.Text + this.cmbAnnoNascitaTitolare.SelectedItem.ToString();

			this.EsterocheckBox.Enabled = false;
			DICH.Nucleo.SOGGETTO.SESSO = this.lblSessoTitolare.Text;
			// asseverati
			if (DICH.Nucleo.SOGGETTO.DOCUMENTATO == "1") {
				// Only DOCUMENTATO "1" checks asseverati; any other value, including null, checks
				// non asseverati.
				this.rdbTitolareAsseverati.Checked = true;
			} else {
				this.rdbTitolareNonAsseverati.Checked = true;
			}

			// Tipo dichiarazione titolare (C_TIPODICHIARAZIONE)
			if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1") {
				// Rappresenta quella che in passato è stata la variazione significativa rispetto all 'anno precedente (40%)
				if (DICH.Nucleo.SOGGETTO.VARIAZIONERED != null && DICH.Nucleo.SOGGETTO.VARIAZIONERED != "") {
					// VARIAZIONERED is used directly as the combo index, with no +1 offset unlike
					// TIPOVARCF. An empty value selects item 0 and a non-numeric one throws.
					this.cmbVariazioneRedTitolare.SelectedIndex = int.Parse(DICH.Nucleo.SOGGETTO.VARIAZIONERED);
				} else {
					this.cmbVariazioneRedTitolare.SelectedIndex = 0;
				}
				this.cmbVariazioneRedTitolare.Enabled = false;

				this.rdbTitolareAsseverati.Enabled = false;
				this.rdbTitolareNonAsseverati.Enabled = false;

				// ind becomes the NUCLEO index of the first child: 1 when a spouse occupies slot
				// 0, otherwise 0.
				int ind = 0;
				//Tab coniuge
				if (DICH.EsisteConuige()) {
					// il coniuge occupa l'indice 0, i figli partono dall'indice 1
					ind += 1;

					this.txtCodiceFiscaleConiuge.Text = DICH.Nucleo.NUCLEO[0].CODICEFISCALE;
					this.txtcfRientratoConiuge.Text = DICH.Nucleo.NUCLEO[0].CF_RIENTRATO;

					if (DICH.Nucleo.NUCLEO[0].CODICEFISCALE != DICH.Nucleo.NUCLEO[0].CF_RIENTRATO) {
						if (DICH.Nucleo.NUCLEO[0].TIPOVARCF != null || DICH.Nucleo.NUCLEO[0].TIPOVARCF != "") {
							// Code "3" marks a new subject: the combo stays hidden and
							// lblNuovoSoggetto is shown in its place.
							if (DICH.Nucleo.NUCLEO[0].TIPOVARCF == "3") {
								this.lblVarCFConiuge.Visible = true;
								this.cmbVarCFConiuge.Visible = false;
								this.lblNuovoSoggetto.Visible = true;
							} else {
								this.lblVarCFConiuge.Visible = true;
								this.cmbVarCFConiuge.Visible = true;
								try {
									// Same +1 offset as the titolare's combo; a non-numeric code
									// selects item 0.
									this.cmbVarCFConiuge.SelectedIndex = int.Parse(DICH.Nucleo.NUCLEO[0].TIPOVARCF) + 1;
								} catch {
									cmbVarCFConiuge.SelectedIndex = 0;
								}
							}
						}
					} else {
						this.cmbVarCFConiuge.Visible = false;
					}

					this.txtcfRientratoConiuge.ReadOnly = true;

					this.txtNomeConiuge.Text = DICH.Nucleo.NUCLEO[0].NOME;
					this.txtCognomeConiuge.Text = DICH.Nucleo.NUCLEO[0].COGNOME;

					this.txtCodiceFiscaleConiuge.ReadOnly = true;
					this.txtcfRientratoConiuge.ReadOnly = true;
					this.txtNomeConiuge.ReadOnly = true;
					this.txtCognomeConiuge.ReadOnly = true;
					this.cmbAnnoNascitaConiuge.Enabled = false;
					ImpostaItemComboObbligoRed(cmbObbligoRedConiuge, DICH.Nucleo.NUCLEO[0].OBBLIGORED);
					this.cmbObbligoRedConiuge.Enabled = false;

					// Data di nascita
					if (DICH.Nucleo.NUCLEO[0].DATANASCITA.Trim().Length > 9) {
						impostaDataAnnoCombo(DICH.Nucleo.NUCLEO[0].DATANASCITA, DICH.Nucleo.NUCLEO[0].CODICEFISCALE, this.cmbAnnoNascitaConiuge, this.lblDataNascitaConiuge, this.lblSessoConiuge);
					} else {
						Funzioni.GetDataNascitaSessoDaCodiceFiscale(this.txtcfRientratoConiuge.Text, this.lblDataNascitaConiuge, this.cmbAnnoNascitaConiuge, this.lblSessoConiuge, "C");
					}
					// Writes the spouse's displayed birth date and sex back into slot 0, as done
					// for the titolare.
					DICH.Nucleo.NUCLEO[0].DATANASCITA = this.lblDataNascitaConiuge.Text + this.cmbAnnoNascitaConiuge.SelectedItem.ToString();
					DICH.Nucleo.NUCLEO[0].SESSO = this.lblSessoConiuge.Text;

					// controlla se il coniuge e escluso dalla dichiarazione
					if (!DICH.Nucleo.NUCLEO[0].ESCLUSODICHIARAZIONE) {
						// asseverati
						if (DICH.Nucleo.NUCLEO[0].DOCUMENTATO == "1") {
							// Asseverati and variation values are loaded only for a spouse not
							// excluded from the declaration.
							this.rdbConiugeAsseverati.Checked = true;
						} else {
							this.rdbConiugeNonAsseverati.Checked = true;
						}

						if (DICH.Nucleo.NUCLEO[0].VARIAZIONERED != null && DICH.Nucleo.NUCLEO[0].VARIAZIONERED != "") {
							this.cmbVariazioneRedConiuge.SelectedIndex = int.Parse(DICH.Nucleo.NUCLEO[0].VARIAZIONERED);
						} else {
							this.cmbVariazioneRedConiuge.SelectedIndex = 0;
						}

						this.cmbVariazioneRedConiuge.Enabled = false;
						this.rdbConiugeAsseverati.Enabled = false;
						this.rdbConiugeNonAsseverati.Enabled = false;
					} else {

						// For an excluded spouse the variation and asseverati controls are hidden.
						// ControllaTabCompoDich then skips the spouse's variation check.
						this.lblVarianzaConiuge.Visible = false;
						this.cmbVariazioneRedConiuge.Visible = false;
						this.grbAsseveratiConiuge.Visible = false;
					}

				}

				//Controllo solo il primo familiare
				if ((ind == 1 && DICH.Nucleo.NUCLEO[1] != null) ||
					(ind == 0 && DICH.Nucleo.NUCLEO[0] != null)){
					//Tab figli
					this.cmbElencoFigli.SelectedIndex = 0;

					// Only the member at ind, the first child, is loaded into the figli page, and
					// cmbElencoFigli is set to its first entry. Later children are not read here.
					this.txtCodiceFiscaleFiglio.Text = DICH.Nucleo.NUCLEO[ind].CODICEFISCALE;
					this.txtcfRientratoFigli.Text = DICH.Nucleo.NUCLEO[ind].CF_RIENTRATO;

					if (DICH.Nucleo.NUCLEO[ind].CODICEFISCALE != DICH.Nucleo.NUCLEO[ind].CF_RIENTRATO) {
						if (DICH.Nucleo.NUCLEO[ind].TIPOVARCF != null || DICH.Nucleo.NUCLEO[ind].TIPOVARCF != "") {
							// Unlike the spouse, code "3" gets no special case: the combo is shown
							// with the +1 offset.
							this.cmbVarCFFigli.Visible = true;
							try {
								this.cmbVarCFFigli.SelectedIndex = int.Parse(DICH.Nucleo.NUCLEO[ind].TIPOVARCF) + 1;
							} catch {
								cmbVarCFFigli.SelectedIndex = 0;
							}
						}
					} else {
						this.cmbVarCFFigli.Visible = false;
					}

					this.txtNomeFiglio.Text = DICH.Nucleo.NUCLEO[ind].NOME;
					this.txtCognomeFiglio.Text = DICH.Nucleo.NUCLEO[ind].COGNOME;

					this.txtCodiceFiscaleFiglio.ReadOnly = true;
					this.txtcfRientratoFigli.ReadOnly = true;
					this.txtNomeFiglio.ReadOnly = true;
					this.txtCognomeFiglio.ReadOnly = true;
					this.cmbAnnoNascitaFiglio.Enabled = false;
					ImpostaItemComboObbligoRed(cmbObbligoRedFigli, DICH.Nucleo.NUCLEO[ind].OBBLIGORED);
					this.cmbObbligoRedFigli.Enabled = false;
					// Data di nascita
					if (DICH.Nucleo.NUCLEO[ind].DATANASCITA.Trim().Length > 9) {
						impostaDataAnnoCombo(DICH.Nucleo.NUCLEO[ind].DATANASCITA, DICH.Nucleo.NUCLEO[ind].CODICEFISCALE, this.cmbAnnoNascitaFiglio, this.lblDataNascitaFiglio, this.lblSessoFiglio);
					} else {
						Funzioni.GetDataNascitaSessoDaCodiceFiscale(this.txtcfRientratoFigli.Text, this.lblDataNascitaFiglio, this.cmbAnnoNascitaFiglio, this.lblSessoFiglio, "F");
					}
					// Birth date and sex of this child are written back into NUCLEO[ind] in the
					// same way as for the titolare.
					DICH.Nucleo.NUCLEO[ind].DATANASCITA = this.lblDataNascitaFiglio.Text + this.cmbAnnoNascitaFiglio.SelectedItem.ToString();

					DICH.Nucleo.NUCLEO[ind].SESSO = this.lblSessoFiglio.Text;
					// asseverati
					if (DICH.Nucleo.NUCLEO[ind].DOCUMENTATO == "1") {
						this.rdbFigliAsseverati.Checked = true;
					} else {
						this.rdbFigliNonAsseverati.Checked = true;
					}

					// As in the spouse branch, an empty VARIAZIONERED selects item 0; a
					// non-numeric value throws.
					if (DICH.Nucleo.NUCLEO[ind].VARIAZIONERED != null && DICH.Nucleo.NUCLEO[ind].VARIAZIONERED != "") {
						this.cmbVariazioneRedFigli.SelectedIndex = int.Parse(DICH.Nucleo.NUCLEO[ind].VARIAZIONERED);
					} else {
						this.cmbVariazioneRedFigli.SelectedIndex = 0;
					}
					this.cmbVariazioneRedFigli.Enabled = false;
					this.rdbFigliAsseverati.Enabled = false;
					this.rdbFigliNonAsseverati.Enabled = false;
				}
			}

		}	
		
		/// <summary>
		/// Adds one row to lstViewMatricola. The item's own text stays empty, so the field name
		/// goes in the second column and the error or value in the third. StateImageIndex 0 marks
		/// an error and 1 a valid value.
		/// </summary>
		private void ScriviInfoMatricola(string nomecampo1, Entry entry1) {
			ListViewItem ttt = new ListViewItem();
			if (entry1.err != string.Empty) {
				ttt.StateImageIndex = 0;
				ttt.SubItems.Add(nomecampo1);
				ttt.SubItems.Add(entry1.err);
			} else {
				ttt.StateImageIndex = 1;
				ttt.SubItems.Add(nomecampo1);
				ttt.SubItems.Add(entry1.Valore);

				// The note is added only for an exact field name and a value containing "Presente
				// " with its trailing space.
				if (nomecampo1 == "Lavoro autonomo" && entry1.Valore.Contains("Presente "))
				{
					ttt.SubItems.Add("Obbligatorio dichiarare i periodi di lavoro autonomo, per i redditi aA2, A3 e A4.");
				}
			}
			this.lstViewMatricola.Items.Add(ttt);
		}
		
		/// <summary>
		/// Clears and refills the declaration-type combo with four fixed entries and selects the
		/// first. Other code may rely on the positions of these entries.
		/// </summary>
		private void CaricaTipiDichiarazione() {
			this.cmbTipoDichDichiarante.Items.Clear();
			this.cmbTipoDichDichiarante.Items.Add("Dichiarazione normale");
			this.cmbTipoDichDichiarante.Items.Add("Dichiarazione breve di Rinuncia");
			this.cmbTipoDichDichiarante.Items.Add("Dichiarazione breve di decesso ");
			this.cmbTipoDichDichiarante.Items.Add("Dichiarazione breve di espatrio ");

			this.cmbTipoDichDichiarante.SelectedIndex = 0;
		}

		/// <summary>
		/// Items are added in table row order. This keeps combo index and row index equal for
		/// GetIdStatoCivileSelezionato and for the selection made in ValorizzaCampiRettifica.
		/// </summary>
		private void CaricaComboStatoCivile() {
			this.cmbStatoCivileDichiarante.Items.Clear();

			foreach (System.Data.DataRow row in Program.Global_dsStatoCivile.Tables[0].Rows) {
				this.cmbStatoCivileDichiarante.Items.Add(row["Descrizione"].ToString().Trim().ToUpper());
			}
		}

		private string GetIdStatoCivileSelezionato() {
			// Maps the selected combo position back to the row's id. With no selection the index
			// is -1 and the row lookup throws.
			return Program.Global_dsStatoCivile.Tables[0].Rows[this.cmbStatoCivileDichiarante.SelectedIndex]["id"].ToString();
		}

		/// <summary>
		/// Nella pagina Matricola
		/// </summary>
		/// <returns></returns>
		private bool ControllaTabMatricola() {
			// Checks run in order. The first failure shows a warning, selects the matricola tab
			// and returns false, so later checks are not reached.
			if(this.txtMatricola.Text.Trim().Length == 0) {
				MessageBox.Show(MSG_TAB_MATRICOLA_NON_VALIDA, "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.tabDichiarazione.SelectedTab = this.tabPagMatricola;
				return false;
			}

			if(!DICH.MATRICOLA.fMatricolaValida) {
				MessageBox.Show(MSG_TAB_MATRICOLA_NON_VALIDA, "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tabDichiarazione.SelectedTab = tabPagMatricola;
				return false;
			}

			if(this.txtdatapresentazione.Text.Length == 0) {
				MessageBox.Show("Data presentazione della dichiarazione obbligatoria", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.tabDichiarazione.SelectedTab = this.tabPagMatricola;
				return false;
			}
			// The presentation date is checked by ControllaDataPresentazione only in insert/modify
			// mode.
			if (_fInsModDichiarazine && !ControllaDataPresentazione()) {
				this.tabDichiarazione.SelectedTab = this.tabPagMatricola;
				return false;
			}


			// The authorisation checkbox must be ticked in every mode.
			if(!this.chk_Acquisizione.Checked) {
				MessageBox.Show(this, "E' obbligatorio dichiarare il possesso dell'autorizzazione del pensionato.", "Attenzione",
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.tabDichiarazione.SelectedTab = this.tabPagMatricola;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Nella pagina Matricola
		/// </summary>
		/// <returns></returns>
		private bool ControllaTabTipoDich() {
			// Writes the dichiarante tab back into DICH only when ControllaDatiTabTipoDich passes.
			// Otherwise it selects that tab and returns false.
			if(ControllaDatiTabTipoDich()) {
				DICH.Nucleo.SOGGETTO.MATRICOLA = DICH.MATRICOLA.MatricolaCompleta;
				DICH.Nucleo.SOGGETTO.NOME = this.txtNomeDichiarante.Text;
				DICH.Nucleo.SOGGETTO.COGNOME = this.txtCognomeDichiarante.Text;
				DICH.Nucleo.SOGGETTO.CODICEFISCALE = this.lblcodicefiscaledichiarante.Text;
				DICH.Nucleo.SOGGETTO.CF_RIENTRATO = this.txtcfRientratoDichiarante.Text;

				// An existing birth date is rebuilt from the titolare label and year combo. A null
				// or blank one is derived from CF_RIENTRATO through the ref overload, which also
				// sets SESSO.
				if (DICH.Nucleo.SOGGETTO.DATANASCITA != null && DICH.Nucleo.SOGGETTO.DATANASCITA.Trim().Length > 0) {
					DICH.Nucleo.SOGGETTO.DATANASCITA = this.lblDataNascitaTitolare.Text + this.cmbAnnoNascitaTitolare.SelectedItem.ToString(); //QUESTO VIENE CAMBIATO DOPO LA CHIUSURA DEL FRM E RIATTIVAZIONE
				} else {
					Funzioni.GetDataNascitaSessoDaCodiceFiscale(DICH.Nucleo.SOGGETTO.CF_RIENTRATO, ref DICH.Nucleo.SOGGETTO.DATANASCITA, ref DICH.Nucleo.SOGGETTO.SESSO);
				}

				// The titolare's birth-year combo and labels are then refreshed from the resulting
				// DATANASCITA.
				impostaDataAnnoCombo(DICH.Nucleo.SOGGETTO.DATANASCITA, DICH.Nucleo.SOGGETTO.CF_RIENTRATO, this.cmbAnnoNascitaTitolare, this.lblDataNascitaTitolare, this.lblSessoTitolare);

				if (DICH.Nucleo.SOGGETTO.CODICEFISCALE != DICH.Nucleo.SOGGETTO.CF_RIENTRATO) {
					// Reverses the +1 offset used when loading: combo item 3 stores "2", and item
					// 0 stores "-1". When both codici fiscali match, "0" is stored.
					DICH.Nucleo.SOGGETTO.TIPOVARCF = (this.cmbTipoVarCf.SelectedIndex - 1).ToString();
				} else {
					DICH.Nucleo.SOGGETTO.TIPOVARCF = "0";
				}

				DICH.FIGLI = this.txtNumeroFigliDichiaranti.Text;
				
				DICH.EMAIL = this.txtEmail.Text.Trim();
				DICH.PEC = this.txtPec.Text.Trim();
				DICH.TELEFONO = this.txtTelefono.Text.Trim();
				DICH.CELLULARE = this.txtCellulare.Text.Trim();

				DICH.Nucleo.SOGGETTO.TIPOSOGGETTO = "T";

				DICH.Nucleo.SOGGETTO.STATOCIVILE = this.GetIdStatoCivileSelezionato().Trim();
				// The chosen stato civile is saved both on the soggetto and on the declaration.
				DICH.STATOCIVILERIENTRATO = DICH.Nucleo.SOGGETTO.STATOCIVILE;

				// The variation date is kept only when the stato civile differs from the matricola
				// record; otherwise both copies are cleared.
				if(DICH.MATRICOLA.CodiceStatoCivile.Key.ToString() != DICH.Nucleo.SOGGETTO.STATOCIVILE) {
					DICH.Nucleo.SOGGETTO.DATAVARSTATOCIVILE = this.dtpVariazioneStatoCivile.Value.ToShortDateString();
					DICH.DATAVARSTATOCIVILE = DICH.Nucleo.SOGGETTO.DATAVARSTATOCIVILE;
				} else {
					DICH.Nucleo.SOGGETTO.DATAVARSTATOCIVILE = "";
					DICH.DATAVARSTATOCIVILE = "";
				}

				// Codes "3", "4" and "5" store the event name and date from dtpDataEvento, and "1"
				// clears them. Only "4" records who declares: combo index 0, 1 or 2 gives "C", "F"
				// or "A", and any other index leaves TIPODICHIARANTE unchanged. Any other code
				// changes none of these fields.
				switch(DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE) {
					case "1":
						DICH.Nucleo.SOGGETTO.EVENTO = "";
						DICH.Nucleo.SOGGETTO.DATAEVENTO = "";
						DICH.TIPODICHIARANTE = "";
						DICH.SOGGETTODICHIARANTE = "";
						break;
					case "3":
						DICH.Nucleo.SOGGETTO.EVENTO = "RINUNCIA";
						DICH.Nucleo.SOGGETTO.DATAEVENTO = this.dtpDataEvento.Value.ToShortDateString();


						DICH.TIPODICHIARANTE = "";
						DICH.SOGGETTODICHIARANTE = "";
						break;
					case "4":
						DICH.Nucleo.SOGGETTO.EVENTO = "DECESSO";
						DICH.Nucleo.SOGGETTO.DATAEVENTO = this.dtpDataEvento.Value.ToShortDateString();

						DICH.SOGGETTODICHIARANTE = this.txtCFSoggDichiarante.Text;
						DICH.DSTIPODICHIARANTE = this.txtAltro.Text;
						switch (this.cmbTipoSoggDichiarante.SelectedIndex) {
							case 0:
								DICH.TIPODICHIARANTE = "C";
								break;
							case 1:
								DICH.TIPODICHIARANTE = "F";
								break;
							case 2:
								DICH.TIPODICHIARANTE = "A";
								break;
						}
						break;
					case "5":
						DICH.Nucleo.SOGGETTO.EVENTO = "ESPATRIO";
						DICH.Nucleo.SOGGETTO.DATAEVENTO = this.dtpDataEvento.Value.ToShortDateString();
						DICH.TIPODICHIARANTE = "";
						DICH.SOGGETTODICHIARANTE = "";
						break;
				}

				// After saving, the nucleo tabs return to their first page and the titolare labels
				// are refreshed from the dichiarante tab.
				this.tabNucleoFamiliare.SelectedIndex = 0;
				// popola i label con le quadre!
				this.lblCodiceFiscaleTitolare.Text = this.txtcfRientratoDichiarante.Text;
				this.lblCognomeTitolare.Text = this.txtCognomeDichiarante.Text;
				this.lblNomeTitolare.Text = this.txtNomeDichiarante.Text;
				if (DICH.Nucleo.SOGGETTO.DATANASCITA.Trim().Length > 9) {
					impostaDataAnnoCombo(DICH.Nucleo.SOGGETTO.DATANASCITA, DICH.Nucleo.SOGGETTO.CODICEFISCALE, this.cmbAnnoNascitaTitolare, this.lblDataNascitaTitolare, this.lblSessoTitolare);
				} else {
					Funzioni.GetDataNascitaSessoDaCodiceFiscale(this.lblCodiceFiscaleTitolare.Text, this.lblDataNascitaTitolare, this.cmbAnnoNascitaTitolare, this.lblSessoTitolare, "F");
				}
				this.rdbTitolareAsseverati.Checked = (DICH.Nucleo.SOGGETTO.DOCUMENTATO == "1");
				this.rdbTitolareNonAsseverati.Checked = !this.rdbTitolareAsseverati.Checked;
				EsterodateTimePicker.Visible = EsterocheckBox.Checked;
				if (_fInsModDichiarazine) {
					// Types "1", "7" and "8" enable btnInserisciImporti in insert/modify mode.
					// Nothing here disables it.
					if (_sTipoDichiarazione == "1" || _sTipoDichiarazione == "8" || _sTipoDichiarazione == "7") {
						btnInserisciImporti.Enabled = true;
					}
				}
				// _fTipoDicVariato is only ever set to true here, when the saved stato civile
				// differs from _sNuovoStatoCivile.
				if (_sNuovoStatoCivile != DICH.Nucleo.SOGGETTO.STATOCIVILE) _fTipoDicVariato = true;

				// Lets the window process pending messages before the method returns.
				Application.DoEvents();
			} else {
				this.tabDichiarazione.SelectedTab = this.tabPagTipoDich;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates the titolare and every family member. Only a missing titolare returns at once;
		/// later failures override the tab chosen by earlier ones, so several warnings can appear
		/// in one call.
		/// </summary>
		private bool ControllaTabCompoDich() {
			bool pagOK = true;
			
			// The tab-change handler is called directly, with null event arguments, before any
			// check runs.
			tabNucleoFamiliare_SelectedIndexChanged(tabNucleoFamiliare, null);

			if (DICH.Nucleo.SOGGETTO == null) {
				MessageBox.Show("Nel pannello Nucleo Familiare i il Titolare risulta assente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tabDichiarazione.SelectedTab = tabPagCompDich;
				tabNucleoFamiliare.SelectedTab = tabPagTitolare;
				pagOK = false;
				return pagOK;
			}

			if (!ControllaDatiClasseSoggettoPagNucleo(DICH.Nucleo.SOGGETTO)) {
				MessageBox.Show("Nel pannello Nucleo Familiare i dati del TITOLARE sono errati o mancati", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tabDichiarazione.SelectedTab = tabPagCompDich;
				tabNucleoFamiliare.SelectedTab = tabPagTitolare;
				pagOK = false;
			}

			// For an ordinary declaration ("1") the titolare must have a variation value selected.
			if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1" && this.cmbVariazioneRedTitolare.SelectedIndex == -1) {
				MessageBox.Show("Nel pannello Nucleo Familiare, per il TITOLARE indicare la variazione dei redditi rispetto all'anno precedente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tabDichiarazione.SelectedTab = tabPagCompDich;
				tabNucleoFamiliare.SelectedTab = tabPagTitolare;
				pagOK = false;				
			}


			// The loop stops at the first null entry, so members must be packed from slot 0. It
			// also stops at the first member with missing data.
			foreach (ANAGRAFICASOGGETTI itemNucleo in DICH.Nucleo.NUCLEO) {
				if (itemNucleo == null) break;

				if (!ControllaDatiClasseSoggettoPagNucleo(itemNucleo)) {
					if (itemNucleo.TIPOSOGGETTO == "C") {
						MessageBox.Show("Nel pannello Nucleo Familiare i dati del CONIUGE sono errati o mancati", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						tabDichiarazione.SelectedTab = tabPagCompDich;
						tabNucleoFamiliare.SelectedTab = tabPagConiuge;
						pagOK = false;
						break;
					} else {
						MessageBox.Show("Nel pannello Nucleo Familiare i dati di uno dei FIGLI sono errati o mancati", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						tabDichiarazione.SelectedTab = tabPagCompDich;
						tabNucleoFamiliare.SelectedTab = tabPagFigli;
						pagOK = false;
						break;
					}
				}

				// Spouse and children are checked against one shared combo each. Every child is
				// tested on the same cmbVariazioneRedFigli, and an excluded spouse is skipped.
				if (itemNucleo.TIPODICHIARAZIONE == "1") {
					if (itemNucleo.TIPOSOGGETTO == "C") {
						if (!itemNucleo.ESCLUSODICHIARAZIONE && this.cmbVariazioneRedConiuge.SelectedIndex == -1) {
							MessageBox.Show("Nel pannello Nucleo Familiare, per il CONIUGE indicare la variazione dei redditi rispetto all'anno precedente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							tabDichiarazione.SelectedTab = tabPagCompDich;
							tabNucleoFamiliare.SelectedTab = tabPagConiuge;
							pagOK = false;
						}
					} else {
						if (this.cmbVariazioneRedFigli.SelectedIndex == -1) {							
							MessageBox.Show("Nel pannello Nucleo Familiare, per il FAMILIARI indicare la variazione dei redditi rispetto all'anno precedente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							tabDichiarazione.SelectedTab = tabPagCompDich;
							tabNucleoFamiliare.SelectedTab = tabPagFigli;
							pagOK = false;							
						}						
					}
				}
			}
			return pagOK;
		}

		/// <summary>
		/// Returns false when codice fiscale, nome, cognome or birth date is null or empty.
		/// Whitespace-only values still pass.
		/// </summary>
		private bool ControllaDatiClasseSoggettoPagNucleo(ANAGRAFICASOGGETTI Soggetto) {

			if (Soggetto.CODICEFISCALE == null || Soggetto.CODICEFISCALE == "" ||
				Soggetto.NOME == null || Soggetto.NOME == "" ||
				Soggetto.COGNOME == null || Soggetto.COGNOME == "" ||
				Soggetto.DATANASCITA == null || Soggetto.DATANASCITA == "") {
				return false;
			}
			return true;
		}

		#endregion
	}
}
