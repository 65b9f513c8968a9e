/*
 * Helpers for the declaration screens. They fill birth-date, sex and year controls from a
 * 16-character Italian tax code, and map campaign types between codes and labels. They also check
 * the supplier and read its phone numbers, and look up subjects, decide whether the spouse can be
 * edited, and clear a declaration's contacts. Subject lookups build SQL text from values passed
 * through getStringQuoted and run it through GestioneQuery. Supplier phone numbers are read
 * straight from SQL Server Compact through Program's connection string. Every member is static,
 * and the tag table is the only state the class holds.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using static DichiarazioniReddituali.BusinessEntityLayer.EseguiControlli;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.DataAccessLayer;


namespace DichiarazioniReddituali.BusinessLogicLayer
{
    class FunzioniUC
    {
        /// <summary>
        /// Codifica numerica dei tag dei nodi della navigazione (GestoreAcquisizione.TAG_*).
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<string, int> TAG_TO_NUMBER = new System.Collections.Generic.Dictionary<string, int>
        {
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_MATRICOLA, 0 },
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_DICHIARAZIONE, 1 },
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_IMPOSTA_NUCLEO, 2 },
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_NUCLEO_FAMILIARE, 3 },
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_CONFERMA, 4 },
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_TITOLARE, 5 },
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_CONIUGE, 6 },
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_FIGLIO, 7 },
            { BusinessEntityLayer.GestioneTreeView.GestoreAcquisizione.TAG_FAMILIARE, 8 }
        };

        /// <summary>
        /// Decodes the tax code by fixed positions: characters 7-8 give the year, 9 the month
        /// letter and 10-11 the day. The year goes into the combo, and the label gets only
        /// "dd/MM/", so the caller must take the year from cmbAnno.
        /// </summary>
        public static void SetDataNascitaSessoDaCodiceFiscale(string codicefiscale, Label DataNascita, ComboBox cmbAnno, Label sesso)
        {
            // The combo is cleared first, so a rejected code leaves it empty with placeholder
            // labels.
            cmbAnno.Items.Clear();
            // A null code throws here. Positions 6-7 and 9-10 must be digits, or int.Parse below
            // throws.
            if (codicefiscale.Trim() == string.Empty || codicefiscale.Trim().Length != 16)
            {
                DataNascita.Text = "__/__/ ";
                sesso.Text = "__";
                return;
            }

            string temp;
            temp = codicefiscale.Substring(0, 3);
            temp = codicefiscale.Substring(3, 3);
            int annoNascita = int.Parse(codicefiscale.Substring(6, 2));
            string anno = string.Empty;
            // se l'anno è <= ai 2 digit anno corrente propongo sia il 19 che il 20, se no solo il 19
            if ((annoNascita >= 0) && (annoNascita <= int.Parse(System.DateTime.Now.Year.ToString().Substring(2, 2))))
            {
                cmbAnno.Items.Add("19" + codicefiscale.Substring(6, 2));
                cmbAnno.Items.Add("20" + codicefiscale.Substring(6, 2));
            }
            else
            {
                cmbAnno.Items.Add("19" + codicefiscale.Substring(6, 2));
            }
            // "19" is always item 0 and so the default. With code year "05" and a current year
            // ending in 05 or later, the items are "1905" and "2005". With "85" the only item is
            // "1985".
            cmbAnno.SelectedIndex = 0;
            string meseLetteraNascita = codicefiscale.Substring(8, 1);
            string giornoNascita = codicefiscale.Substring(9, 2);
            temp = codicefiscale.Substring(11, 4);

            // This is the tax code's month table, with A as 01 and T as 12. Any other letter
            // matches no case and is left as it is in the date text.
            switch (meseLetteraNascita)
            {
                case "A":
                    meseLetteraNascita = "01";
                    break;
                case "B":
                    meseLetteraNascita = "02";
                    break;
                case "C":
                    meseLetteraNascita = "03";
                    break;
                case "D":
                    meseLetteraNascita = "04";
                    break;
                case "E":
                    meseLetteraNascita = "05";
                    break;
                case "H":
                    meseLetteraNascita = "06";
                    break;
                case "L":
                    meseLetteraNascita = "07";
                    break;
                case "M":
                    meseLetteraNascita = "08";
                    break;
                case "P":
                    meseLetteraNascita = "09";
                    break;
                case "R":
                    meseLetteraNascita = "10";
                    break;
                case "S":
                    meseLetteraNascita = "11";
                    break;
                case "T":
                    meseLetteraNascita = "12";
                    break;
            }

            sesso.Text = "M";

            string giornoNascita_num = string.Empty;
            // Women have 40 added to the birth day. "45" sets F and day "05", while "09" stays M
            // and day "09". Parsing and re-padding keeps the day two digits wide.
            if (int.Parse(giornoNascita) > 40)
            {
                sesso.Text = "F";
                int giorno = int.Parse(giornoNascita) - 40;
                giornoNascita_num = giorno.ToString().PadLeft(2, '0');
            }

            else
            {
                giornoNascita_num = int.Parse(giornoNascita).ToString().PadLeft(2, '0');
            }

            // The trailing slash is left for the caller to append the year chosen in cmbAnno,
            // giving the dd/MM/yyyy form that carcaAnnoNascitaCorretto also accepts.
            DataNascita.Text = giornoNascita_num + "/" + meseLetteraNascita + "/";
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal: "l'anno"
        /// becomes "l''anno". Null and empty input come back unchanged.
        /// </summary>
        public static string getStringQuoted(string str)
        {
            string ret = str;
            if (!string.IsNullOrEmpty(str))
            {
                // \u0027 è l'apice singolo in Unicode

                StringBuilder sb = new StringBuilder();

                foreach (char c in str)
                {
                    if (c == '\'')
                    {
                        sb.Append('\'');
                    }

                    sb.Append(c);
                }

                ret = sb.ToString();
            }

            return ret;
        }


        /// <summary>
        /// This selects the year taken from the birth date, as stored (yyyyMMdd) or as the
        /// wizard builds it (dd/MM/yyyy), but only when that year is already an item in the
        /// combo. A date in another form is ignored and the current selection is kept.
        /// </summary>
        public static void carcaAnnoNascitaCorretto(Soggetto soggetto, ComboBox cmbAnnoNascita)
        {
            if (!string.IsNullOrEmpty(soggetto.DATANASCITA))
            {
                try
                {
                    DateTime dataNascita = DateTime.ParseExact(soggetto.DATANASCITA.Trim(), new[] { "yyyyMMdd", "dd/MM/yyyy" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
                    int annoNascita = dataNascita.Year;
                    // Combo items are strings such as "1985", so the year is turned into a string;
                    // an int would never match in IndexOf.
                    int index = cmbAnnoNascita.Items.IndexOf(annoNascita + "");

                    if (index != -1)
                    {
                        cmbAnnoNascita.SelectedIndex = index;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Any text other than "Sollecito", including null, yields "1".
        /// </summary>
        public static string decodeTipoCampagna(string descTipoCampagna)
        {
            string tipo = "1";

            switch (descTipoCampagna)
            {
                case "Ordinaria":
                    tipo = "1";
                    break;
                case "Sollecito":
                    tipo = "2";
                    break;
            }

            return tipo;
        }

        /// <summary>
        /// Inverse of decodeTipoCampagna. Any code other than "2" yields "Ordinaria", so "1" and
        /// "Ordinaria" round-trip.
        /// </summary>
        public static string undecodeTipoCampagna(string tipoCampagna)
        {
            string descTipo = "Ordinaria";

            switch (tipoCampagna)
            {
                case "1":
                    descTipo = "Ordinaria";
                    break;
                case "2":
                    descTipo = "Sollecito";
                    break;
            }

            return descTipo;
        }

        public static bool controllaFornitore(PACCHETTO pac)
        {
            bool check = true;
            bool correctData = true;


            // Controlla reports its outcome through the ref flag, which is true going in. The
            // method returns that flag.
            ControllaFornitore.Controlla(pac.Fornitore, pac.ListaErrori, ref correctData);
            // The error flag on the package is reset whatever the outcome of the check.
            pac.FornitoreErrato = false;

            if (correctData == false)
            {
                check = false;
            }


            return check;
        }

        public static bool controllaFornitoreUguale(PACCHETTO pac)
        {
            bool check = true;

            // All four fields must match the global supplier, and one difference makes the result
            // false.
            if (Program.FORNITORE.CODICEFORNITORE == pac.Fornitore.CODICEFORNITORE && Program.FORNITORE.NOME == pac.Fornitore.NOME && Program.FORNITORE.COGNOME == pac.Fornitore.COGNOME && Program.FORNITORE.TIPOFORNITORE == pac.Fornitore.TIPOFORNITORE)
            {
                check = true;
            }
            else
            {
                check = false;
            }

            return check;
        }


        /// <summary>
        /// Returns phone, mobile and fax from the first row of the supplier table. All three
        /// entries are null when the table is empty or the query raises SqlCeException.
        /// </summary>
        public static string[] getTelefoniFornitoreFromDB()
        {
            DataSet DS = new DataSet();
            string strQuery = "SELECT * FROM ANAGRAFICAFORNITORE";
            string[] ret = new string[3];

            using (SqlCeConnection CONN_S = new SqlCeConnection(Program.Global_ConnectionString))
            {
                SqlCeDataAdapter DA = new SqlCeDataAdapter();
                DA.SelectCommand = new SqlCeCommand(strQuery, CONN_S);

                try
                {
                    // Fill opens and closes the connection itself when it is closed. Rows after
                    // the first are ignored.
                    DA.Fill(DS);

                    if (DS.Tables[0] != null && DS.Tables[0].Rows.Count > 0)
                    {
                        DataRow row = DS.Tables[0].Rows[0];
                        ret[0] = row["TELEFONO"].ToString().Trim();
                        ret[1] = row["CELLULARE"].ToString().Trim();
                        ret[2] = row["FAX"].ToString().Trim();
                    }
                }
                catch (SqlCeException)
                {
                    // Array.Clear sets every entry back to null, so a partial read is not
                    // returned.
                    Array.Clear(ret, 0, ret.Length);
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns 0 when no row matches, 1 when at least one does and 2 when the search gives no
        /// DataSet or throws.
        /// </summary>
        public static int isSoggettoInDB(string CF, string CF_Rientrato, string matricola, string tipoCampagna, string annoCampagna, string tipoSoggetto)
        {
            int ret = 0;
            try
            {
                string strQuery = "";
                GestioneQuery gq = new GestioneQuery();
                DataSet DS;
                switch (tipoSoggetto)
                {
                    case "T":
                        // Holders ("T") are matched on CF_RIENTRATO, spouses ("C") and children
                        // ("F") on CODICEFISCALE. Any other type leaves strQuery empty, and the
                        // result then rests on what EseguiRicerca does with it.
                        strQuery = "select MATRICOLA from " + NomiTabelle.Soggetti + " where MATRICOLA ='" + getStringQuoted(matricola) + "' and CF_RIENTRATO = '" + getStringQuoted(CF_Rientrato) + "' and TIPOCAMPAGNA ='" + getStringQuoted(tipoCampagna) + "' and ANNOCAMPAGNA ='" + getStringQuoted(annoCampagna) + "'";
                        break;
                    case "C":
                    case "F":
                        strQuery = "select MATRICOLA from " + NomiTabelle.Soggetti + " where MATRICOLA ='" + getStringQuoted(matricola) + "' and CODICEFISCALE ='" + getStringQuoted(CF) + "' and TIPOCAMPAGNA ='" + getStringQuoted(tipoCampagna) + "' and ANNOCAMPAGNA ='" + getStringQuoted(annoCampagna) + "'";                        
                        break;
                }

                DS = gq.EseguiRicerca(strQuery);

                if (DS != null)
                {
                    if (DS.Tables[0] != null && DS.Tables[0].Rows.Count > 0)
                    {
                        ret = 1;
                    }
                }
                else
                {
                    // A null DataSet counts as a failed search, not as "not found".
                    ret = 2;
                }
            }
            catch
            {
                ret = 2;
            }

            return ret;
        }



        /// <summary>
        /// The declaration's own type wins, then the holder's, and otherwise the result is empty.
        /// The two getters below follow the same order for first name and surname. dic.Nucleo must
        /// not be null.
        /// </summary>
        public static string getTipoDichiarazione(DichiarazioneReddituale dic)
        {
            string dichiarazione = string.Empty;
            Soggetto titolare = dic.Nucleo.getTitolare();

            if (!string.IsNullOrEmpty(dic.TIPODICHIARAZIONE))
            {
                dichiarazione = dic.TIPODICHIARAZIONE;
            }
            else if (titolare != null && !string.IsNullOrEmpty(titolare.TIPODICHIARAZIONE))
            {
                dichiarazione = titolare.TIPODICHIARAZIONE;
            }

            return dichiarazione;
        }

        public static string getNomeDichiarante(DichiarazioneReddituale dic)
        {
            string nome = "";
            Soggetto titolare = dic.Nucleo.getTitolare();

            if (!string.IsNullOrEmpty(dic.NOMEDICHIARANTE))
            {
                nome = dic.NOMEDICHIARANTE;
            }
            else if (titolare != null && !string.IsNullOrEmpty(titolare.NOME))
            {
                nome = titolare.NOME;
            }

            return nome;
        }

        public static string getCognomeDichiarante(DichiarazioneReddituale dic)
        {
            string cognome = "";
            Soggetto titolare = dic.Nucleo.getTitolare();

            if (!string.IsNullOrEmpty(dic.COGNOMEDICHIARANTE))
            {
                cognome = dic.COGNOMEDICHIARANTE;
            }
            else if (titolare != null && !string.IsNullOrEmpty(titolare.COGNOME))
            {
                cognome = titolare.COGNOME;
            }

            return cognome;
        }

        /// Restituisce true se l'operazione è andata a buon fine, false altrimenti.
        public static bool rimuoviContatti(DichiarazioneReddituale dic)
        {
            bool ret = true;
            dic.TELEFONO = "";
            dic.CELLULARE = "";
            dic.EMAIL = "";
            dic.PEC = "";

            // Success means SalvaDichiarazione returned 0. The four contact fields stay cleared in
            // memory even when the save fails.
            int esito = dic.SalvaDichiarazione(dic.FASEDICHIARAZIONE);

            if (esito != 0)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// true = modificabile, false = non modificabile
        /// </summary>
        public static bool coniugeToccabile(DichiarazioneReddituale DICH)
        {
            bool stato = true;

            // Relevance code 0 locks the spouse whatever the declaration type.
            if ((int)DICH.MATRICOLA.CodiceRilevanzaConiuge.Key == 0)
            {
                stato = false;
                return stato;
            }

            // Further checks run only for a declaration of type "1" that has a holder; otherwise
            // the spouse stays editable. Each check below can only turn the result to false.
            if (DICH.Nucleo.getTitolare() != null && DICH.TIPODICHIARAZIONE == "1")
            {
                // A self-employment flag other than "2" locks the spouse, and the switch cannot
                // unlock it again.
                if (DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString() != "2")
                {
                    stato = false;
                }

                // Only code 1 can keep the spouse editable; code 2 locks it, and codes with no
                // case leave the result as it is.
                switch (DICH.MATRICOLA.CodiceRilevanzaConiuge.Key)
                {
                    case 0:
                        stato = false;
                        break;
                    case 2:
                        stato = false;
                        break;
                    case 1:
                        // The rules below compare the status on record with the reported status,
                        // and the first mismatch leaves the switch. Record "2" requires reported
                        // "2", and reported "2" requires record "2".
                        if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key == 2 && DICH.STATOCIVILERIENTRATO != "2")
                        {
                            stato = false;
                            break;
                        }

                        if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key !=2 && DICH.STATOCIVILERIENTRATO == "2" )
                        {
                            stato = false;
                            break;
                        }

                        // With record status 0, reported values 1, 3, 4 and 5 lock the spouse, and
                        // "2" was already rejected above. Only values outside 1-5, such as an
                        // empty string, pass.
                        if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key == 0)
                        {
                            if (DICH.STATOCIVILERIENTRATO == "3" || DICH.STATOCIVILERIENTRATO == "4")
                            {
                                stato = false;
                                break;
                            }
                        }


                        if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key == 0)
                        {
                            if (DICH.STATOCIVILERIENTRATO == "1" || DICH.STATOCIVILERIENTRATO == "5")
                            {
                                stato = false;
                                break;
                            }
                        }


                        // Record status 4 with reported "5" is the last case that locks the
                        // spouse.
                        if ((int)DICH.MATRICOLA.CodiceStatoCivile.Key == 4 && DICH.STATOCIVILERIENTRATO == "5")
                        {
                            stato = false;
                            break;
                        }

                        break;
                }
            }

            return stato;
        }

    }
}
