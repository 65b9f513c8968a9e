/*
 * Holds one subject of a declaration (type "T" or "C") and moves it between database rows and SQL
 * text. Valorizza loads the personal fields from a DataRow, and ValorizzaElencoRedditi loads the
 * income rows with their obligatory flags. AggiornaSoggetto then inserts or updates the subject
 * row, and AggiornaImportiSoggetto writes each income period into importiperiodi. All SQL is built
 * as text, with string values quoted after RaddoppiaApici and numbers checked by NumeroSql, then
 * run through GestioneQuery. The totals, FindReddito and CaricaAvvisi read ElencoRedditi directly,
 * so it must be loaded before they are called.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// Marked serializable so an instance, income list included, can be serialized as a whole;
    /// every field is public and read or written directly by the methods below.
    /// </summary>
    [Serializable]
    public class ANAGRAFICASOGGETTI
    {
        public String MATRICOLA;
        public String CODICEFISCALE;
        public String DATANASCITA = ""; //20160531 anagrafe base. Data nel formato dd/MM/yyyy
        public String CF_RIENTRATO;
        public String COGNOME;
        public String NOME;
        public String TIPOSOGGETTO;
        public String TIPOVARCF = "0";
        public String DATAEVENTO = "";
        public String DOCUMENTATO = "0";
        public String DICHIARATO;
        public String TIPODICHIARAZIONE = "1";
        public String STATOCIVILE;
        public String DATAVARSTATOCIVILE;
        public String OBBLIGORED = "0";
        public String EVENTO;
        /// <summary>
        /// Not loaded by Valorizza and not written by AggiornaSoggetto; only ClonaAnagrafica copies
        /// it.
        /// </summary>
        public String SESSO;
        /// <summary>
        /// When true, AggiornaImportiSoggetto returns true without writing any amounts, and
        /// CaricaAvvisi drops the foreign-pension and no-obligation warnings for a subject of type
        /// "C". Not loaded by Valorizza, only copied by ClonaAnagrafica.
        /// </summary>
        public Boolean ESCLUSODICHIARAZIONE = false;
        /// <summary>
        /// "-1" is the default that AggiornaSoggetto writes as SQL null on insert; any other value
        /// is written quoted.
        /// </summary>
        public String VARIAZIONERED = "-1";
        /// <summary>
        /// Ids of the income rows flagged obligatory, filled from index 0 in query order by
        /// ValorizzaElencoRedditi; slots after the last id stay null.
        /// </summary>
        public String[] RedditiObbligatori = new String[22];
        public String TIPOCAMPAGNA;
        public String RE_Indirizzo; // Via, Corso , P.zza  e numero civico
        public String RE_NumeroCivico; //numero civico se serve
        public String RE_Comune;
        public String RE_Stato;
        public String RE_CAP;

        /// <summary>
        /// One entry per row returned by ValorizzaElencoRedditi; stays null until that method has
        /// run with a result.
        /// </summary>
        public TIPOREDDITO[] ElencoRedditi;

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. it's
        /// becomes it''s; null comes back as null, which string concatenation then treats as empty.
        /// </summary>
        private static String RaddoppiaApici(String valore)
        {
            if (valore == null)
                return null;
            return valore.Replace("'", "''");
        }

        /// <summary>
        /// Renders the value with invariant culture and reports whether that text parses as a plain
        /// decimal: optional sign, surrounding spaces and a '.' point, with no thousands separators
        /// or exponent. The text is returned even on failure. E.g. 1234.5m gives "1234.5" and true,
        /// "1,000" gives false, and a null value yields an empty string and false.
        /// </summary>
        private static Boolean NumeroSql(Object valore, out String testo)
        {
            testo = Convert.ToString(valore, CultureInfo.InvariantCulture);
            decimal numero;
            return decimal.TryParse(testo, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numero);
        }

        /// <summary>
        /// Copies each column as text; DBNull columns become empty strings through DBNull.ToString,
        /// so these fields are not null afterwards. The five address fields are also trimmed.
        /// ESCLUSODICHIARAZIONE, SESSO and the income lists are not touched.
        /// </summary>
        public void Valorizza(DataRow item)
        {
            MATRICOLA = item["MATRICOLA"].ToString();
            CODICEFISCALE = item["CODICEFISCALE"].ToString();
            CF_RIENTRATO = item["CF_RIENTRATO"].ToString();
            COGNOME = item["COGNOME"].ToString();
            NOME = item["NOME"].ToString();
            DATANASCITA = item["DATANASCITA"].ToString(); //20160531
            TIPOSOGGETTO = item["TIPOSOGGETTO"].ToString();
            TIPOVARCF = item["TIPOVARCF"].ToString();
            EVENTO = item["EVENTO"].ToString();
            DATAEVENTO = item["DATAEVENTO"].ToString();
            DOCUMENTATO = item["DOCUMENTATO"].ToString();
            DICHIARATO = item["DICHIARATO"].ToString();
            TIPODICHIARAZIONE = item["TIPODICHIARAZIONE"].ToString();
            STATOCIVILE = item["STATOCIVILE"].ToString();
            DATAVARSTATOCIVILE = item["DATAVARSTATOCIVILE"].ToString();
            OBBLIGORED = item["OBBLIGORED"].ToString();
            VARIAZIONERED = item["VARIAZIONERED"].ToString();
            TIPOCAMPAGNA = item["TIPOCAMPAGNA"].ToString(); //20180106
            RE_Indirizzo = item["RE_Indirizzo"].ToString().Trim();
            RE_NumeroCivico = item["RE_NumeroCivico"].ToString().Trim();
            RE_Comune = item["RE_Comune"].ToString().Trim();
            RE_Stato = item["RE_Stato"].ToString().Trim();
            RE_CAP = item["RE_CAP"].ToString().Trim();
        }

        /// <summary>
        /// Loads ElencoRedditi from TIPORIGO paired with the TIPORIGHI row whose ID is idRighi, and
        /// fills RedditiObbligatori with the ids flagged obligatory. For a subject of type "T",
        /// flagAutonomo can override the flags before they are collected. If the query returns no
        /// DataSet, both arrays keep their previous contents.
        /// </summary>
        public void ValorizzaElencoRedditi(string idRighi, string flagAutonomo)
        {
            int i = 0;
            int j = 0;
            // The CASE picks, for each TIPORIGO row, the TIPORIGHI column named after its ID, so
            // OBBLIGATORIO is that row's flag in the chosen configuration; an ID outside the 22
            // listed gives SQL null. With no condition on A, every TIPORIGO row is paired with
            // each matching TIPORIGHI row.
            string strQuery = " SELECT A.ID,A.DESCRIZIONE, A.ANNUALE, " +
                          " CASE A.ID WHEN 'A1' THEN B.A1 " +
                          "  WHEN 'A2' THEN B.A2 " +
                          "  WHEN 'A3' THEN B.A3 " +
                          "  WHEN 'A4' THEN B.A4 " +
                          "  WHEN 'B1' THEN B.B1 " +
                          "  WHEN 'B2' THEN B.B2 " +
                          "  WHEN 'C1' THEN B.C1 " +
                          "  WHEN 'D1' THEN B.D1 " +
                          "   WHEN 'E1' THEN B.E1 " +
                          "    WHEN 'E2' THEN B.E2 " +
                          "   WHEN 'E3' THEN B.E3 " +
                          "  WHEN 'F1' THEN B.F1 " +
                          "  WHEN 'F2' THEN B.F2 " +
                          "  WHEN 'F3' THEN B.F3 " +
                         " WHEN 'F4' THEN B.F4  " +
                         "  WHEN 'G1' THEN B.G1 " +
                         " WHEN 'G2' THEN B.G2 " +
                         " WHEN 'H1' THEN B.H1 " +
                         "  WHEN 'H2' THEN B.H2 " +
                         "WHEN 'H3' THEN B.H3 " +
                         " WHEN 'H4' THEN B.H4 " +
                         " WHEN 'H5' THEN B.H5 " +
                         " END AS OBBLIGATORIO " +

                         " FROM TIPORIGO A, TIPORIGHI B " +
                         " WHERE B.ID = '" + RaddoppiaApici(idRighi) + "'";
            GestioneQuery gestQuery = new GestioneQuery();
            DataSet ds = gestQuery.EseguiRicerca(strQuery);
            // A DataSet with no rows yields an empty ElencoRedditi and no obligatory ids.
            if (ds != null)
            {
                // Sized to the row count, so index i stays within bounds.
                ElencoRedditi = new TIPOREDDITO[ds.Tables[0].Rows.Count];
                TIPOREDDITO tipoRed;
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    tipoRed = new TIPOREDDITO();
                    tipoRed.Valorizza(item);
                    // The override applies only to type "T" and only when flagAutonomo is not "0".
                    // With "1", A3 and A4 are made obligatory and the other flags are kept from
                    // the table. With any other value, A3 and A4 become "1" and every other row
                    // "0", so e.g. flag "2" leaves exactly A3 and A4 in RedditiObbligatori.
                    if (TIPOSOGGETTO == "T" && (flagAutonomo != "0"))
                    {
                        if (flagAutonomo == "1")
                        {
                            if (tipoRed.IDRIGO == "A3" || tipoRed.IDRIGO == "A4")
                            {
                                tipoRed.OBBLIGATORIO = "1";
                            }
                        }
                        else
                        {
                            if (tipoRed.IDRIGO == "A3" || tipoRed.IDRIGO == "A4")
                            {
                                tipoRed.OBBLIGATORIO = "1";
                            }
                            else
                            {
                                tipoRed.OBBLIGATORIO = "0";
                            }
                        }
                    }
                    // Collected after the override so RedditiObbligatori matches the final flags;
                    // j counts only obligatory rows while i counts all rows.
                    if (tipoRed.OBBLIGATORIO == "1")
                    {
                        RedditiObbligatori[j] = tipoRed.IDRIGO;
                        j++;
                    }
                    ElencoRedditi[i] = tipoRed;
                    i++;
                }
            }
        }

        /// <summary>
        /// Builds one INSERT ("I") or UPDATE ("M") for the subject row and returns what
        /// GestioneQuery.AggiornaTabelle reports. Any other code leaves the query empty, and the
        /// empty query is still passed to AggiornaTabelle. The date fields are rewritten in place
        /// to yyyyMMdd before use, so the instance keeps the converted form after the call.
        /// </summary>
        public Boolean AggiornaSoggetto(String TipoAggiornamento)
        {
            Boolean ret = false;
            GestioneQuery gestQuery = new GestioneQuery();
            String StringaQuery = String.Empty;

            switch (TipoAggiornamento)
            {
                case "I": //20160531 anagrafe base
                    // The column order must match the order of the values appended below. Each
                    // value piece also opens or closes the quote of its neighbour, so the pieces
                    // cannot be reordered one by one.
                    StringaQuery = "INSERT INTO ANAGRAFICASOGGETTI (MATRICOLA,CODICEFISCALE,CF_RIENTRATO,COGNOME,NOME,DATANASCITA,TIPOSOGGETTO,TIPOVARCF,"
                                                                 + " EVENTO,DATAEVENTO, DOCUMENTATO, DICHIARATO,TIPODICHIARAZIONE, OBBLIGORED,STATOCIVILE,DATAVARSTATOCIVILE, "
                                                                 + " VARIAZIONERED, TIPOCAMPAGNA,RE_CAP, RE_Comune, RE_Indirizzo, RE_NumeroCivico, RE_Stato) "
                                                                 + " VALUES ('" + RaddoppiaApici(MATRICOLA) + "','" + RaddoppiaApici(CODICEFISCALE) + "','" + RaddoppiaApici(CF_RIENTRATO) + "','" + RaddoppiaApici(COGNOME) + "','" + RaddoppiaApici(NOME) + "',";
                    //20160531 anagrafe base
                    if (DATANASCITA.Trim().Length == 0)
                        StringaQuery = StringaQuery + "null," + "'";
                    else
                    {
                        // A value with '/' or longer than 8 characters is read as dd/MM/yyyy and
                        // rearranged by position to yyyyMMdd: characters 6-9, then 3-4, then 0-1.
                        // An 8-character value without '/' is taken as already converted and
                        // passed unchanged, so a second call leaves it as it is.
                        if (DATANASCITA.Contains('/') || DATANASCITA.Trim().Length > 8)
                            DATANASCITA = DATANASCITA.Substring(6, 4) + DATANASCITA.Substring(3, 2) + DATANASCITA.Substring(0, 2);

                        // The empty branch above writes null and then opens the quote for
                        // TIPOSOGGETTO; this branch closes the date literal and opens that same
                        // quote, so both leave the query in the same state.
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(DATANASCITA) + "','";
                    }
                    //20160531 fine anagrafe base
                    StringaQuery = StringaQuery + RaddoppiaApici(TIPOSOGGETTO) + "','" + RaddoppiaApici(TIPOVARCF) + "','" + RaddoppiaApici(EVENTO) + "',";
                    // Same rule as DATANASCITA, with the trailing quote here opening DOCUMENTATO.
                    if (DATAEVENTO.Trim().Length == 0)
                        StringaQuery = StringaQuery + "null," + "'";
                    else
                    {
                        if (DATAEVENTO.Contains('/') || DATAEVENTO.Trim().Length > 8)
                            DATAEVENTO = DATAEVENTO.Substring(6, 4) + DATAEVENTO.Substring(3, 2) + DATAEVENTO.Substring(0, 2);

                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(DATAEVENTO) + "','";
                    }
                    StringaQuery = StringaQuery + RaddoppiaApici(DOCUMENTATO) + "','" + RaddoppiaApici(DICHIARATO) + "','" + RaddoppiaApici(TIPODICHIARAZIONE) + "','" + RaddoppiaApici(OBBLIGORED) + "',";
                    // Only null gives SQL null here, so an empty STATOCIVILE is written as ''.
                    // DATAVARSTATOCIVILE, below, treats both null and blank as null.
                    if (STATOCIVILE == null)
                        StringaQuery = StringaQuery + "null,";
                    else
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(STATOCIVILE) + "',";
                    if ((DATAVARSTATOCIVILE == null) || (DATAVARSTATOCIVILE.Trim().Length == 0))
                        StringaQuery = StringaQuery + "null,";
                    else
                    {
                        // Same conversion as the two dates above, and the field keeps the
                        // converted value.
                        if (DATAVARSTATOCIVILE.Contains('/') || DATAVARSTATOCIVILE.Trim().Length > 8)
                            DATAVARSTATOCIVILE = DATAVARSTATOCIVILE.Substring(6, 4) + DATAVARSTATOCIVILE.Substring(3, 2) + DATAVARSTATOCIVILE.Substring(0, 2);

                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(DATAVARSTATOCIVILE) + "',";
                    }

                    if (VARIAZIONERED == "-1")
                        StringaQuery = StringaQuery + "null,";
                    else
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(VARIAZIONERED) + "',";

                    //campagna dichiarazioni
                    if (String.IsNullOrEmpty(TIPOCAMPAGNA))
                        StringaQuery = StringaQuery + "null,";
                    else
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(TIPOCAMPAGNA) + "',"; //20180106

                    // From TIPOCAMPAGNA on, null or empty gives SQL null. RE_Stato comes last, so
                    // its branches close the VALUES list.
                    if (String.IsNullOrEmpty(RE_CAP))
                        StringaQuery = StringaQuery + "null,";
                    else
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(RE_CAP) + "',";

                    if (String.IsNullOrEmpty(RE_Comune))
                        StringaQuery = StringaQuery + "null,";
                    else
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(RE_Comune) + "',";

                    if (String.IsNullOrEmpty(RE_Indirizzo))
                        StringaQuery = StringaQuery + "null,";
                    else
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(RE_Indirizzo) + "',";

                    if (String.IsNullOrEmpty(RE_NumeroCivico))
                        StringaQuery = StringaQuery + "null,";
                    else
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(RE_NumeroCivico) + "',";

                    if (String.IsNullOrEmpty(RE_Stato))
                        StringaQuery = StringaQuery + "null)";
                    else
                        StringaQuery = StringaQuery + "'" + RaddoppiaApici(RE_Stato) + "')";

                    break;
                // The update leaves the key columns, STATOCIVILE, DATAVARSTATOCIVILE and
                // VARIAZIONERED untouched. DATAEVENTO is written as it stands, with no date
                // reformatting. DATANASCITA is turned into yyyyMMdd as on insert.
                case "M": //20160531 anagrafe base
                    StringaQuery = " UPDATE ANAGRAFICASOGGETTI SET  CF_RIENTRATO = '" + RaddoppiaApici(CF_RIENTRATO) + "', COGNOME = '" + RaddoppiaApici(COGNOME) + "', NOME = '" + RaddoppiaApici(NOME) + "',";

                    if (DATANASCITA.Trim().Length == 0)
                        StringaQuery = StringaQuery + " DATANASCITA = null,";
                    else
                    {
                        if (DATANASCITA.Contains('/') || DATANASCITA.Trim().Length > 8)
                            DATANASCITA = DATANASCITA.Substring(6, 4) + DATANASCITA.Substring(3, 2) + DATANASCITA.Substring(0, 2);

                        StringaQuery = StringaQuery + " DATANASCITA = '" + RaddoppiaApici(DATANASCITA) + "',";
                    }
                    //fine anagrafe base
                    StringaQuery = StringaQuery + " TIPOSOGGETTO = '" + RaddoppiaApici(TIPOSOGGETTO) + "', TIPOVARCF = '" + RaddoppiaApici(TIPOVARCF) + "',";
                    if (DATAEVENTO.Trim().Length == 0)
                        StringaQuery = StringaQuery + " DATAEVENTO = null,";
                    else
                        StringaQuery = StringaQuery + " DATAEVENTO = '" + RaddoppiaApici(DATAEVENTO) + "',";

                    //campagna dichiarazioni
                    if (String.IsNullOrEmpty(RE_CAP))
                        StringaQuery = StringaQuery + " RE_CAP = null,";
                    else
                        StringaQuery = StringaQuery + " RE_CAP ='" + RaddoppiaApici(RE_CAP) + "',";

                    if (String.IsNullOrEmpty(RE_Comune))
                        StringaQuery = StringaQuery + " RE_Comune = null,";
                    else
                        StringaQuery = StringaQuery + " RE_Comune = '" + RaddoppiaApici(RE_Comune) + "',";

                    if (String.IsNullOrEmpty(RE_Indirizzo))
                        StringaQuery = StringaQuery + " RE_Indirizzo = null,";
                    else
                        StringaQuery = StringaQuery + " RE_Indirizzo = '" + RaddoppiaApici(RE_Indirizzo) + "',";

                    if (String.IsNullOrEmpty(RE_NumeroCivico))
                        StringaQuery = StringaQuery + " RE_NumeroCivico = null,";
                    else
                        StringaQuery = StringaQuery + " RE_NumeroCivico = '" + RaddoppiaApici(RE_NumeroCivico) + "',";

                    if (String.IsNullOrEmpty(RE_Stato))
                        StringaQuery = StringaQuery + " RE_Stato = null,";
                    else
                        StringaQuery = StringaQuery + " RE_Stato = '" + RaddoppiaApici(RE_Stato) + "',";


                    // Closes the SET list and matches MATRICOLA against the upper-cased value
                    // together with CODICEFISCALE as given. TIPOCAMPAGNA is always quoted here, so
                    // an empty value is stored as '' rather than null as on insert.
                    StringaQuery = StringaQuery + " EVENTO = '" + RaddoppiaApici(EVENTO) + "', DICHIARATO= '" + RaddoppiaApici(DICHIARATO) + "', DOCUMENTATO = '" + RaddoppiaApici(DOCUMENTATO) + "', OBBLIGORED ='" + RaddoppiaApici(OBBLIGORED) + "', TIPODICHIARAZIONE = '" + RaddoppiaApici(TIPODICHIARAZIONE) + "', TIPOCAMPAGNA = '" + RaddoppiaApici(TIPOCAMPAGNA) + "' WHERE MATRICOLA = UPPER('" + RaddoppiaApici(MATRICOLA) + "') AND CODICEFISCALE = '" + RaddoppiaApici(CODICEFISCALE) + "'";

                    break;
            }

            ret = gestQuery.AggiornaTabelle(StringaQuery);
            return ret;
        }

        /// <summary>
        /// Writes the income periods of ElencoRedditi into importiperiodi for year ANNOCAMPAGNA and
        /// returns false at the first failed statement or non-numeric value; statements already run
        /// in this call stay applied. On insert ("I"), the subject's existing rows for that year
        /// are deleted first, so repeating the call replaces them rather than duplicating them; any
        /// other code only adds rows.
        /// </summary>
        public Boolean AggiornaImportiSoggetto(String TipoAggiornamento, String ANNOCAMPAGNA)
        {
            // An excluded subject counts as saved without any statement being run.
            if (ESCLUSODICHIARAZIONE == true)
                return true;
            String StringaQuery = String.Empty;
            GestioneQuery gestQuery = new GestioneQuery();
            if (TipoAggiornamento == "I")
            {
                StringaQuery = "delete from importiperiodi where matricola = UPPER('" + RaddoppiaApici(MATRICOLA) + "') and fiscale = '" + RaddoppiaApici(CODICEFISCALE) + "' and anno = '" + RaddoppiaApici(ANNOCAMPAGNA) + "' ";
                // If the delete fails, nothing is inserted.
                if (!gestQuery.AggiornaTabelle(StringaQuery))
                    return false;

            }
            // Entries from both IMPORTIRED and IMPORTIPREVENTIVO go to the same table and columns,
            // and no column records which list a row came from.
            foreach (var item in ElencoRedditi)
            {
                if (item.IMPORTIRED.Count() > 0)
                {
                    foreach (var imp in item.IMPORTIRED)
                    {
                        // The arrays are filled from index 0, so the first null ends the list and
                        // later slots are not read.
                        if (imp == null)
                            break;
                        String meseInizio, meseFine, importo;
                        // Month and amount values are inserted unquoted, so they must be
                        // invariant-culture numbers; e.g. an amount of 1500.75 goes in as 1500.75,
                        // while a value that does not parse ends the method with false.
                        if (!NumeroSql(imp.MESEINIZIO, out meseInizio) || !NumeroSql(imp.MESEFINE, out meseFine) || !NumeroSql(imp.IMPORTO, out importo))
                            return false;
                        // The FACOLTATIVO column is filled from the row's OBBLIGATORIO flag.
                        StringaQuery = "insert into importiperiodi (MATRICOLA, FISCALE, TIPORIGO,ANNO, ANNOREDDITO, MESEINIZIO, MESEFINE, FACOLTATIVO,NOREDDITO,IMPORTO) " +
                                       "values ('" + RaddoppiaApici(MATRICOLA) + "','" + RaddoppiaApici(CODICEFISCALE) + "','" + RaddoppiaApici(item.IDRIGO.Trim()) + "','" + RaddoppiaApici(ANNOCAMPAGNA) + "','" + RaddoppiaApici(Convert.ToString(imp.ANNOREDDITO)) +
                                       "'," + meseInizio + "," + meseFine + ",'" + RaddoppiaApici(item.OBBLIGATORIO) + "','" + RaddoppiaApici(imp.NOREDDITO) + "'," + importo + ")";
                        if (gestQuery.AggiornaTabelle(StringaQuery) == false)
                            return false;
                    }
                }
                if (item.IMPORTIPREVENTIVO.Count() > 0)
                {
                    foreach (var imp in item.IMPORTIPREVENTIVO)
                    {
                        if (imp == null)
                            break;

                        String meseInizio, meseFine, importo;
                        if (!NumeroSql(imp.MESEINIZIO, out meseInizio) || !NumeroSql(imp.MESEFINE, out meseFine) || !NumeroSql(imp.IMPORTO, out importo))
                            return false;
                        StringaQuery = "insert into importiperiodi (MATRICOLA, FISCALE, TIPORIGO,ANNO, ANNOREDDITO, MESEINIZIO, MESEFINE, FACOLTATIVO,NOREDDITO,IMPORTO) " +
                                        "values ('" + RaddoppiaApici(MATRICOLA) + "','" + RaddoppiaApici(CODICEFISCALE) + "','" + RaddoppiaApici(item.IDRIGO.Trim()) + "','" + RaddoppiaApici(ANNOCAMPAGNA) + "','" + RaddoppiaApici(Convert.ToString(imp.ANNOREDDITO)) +
                                        "'," + meseInizio + "," + meseFine + ",'" + RaddoppiaApici(item.OBBLIGATORIO) + "','" + RaddoppiaApici(imp.NOREDDITO) + "'," + importo + ")";
                        if (gestQuery.AggiornaTabelle(StringaQuery) == false)
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the personal, status and address fields from another instance; STATOCIVILE,
        /// DATAVARSTATOCIVILE, EVENTO, RedditiObbligatori and ElencoRedditi keep their values here.
        /// ClonaVociRedditi copies the income list.
        /// </summary>
        public void ClonaAnagrafica(ANAGRAFICASOGGETTI SoggettoDaCloanare)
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
            //campagna dichiarazione caf/sede
            TIPOCAMPAGNA = SoggettoDaCloanare.TIPOCAMPAGNA; //20180106
            RE_CAP = SoggettoDaCloanare.RE_CAP;
            RE_Comune = SoggettoDaCloanare.RE_Comune;
            RE_Indirizzo = SoggettoDaCloanare.RE_Indirizzo;
            RE_NumeroCivico = SoggettoDaCloanare.RE_NumeroCivico;
            RE_Stato = SoggettoDaCloanare.RE_Stato;
        }

        /// <summary>
        /// Builds a deep copy of ElencoRedditi in a new array assigned to ElencoClonato, so changes
        /// to the copy's periods leave this instance unchanged. Each copied row gets new six-slot
        /// period arrays, filled from index 0 up to the first null of the source, with the
        /// remaining slots left null; this matches the null-terminated reading in
        /// AggiornaImportiSoggetto.
        /// </summary>
        public void ClonaVociRedditi(ref TIPOREDDITO[] ElencoClonato)
        {
            int i = 0;
            ElencoClonato = new TIPOREDDITO[ElencoRedditi.Length];
            TIPOREDDITO tipoReddDest;
            int j;
            foreach (var itemOrg in ElencoRedditi)
            {
                tipoReddDest = new TIPOREDDITO();
                tipoReddDest.ANNUALE = itemOrg.ANNUALE;
                tipoReddDest.DESCRIZIONE = itemOrg.DESCRIZIONE;
                tipoReddDest.OBBLIGATORIO = itemOrg.OBBLIGATORIO;
                tipoReddDest.IDRIGO = itemOrg.IDRIGO;
                tipoReddDest.IMPORTIPREVENTIVO = new IMPORTIPERIODO[6];
                tipoReddDest.IMPORTIRED = new IMPORTIPERIODO[6];
                // j restarts for each list so both arrays fill from slot 0.
                j = 0;
                foreach (var item in itemOrg.IMPORTIRED)
                {
                    if (item == null)
                        break;
                    IMPORTIPERIODO impRed = new IMPORTIPERIODO();
                    impRed.ANNOREDDITO = item.ANNOREDDITO;
                    impRed.IMPORTO = item.IMPORTO;
                    impRed.MESEFINE = item.MESEFINE;
                    impRed.MESEINIZIO = item.MESEINIZIO;
                    impRed.NOREDDITO = item.NOREDDITO;
                    impRed.FACOLTATIVO = item.FACOLTATIVO;
                    tipoReddDest.IMPORTIRED[j] = impRed;
                    j++;
                }
                j = 0;
                foreach (var item in itemOrg.IMPORTIPREVENTIVO)
                {
                    if (item == null)
                        break;
                    IMPORTIPERIODO impPrev = new IMPORTIPERIODO();
                    impPrev.ANNOREDDITO = item.ANNOREDDITO;
                    impPrev.IMPORTO = item.IMPORTO;
                    impPrev.MESEFINE = item.MESEFINE;
                    impPrev.MESEINIZIO = item.MESEINIZIO;
                    impPrev.FACOLTATIVO = item.FACOLTATIVO;
                    impPrev.NOREDDITO = item.NOREDDITO;
                    tipoReddDest.IMPORTIPREVENTIVO[j] = impPrev;
                    j++;
                }
                ElencoClonato[i] = tipoReddDest;
                i++;
            }
        }

        /// <summary>
        /// Passes Preventivo to each row's AzzeraImporti, skipping null entries.
        /// </summary>
        public void AzzeraRedditi(bool Preventivo)
        {
            foreach (var item in ElencoRedditi)
            {
                if (item != null)
                    item.AzzeraImporti(Preventivo);
            }
        }

        /// <summary>
        /// Returns the first row whose trimmed IDRIGO equals Rigo exactly, or null. Rigo itself is
        /// not trimmed, so "A2 " finds nothing.
        /// </summary>
        public TIPOREDDITO FindReddito(String Rigo)
        {
            foreach (var item in ElencoRedditi)
            {
                if (item != null && item.IDRIGO.Trim() == Rigo)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Sums CalcolaTotaleReddito over every row whose id does not start with "H", passing
        /// Preventivo through; H rows are summed apart in CalcolaTotaleEsteri. E.g. A1 = 30000, B1
        /// = 12000 and H1 = 5000 give 42000.
        /// </summary>
        public int CalcolaTotaleImporti(bool Preventivo)
        {
            int Importo = 0;
            if (Preventivo == false)
            {
                foreach (var item in ElencoRedditi)
                {
                    if (item.IDRIGO.Substring(0, 1) != "H")
                    {
                        Importo = Importo + item.CalcolaTotaleReddito(false);
                    }
                }
            }
            else
            {
                foreach (var item in ElencoRedditi)
                {
                    if (item.IDRIGO.Substring(0, 1) != "H")
                    {
                        Importo = Importo + item.CalcolaTotaleReddito(true);
                    }
                }
            }

            return Importo;
        }

        /// <summary>
        /// Total of the A1 row only, taken with CalcolaTotaleReddito(false); 0 if there is no A1
        /// row.
        /// </summary>
        public int CalcolaTotImportoDipendente()
        {
            int Importo = 0;
            foreach (var item in ElencoRedditi)
            {
                if (item.IDRIGO.Trim() == "A1")
                {
                    Importo = Importo + item.CalcolaTotaleReddito(false);
                }
            }
            return Importo;
        }

        /// <summary>
        /// Counterpart of CalcolaTotaleImporti: only rows whose id starts with "H", each summed
        /// with CalcolaTotaleReddito(false).
        /// </summary>
        public int CalcolaTotaleEsteri()
        {
            int Importo = 0;
            foreach (var item in ElencoRedditi)
            {
                if (item.IDRIGO.Substring(0, 1) == "H")
                {
                    Importo = Importo + item.CalcolaTotaleReddito(false);
                }
            }
            return Importo;
        }

        /// <summary>
        /// Appends warning entries to _lista, each with a Valore key built from the subject label
        /// and an err message. TipoSoggE is "Titolare" for "T", "Coniuge" for "C" and empty
        /// otherwise. Only the "T" case runs the income-limit and A2-A4 checks.
        /// </summary>
        public void CaricaAvvisi(List<Entry> _lista)
        {
            String TipoSoggE = String.Empty;
            if (TIPOSOGGETTO == "T")
                TipoSoggE = "Titolare";
            if (TIPOSOGGETTO == "C")
                TipoSoggE = "Coniuge";

            //controllo massimali redditi
            if (TipoSoggE == "Titolare")
            {
                int Totale;
                Totale = CalcolaTotaleImporti(false);
                // Strictly above 40000, so a total of exactly 40000 raises no warning; the total
                // leaves out H rows.
                if (Totale > 40000)
                {
                    Entry _entryErr = new Entry();
                    _entryErr.Valore = TipoSoggE + "TOTRED";
                    _entryErr.err = "Redditi del " + TipoSoggE + " superano i 40.000 euro.";
                    _lista.Add(_entryErr);
                }
                int TotaleDip;
                TotaleDip = CalcolaTotImportoDipendente();
                if (TotaleDip == 0)
                {
                    Entry _entryErr = new Entry();
                    _entryErr.Valore = TipoSoggE + "TOTREDLD";
                    _entryErr.err = "Il " + TipoSoggE + ", per l'anno in corso, non dichiara redditi da lavoro dipendente.";
                    _lista.Add(_entryErr);
                }
                // Bit mask of the rows whose first period has NOREDDITO = "S": A2 adds 1, A3 adds
                // 2 and A4 adds 4. E.g. A2 and A4 flagged give 5 and the "(A2, A4)" message, while
                // 0 adds no entry. Only slot 0 of each IMPORTIRED is checked.
                int conta = 0;
                TIPOREDDITO redA2 = FindReddito("A2");
                TIPOREDDITO redA3 = FindReddito("A3");
                TIPOREDDITO redA4 = FindReddito("A4");
                if (redA2.IMPORTIRED[0] != null && redA2.IMPORTIRED[0].NOREDDITO == "S")
                    conta++;
                if (redA3.IMPORTIRED[0] != null && redA3.IMPORTIRED[0].NOREDDITO == "S")
                    conta = conta + 2;
                if (redA4.IMPORTIRED[0] != null && redA4.IMPORTIRED[0].NOREDDITO == "S")
                    conta = conta + 4;
                Entry _entryErr1 = new Entry();
                _entryErr1.Valore = TipoSoggE + "NoRedAuto";
                switch (conta)
                {
                    case 1:
                        _entryErr1.err = "Il " + TipoSoggE + ", per l'anno in corso,  dichiara di non possedere redditi da lavoro autonomo (A2).";
                        break;
                    case 2:
                        _entryErr1.err = "Il " + TipoSoggE + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A3).";
                        break;
                    case 3:
                        _entryErr1.err = "Il " + TipoSoggE + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A2, A3).";
                        break;
                    case 4:
                        _entryErr1.err = "Il " + TipoSoggE + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A4).";
                        break;
                    case 5:
                        _entryErr1.err = "Il " + TipoSoggE + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A2, A4).";
                        break;
                    case 6:
                        _entryErr1.err = "Il " + TipoSoggE + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A3, A4).";
                        break;
                    case 7:
                        _entryErr1.err = "Il " + TipoSoggE + ", per l'anno in corso, dichiara di non possedere redditi da lavoro autonomo (A2, A3, A4).";
                        break;
                }
                if (conta > 0)
                    _lista.Add(_entryErr1);
            } //FINE TITOLARE

            // Runs for every subject type, but a subject of type "C" marked ESCLUSODICHIARAZIONE
            // gets no warning.
            int TotaleEsteri = CalcolaTotaleEsteri();
            if (TotaleEsteri == 0)
            {
                ////tipo soggetto coniuge.se escluso salta avviso
                if (!(TIPOSOGGETTO == "C" && ESCLUSODICHIARAZIONE == true))
                {
                    Entry _entryErr = new Entry();
                    _entryErr.Valore = TipoSoggE + "TOTPENSES";
                    _entryErr.err = "Nessuna pensione estera dichiarata per il " + TipoSoggE;
                    _lista.Add(_entryErr);
                }
            }
            // This entry uses the same Valore key as the foreign-pension warning. The else branch
            // covers every type other than "T" and uses the spouse wording, but it is skipped for
            // an excluded "C".
            if (OBBLIGORED == "0")//nessun obbligo per questa dichiarazione.
            {
                if (TIPOSOGGETTO == "T")
                {
                    Entry _entryErr = new Entry();
                    _entryErr.Valore = TipoSoggE + "TOTPENSES";
                    _entryErr.err = "Il Titolare non ha l'obbligo di presentare dichiarazione RED ai sensi dell'Art. 2 della convenzione ";
                    _lista.Add(_entryErr);
                }
                else
                {
                    if (!(TIPOSOGGETTO == "C" && ESCLUSODICHIARAZIONE == true))
                    {
                        Entry _entryErr = new Entry();
                        _entryErr.Valore = TipoSoggE + "TOTPENSES";
                        _entryErr.err = "Il Coniuge non ha l'obbligo di presentare dichiarazione RED ai sensi dell'Art. 2 della convenzione ";
                        _lista.Add(_entryErr);
                    }
                }
            }
        }//fine CaricaAvvisi

        /// <summary>
        /// Maps the TIPODICHIARAZIONE code to a label; codes 2, 6-8 or any other text fall through
        /// to the error label. Some labels end with a space.
        /// </summary>
        public string IdentificaTipoDichiarazione()
        {
            if (TIPODICHIARAZIONE == "1")
                return "Dichiarazione normale";

            if (TIPODICHIARAZIONE == "3")
                return "Dichiarazione breve di Rinuncia";

            if (TIPODICHIARAZIONE == "4")
                return "Dichiarazione breve di decesso ";

            if (TIPODICHIARAZIONE == "5")
                return "Dichiarazione breve di espatrio ";

            if (TIPODICHIARAZIONE == "9")
                return "Dichiarazione annullata";

            return "Tipo dichiarazione errato";
        }

        /// <summary>
        /// Same bit mask as in CaricaAvvisi, returned as a number from 0 to 7 (A2 = 1, A3 = 2, A4 =
        /// 4), so A3 and A4 flagged without A2 give 6.
        /// </summary>
        public int AlertNoRedditiTitolare()
        {
            int ret = 0;
            TIPOREDDITO redA2 = FindReddito("A2");
            TIPOREDDITO redA3 = FindReddito("A3");
            TIPOREDDITO redA4 = FindReddito("A4");
            if (redA2.IMPORTIRED[0] != null && redA2.IMPORTIRED[0].NOREDDITO == "S")
                ret++;
            if (redA3.IMPORTIRED[0] != null && redA3.IMPORTIRED[0].NOREDDITO == "S")
                ret = ret + 2;
            if (redA4.IMPORTIRED[0] != null && redA4.IMPORTIRED[0].NOREDDITO == "S")
                ret = ret + 4;

            return ret;

        }
    }
}//fine namespace
