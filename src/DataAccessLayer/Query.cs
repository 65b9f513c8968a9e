/*
 * Builds the SQL text for the settings table and runs SQL against a SQL Server Compact database
 * through the connection string in Program.Global_ConnectionString. Callers pass literals through
 * EscapeSql and concatenate them into statements. GestioneQuery opens a new connection for each
 * call. Its methods report failure as a return value instead of throwing: null for reads, false
 * for updates. A failure in EseguiRicerca also updates the PRIMAISTANZA setting.
 */
using System;
using static DichiarazioniReddituali.Properties.Settings;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;

namespace DichiarazioniReddituali.DataAccessLayer
{
    class Query
    {

        #region QUERY

        /// <summary>
        /// Grouping returns each active type and year pair once, with the newest year first within
        /// each type.
        /// </summary>
        public static string CERCA_CAMPAGNE = "SELECT TIPOCAMPAGNA,ANNOCAMPAGNA FROM "
                                              + NomiTabelle.Impostazioni
                                              + " WHERE ATTIVO='S' GROUP BY TIPOCAMPAGNA, ANNOCAMPAGNA ORDER BY TIPOCAMPAGNA, ANNOCAMPAGNA DESC";

        /// <summary>
        /// ATTIVO true also limits the rows to ATTIVO = 'S'; false returns the rows for the type
        /// and year whatever their state.
        /// </summary>
        public static string CERCA_IMPOSTAZIONI(String TIPOCAMPAGNA, String ANNOCAMPAGNA, Boolean ATTIVO)
        {

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT * ");
            sb.Append("FROM " + NomiTabelle.Impostazioni + " ");
            if (ATTIVO == true)
            {
                sb.Append("WHERE ATTIVO='S' AND TIPOCAMPAGNA='" + EscapeSql(TIPOCAMPAGNA) + "' AND ANNOCAMPAGNA='" + EscapeSql(ANNOCAMPAGNA) + "'");
            }
            else
            {
                sb.Append("WHERE TIPOCAMPAGNA='" + EscapeSql(TIPOCAMPAGNA) + "' AND ANNOCAMPAGNA='" + EscapeSql(ANNOCAMPAGNA) + "'");
            }

            return sb.ToString();

        }

        public static string CARICA_TUTTE_LE_IMPOSTAZIONI = "SELECT * FROM "
                                              + NomiTabelle.Impostazioni
                                              + " WHERE ATTIVO='S' ORDER BY TIPOCAMPAGNA, ANNOCAMPAGNA DESC ";


        #endregion

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string literal: O'Neil becomes
        /// O''Neil. A null input returns null, and concatenating it produces an empty literal ''.
        /// </summary>
        internal static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }






    class GestioneQuery
    {
        /// <summary>
        /// The data adapter opens and closes the connection itself during Fill, so no explicit Open
        /// is needed here.
        /// </summary>
        public DataSet EseguiRicerca(string SQLTEXT)
        {
            DataSet ds = new DataSet();
            using (SqlCeConnection con = new SqlCeConnection(Program.Global_ConnectionString))
            {
                SqlCeDataAdapter da = new SqlCeDataAdapter();
                da.SelectCommand = new SqlCeCommand(SQLTEXT, con);

                try
                {

                    da.Fill(ds);
                }

                catch (SqlCeException)
                {
                    // A SQL CE error sets PRIMAISTANZA to "9" and saves it only if it is not
                    // already "9". The method then returns null, so callers must check for null
                    // before using Tables[0]. Exceptions of other types are not caught and
                    // propagate to the caller.
                    if (Default.PRIMAISTANZA != "9") { Default.PRIMAISTANZA = "9"; Default.Save(); };

                    return null;
                }
                return ds;
            }
        }


        /// <summary>
        /// Same read path as EseguiRicerca, but a SQL CE error only returns null and leaves the
        /// settings unchanged.
        /// </summary>
        public DataSet EseguiRicercaSemplice(string SQLTEXT)
        {
            DataSet ds = new DataSet();
            using (SqlCeConnection con = new SqlCeConnection(Program.Global_ConnectionString))
            {
                SqlCeDataAdapter da = new SqlCeDataAdapter();
                da.SelectCommand = new SqlCeCommand(SQLTEXT, con);


                try
                {

                    da.Fill(ds);
                }
                catch (SqlCeException)
                {
                    return null;
                }

                return ds;
            }
        }





        /// <summary>
        /// Runs a single statement; any exception, including a failed Open, gives false, and
        /// success gives true regardless of the affected row count.
        /// </summary>
        public bool AggiornaTabelle(String SQLTEXT)
        {
            using (SqlCeConnection con = new SqlCeConnection(Program.Global_ConnectionString))
            {
                try
                {
                    con.Open();


                    using (SqlCeCommand com = new SqlCeCommand())
                    {
                        com.Connection = con;
                        com.CommandType = CommandType.Text;
                        com.CommandText = SQLTEXT;
                        com.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                    con.Close();
                    return false;

                }
                finally
                {
                    con.Close();
                }}
                return true;
            
        }


        public object getScalarFromTable(String SQLTEXT)
        {
            object result = null;
            using (SqlCeConnection con = new SqlCeConnection(Program.Global_ConnectionString))
            {
               
                try
                {
                    con.Open();


                    using (SqlCeCommand com = new SqlCeCommand())
                    {
                        com.Connection = con;
                        com.CommandType = CommandType.Text;
                        com.CommandText = SQLTEXT;
                        // ExecuteScalar returns the first column of the first row. No rows and an
                        // error both leave result null, so callers cannot tell them apart.
                        result = com.ExecuteScalar();
                    }
                }
                catch (Exception)
                {
                    con.Close();
                    return result;

                }
                finally
                {
                    con.Close();
                }
            }
            return result;

        }



        /// <summary>
        /// All statements share one transaction: either every statement is committed or, on a SQL
        /// CE error, all are rolled back. An empty list commits nothing and returns true.
        /// </summary>
        public bool AggiornaTabelle(List<String> SQLTEXT_LIST)
        {
            using (SqlCeConnection con = new SqlCeConnection(Program.Global_ConnectionString))
            {
                try
                {
                    con.Open();

                    using (SqlCeCommand com = new SqlCeCommand())
                    {

                        SqlCeTransaction tr = con.BeginTransaction();
                        com.Connection = con;

                        try
                        {
                            com.CommandType = CommandType.Text;
                            com.Transaction = tr;

                            foreach (String s in SQLTEXT_LIST)
                            {
                                com.CommandText = s;
                                com.ExecuteNonQuery();
                            }

                            tr.Commit();



                        }
                        catch (SqlCeException)
                        {
                            // Rolls back the earlier statements of the list so that no partial
                            // update is stored.
                            tr.Rollback();
                            con.Close();
                            return false;

                        }
                    }
                }
                catch (Exception)
                {
                    con.Close();
                    return false;

                }
                finally
                {
                    con.Close();

                }
            }
            // Reached only when no exception was thrown, so true means the commit has completed.
            return true;
        }




    }
}
