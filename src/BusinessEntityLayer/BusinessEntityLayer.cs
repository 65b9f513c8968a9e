/*
 * Holds the business objects for an income-declaration program: a settings object filled from the
 * IMPOSTAZIONI and ANNISOLLECITI tables, a declaration that reads, inserts, updates and deletes
 * its DICHIARAZIONI row and keeps its household members in a fixed-size array, and a holder of
 * package header parameters. Every database call goes through GestioneQuery. EseguiRicerca returns
 * a DataSet, which is checked for null and for an empty first table. AggiornaTabelle returns a
 * bool for each statement. SQL text is built by concatenation, and string values pass through
 * Apice to double their single quotes. The declaration reads years from the shared
 * Program.IMPOSTAZIONI and Program.DATISISTEMA, so those have to be loaded before declarations are
 * loaded, saved or deleted.
 */
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.UserInterfaceLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// System-wide settings kept as strings exactly as read from the first IMPOSTAZIONI row, plus
    /// DateTime thresholds that ImpostaSoglie derives from the year fields.
    /// </summary>
    [Serializable()]
    public class IMPOSTAZIONISISTEMA
    {

        public string ANNO;
        public string ANNOPREVENTIVO;
        /// <summary>
        /// Filled from the column ANNORICREDDITI, whose name differs from this field's.
        /// </summary>
        public string ANNORICHIESTAREDDITI;
        public string ESTENSIONEPACCHETTO;
        public string VERSIONE;
        public string DATAVERSIONE;
        public string DATAVALIDITARED;
        public string DATAINIZIOVALDECESSO;
        /// <summary>
        /// The three thresholds are only set by ImpostaSoglie and ImpostaSogliaInizioAnnoCampagna;
        /// they keep their default DateTime value until then.
        /// </summary>
        public DateTime SogliaInizioAnnoPrecedente;
        public DateTime SogliaInizioAnnocampagna;
        public DateTime SogliaFineAnnoPrecedente;
        /// <summary>
        /// ANNO values of ANNISOLLECITI in ascending order, because CaricaImpostazioni queries with
        /// ORDER BY ANNO.
        /// </summary>
        public List<String> ANNISOLLECITI;

        /// <summary>
        /// Int32.Parse throws on an empty or non-numeric year, so Valorizza must have filled both
        /// year fields with digits first. For ANNOPREVENTIVO "N" the previous-year window runs from
        /// 1 January N at midnight to 31 December N at 23:59:59.
        /// </summary>
        public void ImpostaSoglie()
        {

            this.SogliaInizioAnnoPrecedente = new DateTime(Int32.Parse(this.ANNOPREVENTIVO), 1, 1);
            // The end bound is the last whole second of the year, so a timestamp with a fraction
            // inside that final second compares as later than it.
            this.SogliaFineAnnoPrecedente = new DateTime(Int32.Parse(this.ANNOPREVENTIVO),12,31,23,59,59);
            this.SogliaInizioAnnocampagna = new DateTime(Int32.Parse(this.ANNORICHIESTAREDDITI), 1, 1);
        }

        /// <summary>
        /// Any exception from the argument (null, non-numeric, or a year DateTime rejects such as
        /// 0) falls back to ANNORICHIESTAREDDITI. That fallback parse is not guarded, so it can
        /// still throw. For example, "abc" yields 1 January of ANNORICHIESTAREDDITI.
        /// </summary>
        public void ImpostaSogliaInizioAnnoCampagna(string anno)
        {
            try
            {
                this.SogliaInizioAnnocampagna = new DateTime(Int32.Parse(anno), 1, 1);
            }
            catch
            {
                this.SogliaInizioAnnocampagna = new DateTime(Int32.Parse(this.ANNORICHIESTAREDDITI), 1, 1);
            }
        }
        /// <summary>
        /// Only stores the text. SogliaInizioAnnocampagna is not recomputed until ImpostaSoglie or
        /// ImpostaSogliaInizioAnnoCampagna runs.
        /// </summary>
        public void ImpostaANNORICHIESTAREDDITI(string anno)
        {
            this.ANNORICHIESTAREDDITI = anno;
        }

        /// <summary>
        /// ToString turns a DBNull cell into an empty string, which then makes ImpostaSoglie throw.
        /// A missing column throws ArgumentException.
        /// </summary>
        public void Valorizza(DataRow item)
        {
            this.ANNO = item["ANNO"].ToString();
            this.ANNORICHIESTAREDDITI = item["ANNORICREDDITI"].ToString();
            this.ANNOPREVENTIVO = item["ANNOPREVENTIVO"].ToString();
            this.ESTENSIONEPACCHETTO = item["ESTENSIONEPACCHETTO"].ToString();
            this.VERSIONE = item["VERSIONE"].ToString();
            this.DATAVERSIONE = item["DATAVERSIONE"].ToString();
            this.DATAVALIDITARED = item["DATAVALIDITARED"].ToString();
            this.DATAINIZIOVALDECESSO = item["DATAINIZIOVALDECESSO"].ToString();
        }

        /// <summary>
        /// Replaces any earlier list. The direct cast throws InvalidCastException if an ANNO cell
        /// is DBNull or not stored as text.
        /// </summary>
        public void ValorizzaAnniSolleciti(DataSet dataSet)
        {
            this.ANNISOLLECITI = new List<String>();
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                this.ANNISOLLECITI.Add((String)row["ANNO"]);
            }
        }
        /// <summary>
        /// Returns false without changing any field if either query yields null or no rows. Only
        /// after both checks pass does it fill fields, compute thresholds and publish values. Parse
        /// and conversion errors are not caught.
        /// </summary>
        public bool CaricaImpostazioni()
        {
            DataSet dsImpostazioni = null;
            GestioneQuery objImpostazioni = new GestioneQuery();
            dsImpostazioni = objImpostazioni.EseguiRicerca("SELECT * FROM IMPOSTAZIONI");

            if (dsImpostazioni == null)
            {
                return false;
            }
            if (dsImpostazioni.Tables[0].Rows.Count == 0) {
                return false;
            }
            DataSet dataSetAnniSolleciti = null;
            GestioneQuery queryAnniSollecti = new GestioneQuery();
            dataSetAnniSolleciti = queryAnniSollecti.EseguiRicerca("SELECT * FROM ANNISOLLECITI ORDER BY ANNO");
            if(dataSetAnniSolleciti == null) {
                return false;
            }
            if(dataSetAnniSolleciti.Tables[0].Rows.Count == 0) {
                return false;
            }

            // Only the first IMPOSTAZIONI row is used; any further rows are ignored.
            Valorizza(dsImpostazioni.Tables[0].Rows[0]);
            ValorizzaAnniSolleciti(dataSetAnniSolleciti);
            
            this.ImpostaSoglie();
            
            // Reads DATAVALIDITARED from the shared Program.IMPOSTAZIONI rather than from this
            // instance, so the value comes from this call only when this is that shared object.
            // Convert.ToDateTime uses the current culture and throws on empty text.
            Program.Global_DataValiditaRed = Convert.ToDateTime(Program.IMPOSTAZIONI.DATAVALIDITARED);
            
            // Stores text of the form "VERSIONE del DATAVERSIONE" and persists it with Save so it
            // survives restarts.
            Properties.Settings.Default.VERSIONE = Program.IMPOSTAZIONI.VERSIONE + " del " + Program.IMPOSTAZIONI.DATAVERSIONE;
            Properties.Settings.Default.Save();
            return true;

        }

    }



    /// <summary>
    /// One declaration row of DICHIARAZIONI, keyed in the queries by MATRICOLA, ANNOCAMPAGNA and
    /// TIPOCAMPAGNA, together with its household (Nucleo) and the warning lists built from it.
    /// </summary>
    [Serializable()]
    public class Dichiarazione
    {
        /// <summary>
        /// Codes stored in TIPOCAMPAGNA; decodificaTipoCampagna maps them to the labels below.
        /// </summary>
        public const string TIPO_CAMPAGNA_ORDINARIA_NUM = "1";
        public const string TIPO_CAMPAGNA_SOLLECITI_NUM = "2";

        public const string TIPO_CAMPAGNA_ORDINARIA = "Ordinaria";
        public const string TIPO_CAMPAGNA_SOLLECITO = "Sollecito";


        /// <summary>
        /// Values of FLAGSTATOLAVORAZIONE; a new declaration starts as B.
        /// </summary>
        public const string FLAG_STATO_DICHIARAZIONE_BOZZA = "B";
        public const string FLAG_STATO_DICHIARAZIONE_ACQUISITA = "A";
        public const string FLAG_STATO_DICHIARAZIONE_TRASMESSA = "T";
        /// <summary>
        /// Values of FASEDICHIARAZIONE; they match the "I" and "M" branches of SalvaDichiarazione.
        /// </summary>
        public const string FASE_DICHIARAZIONE_INSERIMENTO = "I";
        public const string FASE_DICHIARAZIONE_MODIFICA = "M";

        public string ANNO;
        public string ENTE;
        public string RIGHI;
        public string CON;
        public string FIGLI;
        public string DATAPRESENTAZIONE;
        public string DATATRASMISSIONE;
        public string PACCHETTO;
        /// <summary>
        /// Valorizza sets only its Key. The INSERT splices its Valore in without quotes or Apice,
        /// so Valore has to be a complete SQL expression. The UPDATE does not write this column.
        /// </summary>
        public Entry DATAACQUISIZIONE;
        public string EMAIL;
        public string PEC;
        public string TELEFONO;
        public string CELLULARE;
        /// <summary>
        /// Valorizza fills this from the same RIGHI column as RIGHI. CaricaDichiarazione passes it
        /// as the key for the income list and the member lookup.
        /// </summary>
        public string ID_RIGHI;
        public string TIPODICHIARANTE;
        public string SOGGETTODICHIARANTE;
        public string DSTIPODICHIARANTE;
        public string STATOCIVILERIENTRATO;
        public string DATAVARSTATOCIVILE;
        public string TIPOANNULLAMENTO;
        public string TIPOCAMPAGNA;
        public string COMPOSOLLECITO;
        public string ANNOCAMPAGNA;

        public bool Rettifica;
        public bool dichiarazioneValida;

        /// <summary>
        /// The methods below treat Nucleo.NUCLEO as an array packed from slot 0, with nulls after
        /// the last member. A spouse, when present, sits in slot 0 with TIPOSOGGETTO "C". The
        /// holder is kept apart in Nucleo.SOGGETTO.
        /// </summary>
        public NUCLEOFAMIGLIARE Nucleo = new NUCLEOFAMIGLIARE();

        public Matricola MATRICOLA = new Matricola();

        /// <summary>
        /// Defaults for a new declaration, written as they stand by the INSERT when not changed.
        /// </summary>
        public string FAC = "N";
        public string FLAGSTATOLAVORAZIONE = FLAG_STATO_DICHIARAZIONE_BOZZA;
        public string FLAGANNULLATA = "N";
        public string FLAGDELEGA = "0";
        public string COGNOMEDICHIARANTE = "";
        public string NOMEDICHIARANTE = "";
        public string OBBLIGORED = "0";

        public string FASEDICHIARAZIONE = FASE_DICHIARAZIONE_INSERIMENTO;

        /// <summary>
        /// Per-campaign settings. caricaImpostazioniCampagna replaces this object instead of
        /// updating it.
        /// </summary>
        public IMPOSTAZIONISISTEMA_NEW IMPOSTAZIONICAMPAGNA = new IMPOSTAZIONISISTEMA_NEW();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// l'anno becomes l''anno. Null stays null, and concatenating null gives empty text, so the
        /// literal becomes ''.
        /// </summary>
        private static string Apice(string valore)
        {
            return valore == null ? null : valore.Replace("'", "''");
        }

        /// <summary>
        /// Looks up the row by MATRICOLA, ANNOCAMPAGNA and TIPOCAMPAGNA, which must be set
        /// beforehand. It then rebuilds the household and loads income amounts for the holder and
        /// each member. Returns false on a null result, on no rows, or on any exception while
        /// loading. Returns true when the row was read, even if no holder or members were found.
        /// </summary>
        public bool CaricaDichiarazione()
        {
            GestioneQuery objQueryDic = new GestioneQuery();

            string strSQL = string.Empty;
            DataSet resultSetIns = null;

            // UPPER is applied to the value passed in, so the stored MATRICOLA has to be uppercase
            // to match.
            strSQL = "SELECT * FROM DICHIARAZIONI WHERE MATRICOLA = UPPER('" + Apice(MATRICOLA.MatricolaCompleta) + "') AND ANNOCAMPAGNA = '" + Apice(ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA ='" + Apice(this.TIPOCAMPAGNA) + "'";
            resultSetIns = objQueryDic.EseguiRicerca(strSQL);

            if (resultSetIns != null)
            {

                if (resultSetIns.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        Valorizza(resultSetIns.Tables[0].Rows[0]);


                        // Discards any previous household before reloading. An exception after
                        // this point returns false and leaves the fields set by Valorizza and a
                        // partly loaded household.
                        this.Nucleo = new NUCLEOFAMIGLIARE();

                        if (this.Nucleo.CercaTitolare(MATRICOLA.MatricolaCompleta, this.TIPOCAMPAGNA, this.ANNOCAMPAGNA))
                        {
                            this.Nucleo.SOGGETTO.ValorizzaElencoRedditi(this.ID_RIGHI, this.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                            foreach (TIPOREDDITO item in this.Nucleo.SOGGETTO.ElencoRedditi)
                            {
                                // Each income type is loaded twice: once for ANNORICHIESTAREDDITI
                                // with false, and once for ANNOPREVENTIVO with true. Both years
                                // come from the shared Program.IMPOSTAZIONI, not from
                                // IMPOSTAZIONICAMPAGNA.
                                item.CaricaImportiReddito(this.Nucleo.SOGGETTO.MATRICOLA, this.ANNOCAMPAGNA, this.Nucleo.SOGGETTO.CODICEFISCALE, Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI, false);
                                item.CaricaImportiReddito(this.Nucleo.SOGGETTO.MATRICOLA, this.ANNOCAMPAGNA, this.Nucleo.SOGGETTO.CODICEFISCALE, Program.IMPOSTAZIONI.ANNOPREVENTIVO, true);
                            }

                            // Members are looked up only when CercaTitolare succeeded. If
                            // CERCANUCLEO returns false, the holder stays loaded and the method
                            // still returns true.
                            if (this.Nucleo.CERCANUCLEO(MATRICOLA.MatricolaCompleta, ID_RIGHI, this.TIPOCAMPAGNA, this.ANNOCAMPAGNA))
                            {
                                foreach (ANAGRAFICASOGGETTI item in this.Nucleo.NUCLEO)
                                {
                                    // The first null slot ends the scan, relying on the array
                                    // being packed.
                                    if (item == null)
                                        break;
                                    foreach (TIPOREDDITO tipoReddito in item.ElencoRedditi)
                                    {
                                        tipoReddito.CaricaImportiReddito(item.MATRICOLA, this.ANNOCAMPAGNA, item.CODICEFISCALE, Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI, false);
                                        tipoReddito.CaricaImportiReddito(item.MATRICOLA, this.ANNOCAMPAGNA, item.CODICEFISCALE, Program.IMPOSTAZIONI.ANNOPREVENTIVO, true);
                                    }

                                }
                            }
                        }


                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds an INSERT for "I" or an UPDATE for "M" and runs it. Returns 0 on success and 1
        /// when AggiornaTabelle reports failure. Exceptions from parsing dates or from the call
        /// propagate to the caller.
        /// </summary>
        public int SalvaDichiarazione(string TipoAggiornamento)
        {
            int iRetval = 0;
            GestioneQuery objUpdate = new GestioneQuery();
         

            string strSQL = string.Empty;
            string iAnnoDichiarativo = Program.DATISISTEMA.GetParametro(this.TIPOCAMPAGNA, this.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
            string iAnnoPreventivo = Program.DATISISTEMA.GetParametro(this.TIPOCAMPAGNA, this.ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore;
            switch (TipoAggiornamento)
            {
                case "I":
                    // Lists 28 columns and then 28 values in the same order, so a new column has
                    // to go in the same position in both lists. ANNO comes from
                    // Program.IMPOSTAZIONI, ENTE is the literal 'I', and RIGHI is taken from
                    // MATRICOLA.TipoRigo rather than from the RIGHI field.
                    strSQL = " INSERT INTO DICHIARAZIONI (MATRICOLA,ANNO,ENTE,RIGHI,CON,FIGLI,FAC,DATAPRESENTAZIONE,DATATRASMISSIONE,PACCHETTO,FLAGSTATOLAVORAZIONE,DATAACQUISIZIONE,FLAGDELEGA,EMAIL,PEC,TELEFONO,CELLULARE,FLAGANNULLATA,SOGGETTODICHIARANTE,TIPODICHIARANTE,DSTIPODICHIARANTE,OBBLIGORED,TIPOANNULLAMENTO,TIPOCAMPAGNA,COMPOSOLLECITO,ANNOCAMPAGNA,NOMEDICHIARANTE,COGNOMEDICHIARANTE ) "
                            + " VALUES ( '" + Apice(this.MATRICOLA.MatricolaCompleta) + "'"
                            + ",'" + Apice(Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI) + "'"
                            + ",'I'"
                            + ",'" + Apice(this.MATRICOLA.TipoRigo.Valore) + "'"
                            + ",'" + Apice(this.CON) + "'"
                            + ",'" + Apice(this.FIGLI) + "'"
                            + ",'" + Apice(this.FAC) + "',";
                    // DATAPRESENTAZIONE must be non-null, since Trim on null throws. When not
                    // blank, it must start with eight digits in yyyyMMdd order. For example,
                    // 19000101 or lower is written as SQL null, while 19000102 is stored as the
                    // original quoted text.
                    if (DATAPRESENTAZIONE.Trim().Length == 0)
                        strSQL = strSQL + "null,";
                    else
                    {
                        if (Convert.ToInt32(DATAPRESENTAZIONE.Substring(0, 8)) <= 19000101)
                            strSQL = strSQL + "null,";
                        else
                            strSQL = strSQL + "'" + Apice(DATAPRESENTAZIONE) + "',";
                    }

                    if (DATATRASMISSIONE.Trim().Length == 0)
                        strSQL = strSQL + "null,";
                    else
                    {
                        // Unlike DATAPRESENTAZIONE, this field is parsed with Convert.ToDateTime
                        // in the current culture, and unparseable text throws FormatException.
                        // Dates before year 1900 become null; other dates are stored as the
                        // original text, not as the parsed value.
                        if (Convert.ToDateTime(DATATRASMISSIONE) < new DateTime(1900, 1, 1))
                            strSQL = strSQL + "null,";
                        else
                            strSQL = strSQL + "'" + Apice(DATATRASMISSIONE) + "',";
                    }
                    strSQL = strSQL + "'" + Apice(this.PACCHETTO) + "'," +
                        "'" + Apice(this.FLAGSTATOLAVORAZIONE) + "'," + this.DATAACQUISIZIONE.Valore + "," +
                        "'" + Apice(this.FLAGDELEGA) + "'," +
                        "'" + Apice(this.EMAIL) + "'," +
                        "'" + Apice(this.PEC) + "'," +
                        "'" + Apice(this.TELEFONO) + "'," +
                        "'" + Apice(this.CELLULARE) + "'," +
                        "'" + Apice(this.FLAGANNULLATA) + "'," +
                        (this.SOGGETTODICHIARANTE == null ? "''," : "'" + Apice(this.SOGGETTODICHIARANTE) + "',") +
                        (this.TIPODICHIARANTE == null ? "''," : "'" + Apice(this.TIPODICHIARANTE) + "',");
                    // A null, empty or whitespace-only DSTIPODICHIARANTE is written as ''.
                    if (this.DSTIPODICHIARANTE != null && this.DSTIPODICHIARANTE.Trim().Length > 0)
                        strSQL += "'" + Apice(this.DSTIPODICHIARANTE) + "',";
                    else
                        strSQL += "'" +  "',";
                    // Here, unlike the fields above, an empty TIPOCAMPAGNA, COMPOSOLLECITO or
                    // ANNOCAMPAGNA is written as SQL null. A null name becomes '' through Apice
                    // and concatenation.
                    strSQL += "'" + Apice(this.OBBLIGORED) + "'," +
                        "'" + Apice(this.TIPOANNULLAMENTO) + "'," +
                        (string.IsNullOrEmpty(this.TIPOCAMPAGNA) ? "null," : "'" + Apice(this.TIPOCAMPAGNA) + "',") +
                        (string.IsNullOrEmpty(this.COMPOSOLLECITO) ? "null," : "'" + Apice(this.COMPOSOLLECITO) + "',") +
                        (string.IsNullOrEmpty(this.ANNOCAMPAGNA) ? "null," : "'" + Apice(this.ANNOCAMPAGNA) + "',") +
                        "'" + Apice(this.NOMEDICHIARANTE) + "'," +
                        "'" + Apice(this.COGNOMEDICHIARANTE) + "')";
                    break;

                // Unlike the INSERT, the UPDATE writes ENTE and RIGHI from the fields. It leaves
                // ANNO, DATAACQUISIZIONE, DSTIPODICHIARANTE and TIPOANNULLAMENTO as they are in
                // the row.
                case "M":
                    strSQL = "UPDATE DICHIARAZIONI SET " +
                                "ENTE = '" + Apice(this.ENTE) + "'," +
                                "RIGHI = '" + Apice(this.RIGHI) + "'," +
                                "CON = '" + Apice(this.CON) + "'," +
                                "FIGLI = '" + Apice(this.FIGLI) + "'," +
                                "FAC = '" + Apice(this.FAC) + "',";

                    if (DATAPRESENTAZIONE.Trim().Length == 0)
                        strSQL = strSQL + "DATAPRESENTAZIONE =null,";
                    else
                    {
                        if (Convert.ToInt32(DATAPRESENTAZIONE.Substring(0, 8)) <= 19000101)
                            strSQL = strSQL + "DATAPRESENTAZIONE =null,";
                        else
                            strSQL = strSQL + "DATAPRESENTAZIONE = '" + Apice(DATAPRESENTAZIONE) + "',";
                    }

                    if (DATATRASMISSIONE.Trim().Length == 0)
                        strSQL = strSQL + "DATATRASMISSIONE =null,";
                    else
                    {
                        if (Convert.ToDateTime(DATATRASMISSIONE) < new DateTime(1900, 1, 1))
                            strSQL = strSQL + "DATATRASMISSIONE =null,";
                        else
                            strSQL = strSQL + "DATATRASMISSIONE = '" + Apice(DATATRASMISSIONE) + "',";
                    }


                    strSQL = strSQL + "PACCHETTO = '" + Apice(this.PACCHETTO) + "'," +
                        "FLAGSTATOLAVORAZIONE = '" + Apice(this.FLAGSTATOLAVORAZIONE) + "'," +
                        "FLAGDELEGA = '" + Apice(this.FLAGDELEGA) + "', " +
                        "EMAIL = '" + Apice(this.EMAIL) + "', " +
                        "PEC = '" + Apice(this.PEC) + "', " +
                        "TELEFONO = '" + Apice(this.TELEFONO) + "', " +
                        "CELLULARE = '" + Apice(this.CELLULARE) + "', " +
                        "FLAGANNULLATA = '" + Apice(this.FLAGANNULLATA) + "'," +
                        (this.SOGGETTODICHIARANTE == null ? "SOGGETTODICHIARANTE =''," : "SOGGETTODICHIARANTE ='" + Apice(this.SOGGETTODICHIARANTE) + "',") +
                        (this.TIPODICHIARANTE == null ? "TIPODICHIARANTE = ''," : "TIPODICHIARANTE = '" + Apice(this.TIPODICHIARANTE) + "',") +
                        "OBBLIGORED = '" + Apice(this.OBBLIGORED) + "', " +
                        (string.IsNullOrEmpty(this.COGNOMEDICHIARANTE) ? "COGNOMEDICHIARANTE = null, " : "COGNOMEDICHIARANTE = '" + Apice(this.COGNOMEDICHIARANTE) + "', ") +
                        (string.IsNullOrEmpty(this.NOMEDICHIARANTE) ? "NOMEDICHIARANTE = null, " : "NOMEDICHIARANTE = '" + Apice(this.NOMEDICHIARANTE) + "', ") +
                        (string.IsNullOrEmpty(this.TIPOCAMPAGNA) ? "TIPOCAMPAGNA = null, " : "TIPOCAMPAGNA = '" + Apice(this.TIPOCAMPAGNA) + "', ") +
                        (string.IsNullOrEmpty(this.COMPOSOLLECITO) ? "COMPOSOLLECITO = null, " : "COMPOSOLLECITO = '" + Apice(this.COMPOSOLLECITO) + "', ") +
                        (string.IsNullOrEmpty(this.ANNOCAMPAGNA) ? "ANNOCAMPAGNA = null" : "ANNOCAMPAGNA = '" + Apice(this.ANNOCAMPAGNA) + "'");
                    // The row is matched on the current MATRICOLA, ANNOCAMPAGNA and TIPOCAMPAGNA,
                    // so changing any of them before saving targets a different row than the one
                    // loaded.
                    strSQL = strSQL + " WHERE MATRICOLA = UPPER('" + Apice(this.MATRICOLA.MatricolaCompleta) + "') AND ANNOCAMPAGNA = '" + Apice(this.ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA = '" + Apice(this.TIPOCAMPAGNA) + "';";
                    break;


            }


            // Only a false result counts as failure; the method does not check how many rows
            // changed.
            if (!objUpdate.AggiornaTabelle(strSQL))
            {
                iRetval = 1;
            }

            return iRetval;
        }

        /// <summary>
        /// Copies one DICHIARAZIONI row into the fields; DBNull cells become empty strings. This
        /// also overwrites MATRICOLA.MatricolaCompleta, TIPOCAMPAGNA and ANNOCAMPAGNA with the
        /// stored values.
        /// </summary>
        public void Valorizza(DataRow item)
        {
            this.MATRICOLA.MatricolaCompleta = item["MATRICOLA"].ToString();
            this.ANNO = item["ANNO"].ToString();
            this.ENTE = item["ENTE"].ToString();
            this.RIGHI = item["RIGHI"].ToString();
            this.CON = item["CON"].ToString();
            this.FIGLI = item["FIGLI"].ToString();
            this.FAC = item["FAC"].ToString();
            this.DATAPRESENTAZIONE = item["DATAPRESENTAZIONE"].ToString();
            this.DATATRASMISSIONE = item["DATATRASMISSIONE"].ToString();
            this.PACCHETTO = item["PACCHETTO"].ToString();
            this.FLAGSTATOLAVORAZIONE = item["FLAGSTATOLAVORAZIONE"].ToString();
            // DATAACQUISIZIONE.Key is set only when the cell has text; otherwise it keeps whatever
            // value it had before.
            if (item["DATAACQUISIZIONE"].ToString().Length > 0)
            {
                DateTime dtTemp = Convert.ToDateTime(item["DATAACQUISIZIONE"].ToString());
                this.DATAACQUISIZIONE.Key = dtTemp;

            }
            this.FLAGDELEGA = item["FLAGDELEGA"].ToString();
            this.EMAIL = item["EMAIL"].ToString();
            this.PEC = item["PEC"].ToString();
            this.TELEFONO = item["TELEFONO"].ToString();
            this.CELLULARE = item["CELLULARE"].ToString();
            this.ID_RIGHI = item["RIGHI"].ToString();
            this.FLAGANNULLATA = item["FLAGANNULLATA"].ToString();
            this.OBBLIGORED = item["OBBLIGORED"].ToString();
            this.TIPODICHIARANTE = item["TIPODICHIARANTE"].ToString();
            this.SOGGETTODICHIARANTE = item["SOGGETTODICHIARANTE"].ToString();
            this.DSTIPODICHIARANTE = item["DSTIPODICHIARANTE"].ToString();
            this.TIPOANNULLAMENTO = item["TIPOANNULLAMENTO"].ToString();
            this.TIPOCAMPAGNA = item["TIPOCAMPAGNA"].ToString();
            this.COMPOSOLLECITO = item["COMPOSOLLECITO"].ToString();
            this.ANNOCAMPAGNA = item["ANNOCAMPAGNA"].ToString();
            this.COGNOMEDICHIARANTE = item["COGNOMEDICHIARANTE"].ToString();
            this.NOMEDICHIARANTE = item["NOMEDICHIARANTE"].ToString();
        }

        /// <summary>
        /// Runs three DELETEs in order: IMPORTIPERIODI, ANAGRAFICASOGGETTI, then DICHIARAZIONI. It
        /// stops at the first failure and returns 1, 2 or 3 for the statement that failed, or 0
        /// when all succeed. Deletes that already ran are not undone.
        /// </summary>
        public int CancellaDichiarazione()
        {
            string strDelete = "DELETE FROM IMPORTIPERIODI WHERE MATRICOLA = UPPER('" + Apice(MATRICOLA.MatricolaCompleta) + "') AND ANNO = '" + Apice(Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI) + "'";
            // This delete filters only on MATRICOLA and TIPOCAMPAGNA, with no year condition, so
            // it matches that subject's rows for every year of that campaign type.
            string strDelete2 = "DELETE FROM ANAGRAFICASOGGETTI WHERE MATRICOLA = UPPER('" + Apice(MATRICOLA.MatricolaCompleta) + "') AND TIPOCAMPAGNA = '" + Apice(this.TIPOCAMPAGNA) + "'";
            // Although numbered 1, this delete runs last, after its dependent rows are gone.
            string strDelete1 = "DELETE FROM DICHIARAZIONI WHERE MATRICOLA = UPPER('" + Apice(MATRICOLA.MatricolaCompleta) + "') AND ANNO = '" + Apice(Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI) + "'";

            GestioneQuery objDelete = new GestioneQuery();
            if (objDelete.AggiornaTabelle(strDelete))
            {
                if (objDelete.AggiornaTabelle(strDelete2))
                {
                    if (!objDelete.AggiornaTabelle(strDelete1))
                    {
                        return 3;
                    }
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// True only when NUCLEO is non-null and non-empty and slot 0 holds a member whose
        /// TIPOSOGGETTO is "C".
        /// </summary>
        public bool EsisteConuige()
        {
            if (this.Nucleo.NUCLEO != null)
            {
                if (this.Nucleo.NUCLEO.Count() > 0)
                {
                    if (this.Nucleo.NUCLEO[0] != null)
                    {
                        if (this.Nucleo.NUCLEO[0].TIPOSOGGETTO == "C")
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Assumes NUCLEO is non-null with at least one slot. When slot 0 is a spouse, every member
        /// shifts one slot left. For example, [C,F1,F2,null,...] becomes [F1,F2,null,...]: the
        /// first null is copied into its previous slot and the next pass stops the loop.
        /// </summary>
        public void EliminaConiugeDaDichiarazione()
        {
            if (this.Nucleo.NUCLEO[0] != null)
            {
                if (this.Nucleo.NUCLEO[0].TIPOSOGGETTO == "C")
                {
                    Int32 index = 0;
                    Boolean uscita = false;
                    foreach (ANAGRAFICASOGGETTI item in this.Nucleo.NUCLEO)
                    {
                        if (index > 0)
                        {
                            if (uscita == true)
                                break;
                            if (item == null)
                            {
                                uscita = true;
                            }
                            this.Nucleo.NUCLEO[index - 1] = item;
                        }
                        index = index + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Clears slot index and moves the following slots down by one. For example,
        /// [C,F1,F2,F3,null] with index 1 gives indexLast 3 and then [C,F2,F3,null,null]. If the
        /// next slot is empty or index is the last slot, the slot is only cleared.
        /// </summary>
        public void EliminaFiglioDaDichiarazione(int index)
        {
            // Taken before clearing, so it points at the old last member; after the shift that
            // slot holds a duplicate, which is cleared below.
            int indexLast = Array.FindLastIndex(this.Nucleo.NUCLEO, diversoDaNull);
            this.Nucleo.NUCLEO[index] = null;
            if (index < this.Nucleo.NUCLEO.Length - 1)
            {
                if (this.Nucleo.NUCLEO[index + 1] != null)
                {
                    int j = 1;
                    int k = 0;
                    while ((index + j) < this.Nucleo.NUCLEO.Length)
                    {
                        this.Nucleo.NUCLEO[index + k] = this.Nucleo.NUCLEO[index + j];
                        j = j + 1;
                        k = k + 1;
                    }
                    this.Nucleo.NUCLEO[indexLast] = null;
                }
            }
        }
        /// <summary>
        /// Predicate for Array.FindLastIndex, which returns -1 when every slot is null.
        /// </summary>
        private static Boolean diversoDaNull(object o) { return !(o == null); }

        /// <summary>
        /// Returns the first member, before the first null slot, whose TIPOSOGGETTO equals the
        /// argument, or null if there is none.
        /// </summary>
        public ANAGRAFICASOGGETTI CercaFiglio(string TipoSoggetto)
        {
            foreach (ANAGRAFICASOGGETTI item in this.Nucleo.NUCLEO)
            {
                if (item == null)
                    break;
                if (item.TIPOSOGGETTO == TipoSoggetto)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Puts the member in the first null slot. Returns false when every slot is filled.
        /// </summary>
        public bool AggiungiFiglio(ANAGRAFICASOGGETTI Figlio, int indexFiglio)
        {
            bool bFlag = false;
            for (Int32 i = 0; i < this.Nucleo.NUCLEO.Length; i++)
            {
                if (this.Nucleo.NUCLEO[i] == null)
                {
                    this.Nucleo.NUCLEO[i] = Figlio;
                    bFlag = true;
                    break;
                }
            }
            return bFlag;
        }

        /// <summary>
        /// Refuses when slot 14 is filled, which in a 15-slot packed array means the array is full;
        /// an array with fewer slots throws here. Otherwise it builds a new 15-slot array with the
        /// spouse first and the existing members after it. For example, [F1,F2,null,...] becomes
        /// [C,F1,F2,null,...].
        /// </summary>
        public bool AggiungiConiugeANucleo(ANAGRAFICASOGGETTI Coniuge)
        {

            if (this.Nucleo.NUCLEO[14] != null)
            {
                return false;
            }

            ANAGRAFICASOGGETTI[] arrayAn = new ANAGRAFICASOGGETTI[15];
            arrayAn[0] = Coniuge;
            Int32 index = 0;
            for (index = 0; index < this.Nucleo.NUCLEO.Length; index++)
            {
                if (this.Nucleo.NUCLEO[index] == null)
                    break;
                arrayAn[index + 1] = this.Nucleo.NUCLEO[index];
            }
            this.Nucleo.NUCLEO = arrayAn;
            return true;

        }

        /// <summary>
        /// Starts at 1 to count the holder, then adds one per member up to the first null. For
        /// example, [C,F1,null] gives 3.
        /// </summary>
        public int TotaleComponentiDichiarazione()
        {
            Int32 iRetval = 1;

            foreach (ANAGRAFICASOGGETTI item in this.Nucleo.NUCLEO)
            {
                if (item == null)
                    break;
                iRetval += 1;
            }

            return iRetval;
        }

        /// <summary>
        /// Entries hold a code in Valore and a message in err. ControllaAvvisiNucleo and AddErrore
        /// append to these lists.
        /// </summary>
        public List<Entry> _listaAvvisi = new List<Entry>();
        public List<Entry> _listaErroricontrolli = new List<Entry>();

        /// <summary>
        /// Appends a new Entry to the list passed in; passing null for Lista throws.
        /// </summary>
        public void AddErrore(string codice, string msgErrore, List<Entry> Lista)
        {
            Entry e = new Entry();
            e.Valore = codice;
            e.err = msgErrore;
            Lista.Add(e);
        }

        /// <summary>
        /// Rebuilds the warning list from scratch. When TIPODICHIARAZIONE is "1", it adds the
        /// holder's warnings and, if a spouse exists and is not excluded, the spouse's warnings
        /// too. When it is "9", it adds one entry with an empty code. Any other value leaves the
        /// list empty.
        /// </summary>
        public void ControllaAvvisiNucleo()
        {
                _listaAvvisi.Clear();
                ANAGRAFICASOGGETTI oTitolare = this.Nucleo.SOGGETTO;
                if (oTitolare.TIPODICHIARAZIONE == "1")
                {
                    oTitolare.CaricaAvvisi(_listaAvvisi);
                    if (EsisteConuige())
                    {
                        ANAGRAFICASOGGETTI oConiuge = this.Nucleo.NUCLEO[0];
                        if (!oConiuge.ESCLUSODICHIARAZIONE)
                        {
                            oConiuge.CaricaAvvisi(_listaAvvisi);
                        }
                    }
                }
                else if (oTitolare.TIPODICHIARAZIONE == "9")
                {
                    Entry e = new Entry();
                    e.Valore = "";
                    e.err = "DICHIARAZIONE ANNULLATO";
                    _listaAvvisi.Add(e);
                }
            
        }

        /// <summary>
        /// Counts members with TIPOSOGGETTO "F" up to the first null slot. Unlike
        /// TotaleComponentiDichiarazione, it does not count the holder.
        /// </summary>
        public int TotaleFigliDichiarazione()
        {
            Int32 iRetval = 0;
            foreach (ANAGRAFICASOGGETTI item in this.Nucleo.NUCLEO)
            {
                if (item == null)
                    break;
                if (item.TIPOSOGGETTO == "F")
                    iRetval = iRetval + 1;
            }
            return iRetval;
        }
        /// <summary>
        /// Maps "1" to Ordinaria and "2" to Sollecito, in upper case when maiuscolo is true. Any
        /// other code returns an empty string.
        /// </summary>
        public string decodificaTipoCampagna(string codCampagna, bool maiuscolo)
        {
            String dencCampagna = "";
            if (codCampagna == Dichiarazione.TIPO_CAMPAGNA_ORDINARIA_NUM)
            {
                if (maiuscolo == true)
                {
                    dencCampagna = Dichiarazione.TIPO_CAMPAGNA_ORDINARIA.ToUpper();
                }
                else
                {
                    dencCampagna = Dichiarazione.TIPO_CAMPAGNA_ORDINARIA;
                }
            }
            else if (codCampagna == Dichiarazione.TIPO_CAMPAGNA_SOLLECITI_NUM)
            {
                if (maiuscolo == true)
                {
                    dencCampagna = Dichiarazione.TIPO_CAMPAGNA_SOLLECITO.ToUpper();
                }
                else
                {
                    dencCampagna = Dichiarazione.TIPO_CAMPAGNA_SOLLECITO;
                }
            }
            return dencCampagna;
        }


        public void svuotaImpostazioni()
        {
            this.IMPOSTAZIONICAMPAGNA = new IMPOSTAZIONISISTEMA_NEW();
        }
        /// <summary>
        /// The parameters hide the fields of the same names, so the values passed in are used
        /// rather than this.TIPOCAMPAGNA and this.ANNOCAMPAGNA. Settings are reset first, so a
        /// failed load leaves fresh defaults rather than the previous campaign's values.
        /// </summary>
        public bool caricaImpostazioniCampagna(string TIPOCAMPAGNA, string ANNOCAMPAGNA)
        {
        svuotaImpostazioni();

            return this.IMPOSTAZIONICAMPAGNA.CaricaImpostazioni(TIPOCAMPAGNA, ANNOCAMPAGNA);


        }

    }
    /// <summary>
    /// Six string header values for a package. The constructor sets each one to an empty string, so
    /// none is null until a caller assigns null.
    /// </summary>
    class ParametriIntestazionePacchetto
    {

        public string ProceduraAcquisizione
        {
            set;
            get;
        }
        public string Versione
        {
            set;
            get;
        }
        public string AnnoCampagna
        {
            set;
            get;
        }
        public string AnnoReddito
        {
            set;
            get;
        }
        public string TipoCampagna
        {
            set;
            get;
        }
        public string FlagPresaVisione
        {
            set;
            get;
        }
        public ParametriIntestazionePacchetto()
        {
            this.ProceduraAcquisizione = "";
            this.Versione = "";
            this.AnnoCampagna = "";
            this.AnnoReddito = "";
            this.TipoCampagna = "";
            this.FlagPresaVisione = "";

        }


    }
}
