/*
 * Validates the current declaration before it can be confirmed and builds its on-screen summary.
 * ControllaErroriDichiarazione runs formal checks on every member through
 * ControlliFormaliSuiDatiDichiarati, which records problems in the shared _hListaErrori table
 * through the add and remove helpers. Cross-member and database checks run only when no formal
 * error was found, and warnings in _hListaAvvisi are built only when the error table ends up
 * empty. CaricaErroriAvvisi copies either table into lstErrori, and btnConfermaDati stays enabled
 * only when a run ends with no error. ControllaDatiTabTipoDich checks the declaration-choice panel
 * on its own, stopping at the first failure with a message box, while CaricaRiepilogo writes codes
 * and income totals into lstBoxRiepilogo.
 */
using System;
using System.Collections;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali
{
    public partial class frmDichiarazioni : Form
    {
        /// <summary>
        /// Esegue i controlli formali e di congruità sulla dichiarazione corrente
        /// e carica nella lista gli errori e gli avvisi rilevati
        /// </summary>
        private void ControllaErroriDichiarazione()
        {
            // Both tables are emptied so each run reports only what the current data produces; the
            // confirm button starts enabled and is disabled below as soon as any error is found.
            _hListaErrori.Clear();
            _hListaAvvisi.Clear();
            btnConfermaDati.Enabled = true;
            // The holder is checked with index 0; the index only affects the label of members that
            // are neither holder nor spouse.
            ControlliFormaliSuiDatiDichiarati(DICH.Nucleo.SOGGETTO, DICH.Nucleo.SOGGETTO.TIPOSOGGETTO, 0);
            // Counts only the non-spouse members that are actually checked, so an excluded member
            // does not shift the labels of the members after it.
            int indiceFiglio = 0;
            foreach (ANAGRAFICASOGGETTI componente in DICH.Nucleo.NUCLEO)
            {
                // The loop treats the first null entry as the end of the members and stops there,
                // as every loop over NUCLEO in this file does.
                if (componente == null)
                {
                    break;
                }
                if (componente.TIPOSOGGETTO == "C")
                {
                    // The spouse is checked even when excluded from the declaration, always with
                    // index 0.
                    ControlliFormaliSuiDatiDichiarati(componente, componente.TIPOSOGGETTO, 0);
                }
                else if (!componente.ESCLUSODICHIARAZIONE)
                {
                    // A non-spouse member excluded from the declaration is neither checked nor
                    // counted.
                    ControlliFormaliSuiDatiDichiarati(componente, componente.TIPOSOGGETTO, indiceFiglio);
                    indiceFiglio++;
                }
            }
            // Formal errors are shown now; the method keeps running, but the cross checks below
            // are skipped because the error table is not empty.
            if (_hListaErrori.Count > 0)
            {
                CaricaErroriAvvisi(true, _hListaErrori);
                btnConfermaDati.Enabled = false;
            }

            // Duplicate codes, holder/spouse sex, an existing declaration for the matricola and
            // the type 8 family rule are checked only for declaration types 1, 8 and 7, and only
            // when every member passed the formal checks.
            if (_sTipoDichiarazione == "1" || _sTipoDichiarazione == "8" || _sTipoDichiarazione == "7")
            {
                if (_hListaErrori.Count == 0)
                {
                    //
                    // Controllo della presenza di codici fiscali duplicati nel nucleo
                    //
                    string[] codiciFiscali = new string[DICH.Nucleo.NUCLEO.Count() + 2];
                    // The array has two slots more than the member list, so after the holder and
                    // the non-null members at least one null slot remains; the comparison loop
                    // below uses null as its end marker.
                    codiciFiscali[0] = DICH.Nucleo.SOGGETTO.CODICEFISCALE;
                    int i = 1;
                    foreach (ANAGRAFICASOGGETTI componente in DICH.Nucleo.NUCLEO)
                    {
                        if (componente == null)
                        {
                            break;
                        }
                        codiciFiscali[i] = componente.CODICEFISCALE;
                        i++;
                    }
                    // Compares the code at i with each later code at j; when j reaches a null
                    // slot, i moves on and j restarts just after it. Example with holder A and
                    // members B, A: i=0 is compared with B at j=1, then with A at j=2, the match
                    // is found, one error is recorded and the scan stops at that first duplicate.
                    i = 0;
                    int j = i + 1;
                    bool fine = false;
                    while (!fine)
                    {
                        if (i == codiciFiscali.Length)
                        {
                            fine = true;
                        }
                        if (j == codiciFiscali.Length)
                        {
                            i++;
                            j = i + 1;
                        }
                        else if (i == j)
                        {
                            j++;
                        }
                        // A null at i means every filled code has already been compared, so the
                        // scan ends.
                        if (codiciFiscali[i] == null)
                        {
                            break;
                        }
                        if (codiciFiscali[j] != null)
                        {
                            if (codiciFiscali[i] == codiciFiscali[j])
                            {
                                _hListaErrori.Add(ERR_CODICIFISCALI_DUPLICATI, "Presenza di codici fiscali duplicati : '" + codiciFiscali[i] + "'");
                                break;
                            }
                            j++;
                        }
                        else
                        {
                            i++;
                            j = i + 1;
                        }
                    }

                    // Only the first member slot is treated as the spouse; the error fires when
                    // holder and spouse carry the same SESSO value.
                    if (DICH.Nucleo.NUCLEO[0] != null && DICH.Nucleo.NUCLEO[0].TIPOSOGGETTO == "C" && DICH.Nucleo.SOGGETTO.SESSO == DICH.Nucleo.NUCLEO[0].SESSO)
                    {
                        _hListaErrori.Add(ERR_SESSO_TITOLARE_CONIUGE, "Inconguenza fra sesso titolare e coniuge");
                    }
                    // Looks up the declarations table for another declaration of this matricola in
                    // the configured year.
                    if (PresenzaDuplicatiInTabella(DICH.Nucleo.SOGGETTO.MATRICOLA))
                    {
                        _hListaErrori.Add(ERR_CODICIFISCALI_DUPLICATI_IN_TABELLA, "Il titolare della dichiarazione : '" + DICH.Nucleo.SOGGETTO.CODICEFISCALE + "' risulta gia' titolare di un'altra dichiarazione.");
                    }
                    // For type 8, counts the excluded members and raises the error when exactly
                    // one entry remains after removing them. Example: three members with two
                    // excluded gives 3 - 2 = 1, so the error is added.
                    int esclusi = 0;
                    if (_sTipoDichiarazione == "8")
                    {
                        foreach (ANAGRAFICASOGGETTI componente in DICH.Nucleo.NUCLEO)
                        {
                            if (componente == null)
                            {
                                break;
                            }
                            if (componente.ESCLUSODICHIARAZIONE)
                            {
                                esclusi++;
                            }
                        }
                        if (DICH.Nucleo.NUCLEO.Count() - esclusi == 1)
                        {
                            _hListaErrori.Add(ERR_DICH_RESA_SOLO_FAMILIARE, "Per almeno uno dei familiari deve esserci una dichiarazione.");
                        }
                    }
                }
            }

            if (_sTipoDichiarazione == "4")
            {
                // For a type 4 declaration the event date must be strictly after the configured
                // start date and strictly before the current time, so a date equal to either bound
                // is rejected.
                DateTime dataInizioValidita = Convert.ToDateTime(Program.IMPOSTAZIONI.DATAINIZIOVALDECESSO);
                if (!(dtpDataEvento.Value > dataInizioValidita) || !(dtpDataEvento.Value < DateTime.Now))
                {
                    _hListaErrori.Add(ERR_DICH_DECESSO, "Data del Decesso non valida: ");
                }
            }
            // Shows the errors found by the cross checks; returning here means warnings are never
            // computed while any error exists.
            if (_hListaErrori.Count > 0)
            {
                CaricaErroriAvvisi(true, _hListaErrori);
                btnConfermaDati.Enabled = false;
                return;
            }

            //
            // Controllo degli avvisi
            //
            _hListaAvvisi.Clear();
            ANAGRAFICASOGGETTI titolare = DICH.Nucleo.SOGGETTO;
            ANAGRAFICASOGGETTI coniuge = null;
            // As in the sex check, the spouse is recognised only in the first member slot.
            if (DICH.Nucleo.NUCLEO.Count() > 0 && DICH.Nucleo.NUCLEO[0] != null && DICH.Nucleo.NUCLEO[0].TIPOSOGGETTO == "C")
            {
                coniuge = DICH.Nucleo.NUCLEO[0];
            }
            // Holder warnings are built for types 7 and 1, spouse warnings only for type 1 and
            // only while the spouse tab is shown.
            if (_sTipoDichiarazione == "7" || _sTipoDichiarazione == "1")
            {
                ControllaAvvisi(titolare);
            }
            if (coniuge != null && _sTipoDichiarazione == "1")
            {
                // An excluded spouse whose tab is still present gets an extra warning and is then
                // checked like any other spouse.
                if (coniuge.ESCLUSODICHIARAZIONE && tabNucleoFamiliare.TabPages.Contains(tabPagConiuge))
                {
                    _hListaAvvisi.Add("AVV_RINUNCIA_CONIUGE", "Attenzione! Il coniuge ha presentato dichiarazione di Rinuncia");
                }
                if (tabNucleoFamiliare.TabPages.Contains(tabPagConiuge))
                {
                    ControllaAvvisi(coniuge);
                }
            }

            // For type 1 the holder's ordinary plus foreign totals are summed first and members
            // are added only when that sum is zero, since only an all-zero total matters. Example:
            // holder 0 and one member with 1200 gives 1200 and no warning; all members at zero
            // gives the Zero Red warning.
            decimal totaleImporti = 0m;
            if (_sTipoDichiarazione == "1")
            {
                totaleImporti = DICH.Nucleo.SOGGETTO.CalcolaTotaleImporti(false) + DICH.Nucleo.SOGGETTO.CalcolaTotaleEsteri();
                if (totaleImporti == 0m)
                {
                    foreach (ANAGRAFICASOGGETTI componente in DICH.Nucleo.NUCLEO)
                    {
                        if (componente == null)
                        {
                            break;
                        }
                        totaleImporti += componente.CalcolaTotaleImporti(false) + componente.CalcolaTotaleEsteri();
                    }
                }
                if (totaleImporti == 0m)
                {
                    _hListaAvvisi.Add(ERR_ZERORED_SU_DICH_NORMALE, "Attenzione! L’importo delle dichiarazioni di tutti i soggetti dichiaranti è uguale a zero. La dichiarazione sarà elaborata dal sistema centrale come dichiarazione Zero Red Dichiaranti");
                }
            }
            // Warnings are shown with the warning icon but never disable the confirm button.
            if (_hListaAvvisi.Count > 0)
            {
                CaricaErroriAvvisi(false, _hListaAvvisi);
            }
        }

        /// <summary>
        /// Controlli formali su codice fiscale, cognome e nome del componente specificato
        /// </summary>
        /// <param name="oCompDich">Componente da controllare</param>
        /// <param name="sSoggetto">Tipo soggetto del componente</param>
        /// <param name="iIndex">Indice del figlio</param>
        /// <returns>True se non sono presenti errori</returns>
        private bool ControlliFormaliSuiDatiDichiarati(ANAGRAFICASOGGETTI oCompDich, string sSoggetto, int iIndex)
        {
            // The raw type code is replaced by a readable label: holder, spouse, or a child label
            // chosen by iIndex.
            string messaggioCongruita = string.Empty;
            if (sSoggetto == "T")
            {
                sSoggetto = "Titolare";
            }
            else if (sSoggetto == "C")
            {
                sSoggetto = "Coniuge";
            }
            else
            {
                sSoggetto = TipoSoggetto.GetFiglioInBaseAIndice(iIndex);
            }
            // Each key joins an error prefix with the member label, so every member has its own
            // entries and one member's error never hides another's.
            string chiaveCfVuoto = ERR_CODICE_FISCALE_BLANK + sSoggetto;
            string chiaveCfErrato = ERR_CODICE_FISCALE_ERRATO + sSoggetto;
            string chiaveCognomeVuoto = ERR_COGNOME_BLANK + sSoggetto;
            string chiaveNomeVuoto = ERR_NOME_BLANK + sSoggetto;
            string chiaveCongruita = ERR_CONGRUITA_DATI_ANAGRAFICI + sSoggetto;
            string chiaveNomeErrato = ERR_NOME_INVALID + sSoggetto;
            string chiaveCognomeErrato = ERR_COGNOME_INVALID + sSoggetto;

            // A blank code is reported here, and the formal code check below runs as well on the
            // same value.
            if (oCompDich.CODICEFISCALE.Trim() == string.Empty)
            {
                AggiungiChiaveListaErrori(chiaveCfVuoto, "Il campo 'Codice fiscale' del " + sSoggetto + " non è valorizzato");
            }
            else
            {
                RimuoviChiaveListaErrori(chiaveCfVuoto);
            }
            if (!Funzioni.CheckCodiceFiscale(oCompDich.CODICEFISCALE))
            {
                AggiungiChiaveListaErrori(chiaveCfErrato, "Il campo 'Codice fiscale' del " + sSoggetto + " è formalmente errato");
            }
            else
            {
                RimuoviChiaveListaErrori(chiaveCfErrato);
            }
            if (oCompDich.COGNOME.Trim() == string.Empty)
            {
                AggiungiChiaveListaErrori(chiaveCognomeVuoto, "Il campo 'Cognome' del " + sSoggetto + " non è valorizzato");
            }
            else
            {
                RimuoviChiaveListaErrori(chiaveCognomeVuoto);
            }
            // Passing show as false suppresses the message box, but ControllaCognome still selects
            // the panel's surname box when the value is empty.
            if (!ControllaCognome(oCompDich.COGNOME.Trim(), false))
            {
                AggiungiChiaveListaErrori(chiaveCognomeErrato, "Il campo 'Cognome' del " + sSoggetto + " è formalmente errato.");
            }
            else
            {
                RimuoviChiaveListaErrori(chiaveCognomeErrato);
            }
            if (oCompDich.NOME.Trim() == string.Empty)
            {
                AggiungiChiaveListaErrori(chiaveNomeVuoto, "Il campo 'Nome' del " + sSoggetto + " non è valorizzato");
            }
            else
            {
                RimuoviChiaveListaErrori(chiaveNomeVuoto);
            }
            if (!ControllaNome(oCompDich.NOME.Trim(), false))
            {
                AggiungiChiaveListaErrori(chiaveNomeErrato, "Il campo 'Nome' del " + sSoggetto + " è formalmente errato.");
            }
            else
            {
                RimuoviChiaveListaErrori(chiaveNomeErrato);
            }
            // The congruity check between code, surname and name fills messaggioCongruita through
            // ref, and that text becomes the error message.
            if (!Funzioni.CheckCongruitaCodiceFiscale(oCompDich.CODICEFISCALE, oCompDich.COGNOME, oCompDich.NOME, ref messaggioCongruita))
            {
                AggiungiChiaveListaErrori(chiaveCongruita, sSoggetto + " : " + messaggioCongruita);
            }
            else
            {
                RimuoviChiaveListaErrori(chiaveCongruita);
            }
            // The result reflects the whole shared error table, so an error left by an earlier
            // member also makes this return false.
            return _hListaErrori.Count == 0;
        }

        /// <summary>
        /// Carica nella lista degli errori i messaggi specificati
        /// </summary>
        /// <param name="fErrore">True per gli errori, false per gli avvisi</param>
        /// <param name="lista">Messaggi da visualizzare</param>
        private void CaricaErroriAvvisi(bool fErrore, Hashtable lista)
        {
            // An empty table leaves lstErrori untouched, so rows from an earlier call stay
            // visible.
            if (lista.Count > 0)
            {
                lstErrori.Items.Clear();
                ListViewItem item;
                // Hashtable enumeration does not follow insertion order, so the rows can appear in
                // any order.
                foreach (DictionaryEntry voce in lista)
                {
                    item = new ListViewItem();
                    if (fErrore)
                    {
                        item.ImageIndex = 0;
                    }
                    else
                    {
                        item.ImageIndex = 2;
                    }
                    // The message goes into the second column; the item's own text stays empty and
                    // only carries the icon, 0 for errors and 2 for warnings.
                    item.SubItems.Add(voce.Value.ToString());
                    lstErrori.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Verifica se per la matricola esiste già una dichiarazione nell'anno di richiesta
        /// </summary>
        /// <param name="matricola">Matricola del titolare</param>
        /// <returns>True se la dichiarazione è già presente</returns>
        private bool PresenzaDuplicatiInTabella(string matricola)
        {
            // The connection and command are disposed by the using blocks; the finally below also
            // closes reader and connection on every path, including the early returns.
            using (SqlCeConnection connessione = new SqlCeConnection(Program.Global_ConnectionString))
            {
                using (SqlCeCommand comando = new SqlCeCommand("SELECT * from dichiarazioni where matricola = UPPER(@matricola) and anno= @anno"))
                {
                    // UPPER is applied to the parameter, so the matricola is compared in upper
                    // case with the stored value; a null matricola is sent as an empty string.
                    comando.Parameters.AddWithValue("@matricola", matricola ?? string.Empty);
                    comando.Parameters.AddWithValue("@anno", Convert.ToString(Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI) ?? string.Empty);
                    comando.Connection = connessione;
                    connessione.Open();
                    SqlCeDataReader reader = null;
                    try
                    {
                        // Any returned row counts as an existing declaration; only the first row
                        // is read.
                        reader = comando.ExecuteReader();
                        if (reader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                    catch (Exception)
                    {
                        // On any failure the user sees a message and false is returned, so the
                        // caller records no duplicate error.
                        MessageBox.Show("Errore durante il controllo della dichiarazione", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Close();
                        }
                        connessione.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Aggiunge gli avvisi relativi ai redditi del titolare o del coniuge
        /// </summary>
        /// <param name="Componente">Componente da esaminare</param>
        private void ControllaAvvisi(ANAGRAFICASOGGETTI Componente)
        {
            // tipo stays empty for any type other than T or C; it prefixes both the warning keys
            // and the messages.
            string tipo = string.Empty;
            if (Componente.TIPOSOGGETTO == "T")
            {
                tipo = "TITOLARE";
            }
            if (Componente.TIPOSOGGETTO == "C")
            {
                tipo = "CONIUGE";
            }
            if (tipo == "TITOLARE")
            {
                // The comparison is strict, so a total of exactly 40000 gives no warning.
                int totaleRedditi = Componente.CalcolaTotaleImporti(false);
                if (totaleRedditi > 40000)
                {
                    _hListaAvvisi.Add(tipo + "TOTRED", "Redditi del " + tipo + " superano i 40.000 euro.");
                }
                int totaleDipendente = Componente.CalcolaTotImportoDipendente();
                if (totaleDipendente == 0)
                {
                    _hListaAvvisi.Add(tipo + "TOTREDLD", "Il " + tipo + ", per l'anno in corso, non dichiara redditi da lavoro dipendente.");
                }
                // Each A code whose first amount row is marked NOREDDITO "S" adds one bit: A2 adds
                // 1, A3 adds 2, A4 adds 4, so each sum from 1 to 7 names one combination. Example:
                // A2 and A4 marked gives 1 + 4 = 5, which selects the "(A2, A4)" message; a sum of
                // 0 adds no warning.
                int redditiAutonomiAssenti = 0;
                TIPOREDDITO redditoA2 = Componente.FindReddito("A2");
                TIPOREDDITO redditoA3 = Componente.FindReddito("A3");
                TIPOREDDITO redditoA4 = Componente.FindReddito("A4");
                // Only the first amount row of each code is examined, and a null row does not
                // count.
                if (redditoA2.IMPORTIRED[0] != null && redditoA2.IMPORTIRED[0].NOREDDITO == "S")
                {
                    redditiAutonomiAssenti++;
                }
                if (redditoA3.IMPORTIRED[0] != null && redditoA3.IMPORTIRED[0].NOREDDITO == "S")
                {
                    redditiAutonomiAssenti += 2;
                }
                if (redditoA4.IMPORTIRED[0] != null && redditoA4.IMPORTIRED[0].NOREDDITO == "S")
                {
                    redditiAutonomiAssenti += 4;
                }
                switch (redditiAutonomiAssenti)
                {
                    case 1:
                        _hListaAvvisi.Add(tipo + "NoRedAuto", "Il " + tipo + ", per l'anno in corso, non dichiara redditi da lavoro autonomo (A2).");
                        break;
                    case 2:
                        _hListaAvvisi.Add(tipo + "NoRedAuto", "Il " + tipo + ", per l'anno in corso, non dichiara redditi da lavoro autonomo (A3).");
                        break;
                    case 3:
                        _hListaAvvisi.Add(tipo + "NoRedAuto", "Il " + tipo + ", per l'anno in corso, non dichiara redditi da lavoro autonomo (A2, A3).");
                        break;
                    case 4:
                        _hListaAvvisi.Add(tipo + "NoRedAuto", "Il " + tipo + ", per l'anno in corso, non dichiara redditi da lavoro autonomo (A4).");
                        break;
                    case 5:
                        _hListaAvvisi.Add(tipo + "NoRedAuto", "Il " + tipo + ", per l'anno in corso, non dichiara redditi da lavoro autonomo (A2, A4).");
                        break;
                    case 6:
                        _hListaAvvisi.Add(tipo + "NoRedAuto", "Il " + tipo + ", per l'anno in corso, non dichiara redditi da lavoro autonomo (A3, A4).");
                        break;
                    case 7:
                        _hListaAvvisi.Add(tipo + "NoRedAuto", "Il " + tipo + ", per l'anno in corso, non dichiara redditi da lavoro autonomo (A2, A3, A4).");
                        break;
                }
            }
            // Applies to holder and spouse alike; only an excluded spouse is spared the foreign
            // pension warning.
            int totaleEsteri = Componente.CalcolaTotaleEsteri();
            if (totaleEsteri == 0)
            {
                if (!(Componente.TIPOSOGGETTO == "C") || !Componente.ESCLUSODICHIARAZIONE)
                {
                    _hListaAvvisi.Add(tipo + "TOTPENSES", "Nessuna pensione estera dichiarata per il " + tipo);
                }
            }
            // OBBLIGORED "0" adds a line to the summary list rather than a warning;
            // CaricaRiepilogo clears that list, so these lines remain only if it runs before this
            // method. For the holder the method ends here.
            if (Componente.OBBLIGORED == "0")
            {
                if (Componente.TIPOSOGGETTO == "T")
                {
                    lstBoxRiepilogo.Items.Add("Il Titolare non ha l'obbligo di presentare dichiarazione RED ai sensi dell'Art. 2 della convenzione ");
                    return;
                }
                if (!(Componente.TIPOSOGGETTO == "C") || !Componente.ESCLUSODICHIARAZIONE)
                {
                    lstBoxRiepilogo.Items.Add("Il Coniuge non ha l'obbligo di presentare dichiarazione RED ai sensi dell'Art. 2 della convenzione ");
                }
            }
        }

        /// <summary>
        /// Controlla la validità del nome del dichiarante
        /// </summary>
        /// <param name="nome">Nome da controllare</param>
        /// <param name="show">True per visualizzare i messaggi di errore</param>
        /// <returns>True se il nome è valido</returns>
        public bool ControllaNome(string nome, bool show)
        {
            // The empty test trims the value, while the pattern below is tested on the value as
            // passed.
            if (nome.Trim() == string.Empty)
            {
                if (show)
                {
                    MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' manca il Nome del dichiarante.Per procedere con la dichiarazione inserire i valori nei campi richiesti.", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // The panel's name box is selected even when show is false.
                txtNomeDichiarante.Select();
                return false;
            }
            // The pattern is anchored only at the end, so IsMatch succeeds when the value ends
            // with at least one uppercase A–Z letter, apostrophe or whitespace character.
            string pattern = "[A-Z'\\s]+$";
            Regex regex = new Regex(pattern);
            if (!regex.IsMatch(nome))
            {
                if (show)
                {
                    MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' Nome (" + nome + ") errato.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Controlla la validità del cognome del dichiarante
        /// </summary>
        /// <param name="cognome">Cognome da controllare</param>
        /// <param name="show">True per visualizzare i messaggi di errore</param>
        /// <returns>True se il cognome è valido</returns>
        public bool ControllaCognome(string cognome, bool show)
        {
            // Same rules as ControllaNome, with the surname box and surname messages.
            if (cognome.Trim() == string.Empty)
            {
                if (show)
                {
                    MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' manca il Cognome del dichiarante.Per procedere con la dichiarazione inserire i valori nei campi richiesti.", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                txtCognomeDichiarante.Select();
                return false;
            }
            string pattern = "[A-Z'\\s]+$";
            Regex regex = new Regex(pattern);
            if (!regex.IsMatch(cognome))
            {
                if (show)
                {
                    MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' Cognome (" + cognome + ") errato.", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the first message stored for a key; a later add with the same key is ignored
        /// instead of overwriting it.
        /// </summary>
        private void AggiungiChiaveListaErrori(string key, string value)
        {
            if (!_hListaErrori.Contains(key))
            {
                _hListaErrori.Add(key, value);
            }
        }

        /// <summary>
        /// Removing the key lets a member's error disappear once its data passes; a missing key is
        /// left alone.
        /// </summary>
        private void RimuoviChiaveListaErrori(string key)
        {
            if (_hListaErrori.Contains(key))
            {
                _hListaErrori.Remove(key);
            }
        }

        /// <summary>
        /// Carica il riepilogo della dichiarazione corrente
        /// </summary>
        private void CaricaRiepilogo()
        {
            // The summary is rebuilt from scratch on each call.
            lstBoxRiepilogo.Items.Clear();
            string riga = "Tipo dichiarazione: " + TipoDichiarazione.DecodificaTipoDichiarazione(_sTipoDichiarazione).ToLower();
            if (_sTipoDichiarazione == "4" || _sTipoDichiarazione == "5")
            {
                // For types 4 and 5 the event date is appended; the "/" in the pattern is replaced
                // by the date separator of the installed UI culture.
                riga = riga + " - Data evento: " + dtpDataEvento.Value.ToString("dd/MM/yyyy", CultureInfo.InstalledUICulture);
            }
            lstBoxRiepilogo.Items.Add(riga);
            if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1")
            {
                // When a spouse exists but its tab is hidden, the total is reduced by one so the
                // hidden spouse is not counted.
                if (DICH.EsisteConuige() && !tabNucleoFamiliare.TabPages.Contains(tabPagConiuge))
                {
                    lstBoxRiepilogo.Items.Add("Totale componenti dichiarazione: " + Convert.ToString(DICH.TotaleComponentiDichiarazione() - 1));
                }
                else
                {
                    lstBoxRiepilogo.Items.Add("Totale componenti dichiarazione: " + Convert.ToString(DICH.TotaleComponentiDichiarazione()));
                }
            }
            string escluso = string.Empty;
            string asseverati = "Non asseverati";
            // The holder's total line appears only for a holder declaration of type "1", and it
            // sums ordinary and foreign amounts.
            lstBoxRiepilogo.Items.Add(" - titolare: " + DICH.Nucleo.SOGGETTO.CODICEFISCALE);
            if (DICH.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1")
            {
                if (DICH.Nucleo.SOGGETTO.DOCUMENTATO == "1")
                {
                    asseverati = "asseverati";
                }
                lstBoxRiepilogo.Items.Add("     - Totale redditi dichiarati: " + string.Format("{0:n}", DICH.Nucleo.SOGGETTO.CalcolaTotaleImporti(false) + DICH.Nucleo.SOGGETTO.CalcolaTotaleEsteri()) + " - " + asseverati);
            }
            int indiceFiglio = 0;
            // The return on a null entry ends the whole method, which is harmless because nothing
            // follows the loop.
            foreach (ANAGRAFICASOGGETTI componente in DICH.Nucleo.NUCLEO)
            {
                if (componente == null)
                {
                    return;
                }
                escluso = string.Empty;
                if (componente.DOCUMENTATO == "1")
                {
                    asseverati = "Asseverati";
                }
                else
                {
                    asseverati = "Non asseverati";
                }
                if (componente.ESCLUSODICHIARAZIONE)
                {
                    escluso = " -- Componente escluso dalla dichiarazione ";
                }
                // The spouse gets its own label only while its tab is shown; otherwise it takes
                // the next child label and advances the child index.
                if (componente.TIPOSOGGETTO == "C" && tabNucleoFamiliare.TabPages.Contains(tabPagConiuge))
                {
                    lstBoxRiepilogo.Items.Add(" - Coniuge : " + componente.CODICEFISCALE + escluso);
                }
                else
                {
                    lstBoxRiepilogo.Items.Add(" - " + TipoSoggetto.GetDescFiglioInBaseAIndice(indiceFiglio) + " : " + componente.CODICEFISCALE + escluso);
                    indiceFiglio++;
                }
                // The total line is written for a hidden-tab spouse only if it is not of type C,
                // and in every case only for type "1" members not excluded.
                if (!(componente.TIPOSOGGETTO == "C") || tabNucleoFamiliare.TabPages.Contains(tabPagConiuge))
                {
                    if (componente.TIPODICHIARAZIONE == "1" && !componente.ESCLUSODICHIARAZIONE)
                    {
                        lstBoxRiepilogo.Items.Add("     - Totale redditi dichiarati: " + string.Format("{0:n}", componente.CalcolaTotaleImporti(false) + componente.CalcolaTotaleEsteri()) + " - " + asseverati);
                    }
                }
            }
        }

        /// <summary>
        /// Controlla i dati inseriti sul pannello 'Scegli la dichiarazione'
        /// </summary>
        /// <returns>True se i dati sono corretti</returns>
        private bool ControllaDatiTabTipoDich()
        {
            string messaggioCongruita = string.Empty;
            // No panel check runs unless _fInsModDichiarazine is set.
            if (!_fInsModDichiarazine)
            {
                return true;
            }
            // Checks run in panel order, and the first failure shows its message and returns
            // false. A returned code that differs from the shown one requires a choice past the
            // first entry of cmbTipoVarCf.
            if (txtcfRientratoDichiarante.Text != lblcodicefiscaledichiarante.Text && cmbTipoVarCf.SelectedIndex == 0)
            {
                MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' selezionare una motivazione per la variazione del codice fiscale rientrato.", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Only the trimmed length of 16 is checked here; whether the code fits surname and
            // name is tested by the congruity check below.
            if (txtcfRientratoDichiarante.Text.Trim().Length != 16)
            {
                MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' il codice fiscale rientrato del dichiarante risulta errato o mancante..", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (!ControllaCognome(txtCognomeDichiarante.Text, true))
            {
                return false;
            }
            // The first marital-status entry is rejected; its message names it "Non Noto".
            if (cmbStatoCivileDichiarante.SelectedIndex == 0)
            {
                MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' bisogna selezionare uno stato civile diverso da 'Non Noto'", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (!ControllaNome(txtNomeDichiarante.Text, true))
            {
                return false;
            }
            // Congruity is tested against the displayed code when the returned code is unchanged,
            // and against the entered code otherwise.
            if (txtcfRientratoDichiarante.Text == lblcodicefiscaledichiarante.Text)
            {
                if (!Funzioni.CheckCongruitaCodiceFiscale(lblcodicefiscaledichiarante.Text, txtCognomeDichiarante.Text, txtNomeDichiarante.Text, ref messaggioCongruita))
                {
                    MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' " + messaggioCongruita, "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCognomeDichiarante.Select();
                    return false;
                }
            }
            else if (!Funzioni.CheckCongruitaCodiceFiscale(txtcfRientratoDichiarante.Text, txtCognomeDichiarante.Text, txtNomeDichiarante.Text, ref messaggioCongruita))
            {
                MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' " + messaggioCongruita, "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtCognomeDichiarante.Select();
                return false;
            }
            if (_sTipoDichiarazione == "8" || _sTipoDichiarazione == "7")
            {
                // An empty or non-numeric field is treated as a wrong number. The number of
                // children may not exceed the number held for the matricola.
                int numeroFigli;
                if (!int.TryParse(txtNumeroFigliDichiaranti.Text, out numeroFigli) || numeroFigli > (int)DICH.MATRICOLA.NumeroFigli.Key)
                {
                    MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' il numero dei figli è errato.Per procedere con la dichiarazione inserire i valori nei campi richiesti.", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCognomeDichiarante.Select();
                    return false;
                }
            }
            // Lengths are not trimmed, so a contact box holding only spaces satisfies this rule.
            if (txtPec.Text.Length == 0 && txtEmail.Text.Length == 0 && txtCellulare.Text.Length == 0 && txtTelefono.Text.Length == 0)
            {
                MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' inserire almeno un valore in un campo dei contatti.", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtEmail.Select();
                return false;
            }
            // A type 4 declaration also needs the code of the person reporting the death, present
            // and formally valid, with focus moved to that box on failure.
            if (_sTipoDichiarazione == "4")
            {
                if (txtCFSoggDichiarante.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' inserire il codice fiscale del soggetto che effettua la dichiarazione di decesso del titolare.", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCFSoggDichiarante.Focus();
                    return false;
                }
                if (!Funzioni.CheckCodiceFiscale(txtCFSoggDichiarante.Text.Trim()))
                {
                    MessageBox.Show(this, "ATTENZIONE! Sul pannello 'Scegli la dichiarazione' il codice fiscale del soggetto che effettua la dichiarazione di decesso del titolare è errato.", "PANNELLO DICHIARAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCFSoggDichiarante.Focus();
                    return false;
                }
            }
            return true;
        }
    }
}
