/*
 * Keeps one person's declaration data for a campaign, together with that person's list of income
 * rows, and turns both into SQL text for the subjects table and the amounts table. Data comes in
 * through Valorizza, which reads a DataRow, and through ValorizzaElencoRedditi, which reads the
 * row-definition DataSet that recuperaElencoRedditi returns from its cache. Changes go out through
 * the Aggiorna and Cancella methods, and each of them hands finished strings to GestioneQuery.
 * Most statements identify a person by MATRICOLA, CODICEFISCALE, ANNOCAMPAGNA and TIPOCAMPAGNA.
 * ElencoRedditi must be filled before the totals, lookups, alerts or amount writes run, because
 * those loops read it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.BusinessLogicLayer;
using System.Data;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// Marked Serializable, so an instance and everything its public fields reach, including the
    /// ElencoRedditi array, can go through .NET serialization; any type a field holds must also be
    /// serializable.
    /// </summary>
    [Serializable()]
    public class Soggetto
    {

        /// <summary>
        /// Part of the lookup key. Updates and deletes compare the MATRICOLA column with UPPER of
        /// this value, while the insert writes the value exactly as it is held.
        /// </summary>
        public string MATRICOLA;
        /// <summary>
        /// Part of the lookup key. In the amounts table the same value goes into the column named
        /// FISCALE, not CODICEFISCALE.
        /// </summary>
        public string CODICEFISCALE;
        public string CF_RIENTRATO;
        public string COGNOME;
        public string NOME;
        /// <summary>
        /// Starts as an empty string rather than null because both write methods call Trim on it,
        /// and a null value would throw before any SQL is built.
        /// </summary>
        public string DATANASCITA = "";
        /// <summary>
        /// The code tests for "T", "C" and "F". ValorizzaElencoRedditi applies its override only
        /// when the value is "T", and CaricaAvvisi turns the three codes into the label used in
        /// alert keys.
        /// </summary>
        public string TIPOSOGGETTO;
        public string TIPOVARCF = "0";
        public string STATOCIVILE;
        public string DATAVARSTATOCIVILE;
        /// <summary>
        /// Starts empty for the same reason as DATANASCITA: both write methods call Trim on it.
        /// When it is blank, the value written is SQL null.
        /// </summary>
        public string DATAEVENTO = "";
        public string DOCUMENTATO = "0";
        /// <summary>
        /// Starts as "0", but resetSoggetto sets it to an empty string. CaricaAvvisi trims it and
        /// raises its alert only for "1", so the field must not be null when alerts are built.
        /// </summary>
        public string DICHIARATO = "0";
        /// <summary>
        /// IdentificaTipoDichiarazione turns this code into display text. The initial value "1"
        /// gives "Dichiarazione normale".
        /// </summary>
        public string TIPODICHIARAZIONE = "1";
        public string OBBLIGORED = "0";
        public string EVENTO;
        public string SESSO;
        /// <summary>
        /// When true, AggiornaSoggettoERedditi still deletes the stored amounts but inserts none.
        /// AggiornaImportiSoggetto returns true at once and writes nothing.
        /// </summary>
        public bool ESCLUSODICHIARAZIONE;
        /// <summary>
        /// The two statement types treat this value differently. An insert writes SQL null only for
        /// the exact value "-1", while an update writes null for an empty or null value.
        /// </summary>
        public string VARIAZIONERED;
        public string TIPOCAMPAGNA;
        public string ANNOCAMPAGNA;
        public string FLAGRINUNCIA = "0";
        public string RE_Indirizzo;
        public string RE_NumeroCivico;
        public string RE_Comune;
        public string RE_Stato;
        public string RE_DescEstesaStato;
        public int IndirizzoCombo_RE_Stato = 0;
        public string RE_CAP;
        /// <summary>
        /// Only initialized here and restored by resetSoggetto. No SQL statement in this class
        /// writes it.
        /// </summary>
        public string FASESOGGETTO = "I";  // I = ANAGRAFICA , R = REDDITI 

        /// <summary>
        /// Holds one TIPOREDDITO per row of the row-definition table, in the same order. It is
        /// built by ValorizzaElencoRedditi and is null after resetSoggetto.
        /// </summary>
        public TIPOREDDITO[] ElencoRedditi;
        /// <summary>
        /// Holds the IDs of the rows marked mandatory, packed from index 0; slots that are not used
        /// stay null. The query in recuperaElencoRedditi maps 22 row IDs, which matches this
        /// capacity. A 23rd mandatory row would throw IndexOutOfRangeException.
        /// </summary>
        public string[] RedditiObbligatori = new string[22];

        /// <summary>
        /// Restores most fields to their initial values. DICHIARATO becomes empty instead of "0",
        /// SESSO is cleared, and ElencoRedditi becomes null, so ValorizzaElencoRedditi must run
        /// again before any income method is called.
        /// </summary>
        public void resetSoggetto()
        {
            MATRICOLA = string.Empty;
            CODICEFISCALE = string.Empty;
            CF_RIENTRATO = string.Empty;
            COGNOME = string.Empty;
            NOME = string.Empty;
            DATANASCITA = string.Empty;
            TIPOSOGGETTO = string.Empty;
            TIPOVARCF = "0";
            DATAEVENTO = string.Empty;
            DOCUMENTATO = "0";
            DICHIARATO = string.Empty;
            TIPODICHIARAZIONE = "1";
            STATOCIVILE = string.Empty;
            DATAVARSTATOCIVILE = string.Empty;
            OBBLIGORED = "0";
            EVENTO = string.Empty;
            SESSO = string.Empty;
            ESCLUSODICHIARAZIONE = false;
            VARIAZIONERED = string.Empty;
            TIPOCAMPAGNA = string.Empty;
            ANNOCAMPAGNA = string.Empty;
            FLAGRINUNCIA = "0";
            FASESOGGETTO = "I";
            RE_Indirizzo = string.Empty;
            RE_NumeroCivico = string.Empty;
            RE_Comune = string.Empty;
            RE_Stato = string.Empty;
            RE_DescEstesaStato = string.Empty;
            IndirizzoCombo_RE_Stato = 0;
            RE_CAP = string.Empty;
            ElencoRedditi = null;
            // Replaces the array rather than clearing it, so any copy of the old reference taken
            // earlier keeps its contents.
            RedditiObbligatori = new string[22];
        }

        /// <summary>
        /// Copies the subject columns from a query row, trimming each one. A DBNull column becomes
        /// an empty string, because DBNull.ToString returns "". The DataRow indexer throws
        /// ArgumentException if a named column is absent from the row. SESSO, ESCLUSODICHIARAZIONE,
        /// FASESOGGETTO and ElencoRedditi are not touched here.
        /// </summary>
        public void Valorizza(DataRow item)
        {
            MATRICOLA = item["MATRICOLA"].ToString().Trim();
            CODICEFISCALE = item["CODICEFISCALE"].ToString().Trim();
            CF_RIENTRATO = item["CF_RIENTRATO"].ToString().Trim();
            COGNOME = item["COGNOME"].ToString().Trim();
            NOME = item["NOME"].ToString().Trim();
            DATANASCITA = item["DATANASCITA"].ToString().Trim();
            TIPOSOGGETTO = item["TIPOSOGGETTO"].ToString().Trim();
            TIPOVARCF = item["TIPOVARCF"].ToString().Trim();
            EVENTO = item["EVENTO"].ToString().Trim();
            DATAEVENTO = item["DATAEVENTO"].ToString().Trim();
            DOCUMENTATO = item["DOCUMENTATO"].ToString().Trim();
            DICHIARATO = item["DICHIARATO"].ToString().Trim();
            TIPODICHIARAZIONE = item["TIPODICHIARAZIONE"].ToString().Trim();
            STATOCIVILE = item["STATOCIVILE"].ToString().Trim();
            DATAVARSTATOCIVILE = item["DATAVARSTATOCIVILE"].ToString().Trim();
            OBBLIGORED = item["OBBLIGORED"].ToString().Trim();
            VARIAZIONERED = item["VARIAZIONERED"].ToString().Trim();
            TIPOCAMPAGNA = item["TIPOCAMPAGNA"].ToString().Trim();
            ANNOCAMPAGNA = item["ANNOCAMPAGNA"].ToString().Trim();
            FLAGRINUNCIA = item["FLAGRINUNCIA"].ToString().Trim();
            RE_Indirizzo = item["RE_Indirizzo"].ToString().Trim();
            RE_NumeroCivico = item["RE_NumeroCivico"].ToString().Trim();
            RE_Comune = item["RE_Comune"].ToString().Trim();
            RE_Stato = item["RE_Stato"].ToString().Trim();
            RE_CAP = item["RE_CAP"].ToString().Trim();
        }

        /// <summary>
        /// Returns the row definitions for one group of rows, each with its own mandatory flag.
        /// Results are cached per idRighi in the static DichiarazioneReddituale.MappaElencoRedditi.
        /// Input that is null or empty returns null and runs no query.
        /// </summary>
        public static DataSet recuperaElencoRedditi(string idRighi)
        {
            DataSet dsReturnValue = null;
            if (!string.IsNullOrEmpty(idRighi))
            {
                // Returns the cached DataSet instance itself, so every caller for the same idRighi
                // shares one object and any change made to it is visible to later callers.
                if (DichiarazioneReddituale.MappaElencoRedditi.ContainsKey(idRighi))
                {
                    dsReturnValue = DichiarazioneReddituale.MappaElencoRedditi[idRighi];
                }
                else
                {
                    // Cross-joins every TIPORIGO row with the one TIPORIGHI row whose ID is
                    // idRighi. The CASE then picks, for each row, the TIPORIGHI column named after
                    // that row's ID. For example, the row with ID 'F2' gets the value of B.F2 as
                    // OBBLIGATORIO. Any row ID that is not listed in the CASE gets a null flag.
                    string strQuery = " SELECT A.ID,A.DESCRIZIONE, A.ANNUALE, " +
                                      " CASE A.ID " +
                                     " WHEN 'A1' THEN B.A1 " +
                                     " WHEN 'A2' THEN B.A2 " +
                                     " WHEN 'A3' THEN B.A3 " +
                                     " WHEN 'A4' THEN B.A4 " +
                                     " WHEN 'B1' THEN B.B1 " +
                                     " WHEN 'B2' THEN B.B2 " +
                                     " WHEN 'C1' THEN B.C1 " +
                                     " WHEN 'D1' THEN B.D1 " +
                                       "WHEN 'E1' THEN B.E1 " +
                                        "WHEN 'E2' THEN B.E2 " +
                                        "WHEN 'E3' THEN B.E3 " +
                                     " WHEN 'F1' THEN B.F1 " +
                                     " WHEN 'F2' THEN B.F2 " +
                                     " WHEN 'F3' THEN B.F3 " +
                                     " WHEN 'F4' THEN B.F4 " +
                                     " WHEN 'G1' THEN B.G1 " +
                                     " WHEN 'G2' THEN B.G2 " +
                                     " WHEN 'H1' THEN B.H1 " +
                                     " WHEN 'H2' THEN B.H2 " +
                                     "WHEN 'H3' THEN B.H3 " +
                                     " WHEN 'H4' THEN B.H4 " +
                                     " WHEN 'H5' THEN B.H5 " +
                                     " END AS OBBLIGATORIO " +
                                     " FROM TIPORIGO A, TIPORIGHI B " +
                                     "WHERE B.ID = '" + Quota(idRighi) + "'";
                    GestioneQuery QueryManager = new GestioneQuery();
                    dsReturnValue = QueryManager.EseguiRicerca(strQuery);
                    // Only a non-null result goes into the cache. When the search returns null,
                    // the next call with the same key runs the query again.
                    if (dsReturnValue != null)
                    {
                        DichiarazioneReddituale.MappaElencoRedditi.Add(idRighi, dsReturnValue);
                    }
                }
            }
            return dsReturnValue;
        }

        /// <summary>
        /// Builds ElencoRedditi from the first table of dsDati, one entry per row, and records
        /// which rows are mandatory. TIPOSOGGETTO must already be set, because the flag override
        /// depends on it. When dsDati is null, nothing changes and the previous list stays in
        /// place.
        /// </summary>
        public void ValorizzaElencoRedditi(DataSet dsDati, string flagAutonomo)
        {
            int i = 0;
            // Write position in RedditiObbligatori. It restarts at 0 on every call, so IDs left
            // past the new count by an earlier call stay in the array.
            int j = 0;
            if (dsDati != null)
            {
                ElencoRedditi = new TIPOREDDITO[dsDati.Tables[0].Rows.Count];
                TIPOREDDITO reddito;
                foreach (DataRow reddrow in dsDati.Tables[0].Rows)
                {
                    reddito = new TIPOREDDITO();
                    reddito.Valorizza(reddrow);
                    // The stored mandatory flags are overridden only for the holder ("T") and only
                    // when flagAutonomo is not "0". When flagAutonomo is "0", the flags from the
                    // database are kept as they are.
                    if (TIPOSOGGETTO == "T" && flagAutonomo != "0")
                    {
                        // With "1", rows A3 and A4 become mandatory and every other row keeps its
                        // stored flag.
                        if (flagAutonomo == "1")
                        {
                            if (reddito.IDRIGO.Trim() == "A3" || reddito.IDRIGO.Trim() == "A4")
                            {
                                reddito.OBBLIGATORIO = "1";
                            }
                        }
                        else
                        {
                            // With any other non-"0" value, the flags are rewritten for every row:
                            // A3 and A4 become "1" and all other rows become "0". For example,
                            // with flagAutonomo "2", a row A1 stored as "1" ends up as "0".
                            if (reddito.IDRIGO.Trim() == "A3" || reddito.IDRIGO.Trim() == "A4")
                            {
                                reddito.OBBLIGATORIO = "1";
                            }
                            else
                            {
                                reddito.OBBLIGATORIO = "0";
                            }

                        }
                    }
                    // This check runs after the override, so RedditiObbligatori lists the final
                    // flags rather than the ones stored in the database.
                    if (reddito.OBBLIGATORIO == "1")
                    {
                        RedditiObbligatori[j] = reddito.IDRIGO;
                        j++;
                    }
                    ElencoRedditi[i] = reddito;
                    i++;
                }
            }
        }

        /// <summary>
        /// Builds one INSERT for "I" or one UPDATE for "M" covering the subject row only; the
        /// income amounts are not written. The result is whatever GestioneQuery.AggiornaTabelle
        /// returns. Any other code leaves strQuery empty, and that empty string is still passed on.
        /// </summary>
        public bool AggiornaSoggetto(string TipoAggiornamento)
        {
            bool blnReturn = false;
            GestioneQuery QueryManager = new GestioneQuery();
            string strQuery = string.Empty;
            switch (TipoAggiornamento)
            {
                case "I":
                    // The column list and the VALUES list must stay in the same order. Each branch
                    // below adds one value plus the separator that the next value expects, so a
                    // column added or removed in one list must also be added or removed in the
                    // other.
                    strQuery = "INSERT INTO " + NomiTabelle.Soggetti + " (MATRICOLA,CODICEFISCALE,CF_RIENTRATO,COGNOME,NOME,DATANASCITA, " +
                    "TIPOSOGGETTO,TIPOVARCF,EVENTO,DATAEVENTO, DOCUMENTATO, DICHIARATO,TIPODICHIARAZIONE, OBBLIGORED," +
                    "STATOCIVILE, DATAVARSTATOCIVILE, VARIAZIONERED, FLAGRINUNCIA ,ANNOCAMPAGNA ,TIPOCAMPAGNA, RE_CAP, RE_Comune, RE_Indirizzo, RE_NumeroCivico, RE_Stato" +
                    ") VALUES ('" + Quota(MATRICOLA) + "','" + Quota(CODICEFISCALE) + "','" + Quota(CF_RIENTRATO) + "','" + FunzioniUC.getStringQuoted(COGNOME) + "','" + FunzioniUC.getStringQuoted(NOME) + "',";

                    // DATANASCITA must not be null, because Trim would throw. A blank value is
                    // written as SQL null with no quotes, and the trailing "'" opens the quote for
                    // TIPOSOGGETTO on the next line.
                    if (DATANASCITA.Trim().Length == 0)
                    {
                        strQuery += "null,'";
                    }
                    else
                    {
                        strQuery += "'" + Quota(DATANASCITA) + "','";
                    }

                    // Continues inside the quote left open by the date branch above. A null field
                    // passed through Quota concatenates as an empty string, so it is written as
                    // ''.
                    strQuery = strQuery + Quota(TIPOSOGGETTO) + "','" + Quota(TIPOVARCF) + "','" + Quota(EVENTO) + "',";

                    // Same pattern as the birth date: SQL null when blank, and the branch leaves a
                    // quote open for DOCUMENTATO.
                    if (DATAEVENTO.Trim().Length == 0)
                    {
                        strQuery += "null,'";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(DATAEVENTO) + "','";
                    }

                    strQuery = strQuery + Quota(DOCUMENTATO) + "','" + Quota(DICHIARATO) + "','" + Quota(TIPODICHIARAZIONE) + "','" + Quota(OBBLIGORED) + "',";

                    // Here only a null value becomes SQL null. An empty string is written as '',
                    // unlike the UPDATE branch, which treats empty as null.
                    if (STATOCIVILE == null)
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(STATOCIVILE) + "',";
                    }
                    // Both null and blank values become SQL null. Checking for null first keeps
                    // Trim from throwing.
                    if (DATAVARSTATOCIVILE == null || DATAVARSTATOCIVILE.Trim().Length == 0)
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(DATAVARSTATOCIVILE) + "',";
                    }

                    // Only the exact string "-1" is written as null here. A null field is written
                    // as '', because Quota returns null and null concatenates as an empty string.
                    if (VARIAZIONERED == "-1")
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(VARIAZIONERED) + "',";
                    }

                    if (string.IsNullOrEmpty(FLAGRINUNCIA))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(FLAGRINUNCIA) + "',";
                    }

                    if (string.IsNullOrEmpty(ANNOCAMPAGNA))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(ANNOCAMPAGNA) + "',";
                    }
                    if (string.IsNullOrEmpty(TIPOCAMPAGNA))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(TIPOCAMPAGNA) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_CAP))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_CAP) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Comune))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_Comune) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Indirizzo))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_Indirizzo) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_NumeroCivico))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_NumeroCivico) + "',";
                    }
                    // RE_Stato is the last column, so its value closes the VALUES parenthesis
                    // instead of adding a comma.
                    if (string.IsNullOrEmpty(RE_Stato))
                    {
                        strQuery += "null)";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_Stato) + "')";
                    }
                    break;
                case "M":
                    // The four key columns are not in the SET list; they form the WHERE clause
                    // below. Every optional clause ends with a comma, because the fixed
                    // assignments at the end close the list without one.
                    strQuery = " UPDATE " + NomiTabelle.Soggetti + " SET  " +
                    " CF_RIENTRATO = '" + Quota(CF_RIENTRATO) + "', " +
                    " COGNOME = '" + FunzioniUC.getStringQuoted(COGNOME) + "', " +
                    " NOME = '" + FunzioniUC.getStringQuoted(NOME) + "',";
                    // DATANASCITA must not be null here either, because of Trim.
                    if (DATANASCITA.Trim().Length == 0)
                    {
                        strQuery += " DATANASCITA = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " DATANASCITA = '" + Quota(DATANASCITA) + "',";
                    }
                    strQuery = strQuery + " TIPOSOGGETTO = '" + Quota(TIPOSOGGETTO) + "', TIPOVARCF = '" + Quota(TIPOVARCF) + "',";

                    if (DATAEVENTO.Trim().Length == 0)
                    {
                        strQuery += " DATAEVENTO = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " DATAEVENTO = '" + Quota(DATAEVENTO) + "',";
                    }

                    // In this branch an empty or null value becomes null, while "-1" is written as
                    // the literal text '-1'. For the same field, the INSERT branch does the
                    // opposite.
                    if (string.IsNullOrEmpty(VARIAZIONERED))
                    {
                        strQuery += " VARIAZIONERED = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " VARIAZIONERED = '" + Quota(VARIAZIONERED) + "', ";
                    }



                    if (string.IsNullOrEmpty(FLAGRINUNCIA))
                    {
                        strQuery += " FLAGRINUNCIA = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " FLAGRINUNCIA = '" + Quota(FLAGRINUNCIA) + "', ";
                    }

                    if (string.IsNullOrEmpty(DATAVARSTATOCIVILE))
                    {
                        strQuery += " DATAVARSTATOCIVILE = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " DATAVARSTATOCIVILE = '" + Quota(DATAVARSTATOCIVILE) + "', ";
                    }
                    // An empty STATOCIVILE becomes null here, whereas the INSERT branch writes ''
                    // for it.
                    if (string.IsNullOrEmpty(STATOCIVILE))
                    {
                        strQuery += " STATOCIVILE = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " STATOCIVILE = '" + Quota(STATOCIVILE) + "', ";
                    }
                    if (string.IsNullOrEmpty(RE_CAP))
                    {
                        strQuery += " RE_CAP = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_CAP ='" + Quota(RE_CAP) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Comune))
                    {
                        strQuery += " RE_Comune = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_Comune = '" + Quota(RE_Comune) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Indirizzo))
                    {
                        strQuery += " RE_Indirizzo = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_Indirizzo = '" + Quota(RE_Indirizzo) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_NumeroCivico))
                    {
                        strQuery += " RE_NumeroCivico = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_NumeroCivico = '" + Quota(RE_NumeroCivico) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Stato))
                    {
                        strQuery += " RE_Stato = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_Stato = '" + Quota(RE_Stato) + "',";
                    }

                    // TIPODICHIARAZIONE is the last assignment and has no trailing comma, which is
                    // why the clauses above all end with one. MATRICOLA is matched against UPPER
                    // of the field, so a lowercase value in memory still finds an uppercase key in
                    // the table.
                    strQuery = strQuery + " EVENTO = '" + Quota(EVENTO) + "', " +
                                "DICHIARATO= '" + Quota(DICHIARATO) + "', " +
                                "DOCUMENTATO = '" + Quota(DOCUMENTATO) + "', " +
                                "OBBLIGORED ='" + Quota(OBBLIGORED) + "', " +
                                "TIPODICHIARAZIONE = '" + Quota(TIPODICHIARAZIONE) + "' " +
                                  " WHERE MATRICOLA = UPPER('" + Quota(MATRICOLA) + "') " +
                                " AND CODICEFISCALE = '" + Quota(CODICEFISCALE) + "' " +
                                " AND ANNOCAMPAGNA = '" + Quota(ANNOCAMPAGNA) + "' " +
                                " AND TIPOCAMPAGNA = '" + Quota(TIPOCAMPAGNA) + "'";

                    break;
            }

            // Reports whatever AggiornaTabelle returns for the single statement.
            blnReturn = QueryManager.AggiornaTabelle(strQuery);
            return blnReturn;
        }

        /// <summary>
        /// Writes the subject row and replaces all of that person's stored amounts in one batch.
        /// The batch is the INSERT or UPDATE, then a DELETE of the amounts for the four-part key,
        /// then one INSERT per amount period. All of them go to AggiornaTabelle as a single list.
        /// </summary>
        public bool AggiornaSoggettoERedditi(string TipoAggiornamento)
        {
            bool blnReturn = false;
            GestioneQuery QueryManager = new GestioneQuery();
            string strQuery = string.Empty;
            List<string> lstQueries = new List<string>();
            switch (TipoAggiornamento)
            {
                case "I":
                    // Builds the same subject INSERT text as AggiornaSoggetto, one value at a
                    // time. A change to either copy needs the same change in the other.
                    strQuery = "INSERT INTO " + NomiTabelle.Soggetti + " (MATRICOLA,CODICEFISCALE,CF_RIENTRATO,COGNOME,NOME,DATANASCITA, " +
                    "TIPOSOGGETTO,TIPOVARCF,EVENTO,DATAEVENTO, DOCUMENTATO, DICHIARATO,TIPODICHIARAZIONE, OBBLIGORED," +
                    "STATOCIVILE,DATAVARSTATOCIVILE, VARIAZIONERED, FLAGRINUNCIA ,ANNOCAMPAGNA ,TIPOCAMPAGNA, RE_CAP, RE_Comune, RE_Indirizzo, RE_NumeroCivico, RE_Stato" +
                    ") VALUES ('" + Quota(MATRICOLA) + "','" + Quota(CODICEFISCALE) + "','" + Quota(CF_RIENTRATO) + "','" + FunzioniUC.getStringQuoted(COGNOME) + "','" + FunzioniUC.getStringQuoted(NOME) + "',";

                    if (DATANASCITA.Trim().Length == 0)
                    {
                        strQuery += "null,'";
                    }
                    else
                    {
                        strQuery += "'" + Quota(DATANASCITA) + "','";
                    }

                    strQuery = strQuery + Quota(TIPOSOGGETTO) + "','" + Quota(TIPOVARCF) + "','" + Quota(EVENTO) + "',";

                    if (DATAEVENTO.Trim().Length == 0)
                    {
                        strQuery += "null,'";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(DATAEVENTO) + "','";
                    }

                    strQuery = strQuery + Quota(DOCUMENTATO) + "','" + Quota(DICHIARATO) + "','" + Quota(TIPODICHIARAZIONE) + "','" + Quota(OBBLIGORED) + "',";

                    if (STATOCIVILE == null)
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(STATOCIVILE) + "',";
                    }
                    if (DATAVARSTATOCIVILE == null || DATAVARSTATOCIVILE.Trim().Length == 0)
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(DATAVARSTATOCIVILE) + "',";
                    }

                    if (VARIAZIONERED == "-1")
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(VARIAZIONERED) + "',";
                    }

                    if (string.IsNullOrEmpty(FLAGRINUNCIA))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(FLAGRINUNCIA) + "',";
                    }

                    if (string.IsNullOrEmpty(ANNOCAMPAGNA))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(ANNOCAMPAGNA) + "',";
                    }
                    if (string.IsNullOrEmpty(TIPOCAMPAGNA))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(TIPOCAMPAGNA) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_CAP))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_CAP) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Comune))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_Comune) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Indirizzo))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_Indirizzo) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_NumeroCivico))
                    {
                        strQuery += "null,";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_NumeroCivico) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Stato))
                    {
                        strQuery += "null)";
                    }
                    else
                    {
                        strQuery = strQuery + "'" + Quota(RE_Stato) + "')";
                    }
                    break;
                case "M":
                    // Builds the same UPDATE text as AggiornaSoggetto. The same differences in
                    // null handling between INSERT and UPDATE apply here.
                    strQuery = " UPDATE " + NomiTabelle.Soggetti + " SET  " +
                    " CF_RIENTRATO = '" + Quota(CF_RIENTRATO) + "', " +
                    " COGNOME = '" + FunzioniUC.getStringQuoted(COGNOME) + "', " +
                    " NOME = '" + FunzioniUC.getStringQuoted(NOME) + "',";
                    if (DATANASCITA.Trim().Length == 0)
                    {
                        strQuery += " DATANASCITA = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " DATANASCITA = '" + Quota(DATANASCITA) + "',";
                    }
                    strQuery = strQuery + " TIPOSOGGETTO = '" + Quota(TIPOSOGGETTO) + "', TIPOVARCF = '" + Quota(TIPOVARCF) + "',";

                    if (DATAEVENTO.Trim().Length == 0)
                    {
                        strQuery += " DATAEVENTO = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " DATAEVENTO = '" + Quota(DATAEVENTO) + "',";
                    }

                    if (string.IsNullOrEmpty(VARIAZIONERED))
                    {
                        strQuery += " VARIAZIONERED = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " VARIAZIONERED = '" + Quota(VARIAZIONERED) + "', ";
                    }



                    if (string.IsNullOrEmpty(FLAGRINUNCIA))
                    {
                        strQuery += " FLAGRINUNCIA = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " FLAGRINUNCIA = '" + Quota(FLAGRINUNCIA) + "', ";
                    }

                    if (string.IsNullOrEmpty(DATAVARSTATOCIVILE))
                    {
                        strQuery += " DATAVARSTATOCIVILE = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " DATAVARSTATOCIVILE = '" + Quota(DATAVARSTATOCIVILE) + "', ";
                    }
                    if (string.IsNullOrEmpty(STATOCIVILE))
                    {
                        strQuery += " STATOCIVILE = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " STATOCIVILE = '" + Quota(STATOCIVILE) + "', ";
                    }
                    if (string.IsNullOrEmpty(RE_CAP))
                    {
                        strQuery += " RE_CAP = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_CAP ='" + Quota(RE_CAP) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Comune))
                    {
                        strQuery += " RE_Comune = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_Comune = '" + Quota(RE_Comune) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Indirizzo))
                    {
                        strQuery += " RE_Indirizzo = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_Indirizzo = '" + Quota(RE_Indirizzo) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_NumeroCivico))
                    {
                        strQuery += " RE_NumeroCivico = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_NumeroCivico = '" + Quota(RE_NumeroCivico) + "',";
                    }
                    if (string.IsNullOrEmpty(RE_Stato))
                    {
                        strQuery += " RE_Stato = null,";
                    }
                    else
                    {
                        strQuery = strQuery + " RE_Stato = '" + Quota(RE_Stato) + "',";
                    }

                    strQuery = strQuery + " EVENTO = '" + Quota(EVENTO) + "', " +
                                "DICHIARATO= '" + Quota(DICHIARATO) + "', " +
                                "DOCUMENTATO = '" + Quota(DOCUMENTATO) + "', " +
                                "OBBLIGORED ='" + Quota(OBBLIGORED) + "', " +
                                "TIPODICHIARAZIONE = '" + Quota(TIPODICHIARAZIONE) + "' " +
                                  " WHERE MATRICOLA = UPPER('" + Quota(MATRICOLA) + "') " +
                                " AND CODICEFISCALE = '" + Quota(CODICEFISCALE) + "' " +
                                " AND ANNOCAMPAGNA = '" + Quota(ANNOCAMPAGNA) + "' " +
                                " AND TIPOCAMPAGNA = '" + Quota(TIPOCAMPAGNA) + "'";
                    break;
            }
            // The subject statement goes into the list first, ahead of the amount statements that
            // refer to the same key.
            lstQueries.Add(strQuery);
            //elimino tutti i redditi del soggetto e poi reinserisco i redditi 

            string strQueryDelRedditi = string.Empty;
            // Removes every stored amount for this person and campaign before the rows are
            // inserted again. Without this delete, saving twice would leave duplicate period rows.
            strQueryDelRedditi = "DELETE FROM " + NomiTabelle.Importi +
                            " WHERE MATRICOLA = UPPER('" + Quota(MATRICOLA) + "') " +
                            " AND FISCALE = '" + Quota(CODICEFISCALE) + "' " +
                            " AND ANNOCAMPAGNA = '" + Quota(ANNOCAMPAGNA) + "' " +
                            " AND TIPOCAMPAGNA = '" + Quota(TIPOCAMPAGNA) + "' ";

            lstQueries.Add(strQueryDelRedditi);

            // Excluded subjects keep the DELETE above but get no inserts, so saving them clears
            // the amounts they had before.
            if (!ESCLUSODICHIARAZIONE)
            {
                string strQueryInsRedditi = string.Empty;

                // ElencoRedditi must be non-null here, and so must each entry in it, otherwise the
                // loop throws NullReferenceException.
                foreach (TIPOREDDITO redd in ElencoRedditi)
                {

                    if (redd.IMPORTIRED.Count() > 0)
                    {
                        foreach (IMPORTIPERIODO imp in redd.IMPORTIRED)
                        {
                            // The period slots are filled from index 0, so the first null marks
                            // the end of the data. Any slot after a null is not read.
                            if (imp == null)
                            {
                                break;
                            }
                            // The numeric fields MESEINIZIO, MESEFINE and IMPORTO are inserted
                            // without quotes, using their default string conversion. The
                            // FACOLTATIVO column receives the row's OBBLIGATORIO flag, not the
                            // period's own FACOLTATIVO value.
                            strQueryInsRedditi = "INSERT INTO " + NomiTabelle.Importi +
                            " (MATRICOLA, FISCALE, TIPORIGO,ANNOCAMPAGNA, TIPOCAMPAGNA ,ANNOREDDITO, MESEINIZIO, MESEFINE, FACOLTATIVO,NOREDDITO,IMPORTO" +
                            ") values ('" + Quota(MATRICOLA) + "','" + Quota(CODICEFISCALE) + "','" + Quota(redd.IDRIGO.Trim()) + "','" + Quota(ANNOCAMPAGNA) + "','" + Quota(TIPOCAMPAGNA) + "','" +
                                Quota(Convert.ToString(imp.ANNOREDDITO)) + "'," + imp.MESEINIZIO + "," + imp.MESEFINE + ",'" + Quota(Convert.ToString(redd.OBBLIGATORIO)) + "','" + Quota(Convert.ToString(imp.NOREDDITO)) + "'," + imp.IMPORTO + ")";
                            lstQueries.Add(strQueryInsRedditi);
                        }
                    }
                    // Preventive periods go to the same table with the same column set. The INSERT
                    // has no column recording which of the two lists a row came from.
                    if (redd.IMPORTIPREVENTIVO.Count() > 0)
                    {
                        foreach (IMPORTIPERIODO imp in redd.IMPORTIPREVENTIVO)
                        {
                            if (imp == null)
                            {
                                break;
                            }
                            strQueryInsRedditi = "INSERT INTO " + NomiTabelle.Importi +
                                    " (MATRICOLA, FISCALE, TIPORIGO,ANNOCAMPAGNA, TIPOCAMPAGNA ,ANNOREDDITO, MESEINIZIO, MESEFINE, FACOLTATIVO,NOREDDITO,IMPORTO" +
                                    ") values ('" + Quota(MATRICOLA) + "','" + Quota(CODICEFISCALE) + "','" + Quota(redd.IDRIGO.Trim()) + "','" + Quota(ANNOCAMPAGNA) + "','" + Quota(TIPOCAMPAGNA) + "','" +
                                    Quota(Convert.ToString(imp.ANNOREDDITO)) + "'," + imp.MESEINIZIO + "," + imp.MESEFINE + ",'" + Quota(Convert.ToString(redd.OBBLIGATORIO)) + "','" + Quota(Convert.ToString(imp.NOREDDITO)) + "'," + imp.IMPORTO + ")";
                            lstQueries.Add(strQueryInsRedditi);
                        }
                    }
                }
            }

            // Returns the batch result from AggiornaTabelle for the whole list.
            blnReturn = QueryManager.AggiornaTabelle(lstQueries);
            return blnReturn;
        }

        /// <summary>
        /// Writes amounts to the table importiperiodi, which is named literally here, and uses its
        /// ANNO column. The ANNOCAMPAGNA parameter hides the field of the same name, so every
        /// statement uses the argument. Each statement runs on its own, and the method returns
        /// false at the first failure, leaving the earlier statements applied.
        /// </summary>
        public bool AggiornaImportiSoggetto(string TipoAggiornamento, string ANNOCAMPAGNA)
        {
            // An excluded subject counts as success and nothing is deleted or inserted.
            if (ESCLUSODICHIARAZIONE)
                return true;

            string strQuery = string.Empty;

            GestioneQuery QueryManager = new GestioneQuery();

            if (TipoAggiornamento == "I")
            {
                // Only "I" deletes the existing rows first. This key has no TIPOCAMPAGNA, so it
                // removes that person's rows for the year across every campaign type. With any
                // other code, the inserts are added on top of the rows already stored.
                strQuery = "delete from importiperiodi where matricola = UPPER('" + Quota(MATRICOLA) + "') and fiscale = '" + Quota(CODICEFISCALE) + "' and anno = '" + Quota(ANNOCAMPAGNA) + "' ";
                if (QueryManager.AggiornaTabelle(strQuery) == false)
                {
                    return false;
                }
            }



            foreach (TIPOREDDITO redd in ElencoRedditi)
            {

                if (redd.IMPORTIRED.Count() > 0)
                {
                    foreach (IMPORTIPERIODO imp in redd.IMPORTIRED)
                    {
                        if (imp == null)
                        {
                            break;
                        }
                        // Same values as the batched insert in AggiornaSoggettoERedditi, but
                        // without TIPOCAMPAGNA, and with the year going into the ANNO column.
                        strQuery = "insert into importiperiodi (MATRICOLA, FISCALE, TIPORIGO,ANNO, ANNOREDDITO, MESEINIZIO, MESEFINE, FACOLTATIVO,NOREDDITO,IMPORTO" +
                        ") values ('" + Quota(MATRICOLA) + "','" + Quota(CODICEFISCALE) + "','" + Quota(redd.IDRIGO.Trim()) + "','" + Quota(ANNOCAMPAGNA) + "','" +
                            Quota(Convert.ToString(imp.ANNOREDDITO)) + "'," + imp.MESEINIZIO + "," + imp.MESEFINE + ",'" + Quota(Convert.ToString(redd.OBBLIGATORIO)) + "','" + Quota(Convert.ToString(imp.NOREDDITO)) + "'," + imp.IMPORTO + ")";
                        if (QueryManager.AggiornaTabelle(strQuery) == false)
                        {
                            return false;
                        }
                    }
                }
                if (redd.IMPORTIPREVENTIVO.Count() > 0)
                {
                    foreach (IMPORTIPERIODO imp in redd.IMPORTIPREVENTIVO)
                    {
                        if (imp == null)
                        {
                            break;
                        }
                        strQuery = "insert into importiperiodi (MATRICOLA, FISCALE, TIPORIGO,ANNO, ANNOREDDITO, MESEINIZIO, MESEFINE, FACOLTATIVO,NOREDDITO,IMPORTO" +
                        ") values ('" + Quota(MATRICOLA) + "','" + Quota(CODICEFISCALE) + "','" + Quota(redd.IDRIGO.Trim()) + "','" + Quota(ANNOCAMPAGNA) + "','" +
                            Quota(Convert.ToString(imp.ANNOREDDITO)) + "'," + imp.MESEINIZIO + "," + imp.MESEFINE + ",'" + Quota(Convert.ToString(redd.OBBLIGATORIO)) + "','" + Quota(Convert.ToString(imp.NOREDDITO)) + "'," + imp.IMPORTO + ")";
                        if (QueryManager.AggiornaTabelle(strQuery) == false)
                        {
                            return false;
                        }
                    }
                }



            }
            return true;
        }

        /// <summary>
        /// Copies the personal and campaign fields from another instance. STATOCIVILE,
        /// DATAVARSTATOCIVILE, EVENTO, FLAGRINUNCIA, FASESOGGETTO, RE_DescEstesaStato,
        /// IndirizzoCombo_RE_Stato and both income arrays are not copied and keep this instance's
        /// values. Shared string references carry no risk of one side changing the other, because
        /// strings are immutable.
        /// </summary>
        public void ClonaAnagrafica(Soggetto SoggettoDaCloanare)
        {
            MATRICOLA = SoggettoDaCloanare.MATRICOLA;
            CODICEFISCALE = SoggettoDaCloanare.CODICEFISCALE;
            CF_RIENTRATO = SoggettoDaCloanare.CF_RIENTRATO;
            COGNOME = SoggettoDaCloanare.COGNOME;
            NOME = SoggettoDaCloanare.NOME;
            DATANASCITA = SoggettoDaCloanare.DATANASCITA;
            TIPOSOGGETTO = SoggettoDaCloanare.TIPOSOGGETTO;
            TIPOVARCF = SoggettoDaCloanare.TIPOVARCF;
            DICHIARATO = SoggettoDaCloanare.DICHIARATO;
            DATAEVENTO = SoggettoDaCloanare.DATAEVENTO;
            DOCUMENTATO = SoggettoDaCloanare.DOCUMENTATO;
            SESSO = SoggettoDaCloanare.SESSO;
            ESCLUSODICHIARAZIONE = SoggettoDaCloanare.ESCLUSODICHIARAZIONE;
            TIPODICHIARAZIONE = SoggettoDaCloanare.TIPODICHIARAZIONE;
            OBBLIGORED = SoggettoDaCloanare.OBBLIGORED;
            VARIAZIONERED = SoggettoDaCloanare.VARIAZIONERED;
            TIPOCAMPAGNA = SoggettoDaCloanare.TIPOCAMPAGNA;
            ANNOCAMPAGNA = SoggettoDaCloanare.ANNOCAMPAGNA;
            RE_CAP = SoggettoDaCloanare.RE_CAP;
            RE_Comune = SoggettoDaCloanare.RE_Comune;
            RE_Indirizzo = SoggettoDaCloanare.RE_Indirizzo;
            RE_NumeroCivico = SoggettoDaCloanare.RE_NumeroCivico;
            RE_Stato = SoggettoDaCloanare.RE_Stato;
        }

        /// <summary>
        /// Builds a deep copy of ElencoRedditi into the caller's variable, which is replaced
        /// through ref. Each copied row gets new period arrays and new IMPORTIPERIODO objects, so
        /// later edits to the copy do not reach the original. ElencoRedditi and each entry in it
        /// must be non-null.
        /// </summary>
        public void ClonaVociRedditi(ref TIPOREDDITO[] ElencoClonato)
        {
            int i = 0;
            ElencoClonato = new TIPOREDDITO[ElencoRedditi.Length];
            foreach (TIPOREDDITO reddito in ElencoRedditi)
            {
                TIPOREDDITO redditoClone = new TIPOREDDITO();

                redditoClone.ANNUALE = reddito.ANNUALE;
                redditoClone.DESCRIZIONE = reddito.DESCRIZIONE;
                redditoClone.OBBLIGATORIO = reddito.OBBLIGATORIO;
                redditoClone.IDRIGO = reddito.IDRIGO;
                // Each clone gets exactly 6 period slots. A source list with more than 6 non-null
                // periods before its first null would throw IndexOutOfRangeException at the
                // assignment below.
                redditoClone.IMPORTIPREVENTIVO = new IMPORTIPERIODO[6];
                redditoClone.IMPORTIRED = new IMPORTIPERIODO[6];
                int j = 0;
                // Copying stops at the first null, so the clone keeps the rule the writers rely
                // on: used slots are packed from index 0 and followed by nulls.
                foreach (IMPORTIPERIODO impRed in reddito.IMPORTIRED)
                {
                    if (impRed == null)
                    {
                        break;
                    }
                    IMPORTIPERIODO impPeriodo = new IMPORTIPERIODO();
                    impPeriodo.ANNOREDDITO = impRed.ANNOREDDITO;
                    impPeriodo.IMPORTO = impRed.IMPORTO;
                    impPeriodo.MESEFINE = impRed.MESEFINE;
                    impPeriodo.MESEINIZIO = impRed.MESEINIZIO;
                    impPeriodo.NOREDDITO = impRed.NOREDDITO;
                    impPeriodo.FACOLTATIVO = impRed.FACOLTATIVO;
                    redditoClone.IMPORTIRED[j] = impPeriodo;
                    j++;
                }

                // The write position is reset so the preventive periods also start at index 0 of
                // their own array.
                j = 0;
                foreach (IMPORTIPERIODO impPrev in reddito.IMPORTIPREVENTIVO)
                {
                    if (impPrev == null)
                    {
                        break;
                    }
                    IMPORTIPERIODO impPeriodo = new IMPORTIPERIODO();
                    impPeriodo.ANNOREDDITO = impPrev.ANNOREDDITO;
                    impPeriodo.IMPORTO = impPrev.IMPORTO;
                    impPeriodo.MESEFINE = impPrev.MESEFINE;
                    impPeriodo.MESEINIZIO = impPrev.MESEINIZIO;
                    impPeriodo.FACOLTATIVO = impPrev.FACOLTATIVO;
                    impPeriodo.NOREDDITO = impPrev.NOREDDITO;
                    redditoClone.IMPORTIPREVENTIVO[j] = impPeriodo;
                    j++;
                }
                ElencoClonato[i] = redditoClone;
                i++;
            }
        }

        /// <summary>
        /// Clears either the normal or the preventive amounts of each row through
        /// TIPOREDDITO.AzzeraImporti. Null entries are skipped, but a null ElencoRedditi still
        /// throws.
        /// </summary>
        public void AzzeraRedditi(bool Preventivo)
        {
            foreach (TIPOREDDITO reddito in ElencoRedditi)
            {
                if (reddito != null)
                    reddito.AzzeraImporti(Preventivo);
            }
        }

        /// <summary>
        /// restituisce un rifierimento ad un reddito specifico 
        /// </summary>
        /// <param name="Rigo">il rigo del reddito da identificare</param>
        /// <returns>il reddito desiderato</returns>
        public TIPOREDDITO FindReddito(string Rigo)
        {
            // Compares the trimmed IDRIGO with Rigo exactly and case-sensitively, and returns the
            // first match. Rigo itself is not trimmed, so " A2" finds nothing.
            foreach (TIPOREDDITO reddito in ElencoRedditi)
            {
                if (reddito != null && reddito.IDRIGO.Trim() == Rigo)
                {
                    return reddito;
                }
            }
            return null;
        }

        /// <summary>
        /// Questa procedura calcola il totale reddito per un soggetto
        /// <param name="Preventivo">boolen 0 reddito normale 1 preventivo</param>
        /// </summary>
        /// <returns>il reddito totale</returns>
        public int CalcolaTotaleImporti(bool Preventivo)
        {
            // Adds up every row whose ID does not start with "H", using normal or preventive
            // amounts depending on the flag. For example, with A1 = 1000 and H1 = 500 the result
            // is 1000. IDRIGO is not trimmed first, so an ID with a leading space is counted. An
            // empty ID would make Substring throw.
            int reddito = 0;
            // The two loops differ only in the argument passed to CalcolaTotaleReddito.
            if (!Preventivo)
            {
                foreach (TIPOREDDITO redd in ElencoRedditi)
                {
                    if (redd.IDRIGO.Substring(0, 1) != "H")
                    {
                        reddito += redd.CalcolaTotaleReddito(false);
                    }

                }
            }
            else
            {
                foreach (TIPOREDDITO redd in ElencoRedditi)
                {
                    if (redd.IDRIGO.Substring(0, 1) != "H")
                    {
                        reddito += redd.CalcolaTotaleReddito(true);
                    }
                }
            }


            return reddito;
        }

        /// <summary>
        /// calcola il totale del reddito da lavoro dipendente
        /// </summary>
        public int CalcolaTotImportoDipendente()
        {
            // Only rows with ID "A1" count, and only their normal amounts are used.
            int reddito = 0;
            foreach (TIPOREDDITO redd in ElencoRedditi)
            {
                if (redd.IDRIGO.Trim() == "A1")
                {
                    reddito += redd.CalcolaTotaleReddito(false);
                }
            }

            return reddito;
        }

        /// <summary>
        /// calcola il totale del reddito da lavoro estero 
        /// </summary>
        public int CalcolaTotaleEsteri()
        {
            // This is the complement of the exclusion in CalcolaTotaleImporti: only rows whose ID
            // starts with "H" are added, using their normal amounts.
            int reddito = 0;
            foreach (TIPOREDDITO redd in ElencoRedditi)
            {
                if (redd.IDRIGO.Substring(0, 1) == "H")
                {
                    reddito += redd.CalcolaTotaleReddito(false);
                }
            }

            return reddito;
        }

        /// <summary>
        /// Elenco generico di alert per il soggetto per il quale non è disponibile un template dedicato 
        /// </summary>
        /// <param name="_lista">lista alert</param>
        public void CaricaAvvisi(List<Entry> _lista)
        {
            // Stays empty when TIPOSOGGETTO is not T, C or F. The alert keys are then the bare
            // suffixes, for example "TOTPENSES", and the messages have no subject label.
            string soggetto = string.Empty;

            if (TIPOSOGGETTO == "T")
                soggetto = "Titolare";
            if (TIPOSOGGETTO == "C")
                soggetto = "Coniuge";
            if (TIPOSOGGETTO == "F")
                soggetto = "Figlio";

            if (soggetto == "Titolare")
            {
                //titolare
                int redditotitolare = CalcolaTotaleImporti(false);
                // The comparison is strict, so a total of exactly 40000 raises no alert.
                if (redditotitolare > 40000)
                {
                    Entry avviso = new Entry();
                    avviso.Valore = soggetto + "TOTRED";
                    avviso.err = "Redditi del " + soggetto + " superano i 40.000 euro.";
                    _lista.Add(avviso);
                }
                int redditolavdipendente = CalcolaTotImportoDipendente();
                // Raised when the A1 total is zero, which also covers a holder with no A1 amounts
                // at all.
                if (redditolavdipendente == 0)
                {
                    Entry avviso = new Entry();
                    avviso.Valore = soggetto + "TOTREDLD";
                    avviso.err = "Il " + soggetto + ", per l'anno in corso, non dichiara redditi da lavoro dipendente.";
                    _lista.Add(avviso);
                }
                //controllo se settati non redditi A2,A3,A4
                int noredditoauto = 0;
                // Rows A2, A3 and A4 must exist in ElencoRedditi. FindReddito returns null
                // otherwise, and the index access below would throw.
                TIPOREDDITO A2 = FindReddito("A2");
                TIPOREDDITO A3 = FindReddito("A3");
                TIPOREDDITO A4 = FindReddito("A4");
                // Builds a bit mask from the first period of each row: A2 adds 1, A3 adds 2 and A4
                // adds 4. For example, if A2 and A4 are marked "S", the total is 5 and the message
                // lists (A2, A4). Only slot 0 is checked. AlertNoRedditiTitolare computes the same
                // mask, so the two must change together.
                if (A2.IMPORTIRED[0] != null && A2.IMPORTIRED[0].NOREDDITO == "S")
                    noredditoauto++;
                if (A3.IMPORTIRED[0] != null && A3.IMPORTIRED[0].NOREDDITO == "S")
                    noredditoauto = noredditoauto + 2;
                if (A4.IMPORTIRED[0] != null && A4.IMPORTIRED[0].NOREDDITO == "S")
                    noredditoauto = noredditoauto + 4;


                Entry avviso1 = new Entry();
                avviso1.Valore = soggetto + "NoRedAuto";
                switch (noredditoauto)
                {
                    case 1:
                        avviso1.err = "Il " + soggetto + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A2).";
                        break;
                    case 2:
                        avviso1.err = "Il " + soggetto + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A3).";
                        break;
                    case 3:
                        avviso1.err = "Il " + soggetto + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A2, A3).";
                        break;
                    case 4:
                        avviso1.err = "Il " + soggetto + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A4).";
                        break;
                    case 5:
                        avviso1.err = "Il " + soggetto + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A2, A4).";
                        break;
                    case 6:
                        avviso1.err = "Il " + soggetto + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A3, A4).";
                        break;
                    case 7:
                        avviso1.err = "Il " + soggetto + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A2, A3, A4).";
                        break;
                    default:
                        break;
                }
                // avviso1 is built in every case, but it is added only when at least one flag was
                // set. Case 0 falls through to default and leaves err empty.
                if (noredditoauto > 0)
                    _lista.Add(avviso1);

            }
            //pensioni esenti 
            int redditoesenti = CalcolaTotaleEsteri();
            // This check applies to every subject type, not only the holder. A spouse excluded
            // from the declaration is skipped.
            if (redditoesenti == 0)
            {
                if (!(TIPOSOGGETTO == "C" && ESCLUSODICHIARAZIONE))
                {
                    Entry avviso = new Entry();
                    avviso.Valore = soggetto + "TOTPENSES";
                    avviso.err = "Nessuna pensione estera dichiarata per il " + soggetto;
                    _lista.Add(avviso);
                }
            }
            //redditi facoltativi
            if (!string.IsNullOrEmpty(DICHIARATO.Trim()))
            {
                if (DICHIARATO.Trim() == "1")
                {
                    Entry avviso = new Entry();
                    avviso.Valore = soggetto + "REDFAC";
                    avviso.err = "Gli ulteriori redditi facoltativamente dichiarati sono TUTTI i redditi di " + NOME + " " + COGNOME + " (" + soggetto + ")";
                    _lista.Add(avviso);
                }
            }
        }

        /// <summary>
        /// Questa procedura restituisce la descrizione del tipo di dichiarazione 
        /// </summary>
        public string IdentificaTipoDichiarazione()
        {
            // Plain string comparison, so any code not listed, "2" for example, returns the error
            // text.
            if (TIPODICHIARAZIONE == "1")
            {
                return "Dichiarazione normale";
            }
            if (TIPODICHIARAZIONE == "3")
            {
                return "Dichiarazione breve di Rinuncia";
            }
            if (TIPODICHIARAZIONE == "4")
            {
                return "Dichiarazione breve di decesso ";
            }
            if (TIPODICHIARAZIONE == "5")
            {
                return "Dichiarazione breve di espatrio ";
            }
            if (TIPODICHIARAZIONE == "9")
            {
                return "Dichiarazione annullata";
            }

            return "Tipo dichiarazione errato";
        }

        /// <summary>
        /// Controlla se nessun reddito autonomo e ritorna:
        /// 1= A2, 2=A3, 3=A2,A3, 4=A4, 5=A2,4, 6=A3,4, 7=A2,A3,A4
        /// </summary>
        public int AlertNoRedditiTitolare()
        {
            // Uses the same mask and the same preconditions as the block in CaricaAvvisi: rows A2,
            // A3 and A4 must exist, and only the first normal period of each is checked.
            int noredditoauto = 0;
            TIPOREDDITO A2 = FindReddito("A2");
            TIPOREDDITO A3 = FindReddito("A3");
            TIPOREDDITO A4 = FindReddito("A4");
            if (A2.IMPORTIRED[0] != null && A2.IMPORTIRED[0].NOREDDITO == "S")
                noredditoauto++;
            if (A3.IMPORTIRED[0] != null && A3.IMPORTIRED[0].NOREDDITO == "S")
                noredditoauto = noredditoauto + 2;
            if (A4.IMPORTIRED[0] != null && A4.IMPORTIRED[0].NOREDDITO == "S")
                noredditoauto = noredditoauto + 4;




            return noredditoauto;
        }

        /// <summary>
        /// Questa procedura cancella completamente un soggetto : soggetto e tutti i redditi
        /// </summary>
        public bool CancellaSoggetto()
        {
            // Deletes the amounts first and then the subject row, both passed to AggiornaTabelle
            // as one list. The amount key uses FISCALE, while the subject key uses CODICEFISCALE.
            bool blnReturn = true;
            // Cancello redditi 
            string strQueryImporti = "DELETE FROM " + NomiTabelle.Importi + " WHERE MATRICOLA = UPPER('" + Quota(MATRICOLA) + "') " +
                            " AND ANNOCAMPAGNA = '" + Quota(ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA = '" + Quota(TIPOCAMPAGNA) + "' AND FISCALE = '" + Quota(CODICEFISCALE) + "'";
            //cancella soggetto
            string strQuerySoggetto = "DELETE FROM " + NomiTabelle.Soggetti + " WHERE MATRICOLA = UPPER('" + Quota(MATRICOLA) + "') " +
                            " AND ANNOCAMPAGNA = '" + Quota(ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA = '" + Quota(TIPOCAMPAGNA) + "' AND CODICEFISCALE = '" + Quota(CODICEFISCALE) + "'";


            GestioneQuery QueryManager = new GestioneQuery();
            List<string> lstQueries = new List<string>();
            lstQueries.Add(strQueryImporti);
            lstQueries.Add(strQuerySoggetto);
            if (QueryManager.AggiornaTabelle(lstQueries) == false)
            {
                blnReturn = false;
            }
            return blnReturn;
        }

        public bool CancellaRedditiSoggetto()
        {
            // Deletes only the amounts for the four-part key and leaves the subject row in place.
            // The result reflects the single AggiornaTabelle call.
            bool blnReturn = true;
            // Cancello redditi 
            string strQueryImporti = "DELETE FROM " + NomiTabelle.Importi + " WHERE MATRICOLA = UPPER('" + Quota(MATRICOLA) + "') " +
                            " AND ANNOCAMPAGNA = '" + Quota(ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA = '" + Quota(TIPOCAMPAGNA) + "' AND FISCALE = '" + Quota(CODICEFISCALE) + "'";

            GestioneQuery QueryManager = new GestioneQuery();
            if (QueryManager.AggiornaTabelle(strQueryImporti) == false)
            {
                blnReturn = false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Restituisce un dataset contenente i redditi di un soggetto
        /// </summary>
        public DataSet CaricaTuttiImportiReddito(string MATRICOLA, string ANNOCAMPAGNA, string TIPOCAMPAGNA, string CODFISCALE)
        {
            // Uses the parameters, which hide the fields of the same names, rather than this
            // instance's values. Unlike the delete statements, MATRICOLA is compared directly here
            // without UPPER.
            string strQuerySoggetti = "SELECT * FROM " + NomiTabelle.Importi + " WHERE  MATRICOLA = '" + Quota(MATRICOLA) + "' AND FISCALE = '" + Quota(CODFISCALE) + "' " +
            "AND ANNOCAMPAGNA = '" + Quota(ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA = '" + Quota(TIPOCAMPAGNA) + "'";
            GestioneQuery QueryManager = new GestioneQuery();
            DataSet dsReturnValues = QueryManager.EseguiRicerca(strQuerySoggetti);
            return dsReturnValues;
        }

        public DataSet cercaComponente(Soggetto sog)
        {
            DataSet dr = null;
            // Looks up the subject row described by sog, not by this instance, using the four-part
            // key and EseguiRicercaSemplice. The match on MATRICOLA is exact.
            string strQuery = "SELECT * FROM " + NomiTabelle.Soggetti + " WHERE  MATRICOLA = '" + Quota(sog.MATRICOLA) + "' AND CODICEFISCALE = '" + Quota(sog.CODICEFISCALE) + "' " +
                                    "AND ANNOCAMPAGNA = '" + Quota(sog.ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA = '" + Quota(sog.TIPOCAMPAGNA) + "'";
            GestioneQuery QueryManager = new GestioneQuery();
            dr = QueryManager.EseguiRicercaSemplice(strQuery);
            return dr;
        }

        /// <summary>
        /// Passes each non-null value through FunzioniUC.getStringQuoted, the same helper the write
        /// methods call directly for COGNOME and NOME. A null stays null, and when it is
        /// concatenated into a statement it becomes an empty string, so the SQL receives '' rather
        /// than NULL.
        /// </summary>
        private static string Quota(string valore)
        {
            return valore == null ? null : FunzioniUC.getStringQuoted(valore);
        }
    }
}
