/*
 * Holds one supplier's registry record in public fields, loads it from the ANAGRAFICAFORNITORE
 * table, writes it back, and checks that the required contact data is present. ValorizzaFornitore
 * queries through GestioneQuery only while the shared Program.FORNITORE has an empty
 * CODICEFORNITORE, and copies the returned rows into this instance. AggiornaDatiFornitore builds
 * an insert or update statement from the current fields, doubling quotes through Sql, and passes
 * it to GestioneQuery.AggiornaTabelle. controllaDatiFornitore tests the same fields and touches no
 * data.
 */
using System;
using System.Data;
using DichiarazioniReddituali.DataAccessLayer;


namespace DichiarazioniReddituali.BusinessEntityLayer
{
    [Serializable]
    public class ANAGRAFICAFORNITORE
    {
        public string TIPOFORNITORE = "";
        /// <summary>
        /// Unlike the other strings, this starts as "-1" rather than empty, and that text is
        /// written by an insert if nothing was loaded first.
        /// </summary>
        public string CODICEUFFICIOFORNITORE = "-1";
        public string COGNOME = "";
        public string NOME = "";
        public string DENOMINAZIONE = "";
        public string MAIL = "";
        public string COMUNE = "";
        public string PROVINCIA = "";
        public string INDIRIZZO = "";
        public string CAP = "";
        /// <summary>
        /// Filled with Int32.Parse, so an empty or non-numeric column value throws a
        /// FormatException while loading.
        /// </summary>
        public int DOMICILIAZIONE;
        public string TELEFONO = "";
        public string CELLULARE = "";
        public string PEC = "";
        public string FAX = "";
        public string CODICEFORNITORE = "";

        public bool ValorizzaFornitore()
        {
            bool ret = false;
            DataSet dSrc = null;

            // The test reads the static Program.FORNITORE, not this instance. If that one already
            // has a code, no query runs, dSrc stays null, and the method returns false with the
            // fields unchanged.
            if (Program.FORNITORE.CODICEFORNITORE == "")
            {
                GestioneQuery GQ = new GestioneQuery();
                String queryTabella = "SELECT A.* FROM ANAGRAFICAFORNITORE A";
                dSrc = GQ.EseguiRicerca(queryTabella);
            }

            if (dSrc != null)
            {
                // Every row overwrites the same fields, so with several rows the last one read
                // wins. With an empty table the loop never runs and the result stays false.
                foreach (DataRow dRow in dSrc.Tables[0].Rows)
                {
                    ret = true;
                    TIPOFORNITORE = dRow["TipoFornitore"].ToString();
                    CODICEFORNITORE = dRow["CODICEFORNITORE"].ToString();
                    COGNOME = dRow["COGNOME"].ToString();
                    NOME = dRow["NOME"].ToString();
                    DENOMINAZIONE = dRow["DENOMINAZIONE"].ToString();
                    MAIL = dRow["MAIL"].ToString();
                    COMUNE = dRow["COMUNE"].ToString();
                    PROVINCIA = dRow["PROVINCIA"].ToString();
                    INDIRIZZO = dRow["INDIRIZZO"].ToString();
                    CAP = dRow["CAP"].ToString();
                    DOMICILIAZIONE = Int32.Parse(dRow["DOMICILIAZIONE"].ToString());
                    TELEFONO = dRow["TELEFONO"].ToString();
                    CELLULARE = dRow["CELLULARE"].ToString();
                    PEC = dRow["PEC"].ToString();
                    FAX = dRow["FAX"].ToString();
                    CODICEUFFICIOFORNITORE = dRow["CODICEUFFICIOFORNITORE"].ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal, for example
        /// Sant'Angelo becomes Sant''Angelo. Null comes back as null, which concatenation turns
        /// into an empty literal ''.
        /// </summary>
        private static string Sql(string valore)
        {
            return valore == null ? null : valore.Replace("'", "''");
        }

        /// <summary>
        /// "I" builds an insert and "M" an update. Any other code leaves str as String.Empty, which
        /// is still passed to AggiornaTabelle.
        /// </summary>
        public bool AggiornaDatiFornitore(string TipoAggiornamento)
        {
            bool ret = false;
            string str = String.Empty;
            GestioneQuery GQ = new GestioneQuery();

            switch (TipoAggiornamento)
            {
                case "I":
                    // Columns and values are listed in the same order. DOMICILIAZIONE is an int,
                    // so it is concatenated without Sql because its text cannot contain a quote.
                    str = "insert into ANAGRAFICAFORNITORE " +
                            "( TIPOFORNITORE," +
                             "CODICEFORNITORE," +
                             "CODICEUFFICIOFORNITORE," +
                             "COGNOME," +
                             "NOME," +
                             "DENOMINAZIONE," +
                             "MAIL," +
                             "COMUNE," +
                             "PROVINCIA," +
                             "INDIRIZZO," +
                             "CAP," +
                             "DOMICILIAZIONE," +
                             "TELEFONO," +
                             "CELLULARE," +
                             "PEC," +
                             "FAX" +
                            ") values ( '" +
                            Sql(TIPOFORNITORE) + "','" +
                            Sql(CODICEFORNITORE) + "','" +
                            Sql(CODICEUFFICIOFORNITORE) + "','" +
                            Sql(COGNOME) + "','" +
                            Sql(NOME) + "','" +
                            Sql(DENOMINAZIONE) + "','" +
                            Sql(MAIL) + "','" +
                            Sql(COMUNE) + "','" +
                            Sql(PROVINCIA) + "','" +
                            Sql(INDIRIZZO) + "','" +
                            Sql(CAP) + "','" +
                            DOMICILIAZIONE + "','" +
                            Sql(TELEFONO) + "','" +
                            Sql(CELLULARE) + "','" +
                            Sql(PEC) + "','" +
                            Sql(FAX) + "')";
                    break;

                case "M":
                    // The statement has no WHERE clause, so it sets every row of the table to
                    // these values. This matches ValorizzaFornitore, which treats the table's
                    // contents as a single record.
                    str = "update ANAGRAFICAFORNITORE set " +
                            "TIPOFORNITORE = '" + Sql(TIPOFORNITORE) + "'," +
                            "CODICEFORNITORE= '" + Sql(CODICEFORNITORE) + "'," +
                            "CODICEUFFICIOFORNITORE = '" + Sql(CODICEUFFICIOFORNITORE) + "'," +
                            "COGNOME= '" + Sql(COGNOME) + "'," +
                            "NOME= '" + Sql(NOME) + "'," +
                            "DENOMINAZIONE= '" + Sql(DENOMINAZIONE) + "'," +
                            "MAIL= '" + Sql(MAIL) + "'," +
                            "COMUNE= '" + Sql(COMUNE) + "'," +
                            "PROVINCIA= '" + Sql(PROVINCIA) + "'," +
                            "INDIRIZZO= '" + Sql(INDIRIZZO) + "'," +
                            "CAP= '" + Sql(CAP) + "'," +
                            "DOMICILIAZIONE= '" + DOMICILIAZIONE + "'," +                            
                            "TELEFONO= '" + Sql(TELEFONO) + "'," +
                            "CELLULARE= '" + Sql(CELLULARE) + "'," +
                            "PEC= '" + Sql(PEC) + "'," +
                            "FAX= '" + Sql(FAX) + "';";
                    break;
            }
            // The result is whatever AggiornaTabelle reports for the statement.
            ret = GQ.AggiornaTabelle(str);
            return ret;

        }
        /// <summary>
        /// Returns true only if three conditions hold after trimming: the code is non-blank, at
        /// least one phone field is filled, and at least one of MAIL or PEC is filled. For example,
        /// CELLULARE "  " with TELEFONO "" fails the phone check.
        /// </summary>
        public Boolean controllaDatiFornitore()
        {
            if (CODICEFORNITORE.Trim().Length == 0)
                return false;

            if (CELLULARE.Trim().Length == 0 && TELEFONO.Trim().Length == 0)
                return false;

            if (MAIL.Trim().Length == 0 && PEC.Trim().Length == 0)
                return false;

            return true;
        }

    }

}
