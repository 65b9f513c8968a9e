/*
 * Loads lookup tables from the local SQL Server Compact database into static DataSets held on
 * Program, and offers static helpers that search such sets by id. Constructing a Tipologiche first
 * makes sure the supplier data on Program.FORNITORE is filled, then runs each table loader. Every
 * loader queries only while its Program field is still null, so later constructions reuse the
 * cached sets. CheckValore and GetValoreById read the first table of a set filled this way,
 * matching its "id" column.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;

namespace DichiarazioniReddituali
{
    class Tipologiche
    {
        public Tipologiche()
        {
            GetFornitore();
            TipoEnte();
            TipoCodiceStatoCivile();
            TipoRigo();
            TipiRighi();
            TipoEmissione();
            TipoLavoro();
            TipoPensioneEstera();
            TipoRilevanzaCiniuge();
        }

        /// <summary>
        /// Builds the label prefix for a supplier: a supplier type of "CAF" wins regardless of the
        /// office code. Otherwise the code goes through int.Parse, so a non-numeric or null code
        /// throws, and any number outside 1 to 9 gives an empty string. For example, type "X" with
        /// code "04" parses to 4 and returns "Il Dottore Commercialista ".
        /// </summary>
        public static string DecodificaUtente(string TipoFornitore, string CodiceUfficioFornitore)
        {
            if (TipoFornitore == "CAF")
            {
                return "Il Centro di assistenza Fiscale ";
            }

            int x_CodiceUfficioFornitore = int.Parse(CodiceUfficioFornitore);
            switch (x_CodiceUfficioFornitore)
            {
                case 1:
                    return "Il Consulente Tributarista ";
                case 2:
                    return "Il Ragioniere Commercialista ";
                case 3:
                    return "Il Consulente del Lavoro ";
                case 4:
                    return "Il Dottore Commercialista ";
                case 5:
                    return "Il Revisore dei Conti ";
                case 6:
                    return "Lo Studio Associato ";
                case 7:
                    return "Società fatturate in sede";
                case 8:
                    return "Società fatturate in D.C.R.S";
                case 9:
                    return "La Società Intermediaria ";
                default:
                    return "";
            }

        }
        /// <summary>
        /// Each loader fills its Program field only while that field is null. A failed query
        /// returns null into the field, so the next Tipologiche construction tries that table
        /// again.
        /// </summary>
        private void TipoEnte()
        {
            if (Program.Global_dsTipoFornitore == null)
                Program.Global_dsTipoFornitore = CaricaDataSet("SELECT * FROM TipoFornitore order by id");
        }
        private void TipoCodiceStatoCivile()
        {
            if (Program.Global_dsStatoCivile == null)
                Program.Global_dsStatoCivile = CaricaDataSet("SELECT * FROM StatoCivile");
        }
        private void TipoRigo()
        {
            if (Program.Global_dsTipoRigo == null)
                Program.Global_dsTipoRigo = CaricaDataSet("SELECT * FROM TipoRigo");
        }
        private void TipiRighi()
        {
            if (Program.Global_dsTipiRighi == null)
                Program.Global_dsTipiRighi = CaricaDataSet("SELECT * FROM TipoRighi");
        }
        private void TipoEmissione()
        {
            if (Program.Global_dsTipoEmissione == null)
                Program.Global_dsTipoEmissione = CaricaDataSet("SELECT * FROM TipoEmissione");
        }
        private void TipoLavoro()
        {
            if (Program.Global_dsTipoLavoro == null)
                Program.Global_dsTipoLavoro = CaricaDataSet("SELECT * FROM TipoLavoro");
        }
        private void TipoPensioneEstera()
        {
            if (Program.Global_dsTipoPensioneEstera == null)
                Program.Global_dsTipoPensioneEstera = CaricaDataSet("SELECT * FROM TipoPensioneEstera");
        }
        private void TipoRilevanzaCiniuge()
        {
            if (Program.Global_dsTipoRilevanzaConiuge == null)
                Program.Global_dsTipoRilevanzaConiuge = CaricaDataSet("SELECT * FROM TipoRilevanzaConiuge");
        }

        /// <summary>
        /// Loads the settings only when ANNO is still unset, and returns false only if that load
        /// reports failure.
        /// </summary>
        private static bool GetImpostazioni()
        {
            if (Program.IMPOSTAZIONI.ANNO == null)
                if (!Program.IMPOSTAZIONI.CaricaImpostazioni())
                    return false;

            return true;
        }
        /// <summary>
        /// Asks Program.FORNITORE to fill itself when its code is null or empty. It returns false
        /// only if the code is still null afterwards, so an empty code still yields true.
        /// </summary>
        public static bool GetFornitore()
        {
            if (Program.FORNITORE.CODICEFORNITORE == null || Program.FORNITORE.CODICEFORNITORE == "")
                Program.FORNITORE.ValorizzaFornitore();

            if (Program.FORNITORE.CODICEFORNITORE == null)
                return false;

            return true;
        }
        /// <summary>
        /// The match ignores case and surrounding spaces on both sides, so a value of " ab "
        /// matches an id of "AB". ds must not be null, and its first table must have an "id"
        /// column.
        /// </summary>
        public static bool CheckValore(DataSet ds, string value)
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
                if (dr["id"].ToString().Trim().ToUpper() == value.Trim().ToUpper())
                    return true;

            return false;
        }
        /// <summary>
        /// Uses the same matching as CheckValore and returns the trimmed Descrizione of the first
        /// matching row, or an empty string when no row matches.
        /// </summary>
        public static string GetValoreById(DataSet ds, string id)
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
                if (dr["id"].ToString().Trim().ToUpper() == id.Trim().ToUpper())
                    return dr["Descrizione"].ToString().Trim();

            return string.Empty;
        }
        /// <summary>
        /// Runs one query on a new connection that the using block disposes. The adapter opens and
        /// closes the connection itself during Fill.
        /// </summary>
        private DataSet CaricaDataSet(string sql)
        {
            using (SqlCeConnection Connection = new SqlCeConnection(Program.Global_ConnectionString))
            {
                DataSet ds = new DataSet();

                SqlCeDataAdapter da = new SqlCeDataAdapter();
                da.SelectCommand = new SqlCeCommand(sql, Connection);
                try
                {
                    da.Fill(ds);
                }
                catch (SqlCeException)
                {
                    // On a SQL CE error the PRIMAISTANZA setting is set to "9" and saved, skipping
                    // the save when it already holds that value, and the caller gets null instead
                    // of a DataSet.
                    if (Properties.Settings.Default.PRIMAISTANZA != "9")
                    {
                        Properties.Settings.Default.PRIMAISTANZA = "9";
                        Properties.Settings.Default.Save();
                    }

                    return null;
                }

                return ds;
            }
        }
    }
}
