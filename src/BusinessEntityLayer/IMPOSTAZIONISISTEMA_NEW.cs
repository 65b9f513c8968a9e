/*
 * Holds the system settings for one campaign type and year, read as name/value rows from the
 * settings table, and derives three date thresholds from them. CaricaImpostazioni drives the flow:
 * it clears every field with svuotaImpostazioni, runs the settings query, and copies each
 * recognised row into its property. It then records the campaign year in ANNO and calls
 * ImpostaSoglie to turn the year strings into DateTime bounds. The thresholds are meaningful only
 * after a successful load, or after ImpostaSoglie is called once the year strings are set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    [Serializable()]
    public class IMPOSTAZIONISISTEMA_NEW
    {
        /// <summary>
        /// Each constant is the NOME value of a settings row. CaricaImpostazioni matches the
        /// trimmed NOME against them, and the row named by ANNORICHIESTA_CONST fills
        /// ANNORICHIESTAREDDITI.
        /// </summary>
        public const string ANNORICHIESTA_CONST = "ANNORICHIESTA";
        public const string ANNOPREVENTIVO_CONST = "ANNOPREVENTIVO";
        public const string ESTENSIONEPACCHETTO_CONST = "ESTENSIONEPACCHETTO";
        public const string VERSIONE_CONST = "VERSIONE";
        public const string DATAVERSIONE_CONST = "DATAVERSIONE";
        public const string DATAVALIDITARED_CONST = "DATAVALIDITARED";
        public const string DATAINIZIOVALDECESSO_CONST = "DATAINIZIOVALDECESSO";

        /// <summary>
        /// Set from the ANNOCAMPAGNA argument of CaricaImpostazioni, not from any settings row.
        /// </summary>
        public string ANNO { get; set; }
        public string ANNOPREVENTIVO { get; set; }
        public string ANNORICHIESTAREDDITI { get; set; }
        public string ESTENSIONEPACCHETTO { get; set; }
        public string VERSIONE { get; set; }
        public string DATAVERSIONE { get; set; }
        public string DATAVALIDITARED { get; set; }
        public string DATAINIZIOVALDECESSO { get; set; }

        /// <summary>
        /// Derived by ImpostaSoglie; DateTime.MinValue means the year string behind it was empty
        /// when the settings were loaded.
        /// </summary>
        public DateTime SogliaInizioAnnoPrecedente { get; set; }
        public DateTime SogliaInizioAnnocampagna { get; set; }
        public DateTime SogliaFineAnnoPrecedente { get; set; }

        public IMPOSTAZIONISISTEMA_NEW()
        {

        }

        /// <summary>
        /// Resets to a known empty state so values from an earlier load cannot survive a load that
        /// returns fewer rows or fails.
        /// </summary>
        public void svuotaImpostazioni()
        {
            ANNO = "";
            ANNOPREVENTIVO = "";
            ANNORICHIESTAREDDITI = "";
            ESTENSIONEPACCHETTO = "";
            VERSIONE = "";
            DATAVERSIONE = "";
            DATAVALIDITARED = "";
            DATAINIZIOVALDECESSO = "";

            SogliaInizioAnnoPrecedente = DateTime.MinValue;
            SogliaInizioAnnocampagna = DateTime.MinValue;
            SogliaFineAnnoPrecedente = DateTime.MinValue;

        }
        //carica le variabili in base alla tabella letta su db
        public void ImpostaSoglie()
        {
            // For ANNOPREVENTIVO "2012" the previous-year window runs from 01/01/2012 00:00:00 to
            // 31/12/2012 23:59:59. A non-numeric year makes int.Parse throw, and
            // CaricaImpostazioni turns that into a false result. An empty string leaves the
            // threshold unchanged.
            if (!string.IsNullOrEmpty(ANNOPREVENTIVO))
                SogliaInizioAnnoPrecedente = new DateTime(int.Parse(ANNOPREVENTIVO), 1, 1);

            if (!string.IsNullOrEmpty(ANNOPREVENTIVO))
                SogliaFineAnnoPrecedente = new DateTime(int.Parse(ANNOPREVENTIVO), 12, 31, 23, 59, 59);

            if (!string.IsNullOrEmpty(ANNORICHIESTAREDDITI))
                SogliaInizioAnnocampagna = new DateTime(int.Parse(ANNORICHIESTAREDDITI), 1, 1);
        }
        //legge i parametri in base all'anno di campagna indicato
        public Boolean CaricaImpostazioni(string TIPOCAMPAGNA, string ANNOCAMPAGNA)
        {
            Boolean b_return = true;

            svuotaImpostazioni();

            DataSet dataSetImpo = null;
            GestioneQuery gestioneQueryB = new GestioneQuery();
            dataSetImpo = gestioneQueryB.EseguiRicerca(Query.CERCA_IMPOSTAZIONI(TIPOCAMPAGNA, ANNOCAMPAGNA, true));

            // No data set or no rows means no settings exist for that campaign, so false is
            // returned with every field still cleared.
            if (dataSetImpo == null || dataSetImpo.Tables[0].Rows.Count == 0)
            {
                b_return = false;
                return b_return;
            }


            try
            {
                string sTemp;
                Boolean bEsiste;

                foreach (DataRow r in dataSetImpo.Tables[0].Rows)
                {
                    // A DBNull VALORE converts to an empty string, so a null value counts the same
                    // as a blank one.
                    sTemp = r["VALORE"].ToString();
                    bEsiste = !string.IsNullOrEmpty(sTemp);

                    // Rows whose name matches no constant are ignored. If a name occurs twice, the
                    // later row overwrites the earlier one.
                    switch (((string)r["NOME"]).Trim())
                    {
                        case IMPOSTAZIONISISTEMA_NEW.ANNOPREVENTIVO_CONST:
                            // Only this setting has a fallback: a blank value takes the requested
                            // campaign year, so the previous-year thresholds are still computed.
                            ANNOPREVENTIVO = bEsiste ? sTemp.Trim() : ANNOCAMPAGNA;
                            break;

                        case IMPOSTAZIONISISTEMA_NEW.ANNORICHIESTA_CONST:
                            ANNORICHIESTAREDDITI = bEsiste ? sTemp.Trim() : "";
                            break;

                        case IMPOSTAZIONISISTEMA_NEW.DATAINIZIOVALDECESSO_CONST:
                            DATAINIZIOVALDECESSO = bEsiste ? sTemp.Trim() : "";
                            break;

                        case IMPOSTAZIONISISTEMA_NEW.DATAVALIDITARED_CONST:
                            DATAVALIDITARED = bEsiste ? sTemp.Trim() : "";
                            break;

                        case IMPOSTAZIONISISTEMA_NEW.DATAVERSIONE_CONST:
                            DATAVERSIONE = bEsiste ? sTemp.Trim() : "";
                            break;

                        case IMPOSTAZIONISISTEMA_NEW.ESTENSIONEPACCHETTO_CONST:
                            ESTENSIONEPACCHETTO = bEsiste ? sTemp.Trim() : "";
                            break;

                        case IMPOSTAZIONISISTEMA_NEW.VERSIONE_CONST:
                            VERSIONE = bEsiste ? sTemp.Trim() : "";
                            break;
                    }

                }

                //imposto l'anno di lavoro e il paramentro
                this.ANNO = ANNOCAMPAGNA;

                ImpostaSoglie();
            }
            catch
            {
                // Any parse or cast failure lands here, such as a null NOME or a non-numeric year.
                // The properties keep whatever was assigned before the failure, so they are
                // reliable only when true is returned.
                b_return = false;
            }

            return b_return;
        }
    }
}
