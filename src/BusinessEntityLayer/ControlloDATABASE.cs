/*
 * Upgrades the tables and settings rows of a local database one step at a time, and checks whether
 * each step is still needed. Every public oldDB2NewDBSolleciti* step runs only when its isDaFare
 * test is true. Each test reads either INFORMATION_SCHEMA.COLUMNS, looking for a table or column
 * the step adds, or rows of IMPOSTAZIONI_NUOVE. Table rebuilds share one sequence: rename the
 * table to a _OLD copy, create the new layout and its primary key, copy the rows with
 * INSERT…SELECT, then compare row counts. The phase that fails comes back as a TipoErroreAggDBSoll
 * value, and the public step turns it into an ErroreAggDBSoll after running a rollback routine or
 * dropping the _OLD copy. The class keeps no fields, and every database call goes through a new
 * GestioneQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// Callers use the oldDB2NewDBSolleciti* methods as entry points. The isDaFare tests and the
    /// *_TAB builders are public too and can be called alone, but a builder called alone runs
    /// without the rollback and the _OLD cleanup that its public step adds around it. No method
    /// reads state left by another call, so the only ordering between steps is the one the data
    /// imposes, such as a rebuild that copies columns an earlier rebuild added.
    /// </summary>
    public class ControlloDATABASE
    {
        /// <summary>
        /// Replaces the settings of campaign 2014, type 2 with a fixed set of seven rows, and sets
        /// VERSIONE to '4' for that campaign and for campaigns 2013/2 and 2015/1. Each statement is
        /// checked, and the method returns false at the first one that fails. Statements that
        /// already ran stay applied, because nothing is undone. It returns true only when every
        /// statement reported success.
        /// </summary>
        public bool ImpostaCampagnaSolleciti2014()
        {
            GestioneQuery gq = new GestioneQuery();
            // Seven is the number of rows the inserts below write, so a count of 7 means the
            // campaign already holds a full set from an earlier run.
            string Query = "select count(*) from impostazioni_nuove where annocampagna = '2014' and tipocampagna = '2'";
            DataSet ds2 = gq.EseguiRicerca(Query);
            // When the count query fails, the method returns before any write, so a failed read
            // never starts the delete-and-insert sequence.
            if (ds2 == null)
            {
                return false;
            }
            else if (ds2.Tables[0].Rows[0][0].ToString() == "7")
            {
                // This update runs only when a full set was already present. The same update runs
                // again after the inserts whatever the count was, so campaign 2013/2 ends with
                // VERSIONE '4' either way.
                if (!gq.AggiornaTabelle("update impostazioni_nuove set valore = '4' where annocampagna = '2013' and tipocampagna = '2' and nome = 'VERSIONE'")) return false;
            }
            if (!gq.AggiornaTabelle("update impostazioni_nuove set valore = '4' where annocampagna = '2015' and tipocampagna = '1' and nome = 'VERSIONE'")) return false;
            if (!gq.AggiornaTabelle("update impostazioni_nuove set valore = '4' where annocampagna = '2014' and tipocampagna = '2' and nome = 'VERSIONE'")) return false;
            // Deleting the whole campaign before inserting keeps the inserts clear of the
            // (ANNOCAMPAGNA, TIPOCAMPAGNA, NOME) primary key that
            // oldDB2NewDBSolleciti_IMPOSTAZIONI_TAB gives this table. The set is replaced and
            // never merged: a row with any other NOME for this campaign is lost as well. If an
            // insert below fails, the campaign is left with only the rows inserted before it.
            if (!gq.AggiornaTabelle("delete from impostazioni_nuove where annocampagna = '2014' and tipocampagna = '2'")) return false;
            // The inserts give no column list, so the values follow the table's column order:
            // ANNOCAMPAGNA, TIPOCAMPAGNA, NOME, VALORE, ATTIVO. The tab characters between the
            // literals are whitespace to the SQL parser and do not end up in the data.
            if (!gq.AggiornaTabelle("insert into impostazioni_nuove values ('2014','2','ANNOPREVENTIVO',\t'2014',\t'S')")) return false;
            if (!gq.AggiornaTabelle("insert into impostazioni_nuove values ('2014','2','ANNORICHIESTA',\t'2013',\t'S')")) return false;
            if (!gq.AggiornaTabelle("insert into impostazioni_nuove values ('2014','2','DATAINIZIOVALDECESSO',\t'01/01/2008',\t'S')")) return false;
            if (!gq.AggiornaTabelle("insert into impostazioni_nuove values ('2014','2','DATAVALIDITARED',\t'31/12/2013',\t'S')")) return false;
            if (!gq.AggiornaTabelle("insert into impostazioni_nuove values ('2014','2','DATAVERSIONE',\t'09/01/2014',\t'S')")) return false;
            if (!gq.AggiornaTabelle("insert into impostazioni_nuove values ('2014','2','ESTENSIONEPACCHETTO',\t'XML',\t'S')")) return false;
            if (!gq.AggiornaTabelle("insert into impostazioni_nuove values ('2014','2','VERSIONE',\t'4',\t'S')")) return false;
            // These two updates repeat the VERSIONE values set earlier, after the inserts have
            // run. Whether the first set of updates ran or not, campaigns 2013/2, 2014/2 and
            // 2015/1 all end with VERSIONE '4' when the method returns true.
            if (!gq.AggiornaTabelle("update impostazioni_nuove set valore = '4' where annocampagna = '2013' and tipocampagna = '2' and nome = 'VERSIONE'")) return false;
            if (!gq.AggiornaTabelle("update impostazioni_nuove set valore = '4' where annocampagna = '2015' and tipocampagna = '1' and nome = 'VERSIONE'")) return false;
            return true;
        }

        /// <summary>
        /// Makes sure TipoEmissione holds a row with id '4', and inserts it when it is absent.
        /// Returns true when the row already existed or the insert succeeded. Returns false when
        /// the count query fails, in which case no insert is tried, or when the insert fails.
        /// </summary>
        public bool ControllaCreaTipoEmissione4()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            // The count comes back under the alias Esiste. The check below reads it by that name,
            // so the alias and the column lookup must change together.
            string Query = "select count(*)as Esiste from TipoEmissione where id = '4'";
            DataSet ds = gq.EseguiRicerca(Query);
            bool creato = false;
            if (ds != null)
            {
                // A count of zero selects the insert branch. Any other count means the row is
                // present and the method returns true without writing.
                if (Int32.Parse(ds.Tables[0].Rows[0]["Esiste"].ToString()) == 0)
                {
                    creato = true;
                }
                else
                {
                    res = true;
                }
            }

            if (creato)
            {
                // The value list follows TipoEmissione's column order, id first.
                string Qinsert = "insert into TipoEmissione values ('4','Enpals');";
                if (!gq.AggiornaTabelle(Qinsert))
                {
                    res = false;
                }
                else
                {
                    res = true;
                }
            }
            return res;
        }


        /// <summary>
        /// Sets VERSIONE to '3' on every row of IMPOSTAZIONI, because the UPDATE has no WHERE
        /// clause. The return value is the success flag of that one statement.
        /// </summary>
        public bool AggiornaVersioneXML()
        {
            GestioneQuery gq = new GestioneQuery();
            string Qinsert = "update IMPOSTAZIONI set VERSIONE = '3';";
            if (!gq.AggiornaTabelle(Qinsert))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rewrites the Descrizione of the TipoFornitore row with id '8'. An id with no matching
        /// row still leaves the success flag to the UPDATE statement alone.
        /// </summary>
        public bool AggiornaFornitore_Cod8()
        {
            GestioneQuery gq = new GestioneQuery();
            string Qinsert = "update TipoFornitore set Descrizione = 'Società fatturate in DC competente' where id = '8';";
            if (!gq.AggiornaTabelle(Qinsert))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tells whether the first upgrade, oldDB2NewDBSolleciti, is still needed by looking for
        /// the TIPOCAMPAGNA column of DICHIARAZIONI in the schema view. A returned row means the
        /// column, and so the new layout, is present, and the result is false. The result starts
        /// true, so a failed query (a null DataSet) also reports that the upgrade is needed.
        /// </summary>
        public bool isDaFareAgg2SollDB()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM Information_SCHEMA.columns WHERE Table_name='DICHIARAZIONI' and column_name='TIPOCAMPAGNA'";
            DataSet ds = gq.EseguiRicerca(Query);
            // Any row of the view counts. The column's type or position is not looked at, only its
            // presence.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Uses the same schema test as isDaFareAgg2SollDB for the FLAGRINUNCIA column of
        /// ANAGRAFICASOGGETTI, which only the V2_1_5 layout has. True, also on a failed query,
        /// means that rebuild is still to run.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_1_5()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM Information_SCHEMA.columns WHERE Table_name='ANAGRAFICASOGGETTI' and column_name='FLAGRINUNCIA'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = false;
            }
            return res;
        }
        /// <summary>
        /// Unlike the schema tests, this one starts false. The step runs only when campaign 2013
        /// type 1 holds a VERSIONE row whose VALORE is exactly '3', the value
        /// oldDB2NewDBSolleciti_IMPOSTAZIONI_TAB writes. A failed query or a missing row leaves the
        /// result false, so the step is skipped.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_2_0()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND NOME='VERSIONE' AND VALORE='3'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = true;
            }
            return res;
        }
        /// <summary>
        /// The columns view is filtered by table name alone, so any column of
        /// DICHIARAZIONIANNULLATE counts. The test is therefore true exactly while that table does
        /// not exist, or when the query fails.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_2_5()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM Information_SCHEMA.columns WHERE Table_name='DICHIARAZIONIANNULLATE'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = false;
            }
            return res;
        }
        /// <summary>
        /// NOMEACQ is one of the four columns that the V2_3_0 layout adds to DICHIARAZIONI. Its
        /// presence marks that rebuild as done.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_3_0()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM Information_SCHEMA.columns WHERE Table_name='DICHIARAZIONI' AND column_name='NOMEACQ'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = false;
            }
            return res;
        }
        /// <summary>
        /// NOMEPRESENTAZIONE comes only with the V2_3_5 layout of DICHIARAZIONI. Its presence marks
        /// that rebuild as done, and its absence, or a failed query, makes the test true.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_3_5()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM Information_SCHEMA.columns WHERE Table_name='DICHIARAZIONI' AND column_name='NOMEPRESENTAZIONE'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = false;
            }
            return res;
        }
        /// <summary>
        /// True while the VERSIONE row of campaign 2013 type 1 exists and holds anything other than
        /// '5'. The test reads only that one row, although the matching step rewrites VERSIONE for
        /// every campaign. A missing row or a failed query gives false.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_3_6()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND NOME='VERSIONE' AND VALORE !='5'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Runs the same query as isDaFareAgg2SollDBV2_3_6. Once either step has set VALORE to '5',
        /// both tests return false.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_4_4()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND NOME='VERSIONE' AND VALORE !='5'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// True while the 2013/1 VERSIONE differs from '6'. A "not equal" test like this one also
        /// fires for values above its target. With VALORE '8', for example, this test passes and
        /// the V2_4_5 step sets every VERSIONE row back to '6'. The order in which callers run the
        /// value steps therefore decides the final VERSIONE.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_4_5()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND NOME='VERSIONE' AND VALORE !='6'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// True while the 2013/1 VERSIONE differs from '7', the value the V2_0_5_beta step writes.
        /// A missing row or a failed query gives false.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_0_5_beta()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND NOME='VERSIONE' AND VALORE !='7'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// True while the 2013/1 VERSIONE differs from '8', the value the V2_0_7_beta step writes.
        /// A missing row or a failed query gives false.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_0_7_beta()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND NOME='VERSIONE' AND VALORE !='8'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = true;
            }
            return res;
        }
        /// <summary>
        /// True while the 2013/1 VERSIONE row exists and differs from '9'. A missing row or a
        /// failed query gives false.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_1_0_beta()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND NOME='VERSIONE' AND VALORE !='9'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Checks that campaign 2014 type 1 has no settings yet. The result is true only when the
        /// query succeeds and returns no row, so a failed query gives false and nothing is
        /// inserted.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_4_6()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2014' AND TIPOCAMPAGNA='1'";
            DataSet ds = gq.EseguiRicerca(Query);
            // The comparison is == 0, unlike the != 0 of the other tests. Here the presence of
            // rows means the step is already done.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count == 0)
            {
                res = true;
            }
            return res;
        }
        /// <summary>
        /// True while any setting of campaign 2013 type 1 still has ATTIVO = 'S'. After the
        /// V2_0_3_beta step has marked them all 'N', the test turns false.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_0_3_beta()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND ATTIVO='S'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// True while the 2013/1 VERSIONE differs from '4'. Any value written by a later step also
        /// passes this test: a VALORE of '9' here leads the V2_4_0 step to write '4' to every
        /// VERSIONE row.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_4_0()
        {
            bool res = false;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM IMPOSTAZIONI_NUOVE WHERE ANNOCAMPAGNA='2013' AND TIPOCAMPAGNA='1' AND NOME='VERSIONE' AND VALORE !='4'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// FLAGPRESAVISIONE exists only in the V2_4_2 layout of PACCHETTI. True, also on a failed
        /// query, means that rebuild is still to run.
        /// </summary>
        public bool isDaFareAgg2SollDBV2_4_2()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM Information_SCHEMA.columns WHERE Table_name='PACCHETTI' and column_name='FLAGPRESAVISIONE'";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Gives DICHIARAZIONI_OLD its old name back. sp_rename cannot reuse a name that is still
        /// taken, so the undo routines drop the new DICHIARAZIONI first and call this second.
        /// </summary>
        private bool rollbackRenameDic()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qrename = "sp_rename 'DICHIARAZIONI_OLD', 'DICHIARAZIONI';";
            res &= gq.AggiornaTabelle(Qrename);
            return res;
        }
        /// <summary>
        /// Drops the table now named DICHIARAZIONI, which during an undo is the rebuilt one. The
        /// original rows stay in DICHIARAZIONI_OLD until the rename back.
        /// </summary>
        private bool roolbackDeleteDic()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qdrop = "DROP TABLE DICHIARAZIONI";
            res &= gq.AggiornaTabelle(Qdrop);
            return res;
        }

        /// <summary>
        /// Gives ANAGRAFICASOGGETTI_OLD its old name back. It is called after the new
        /// ANAGRAFICASOGGETTI has been dropped.
        /// </summary>
        private bool rollbackRenameAna()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qrename = "sp_rename 'ANAGRAFICASOGGETTI_OLD', 'ANAGRAFICASOGGETTI';";
            res &= gq.AggiornaTabelle(Qrename);
            return res;
        }
        /// <summary>
        /// Gives PACCHETTI_OLD its old name back. It is called after the new PACCHETTI has been
        /// dropped.
        /// </summary>
        private bool rollbackRenamePac()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qrename = "sp_rename 'PACCHETTI_OLD', 'PACCHETTI';";
            res &= gq.AggiornaTabelle(Qrename);
            return res;
        }
        /// <summary>
        /// Drops the rebuilt ANAGRAFICASOGGETTI during an undo. The original rows stay in the _OLD
        /// copy.
        /// </summary>
        private bool roolbackDeleteAna()

        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qdrop = "DROP TABLE ANAGRAFICASOGGETTI";
            res &= gq.AggiornaTabelle(Qdrop);
            return res;
        }
        /// <summary>
        /// Drops the rebuilt PACCHETTI during an undo. The original rows stay in PACCHETTI_OLD.
        /// </summary>
        private bool roolbackDeletePac()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qdrop = "DROP TABLE PACCHETTI";
            res &= gq.AggiornaTabelle(Qdrop);
            return res;
        }

        /// <summary>
        /// Gives IMPORTIPERIODI_OLD its old name back. It is called after the new IMPORTIPERIODI
        /// has been dropped.
        /// </summary>
        private bool rollbackRenameImporti()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qrename = "sp_rename 'IMPORTIPERIODI_OLD', 'IMPORTIPERIODI';";
            res &= gq.AggiornaTabelle(Qrename);
            return res;
        }
        /// <summary>
        /// Drops the rebuilt IMPORTIPERIODI during an undo. The original rows stay in
        /// IMPORTIPERIODI_OLD.
        /// </summary>
        private bool roolbackDeleteImporti()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qdrop = "DROP TABLE IMPORTIPERIODI";
            res &= gq.AggiornaTabelle(Qdrop);
            return res;
        }

        /// <summary>
        /// Drops the settings table created by oldDB2NewDBSolleciti_IMPOSTAZIONI_TAB. That step
        /// creates the table instead of rebuilding one, so no _OLD copy exists and nothing is
        /// renamed back.
        /// </summary>
        private bool roolbackDeleteImpostazioni()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Qdrop = "DROP TABLE IMPOSTAZIONI_NUOVE";
            res &= gq.AggiornaTabelle(Qdrop);
            return res;
        }


        /// <summary>
        /// Undoes a failed ANAGRAFICASOGGETTI rebuild of the V2_1_5 step, choosing the branch by
        /// tipoErrore. The result is true when each undo statement whose result is counted
        /// succeeded.
        /// </summary>
        private bool rollbackV2_1_5(TipoAggDBSoll tipoAgg, TipoErroreAggDBSoll tipoErrore)
        {
            bool res = true;
            switch (tipoErrore)
            {
                // After a Create failure the new table may not exist, so only the rename back
                // counts toward the result. After an Insert failure the new table surely exists,
                // so its drop counts as well.
                case TipoErroreAggDBSoll.Create:
                    roolbackDeleteAna();
                    res &= rollbackRenameAna();
                    break;
                case TipoErroreAggDBSoll.Insert:
                    res &= roolbackDeleteAna();
                    res &= rollbackRenameAna();
                    break;
                // A Rename failure means the table never moved to its _OLD name, so there is
                // nothing to undo and the result stays true.
                case TipoErroreAggDBSoll.Rename:
                    break;
                default:
                    break;
            }
            return res;
        }
        /// <summary>
        /// Applies the same undo to PACCHETTI after a failed V2_4_2 rebuild. The branches match
        /// rollbackV2_1_5.
        /// </summary>
        private bool rollbackV2_4_2(TipoAggDBSoll tipoAgg, TipoErroreAggDBSoll tipoErrore)
        {
            bool res = true;
            switch (tipoErrore)
            {
                case TipoErroreAggDBSoll.Create:
                    roolbackDeletePac();
                    res &= rollbackRenamePac();
                    break;
                case TipoErroreAggDBSoll.Insert:
                    res &= roolbackDeletePac();
                    res &= rollbackRenamePac();
                    break;
                case TipoErroreAggDBSoll.Rename:
                    break;
                default:
                    break;
            }
            return res;
        }
        /// <summary>
        /// Undoes a failed DICHIARAZIONI rebuild. Both the V2_3_0 and the V2_3_5 steps use it,
        /// because both rebuild that table through DICHIARAZIONI_OLD.
        /// </summary>
        private bool rollbackV2_3_0(TipoAggDBSoll tipoAgg, TipoErroreAggDBSoll tipoErrore)
        {
            bool res = true;
            switch (tipoErrore)
            {
                case TipoErroreAggDBSoll.Create:
                    roolbackDeleteDic();
                    res &= rollbackRenameDic();
                    break;
                case TipoErroreAggDBSoll.Insert:
                    res &= roolbackDeleteDic();
                    res &= rollbackRenameDic();
                    break;
                case TipoErroreAggDBSoll.Rename:
                    break;
                default:
                    break;
            }
            return res;
        }
        /// <summary>
        /// Undoes the first upgrade after its chain stopped at step tipoAgg. Every step before
        /// tipoAgg had already completed, so each branch also restores those earlier tables. An
        /// Importi failure, for example, first restores DICHIARAZIONI and ANAGRAFICASOGGETTI from
        /// their _OLD copies. Because &amp;= on bool does not short-circuit, every undo statement
        /// runs even after one fails, and the result is false if any counted statement failed.
        /// </summary>
        private bool rollback(TipoAggDBSoll tipoAgg, TipoErroreAggDBSoll tipoErrore)
        {
            bool res = true;
            switch (tipoAgg)
            {
                case TipoAggDBSoll.Dichiarazioni:
                    switch (tipoErrore)
                    {
                        // DICHIARAZIONI is the first step, so a failed rename leaves nothing to
                        // undo.
                        case TipoErroreAggDBSoll.Rename:
                            break;
                        case TipoErroreAggDBSoll.Create:
                            roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            break;
                        case TipoErroreAggDBSoll.Insert:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            break;
                        default:
                            break;
                    }
                    break;
                case TipoAggDBSoll.Anagrafica:
                    switch (tipoErrore)
                    {
                        // The ANAGRAFICASOGGETTI rename failed, so only the completed
                        // DICHIARAZIONI step is undone.
                        case TipoErroreAggDBSoll.Rename:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            break;
                        // A Create error means ANAGRAFICASOGGETTI_OLD exists, but no usable new
                        // table does. A new table left without its key is dropped, whatever the
                        // drop returns since the CREATE may have failed, and the old one renamed back.
                        case TipoErroreAggDBSoll.Create:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            roolbackDeleteAna();
                            res &= rollbackRenameAna();
                            break;
                        case TipoErroreAggDBSoll.Insert:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            res &= roolbackDeleteAna();
                            res &= rollbackRenameAna();
                            break;
                        default:
                            break;
                    }
                    break;
                case TipoAggDBSoll.Importi:
                    switch (tipoErrore)
                    {
                        // IMPORTIPERIODI never moved, so only the two completed rebuilds before it
                        // are undone.
                        case TipoErroreAggDBSoll.Rename:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            res &= roolbackDeleteAna();
                            res &= rollbackRenameAna();
                            break;
                        case TipoErroreAggDBSoll.Create:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            res &= roolbackDeleteAna();
                            res &= rollbackRenameAna();
                            // As in the other Create branches, the drop of the new table is left
                            // out of the result, because the CREATE may never have produced a
                            // table.
                            roolbackDeleteImporti();
                            res &= rollbackRenameImporti();
                            break;
                        case TipoErroreAggDBSoll.Insert:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            res &= roolbackDeleteAna();
                            res &= rollbackRenameAna();
                            res &= roolbackDeleteImporti();
                            res &= rollbackRenameImporti();
                            break;
                        default:
                            break;
                    }
                    break;
                case TipoAggDBSoll.Impostazioni:
                    switch (tipoErrore)
                    {
                        // oldDB2NewDBSolleciti_IMPOSTAZIONI_TAB never renames anything, so it
                        // never returns Rename. Its Create outcome shares this branch, which
                        // restores the three rebuilt tables.
                        case TipoErroreAggDBSoll.Rename:
                        case TipoErroreAggDBSoll.Create:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            res &= roolbackDeleteAna();
                            res &= rollbackRenameAna();
                            res &= roolbackDeleteImporti();
                            res &= rollbackRenameImporti();
                            break;
                        // After an Insert failure IMPOSTAZIONI_NUOVE exists, so it is dropped as
                        // well. It has no _OLD copy, so nothing is renamed back for it.
                        case TipoErroreAggDBSoll.Insert:
                            res &= roolbackDeleteDic();
                            res &= rollbackRenameDic();
                            res &= roolbackDeleteAna();
                            res &= rollbackRenameAna();
                            res &= roolbackDeleteImporti();
                            res &= rollbackRenameImporti();
                            res &= roolbackDeleteImpostazioni();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return res;
        }
        /// <summary>
        /// Removes the copy kept by the V2_1_5 rebuild. The caller runs it only after the rebuild
        /// succeeded, because until then the copy is what a rollback renames back.
        /// </summary>
        private bool dropOldTableSollV2_1_5()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            List<string> queryList = new List<string>();
            queryList.Add("DROP TABLE ANAGRAFICASOGGETTI_OLD");
            res &= gq.AggiornaTabelle(queryList);
            return res;
        }
        private bool dropOldTableSollV2_4_2()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            List<string> queryList = new List<string>();
            queryList.Add("DROP TABLE PACCHETTI_OLD");
            res &= gq.AggiornaTabelle(queryList);
            return res;
        }
        private bool dropOldTableSollV2_3_0()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            List<string> queryList = new List<string>();
            queryList.Add("DROP TABLE DICHIARAZIONI_OLD");
            res &= gq.AggiornaTabelle(queryList);
            return res;
        }
        /// <summary>
        /// Drops the three _OLD copies of the first upgrade with one list call. IMPOSTAZIONI_NUOVE
        /// was created rather than rebuilt, so it has no copy and no entry here.
        /// </summary>
        private bool dropOldTableSoll()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            List<string> queryList = new List<string>();
            queryList.Add("DROP TABLE DICHIARAZIONI_OLD");
            queryList.Add("DROP TABLE ANAGRAFICASOGGETTI_OLD");
            queryList.Add("DROP TABLE IMPORTIPERIODI_OLD");
            res &= gq.AggiornaTabelle(queryList);
            return res;
        }
        /// <summary>
        /// Runs the first upgrade when isDaFareAgg2SollDB finds the new layout missing. It takes a
        /// file backup, rebuilds DICHIARAZIONI, ANAGRAFICASOGGETTI and IMPORTIPERIODI, and creates
        /// IMPOSTAZIONI_NUOVE. Each step starts only when the one before returned Ok. The _OLD
        /// copies are dropped only once all four steps succeed, and then TIPODICHIARAZIONE is
        /// filled in, because the copy into DICHIARAZIONI left that column null. Ok also comes back
        /// when no upgrade was needed.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSolleciti()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resErr = true;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDB())
            {
                try
                {
                    // The backup copy goes next to the database file, named with the current date
                    // and time. Any error from building the path or copying the file is swallowed,
                    // so the upgrade goes ahead without a copy.
                    string workingDirectory = Path.GetDirectoryName(Properties.Settings.Default.PATHDB);
                    File.Copy(Properties.Settings.Default.PATHDB, workingDirectory + "\\BackupDB_Pre2_0Del" + DateTime.Now.ToString("ddMMyyyy_hhmmss") + ".sdf");
                }
                catch
                {
                }

                // The step reports which phase failed. rollback also receives the step kind, which
                // tells it how many earlier tables to restore.
                TipoErroreAggDBSoll tipoErrore = oldDB2NewDBSolleciti_DICHIARAZIONI_TAB();
                if (tipoErrore != TipoErroreAggDBSoll.Ok)
                {
                    // resAgg marks that the upgrade did not go through, while resErr separately
                    // records whether the undo itself worked.
                    resErr &= rollback(TipoAggDBSoll.Dichiarazioni, tipoErrore);
                    resAgg = false;
                }
                else
                {
                    tipoErrore = oldDB2NewDBSolleciti_ANAGRAFICA_TAB();
                    if (tipoErrore != TipoErroreAggDBSoll.Ok)
                    {
                        resErr &= rollback(TipoAggDBSoll.Anagrafica, tipoErrore);
                        resAgg = false;
                    }
                    else
                    {
                        tipoErrore = oldDB2NewDBSolleciti_IMPORTI_TAB();
                        if (tipoErrore != TipoErroreAggDBSoll.Ok)
                        {
                            resErr &= rollback(TipoAggDBSoll.Importi, tipoErrore);
                            resAgg = false;
                        }
                        else
                        {
                            tipoErrore = oldDB2NewDBSolleciti_IMPOSTAZIONI_TAB();
                            if (tipoErrore != TipoErroreAggDBSoll.Ok)
                            {
                                resErr &= rollback(TipoAggDBSoll.Impostazioni, tipoErrore);
                                resAgg = false;
                            }
                        }
                    }
                }
                // Results are ranked: a failed undo outranks a failed step, because it can leave
                // tables under their _OLD names. The _OLD drop and then the TIPODICHIARAZIONE fill
                // are tried only after a full success, in that order. Example: steps all Ok, drop
                // fails, and the result is NoDropOldTable, so the fill never runs.
                if (!resErr)
                {
                    res = ErroreAggDBSoll.ErroreRollback;
                }
                else if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
                else if (!dropOldTableSoll())
                {
                    res = ErroreAggDBSoll.NoDropOldTable;
                }
                else if (!this.impostaTipoDichiarazioneDaTitolare())
                {
                    res = ErroreAggDBSoll.NoAggTipoDic;
                }
            }
            return res;
        }

        /// <summary>
        /// Rebuilds ANAGRAFICASOGGETTI with FLAGRINUNCIA when that column is missing. The result
        /// ranking is the same as in the first upgrade, but there is no file backup and no
        /// follow-up fill. The _OLD copy is dropped only after a successful rebuild.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_1_5()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resErr = true;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_1_5())
            {
                TipoErroreAggDBSoll tipoErrore = oldDB2NewDBSolleciti_ANAGRAFICA_TAB_ConFlagRinunciaV2_1_5();
                if (tipoErrore != TipoErroreAggDBSoll.Ok)
                {
                    resErr &= rollbackV2_1_5(TipoAggDBSoll.Anagrafica, tipoErrore);
                    resAgg = false;
                }
                if (!resErr)
                {
                    res = ErroreAggDBSoll.ErroreRollback;
                }
                else if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
                else if (!dropOldTableSollV2_1_5())
                {
                    res = ErroreAggDBSoll.NoDropOldTable;
                }
            }
            return res;
        }

        /// <summary>
        /// Moves VERSIONE from '3' to '4' when the 2013/1 row still holds '3'. The UPDATE writes
        /// every VERSIONE row of every campaign, not only the row that was tested. A failed
        /// statement gives AggNonRiuscito, and nothing is undone.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_2_0()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_2_0())
            {
                GestioneQuery gq = new GestioneQuery();
                string Query = "update IMPOSTAZIONI_NUOVE set VALORE = '4' where NOME='VERSIONE'";
                resAgg &= gq.AggiornaTabelle(Query);
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }

        /// <summary>
        /// Creates DICHIARAZIONIANNULLATE when the table does not exist. No rollback follows a
        /// failure, and any failed phase becomes AggNonRiuscito.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_2_5()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            if (this.isDaFareAgg2SollDBV2_2_5())
            {
                TipoErroreAggDBSoll tipoErrore = oldDB2NewDBSolleciti_DICHIARAZIONIANNULLATE_TAB();
                if (tipoErrore != TipoErroreAggDBSoll.Ok)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }
        /// <summary>
        /// Rebuilds DICHIARAZIONI with COGNOMEACQ, NOMEACQ, CFACQ and DATANASCITAACQ when NOMEACQ
        /// is missing. It undoes through rollbackV2_3_0 on failure and drops DICHIARAZIONI_OLD on
        /// success.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_3_0()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resErr = true;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_3_0())
            {
                TipoErroreAggDBSoll tipoErrore = oldDB2NewDBSolleciti_DICHIARAZIONIv2_3_0();
                if (tipoErrore != TipoErroreAggDBSoll.Ok)
                {
                    resErr &= rollbackV2_3_0(TipoAggDBSoll.Dichiarazioni, tipoErrore);
                    resAgg = false;
                }
                if (!resErr)
                {
                    res = ErroreAggDBSoll.ErroreRollback;
                }
                else if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
                else if (!dropOldTableSollV2_3_0())
                {
                    res = ErroreAggDBSoll.NoDropOldTable;
                }
            }
            return res;
        }
        /// <summary>
        /// Rebuilds DICHIARAZIONI with the five presentation columns. The copy reads the ACQ
        /// columns from DICHIARAZIONI_OLD, so the V2_3_0 layout must already be in place. Against
        /// an older layout the INSERT fails, the step reports Insert, and rollbackV2_3_0 restores
        /// the table.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_3_5()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resErr = true;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_3_5())
            {
                TipoErroreAggDBSoll tipoErrore = oldDB2NewDBSolleciti_DICHIARAZIONIv2_3_5();
                if (tipoErrore != TipoErroreAggDBSoll.Ok)
                {
                    resErr &= rollbackV2_3_0(TipoAggDBSoll.Dichiarazioni, tipoErrore);
                    resAgg = false;
                }
                if (!resErr)
                {
                    res = ErroreAggDBSoll.ErroreRollback;
                }
                else if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
                else if (!dropOldTableSollV2_3_0())
                {
                    res = ErroreAggDBSoll.NoDropOldTable;
                }
            }
            return res;
        }
        /// <summary>
        /// Sets every VERSIONE row, across all campaigns, to '5' when the 2013/1 row holds anything
        /// else. A failed statement gives AggNonRiuscito.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_3_6()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_3_6())
            {
                GestioneQuery gq = new GestioneQuery();
                string Query = "update IMPOSTAZIONI_NUOVE set VALORE = '5' where NOME='VERSIONE'";
                resAgg &= gq.AggiornaTabelle(Query);
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }
        /// <summary>
        /// Runs the same update as the V2_3_6 step, behind the same test. Once either has run, the
        /// other finds '5' and does nothing.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_4_4()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_4_4())
            {
                GestioneQuery gq = new GestioneQuery();
                string Query = "update IMPOSTAZIONI_NUOVE set VALORE = '5' where NOME='VERSIONE'";
                resAgg &= gq.AggiornaTabelle(Query);
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }

        /// <summary>
        /// Sets every VERSIONE row to '6' while the 2013/1 row holds any other value.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_4_5()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_4_5())
            {
                GestioneQuery gq = new GestioneQuery();
                string Query = "update IMPOSTAZIONI_NUOVE set VALORE = '6' where NOME='VERSIONE'";
                resAgg &= gq.AggiornaTabelle(Query);
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }

        /// <summary>
        /// Sets every VERSIONE row to '7' while the 2013/1 row holds any other value.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_0_5_beta()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_0_5_beta())
            {
                GestioneQuery gq = new GestioneQuery();
                string Query = "update IMPOSTAZIONI_NUOVE set VALORE = '7' where NOME='VERSIONE'";
                resAgg &= gq.AggiornaTabelle(Query);
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }

        /// <summary>
        /// Sets every VERSIONE row to '8' while the 2013/1 row holds any other value.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_0_7_beta()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_0_7_beta())
            {
                GestioneQuery gq = new GestioneQuery();
                string Query = "update IMPOSTAZIONI_NUOVE set VALORE = '8' where NOME='VERSIONE'";
                resAgg &= gq.AggiornaTabelle(Query);
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }
        /// <summary>
        /// Writes '9' to VERSIONE only for campaigns 2012 and 2014, through the IN list. Rows of
        /// other campaigns keep their value.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_1_0_beta()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_1_0_beta())
            {
                GestioneQuery gq = new GestioneQuery();
                string Query = "update IMPOSTAZIONI_NUOVE set VALORE = '9' where NOME='VERSIONE' and annocampagna in ('2012', '2014')";
                resAgg &= gq.AggiornaTabelle(Query);
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }
        /// <summary>
        /// Adds the settings of campaign 2014 type 1 when none exist. A failed insert list gives
        /// AggNonRiuscito, and no undo is tried.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_4_6()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_4_6())
            {
                TipoErroreAggDBSoll tipoErrore = oldDB2NewDBSolleciti_IMPOSTAZIONI_TABv2_4_6();
                if (tipoErrore != TipoErroreAggDBSoll.Ok)
                {
                    resAgg = false;
                }
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }
        /// <summary>
        /// Marks the 2013 settings and the 2012 type 1 settings inactive while any 2013/1 row is
        /// still active. A failure gives AggNonRiuscito.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_0_3_beta()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_0_3_beta())
            {
                TipoErroreAggDBSoll tipoErrore = oldDB2NewDBSolleciti_IMPOSTAZIONI_TABv2_0_3_beta();
                if (tipoErrore != TipoErroreAggDBSoll.Ok)
                {
                    resAgg = false;
                }
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }

        /// <summary>
        /// Sets every VERSIONE row, across all campaigns, to '4' while the 2013/1 row holds any
        /// other value.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_4_0()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_4_0())
            {
                GestioneQuery gq = new GestioneQuery();
                string query = "update IMPOSTAZIONI_NUOVE set VALORE = '4' where NOME='VERSIONE'";
                resAgg &= gq.AggiornaTabelle(query);
                if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
            }
            return res;
        }

        /// <summary>
        /// Rebuilds PACCHETTI with FLAGPRESAVISIONE while keeping each package's ID. On failure it
        /// undoes through rollbackV2_4_2, and on success it drops PACCHETTI_OLD. The result ranking
        /// is the same as in the other rebuild steps.
        /// </summary>
        public ErroreAggDBSoll oldDB2NewDBSollecitiV2_4_2()
        {
            ErroreAggDBSoll res = ErroreAggDBSoll.Ok;
            bool resErr = true;
            bool resAgg = true;
            if (this.isDaFareAgg2SollDBV2_4_2())
            {
                TipoErroreAggDBSoll tipoErrore = oldDB2NewDBSolleciti_PACCHETTI_TAB_ConFlagPresaVisioneV2_4_2();
                if (tipoErrore != TipoErroreAggDBSoll.Ok)
                {
                    resErr &= rollbackV2_4_2(TipoAggDBSoll.Anagrafica, tipoErrore);
                    resAgg = false;
                }
                if (!resErr)
                {
                    res = ErroreAggDBSoll.ErroreRollback;
                }
                else if (!resAgg)
                {
                    res = ErroreAggDBSoll.AggNonRiuscito;
                }
                else if (!dropOldTableSollV2_4_2())
                {
                    res = ErroreAggDBSoll.NoDropOldTable;
                }
            }
            return res;
        }

        /// <summary>
        /// Copies TIPODICHIARAZIONE from the type 'T' rows of ANAGRAFICASOGGETTI to DICHIARAZIONI,
        /// matched by MATRICOLA within campaign type 1. One UPDATE is built per row, and all of
        /// them are sent in one list. A failed read returns false without any write.
        /// </summary>
        public bool impostaTipoDichiarazioneDaTitolare()
        {
            bool res = true;
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT MATRICOLA, TIPODICHIARAZIONE FROM ANAGRAFICASOGGETTI WHERE TIPOSOGGETTO = 'T' AND TIPOCAMPAGNA = '1' ";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds != null)
            {                
                List<string> listQuery = new List<string>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Values are trimmed and their single quotes doubled before they are pasted
                    // into SQL literals. A MATRICOLA of AB'12 becomes 'AB''12', which the literal
                    // reads back as AB'12.
                    string matricola = dr["MATRICOLA"].ToString().Trim().Replace("'", "''");
                    string tipoDichiarazione = dr["TIPODICHIARAZIONE"].ToString().Trim().Replace("'", "''");
                    // The UPDATE has no ANNOCAMPAGNA condition, so it changes the rows of every
                    // campaign year for that MATRICOLA. When two 'T' rows share a MATRICOLA, the
                    // statement that runs later sets the final value.
                    string QUpdate = "UPDATE DICHIARAZIONI SET TIPODICHIARAZIONE = '"+tipoDichiarazione+"' WHERE MATRICOLA = UPPER('" + matricola + "') AND TIPOCAMPAGNA = '1'";
                    listQuery.Add(QUpdate);
                }
                res &= gq.AggiornaTabelle(listQuery);
            }
            else
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Moves DICHIARAZIONI to the campaign-aware layout in three phases. It renames the table
        /// to DICHIARAZIONI_OLD, creates the 31-column table keyed by (MATRICOLA, ANNOCAMPAGNA,
        /// TIPOCAMPAGNA), then copies and checks the rows. It returns the first phase that fails
        /// and never undoes anything itself. That is left to rollback, and DICHIARAZIONI_OLD is
        /// kept in either case.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_DICHIARAZIONI_TAB()
        {
            TipoErroreAggDBSoll res = TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resRename = true;
            // sp_rename moves the table and its rows, so the name DICHIARAZIONI becomes free for
            // the CREATE. The old rows stay in DICHIARAZIONI_OLD until a caller drops that table.
            string QRename = "sp_rename 'DICHIARAZIONI', 'DICHIARAZIONI_OLD';";
            resRename &= gq.AggiornaTabelle(QRename);

            if (resRename)
            {
                bool resCreate = true;
                string QCreateTab = "CREATE TABLE [DICHIARAZIONI] " +
                                    "([MATRICOLA] nchar(28) NOT NULL, " +
                                    "[ANNOCAMPAGNA] nchar(4) NOT NULL, " +
                                    "[TIPOCAMPAGNA] nchar(1) NOT NULL, " +
                                    "[ENTE] nchar(1) NULL, " +
                                    "[RIGHI] nchar(2) NULL, " +
                                    "[CIV] nvarchar(1) NULL, " +
                                    "[DATACIV] nchar(10) NULL, " +
                                    "[CON] nchar(1) NULL, " +
                                    "[FIGLI] nchar(2) NULL, " +
                                    "[FAC] nchar(1) NULL, " +
                                    "[DATAPRESENTAZIONE] nchar(10) NULL, " +
                                    "[DATATRASMISSIONE] nchar(10) NULL, " +
                                    "[PACCHETTO] nvarchar(300) NULL, " +
                                    "[FLAGSTATOLAVORAZIONE] nchar(1) NULL, " +
                                    "[DATAACQUISIZIONE] datetime NULL, " +
                                    "[FLAGDELEGA] nchar(1) NULL, " +
                                    "[EMAIL] nvarchar(100) NULL, " +
                                    "[PEC] nvarchar(100) NULL, " +
                                    "[TELEFONO] nvarchar(20) NULL, " +
                                    "[CELLULARE] nvarchar(20) NULL, " +
                                    "[FLAGANNULLATA] nchar(1) NULL, " +
                                    "[SOGGETTODICHIARANTE] nvarchar(16) NULL, " +
                                    "[TIPODICHIARANTE] nchar(1) NULL, " +
                                    "[OBBLIGORED] nchar(1) NULL, " +
                                    "[DSTIPODICHIARANTE] nvarchar(100) NULL, " +
                                    "[TIPOANNULLAMENTO] nchar(1) NULL, " +
                                    "[COMPOSOLLECITO] nchar(1) NULL, " +
                                    "[COGNOMEDICHIARANTE] nvarchar(50) NULL, " +
                                    "[NOMEDICHIARANTE] nvarchar(50) NULL, " +
                                    "[TIPODICHIARAZIONE] nchar(1) NULL, " +
                                    "[TIT] nchar(1) NULL);";
                // Both the CREATE and the primary key must succeed; a failure in either one
                // reports Create, and the caller then drops a new table left without its key and
                // renames the _OLD table back.
                resCreate &= gq.AggiornaTabelle(QCreateTab);
                string QAddPK = "ALTER TABLE [DICHIARAZIONI] ADD CONSTRAINT [PK_DICHIARAZIONI] PRIMARY KEY ([MATRICOLA],[ANNOCAMPAGNA],[TIPOCAMPAGNA]);";
                resCreate &= gq.AggiornaTabelle(QAddPK);

                if (resCreate)
                {
                    bool resCopiaDatiVecchi = true;
                    // INSERT…SELECT without a column list fills columns by position, so this
                    // select list must match the CREATE order exactly. Old ANNO goes into
                    // ANNOCAMPAGNA and every row gets TIPOCAMPAGNA '1'. COMPOSOLLECITO through
                    // TIPODICHIARAZIONE get null, and TIT gets 'S'. Two old rows with the same
                    // MATRICOLA and ANNO would collide on the new key and fail the copy.
                    string QCopiatabella = "INSERT INTO DICHIARAZIONI " +
                                           "SELECT " +
                                                "[MATRICOLA], [ANNO], '1', [ENTE], [RIGHI], [CIV], [DATACIV], [CON], [FIGLI], [FAC], [DATAPRESENTAZIONE], [DATATRASMISSIONE], [PACCHETTO], [FLAGSTATOLAVORAZIONE], [DATAACQUISIZIONE], [FLAGDELEGA], [EMAIL], [PEC], [TELEFONO], [CELLULARE], [FLAGANNULLATA], [SOGGETTODICHIARANTE], [TIPODICHIARANTE], [OBBLIGORED], [DSTIPODICHIARANTE], [TIPOANNULLAMENTO], null, null ,null, null, 'S' " +
                                           "FROM DICHIARAZIONI_OLD";
                    resCopiaDatiVecchi &= gq.AggiornaTabelle(QCopiatabella);
                    // COUNT(MATRICOLA) counts rows whose MATRICOLA is not null. In the new table
                    // that column is NOT NULL, so every copied row is counted.
                    string QtestCopiaOld = "SELECT COUNT(MATRICOLA) FROM DICHIARAZIONI_OLD";
                    string QtestCopiaNuovo = "SELECT COUNT(MATRICOLA) FROM DICHIARAZIONI";
                    // The start values differ, so if the counts cannot both be read they never
                    // look equal. The catch also marks that case as a failed copy.
                    int counterOld = 0;
                    int counterNuovo = 1;
                    try
                    {
                        // The casts unbox the scalar as int, the type COUNT returns. Any other
                        // type, or a null, throws and lands in the catch as a failed copy.
                        counterOld = (int)gq.getScalarFromTable(QtestCopiaOld);
                        counterNuovo = (int)gq.getScalarFromTable(QtestCopiaNuovo);
                    }
                    catch
                    {
                        resCopiaDatiVecchi = false;
                    }
                    // The counts confirm the copy independently of the INSERT's own result. For
                    // example, 120 rows in DICHIARAZIONI_OLD against 119 in DICHIARAZIONI reports
                    // Insert even when the INSERT itself returned success.
                    if (resCopiaDatiVecchi && counterOld != counterNuovo)
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (!resCopiaDatiVecchi)
                    {
                        res = TipoErroreAggDBSoll.Insert;
                    }
                }
                else
                {
                    res = TipoErroreAggDBSoll.Create;
                }
            }
            else
            {
                res = TipoErroreAggDBSoll.Rename;
            }
            return res;
        }

        /// <summary>
        /// Follows the same three phases as oldDB2NewDBSolleciti_DICHIARAZIONI_TAB, for a 35-column
        /// layout that adds COGNOMEACQ, NOMEACQ, CFACQ and DATANASCITAACQ. The 31 existing columns
        /// keep their order.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_DICHIARAZIONIv2_3_0()
        {
            TipoErroreAggDBSoll res = TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resRename = true;
            string QRename = "sp_rename 'DICHIARAZIONI', 'DICHIARAZIONI_OLD';";
            resRename &= gq.AggiornaTabelle(QRename);

            if (resRename)
            {
                bool resCreate = true;
                string QCreateTab = "CREATE TABLE [DICHIARAZIONI] " +
                                    "([MATRICOLA] nchar(28) NOT NULL, " +
                                    "[ANNOCAMPAGNA] nchar(4) NOT NULL, " +
                                    "[TIPOCAMPAGNA] nchar(1) NOT NULL, " +
                                    "[ENTE] nchar(1) NULL, " +
                                    "[RIGHI] nchar(2) NULL, " +
                                    "[CIV] nvarchar(1) NULL, " +
                                    "[DATACIV] nchar(10) NULL, " +
                                    "[CON] nchar(1) NULL, " +
                                    "[FIGLI] nchar(2) NULL, " +
                                    "[FAC] nchar(1) NULL, " +
                                    "[DATAPRESENTAZIONE] nchar(10) NULL, " +
                                    "[DATATRASMISSIONE] nchar(10) NULL, " +
                                    "[PACCHETTO] nvarchar(300) NULL, " +
                                    "[FLAGSTATOLAVORAZIONE] nchar(1) NULL, " +
                                    "[DATAACQUISIZIONE] datetime NULL, " +
                                    "[FLAGDELEGA] nchar(1) NULL, " +
                                    "[EMAIL] nvarchar(100) NULL, " +
                                    "[PEC] nvarchar(100) NULL, " +
                                    "[TELEFONO] nvarchar(20) NULL, " +
                                    "[CELLULARE] nvarchar(20) NULL, " +
                                    "[FLAGANNULLATA] nchar(1) NULL, " +
                                    "[SOGGETTODICHIARANTE] nvarchar(16) NULL, " +
                                    "[TIPODICHIARANTE] nchar(1) NULL, " +
                                    "[OBBLIGORED] nchar(1) NULL, " +
                                    "[DSTIPODICHIARANTE] nvarchar(100) NULL, " +
                                    "[TIPOANNULLAMENTO] nchar(1) NULL, " +
                                    "[COMPOSOLLECITO] nchar(1) NULL, " +
                                    "[COGNOMEDICHIARANTE] nvarchar(50) NULL, " +
                                    "[NOMEDICHIARANTE] nvarchar(50) NULL, " +
                                    "[TIPODICHIARAZIONE] nchar(1) NULL, " +
                                    "[TIT] nchar(1) NULL, " +
                                    "[COGNOMEACQ] nvarchar(50) NULL, " +
                                    "[NOMEACQ] nvarchar(50) NULL, " +
                                    "[CFACQ] nvarchar(16) NULL, " +
                                    "[DATANASCITAACQ] nchar(10) NULL);";
                resCreate &= gq.AggiornaTabelle(QCreateTab);
                string QAddPK = "ALTER TABLE [DICHIARAZIONI] ADD CONSTRAINT [PK_DICHIARAZIONI] PRIMARY KEY ([MATRICOLA],[ANNOCAMPAGNA],[TIPOCAMPAGNA]);";
                resCreate &= gq.AggiornaTabelle(QAddPK);

                // A failed CREATE or key returns Create. The caller then drops whatever new table
                // exists and renames DICHIARAZIONI_OLD back.
                if (resCreate)
                {
                    bool resCopiaDatiVecchi = true;
                    // The select list copies the 31 columns by name in CREATE order and fills the
                    // four ACQ columns with null. A column added to the CREATE needs a value at
                    // the same position here.
                    string QCopiatabella = "INSERT INTO DICHIARAZIONI " +
                                           "SELECT " +
                                                "[MATRICOLA], [ANNOCAMPAGNA], [TIPOCAMPAGNA], [ENTE], [RIGHI], [CIV], [DATACIV], [CON], [FIGLI], [FAC], [DATAPRESENTAZIONE], [DATATRASMISSIONE], [PACCHETTO], [FLAGSTATOLAVORAZIONE], [DATAACQUISIZIONE], [FLAGDELEGA], [EMAIL], [PEC], [TELEFONO], [CELLULARE], [FLAGANNULLATA], [SOGGETTODICHIARANTE], [TIPODICHIARANTE], [OBBLIGORED], [DSTIPODICHIARANTE], [TIPOANNULLAMENTO], [COMPOSOLLECITO],[COGNOMEDICHIARANTE] ,[NOMEDICHIARANTE], [TIPODICHIARAZIONE], [TIT], null, null, null, null " +
                                           "FROM DICHIARAZIONI_OLD";
                    resCopiaDatiVecchi &= gq.AggiornaTabelle(QCopiatabella);
                    string QtestCopiaOld = "SELECT COUNT(MATRICOLA) FROM DICHIARAZIONI_OLD";
                    string QtestCopiaNuovo = "SELECT COUNT(MATRICOLA) FROM DICHIARAZIONI";
                    int counterOld = 0;
                    int counterNuovo = 1;
                    try
                    {
                        counterOld = (int)gq.getScalarFromTable(QtestCopiaOld);
                        counterNuovo = (int)gq.getScalarFromTable(QtestCopiaNuovo);
                    }
                    catch
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (resCopiaDatiVecchi && counterOld != counterNuovo)
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (!resCopiaDatiVecchi)
                    {
                        res = TipoErroreAggDBSoll.Insert;
                    }
                }
                else
                {
                    res = TipoErroreAggDBSoll.Create;
                }
            }
            else
            {
                res = TipoErroreAggDBSoll.Rename;
            }
            return res;
        }

        /// <summary>
        /// Follows the same three phases for a 40-column layout. The 35 columns of the V2_3_0
        /// layout are copied, and the five presentation columns start out null.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_DICHIARAZIONIv2_3_5()
        {
            TipoErroreAggDBSoll res = TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resRename = true;
            string QRename = "sp_rename 'DICHIARAZIONI', 'DICHIARAZIONI_OLD';";
            resRename &= gq.AggiornaTabelle(QRename);

            if (resRename)
            {
                bool resCreate = true;
                string QCreateTab = "CREATE TABLE [DICHIARAZIONI] " +
                                    "([MATRICOLA] nchar(28) NOT NULL, " +
                                    "[ANNOCAMPAGNA] nchar(4) NOT NULL, " +
                                    "[TIPOCAMPAGNA] nchar(1) NOT NULL, " +
                                    "[ENTE] nchar(1) NULL, " +
                                    "[RIGHI] nchar(2) NULL, " +
                                    "[CIV] nvarchar(1) NULL, " +
                                    "[DATACIV] nchar(10) NULL, " +
                                    "[CON] nchar(1) NULL, " +
                                    "[FIGLI] nchar(2) NULL, " +
                                    "[FAC] nchar(1) NULL, " +
                                    "[DATAPRESENTAZIONE] nchar(10) NULL, " +
                                    "[DATATRASMISSIONE] nchar(10) NULL, " +
                                    "[PACCHETTO] nvarchar(300) NULL, " +
                                    "[FLAGSTATOLAVORAZIONE] nchar(1) NULL, " +
                                    "[DATAACQUISIZIONE] datetime NULL, " +
                                    "[FLAGDELEGA] nchar(1) NULL, " +
                                    "[EMAIL] nvarchar(100) NULL, " +
                                    "[PEC] nvarchar(100) NULL, " +
                                    "[TELEFONO] nvarchar(20) NULL, " +
                                    "[CELLULARE] nvarchar(20) NULL, " +
                                    "[FLAGANNULLATA] nchar(1) NULL, " +
                                    "[SOGGETTODICHIARANTE] nvarchar(16) NULL, " +
                                    "[TIPODICHIARANTE] nchar(1) NULL, " +
                                    "[OBBLIGORED] nchar(1) NULL, " +
                                    "[DSTIPODICHIARANTE] nvarchar(100) NULL, " +
                                    "[TIPOANNULLAMENTO] nchar(1) NULL, " +
                                    "[COMPOSOLLECITO] nchar(1) NULL, " +
                                    "[COGNOMEDICHIARANTE] nvarchar(50) NULL, " +
                                    "[NOMEDICHIARANTE] nvarchar(50) NULL, " +
                                    "[TIPODICHIARAZIONE] nchar(1) NULL, " +
                                    "[TIT] nchar(1) NULL, " +
                                    "[COGNOMEACQ] nvarchar(50) NULL, " +
                                    "[NOMEACQ] nvarchar(50) NULL, " +
                                    "[CFACQ] nvarchar(16) NULL, " +
                                    "[DATANASCITAACQ] nchar(10) NULL, " +
                                    "[PRESENTATODA] nvarchar(16) NULL, " +
                                    "[TIPOSOGGPRESENTAZIONE] nchar(1) NULL, " +
                                    "[DSTIPOSOGGPRESENTAZIONE] nvarchar(32) NULL, " +
                                    "[NOMEPRESENTAZIONE] nvarchar(50) NULL, " +
                                    "[COGNOMEPRESENTAZIONE] nvarchar(50) NULL);";
                resCreate &= gq.AggiornaTabelle(QCreateTab);
                string QAddPK = "ALTER TABLE [DICHIARAZIONI] ADD CONSTRAINT [PK_DICHIARAZIONI] PRIMARY KEY ([MATRICOLA],[ANNOCAMPAGNA],[TIPOCAMPAGNA]);";
                resCreate &= gq.AggiornaTabelle(QAddPK);

                if (resCreate)
                {
                    bool resCopiaDatiVecchi = true;
                    // Keep this list in step with the CREATE above: one value per column, in the
                    // same order, which means 35 copied columns and five nulls.
                    string QCopiatabella = "INSERT INTO DICHIARAZIONI " +
                                           "SELECT " +
                                                "[MATRICOLA], [ANNOCAMPAGNA], [TIPOCAMPAGNA], [ENTE], [RIGHI], [CIV], [DATACIV], [CON], [FIGLI], [FAC], [DATAPRESENTAZIONE], [DATATRASMISSIONE], [PACCHETTO], [FLAGSTATOLAVORAZIONE], [DATAACQUISIZIONE], [FLAGDELEGA], [EMAIL], [PEC], [TELEFONO], [CELLULARE], [FLAGANNULLATA], [SOGGETTODICHIARANTE], [TIPODICHIARANTE], [OBBLIGORED], [DSTIPODICHIARANTE], [TIPOANNULLAMENTO], [COMPOSOLLECITO],[COGNOMEDICHIARANTE] ,[NOMEDICHIARANTE], [TIPODICHIARAZIONE], [TIT], [COGNOMEACQ], [NOMEACQ], [CFACQ], [DATANASCITAACQ], null, null, null, null, null " +
                                           "FROM DICHIARAZIONI_OLD";
                    resCopiaDatiVecchi &= gq.AggiornaTabelle(QCopiatabella);
                    string QtestCopiaOld = "SELECT COUNT(MATRICOLA) FROM DICHIARAZIONI_OLD";
                    string QtestCopiaNuovo = "SELECT COUNT(MATRICOLA) FROM DICHIARAZIONI";
                    int counterOld = 0;
                    int counterNuovo = 1;
                    try
                    {
                        counterOld = (int)gq.getScalarFromTable(QtestCopiaOld);
                        counterNuovo = (int)gq.getScalarFromTable(QtestCopiaNuovo);
                    }
                    catch
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (resCopiaDatiVecchi && counterOld != counterNuovo)
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (!resCopiaDatiVecchi)
                    {
                        res = TipoErroreAggDBSoll.Insert;
                    }
                }
                else
                {
                    res = TipoErroreAggDBSoll.Create;
                }
            }
            else
            {
                res = TipoErroreAggDBSoll.Rename;
            }
            return res;
        }

        /// <summary>
        /// Rebuilds ANAGRAFICASOGGETTI with ANNOCAMPAGNA and TIPOCAMPAGNA in the key (MATRICOLA,
        /// CODICEFISCALE, ANNOCAMPAGNA, TIPOCAMPAGNA). The phases and the count check follow
        /// oldDB2NewDBSolleciti_DICHIARAZIONI_TAB.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_ANAGRAFICA_TAB()
        {
            TipoErroreAggDBSoll res = TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resRename = true;
            string QRename = "sp_rename 'ANAGRAFICASOGGETTI', 'ANAGRAFICASOGGETTI_OLD';";
            resRename &= gq.AggiornaTabelle(QRename);

            if (resRename)
            {
                bool resCreate = true;
                string QCreateTab = "CREATE TABLE [ANAGRAFICASOGGETTI] (" +
                                    " [MATRICOLA] nvarchar(28) NOT NULL, " +
                                    "[CODICEFISCALE] nvarchar(16) NOT NULL, " +
                                    "[ANNOCAMPAGNA] nchar(4) NOT NULL, " +
                                    "[TIPOCAMPAGNA] nchar(1) NOT NULL, " +
                                    "[COGNOME] nvarchar(50) NOT NULL, " +
                                    "[NOME] nvarchar(50) NOT NULL, " +
                                    "[TIPOSOGGETTO] nvarchar(1) NOT NULL, " +
                                    "[TIPOVARCF] nchar(1) NULL, " +
                                    "[DATAEVENTO] nchar(10) NULL, " +
                                    "[DOCUMENTATO] nchar(1) NOT NULL, " +
                                    "[DICHIARATO] nchar(1) NOT NULL, " +
                                    "[DATANASCITA] ntext NULL, " +
                                    "[TIPODICHIARAZIONE] nchar(1) NOT NULL, " +
                                    "[STATOCIVILE] nchar(1) NULL, " +
                                    "[DATAVARSTATOCIVILE] nchar(10) NULL, " +
                                    "[CF_RIENTRATO] nvarchar(16) NOT NULL, " +
                                    "[OBBLIGORED] nchar(1) NULL, " +
                                    "[evento] nvarchar(20) NULL, " +
                                    "[VARIAZIONERED] nchar(1) NULL);";
                resCreate &= gq.AggiornaTabelle(QCreateTab);
                string QAddPK = "ALTER TABLE [ANAGRAFICASOGGETTI] ADD CONSTRAINT [PK_ANAGRAFICASOGGETTI] PRIMARY KEY ([MATRICOLA],[CODICEFISCALE],[ANNOCAMPAGNA],[TIPOCAMPAGNA]);";
                resCreate &= gq.AggiornaTabelle(QAddPK);

                if (resCreate)
                {
                    bool resCopiaDatiVecchi = true;
                    // Every old row is filed under campaign '2013', type '1'. The other 17 values
                    // are copied by position in CREATE order, so the old table must hold each
                    // named column.
                    string QCopiatabella = "INSERT INTO " +
                                            "ANAGRAFICASOGGETTI " +
                                            "SELECT" +
                                                " [MATRICOLA], [CODICEFISCALE], '2013', '1', [COGNOME], [NOME], [TIPOSOGGETTO], [TIPOVARCF], [DATAEVENTO], [DOCUMENTATO], [DICHIARATO], [DATANASCITA], [TIPODICHIARAZIONE], [STATOCIVILE], [DATAVARSTATOCIVILE], [CF_RIENTRATO], [OBBLIGORED], [evento], [VARIAZIONERED] " +
                                            "FROM ANAGRAFICASOGGETTI_OLD";
                    resCopiaDatiVecchi &= gq.AggiornaTabelle(QCopiatabella);
                    string QtestCopiaOld = "SELECT COUNT(MATRICOLA) FROM ANAGRAFICASOGGETTI_OLD";
                    string QtestCopiaNuovo = "SELECT COUNT(MATRICOLA) FROM ANAGRAFICASOGGETTI";
                    int counterOld = 0;
                    int counterNuovo = 1;
                    try
                    {
                        counterOld = (int)gq.getScalarFromTable(QtestCopiaOld);
                        counterNuovo = (int)gq.getScalarFromTable(QtestCopiaNuovo);
                    }
                    catch
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (resCopiaDatiVecchi && counterOld != counterNuovo)
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (!resCopiaDatiVecchi)
                    {
                        res = TipoErroreAggDBSoll.Insert;
                    }
                }
                else
                {
                    res = TipoErroreAggDBSoll.Create;
                }
            }
            else
            {
                res = TipoErroreAggDBSoll.Rename;
            }
            return res;
        }

        /// <summary>
        /// Rebuilds ANAGRAFICASOGGETTI with a trailing FLAGRINUNCIA column. Existing rows keep
        /// their campaign values and get FLAGRINUNCIA '0'. The caller handles failures through
        /// rollbackV2_1_5.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_ANAGRAFICA_TAB_ConFlagRinunciaV2_1_5()
        {
            TipoErroreAggDBSoll res = TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resRename = true;
            string QRename = "sp_rename 'ANAGRAFICASOGGETTI', 'ANAGRAFICASOGGETTI_OLD';";
            resRename &= gq.AggiornaTabelle(QRename);

            if (resRename)
            {
                bool resCreate = true;
                string QCreateTab = "CREATE TABLE [ANAGRAFICASOGGETTI] (" +
                                    " [MATRICOLA] nvarchar(28) NOT NULL, " +
                                    "[CODICEFISCALE] nvarchar(16) NOT NULL, " +
                                    "[ANNOCAMPAGNA] nchar(4) NOT NULL, " +
                                    "[TIPOCAMPAGNA] nchar(1) NOT NULL, " +
                                    "[COGNOME] nvarchar(50) NOT NULL, " +
                                    "[NOME] nvarchar(50) NOT NULL, " +
                                    "[TIPOSOGGETTO] nvarchar(1) NOT NULL, " +
                                    "[TIPOVARCF] nchar(1) NULL, " +
                                    "[DATAEVENTO] nchar(10) NULL, " +
                                    "[DOCUMENTATO] nchar(1) NOT NULL, " +
                                    "[DICHIARATO] nchar(1) NOT NULL, " +
                                    "[DATANASCITA] ntext NULL, " +
                                    "[TIPODICHIARAZIONE] nchar(1) NOT NULL, " +
                                    "[STATOCIVILE] nchar(1) NULL, " +
                                    "[DATAVARSTATOCIVILE] nchar(10) NULL, " +
                                    "[CF_RIENTRATO] nvarchar(16) NOT NULL, " +
                                    "[OBBLIGORED] nchar(1) NULL, " +
                                    "[evento] nvarchar(20) NULL, " +
                                    "[VARIAZIONERED] nchar(1) NULL, " +
                                    "[FLAGRINUNCIA] nchar(1) NULL);";
                resCreate &= gq.AggiornaTabelle(QCreateTab);
                string QAddPK = "ALTER TABLE [ANAGRAFICASOGGETTI] ADD CONSTRAINT [PK_ANAGRAFICASOGGETTI] PRIMARY KEY ([MATRICOLA],[CODICEFISCALE],[ANNOCAMPAGNA],[TIPOCAMPAGNA]);";
                resCreate &= gq.AggiornaTabelle(QAddPK);

                if (resCreate)
                {
                    bool resCopiaDatiVecchi = true;
                    // The positional select copies all 19 columns of the previous layout and adds
                    // '0' last, matching FLAGRINUNCIA's place at the end of the CREATE.
                    string QCopiatabella = "INSERT INTO " +
                                            "ANAGRAFICASOGGETTI " +
                                            "SELECT" +
                                                " [MATRICOLA], [CODICEFISCALE], [ANNOCAMPAGNA], [TIPOCAMPAGNA], [COGNOME], [NOME], [TIPOSOGGETTO], [TIPOVARCF], [DATAEVENTO], [DOCUMENTATO], [DICHIARATO], [DATANASCITA], [TIPODICHIARAZIONE], [STATOCIVILE], [DATAVARSTATOCIVILE], [CF_RIENTRATO], [OBBLIGORED], [evento], [VARIAZIONERED], '0' " +
                                            "FROM ANAGRAFICASOGGETTI_OLD";
                    resCopiaDatiVecchi &= gq.AggiornaTabelle(QCopiatabella);
                    string QtestCopiaOld = "SELECT COUNT(MATRICOLA) FROM ANAGRAFICASOGGETTI_OLD";
                    string QtestCopiaNuovo = "SELECT COUNT(MATRICOLA) FROM ANAGRAFICASOGGETTI";
                    int counterOld = 0;
                    int counterNuovo = 1;
                    try
                    {
                        counterOld = (int)gq.getScalarFromTable(QtestCopiaOld);
                        counterNuovo = (int)gq.getScalarFromTable(QtestCopiaNuovo);
                    }
                    catch
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (resCopiaDatiVecchi && counterOld != counterNuovo)
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (!resCopiaDatiVecchi)
                    {
                        res = TipoErroreAggDBSoll.Insert;
                    }
                }
                else
                {
                    res = TipoErroreAggDBSoll.Create;
                }
            }
            else
            {
                res = TipoErroreAggDBSoll.Rename;
            }
            return res;
        }

        /// <summary>
        /// Rebuilds PACCHETTI with FLAGPRESAVISIONE while keeping each package's ID. It reads the
        /// highest ID first and creates the new table with an identity that starts one above it. It
        /// then copies the rows with their own IDs under IDENTITY_INSERT, and every copied package
        /// gets FLAGPRESAVISIONE '1'.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_PACCHETTI_TAB_ConFlagPresaVisioneV2_4_2()
        {
            TipoErroreAggDBSoll res = TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();
            int maxID = 1;
            string query = "select  Max(ID) from PACCHETTI";            
            // The highest ID is read before the rename, while the table still has its own name.
            object obj = gq.getScalarFromTable(query);
            if (obj == null)
            {
                maxID = 1;
            }
            else
            {
                // A value that does not unbox to int lands in the catch and also gives 1.
                try
                {
                    maxID = (int)obj;
                }
                catch
                {
                    maxID = 1;
                }
            }
            bool resRename = true;
            string QRename = "sp_rename 'PACCHETTI', 'PACCHETTI_OLD';";
            resRename &= gq.AggiornaTabelle(QRename);

            if (resRename)
            {
                bool resCreate = true;
                // Seeding the identity at maxID + 1 makes new packages continue after the copied
                // ones. With a highest ID of 41, the next generated ID is 42. With the fallback of
                // 1, the seed is 2.
                string QCreateTab = "CREATE TABLE [PACCHETTI] " +
                                    "(  [ID] int NOT NULL  " +
                                    "IDENTITY ("+(maxID+1)+",1), " +
                                    "[NOMEFILEXML] nvarchar(100) NOT NULL, " +
                                    "[NOMEFILECOMPRESSO] nvarchar(100) NULL, " +
                                    "[FASE] nchar(1) NOT NULL, " +
                                    "[DATACREAZIONE] datetime NULL, " +
                                    "[TOTALEDICHIARAZIONI] int NULL, " +
                                    "[SBLOCCATO] nchar(1) NULL, " +
                                    "[DATASBLOCCO] datetime NULL, " +
                                    "[VERSIONE] nchar(100) NULL, " +
                                    "[NOTE] nvarchar(2000) NULL, " +
                                    "[ANNOREDDITO] nchar(4) NULL, " +
                                    "[TIPOCAMPAGNA] nchar(1) NULL, " +
                                    "[FLAGPRESAVISIONE] nchar(1) NULL);";
                resCreate &= gq.AggiornaTabelle(QCreateTab);
                string QAddPK = "ALTER TABLE [PACCHETTI] ADD CONSTRAINT [PK_PACCHETTI] PRIMARY KEY ([ID]);";
                resCreate &= gq.AggiornaTabelle(QAddPK);

                if (resCreate)
                {
                    bool resCopiaDatiVecchi = true;
                    // IDENTITY_INSERT must be ON for the INSERT to supply values to the identity
                    // column, and it is turned OFF afterwards. The three statements go into one
                    // list in that order.
                    string QSetIdenON = "SET IDENTITY_INSERT PACCHETTI ON";
                    string QSetIdenOFF = "SET IDENTITY_INSERT PACCHETTI OFF";
                    // This INSERT names its target columns, which an identity insert requires, so
                    // the order only has to match between the two lists in this statement.
                    string QCopiatabella = "INSERT INTO " +
                                           "PACCHETTI ([ID], [NOMEFILEXML], [NOMEFILECOMPRESSO], [FASE], [DATACREAZIONE], [TOTALEDICHIARAZIONI], [SBLOCCATO], [DATASBLOCCO], [VERSIONE], [NOTE], [ANNOREDDITO], [TIPOCAMPAGNA], [FLAGPRESAVISIONE]) " +
                                           "SELECT " +
                                                "[ID], [NOMEFILEXML], [NOMEFILECOMPRESSO], [FASE], [DATACREAZIONE], [TOTALEDICHIARAZIONI], [SBLOCCATO], [DATASBLOCCO], [VERSIONE], [NOTE], [ANNOREDDITO], [TIPOCAMPAGNA], '1' " +
                                           "FROM PACCHETTI_OLD";
                    List<string> QList = new List<string>();
                    QList.Add(QSetIdenON);
                    QList.Add(QCopiatabella);
                    QList.Add(QSetIdenOFF);
                    resCopiaDatiVecchi &= gq.AggiornaTabelle(QList);
                    string QtestCopiaOld = "SELECT COUNT(ID) FROM PACCHETTI_OLD";
                    string QtestCopiaNuovo = "SELECT COUNT(ID) FROM PACCHETTI";
                    int counterOld = 0;
                    int counterNuovo = 1;
                    try
                    {
                        counterOld = (int)gq.getScalarFromTable(QtestCopiaOld);
                        // The count uses COUNT(ID). ID is NOT NULL in the new table, so every
                        // copied package is counted.
                        counterNuovo = (int)gq.getScalarFromTable(QtestCopiaNuovo);
                    }
                    catch
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (resCopiaDatiVecchi && counterOld != counterNuovo)
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (!resCopiaDatiVecchi)
                    {
                        res = TipoErroreAggDBSoll.Insert;
                    }
                }
                else
                {
                    res = TipoErroreAggDBSoll.Create;
                }
            }
            else
            {
                res = TipoErroreAggDBSoll.Rename;
            }
            return res;
        }

        /// <summary>
        /// Rebuilds IMPORTIPERIODI with ANNOCAMPAGNA and TIPOCAMPAGNA in an eight-column key. Old
        /// ANNO becomes ANNOCAMPAGNA, and every row gets TIPOCAMPAGNA '1'. The phases and the count
        /// check follow the DICHIARAZIONI rebuild.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_IMPORTI_TAB()
        {
            TipoErroreAggDBSoll res = TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resRename = true;
            string QRename = "sp_rename 'IMPORTIPERIODI', 'IMPORTIPERIODI_OLD';";
            resRename &= gq.AggiornaTabelle(QRename);

            if (resRename)
            {
                bool resCreate = true;
                string QCreateTab = "CREATE TABLE [IMPORTIPERIODI] " +
                                    "(  [MATRICOLA] nvarchar(28) NOT NULL, " +
                                    "[FISCALE] nchar(16) NOT NULL, " +
                                    "[TIPORIGO] nchar(3) NOT NULL, " +
                                    "[ANNOCAMPAGNA] nchar(4) NOT NULL, " +
                                    "[TIPOCAMPAGNA] nchar(1) NOT NULL, " +
                                    "[ANNOREDDITO] nchar(4) NOT NULL, " +
                                    "[MESEINIZIO] smallint NOT NULL, " +
                                    "[MESEFINE] smallint NOT NULL, " +
                                    "[IMPORTO] bigint NOT NULL, " +
                                    "[NOREDDITO] nchar(1) NULL, " +
                                    "[FACOLTATIVO] nchar(1) NULL);";
                resCreate &= gq.AggiornaTabelle(QCreateTab);
                string QAddPK = "ALTER TABLE [IMPORTIPERIODI] ADD CONSTRAINT [PK_IMPORTIPERIODI] PRIMARY KEY ([MATRICOLA],[FISCALE],[TIPORIGO],[ANNOCAMPAGNA],[TIPOCAMPAGNA],[ANNOREDDITO],[MESEINIZIO],[MESEFINE]);";
                resCreate &= gq.AggiornaTabelle(QAddPK);

                if (resCreate)
                {
                    bool resCopiaDatiVecchi = true;
                    // Values are placed by position: MATRICOLA, FISCALE and TIPORIGO come first,
                    // then ANNO and '1' for the two campaign columns, then the remaining six in
                    // CREATE order.
                    string QCopiatabella = "INSERT INTO IMPORTIPERIODI " +
                                           "SELECT " +
                                                "[MATRICOLA], [FISCALE], [TIPORIGO], [ANNO], '1', [ANNOREDDITO], [MESEINIZIO], [MESEFINE], [IMPORTO], [NOREDDITO], [FACOLTATIVO] " +
                                           "FROM IMPORTIPERIODI_OLD";
                    resCopiaDatiVecchi &= gq.AggiornaTabelle(QCopiatabella);
                    string QtestCopiaOld = "SELECT COUNT(MATRICOLA) FROM IMPORTIPERIODI_OLD";
                    string QtestCopiaNuovo = "SELECT COUNT(MATRICOLA) FROM IMPORTIPERIODI";
                    int counterOld = 0;
                    int counterNuovo = 1;
                    try
                    {
                        counterOld = (int)gq.getScalarFromTable(QtestCopiaOld);
                        counterNuovo = (int)gq.getScalarFromTable(QtestCopiaNuovo);
                    }
                    catch
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (resCopiaDatiVecchi && counterOld != counterNuovo)
                    {
                        resCopiaDatiVecchi = false;
                    }
                    if (!resCopiaDatiVecchi)
                    {
                        res = TipoErroreAggDBSoll.Insert;
                    }
                }
                else
                {
                    res = TipoErroreAggDBSoll.Create;
                }
            }
            else
            {
                res = TipoErroreAggDBSoll.Rename;
            }
            return res;
        }

        /// <summary>
        /// Creates the settings table keyed by (ANNOCAMPAGNA, TIPOCAMPAGNA, NOME) and fills it with
        /// 28 rows: seven settings for each of the campaigns 2013 and 2012, for both types 1 and 2.
        /// Nothing is renamed, so this builder never returns Rename and leaves no _OLD copy.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_IMPOSTAZIONI_TAB()
        {
            TipoErroreAggDBSoll res = ControlloDATABASE.TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resCreate = true;
            string QCreateTab = "CREATE TABLE [IMPOSTAZIONI_NUOVE] " +
                                "(  [ANNOCAMPAGNA] nchar(4) NOT NULL, " +
                                "[TIPOCAMPAGNA] nchar(1) NOT NULL, " +
                                "[NOME] nvarchar(20) NOT NULL, " +
                                "[VALORE] nvarchar(100) NOT NULL, " +
                                "[ATTIVO] nchar(1) NOT NULL);";
            resCreate &= gq.AggiornaTabelle(QCreateTab);
            string QAddPK = "ALTER TABLE [IMPOSTAZIONI_NUOVE] ADD CONSTRAINT [PK_IMPOSTAZIONI_NUOVE] PRIMARY KEY ([ANNOCAMPAGNA],[TIPOCAMPAGNA],[NOME]);";
            resCreate &= gq.AggiornaTabelle(QAddPK);

            // A failed CREATE or key returns Create before any insert is tried.
            if (resCreate)
            {
                bool resCopia = true;
                List<string> queryList = new List<string>();
                // Within each pair of rows, both campaign types get the same value. ANNORICHIESTA
                // is one year below the campaign year, and ANNOPREVENTIVO equals it.
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','1','ANNORICHIESTA','2012','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','2','ANNORICHIESTA','2012','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','1','ANNOPREVENTIVO','2013','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','2','ANNOPREVENTIVO','2013','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','1','ESTENSIONEPACCHETTO','XML','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','2','ESTENSIONEPACCHETTO','XML','S')");

                // VERSIONE starts at '3' for campaign 2013, the value isDaFareAgg2SollDBV2_2_0
                // looks for.
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','1','VERSIONE','3','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','2','VERSIONE','3','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','1','DATAVERSIONE','13/11/2013','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','2','DATAVERSIONE','13/11/2013','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','1','DATAVALIDITARED','31/12/2012','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','2','DATAVALIDITARED','31/12/2012','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','1','DATAINIZIOVALDECESSO','01/01/2008','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2013','2','DATAINIZIOVALDECESSO','01/01/2008','S')");
                
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','1','ANNORICHIESTA','2011','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','2','ANNORICHIESTA','2011','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','1','ANNOPREVENTIVO','2012','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','2','ANNOPREVENTIVO','2012','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','1','ESTENSIONEPACCHETTO','XML','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','2','ESTENSIONEPACCHETTO','XML','S')");

                // Campaign 2012 starts at VERSIONE '9', so no value step whose test reads the 2013
                // row depends on it.
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','1','VERSIONE','9','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','2','VERSIONE','9','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','1','DATAVERSIONE','13/11/2013','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','2','DATAVERSIONE','13/11/2013','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','1','DATAVALIDITARED','31/12/2011','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','2','DATAVALIDITARED','31/12/2011','S')");

                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','1','DATAINIZIOVALDECESSO','01/01/2008','S')");
                queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2012','2','DATAINIZIOVALDECESSO','01/01/2008','S')");
                // The 28 inserts go out as one list. A failure reports Insert, and the caller's
                // rollback then drops the whole table.
                resCopia &= gq.AggiornaTabelle(queryList);
                if (!resCopia)
                {
                    res = TipoErroreAggDBSoll.Insert;
                }
            }
            else
            {
                res = TipoErroreAggDBSoll.Create;
            }
            return res;
        }

        /// <summary>
        /// Inserts the seven settings of campaign 2014 type 1, with VERSIONE '9'. A failed list
        /// returns Insert. The caller runs it only when no 2014/1 row exists, so the key meets no
        /// duplicate.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_IMPOSTAZIONI_TABv2_4_6()
        {
            TipoErroreAggDBSoll res = ControlloDATABASE.TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resCopia = true;
            List<string> queryList = new List<string>();
            // The columns are named here, so these inserts do not depend on the table's column
            // order.
            queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2014','1','ANNORICHIESTA','2013','S')");
            queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2014','1','ANNOPREVENTIVO','2014','S')");
            queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2014','1','ESTENSIONEPACCHETTO','XML','S')");
            queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2014','1','VERSIONE','9','S')");
            queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2014','1','DATAVERSIONE','09/01/2014','S')");
            queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2014','1','DATAVALIDITARED','31/12/2013','S')");
            queryList.Add("INSERT INTO IMPOSTAZIONI_NUOVE (ANNOCAMPAGNA,TIPOCAMPAGNA,NOME,VALORE,ATTIVO) VALUES ('2014','1','DATAINIZIOVALDECESSO','01/01/2008','S')");
            resCopia &= gq.AggiornaTabelle(queryList);
            if (!resCopia)
            {
                res = TipoErroreAggDBSoll.Insert;
            }
            return res;
        }

        /// <summary>
        /// Marks as inactive every 2013 setting of both types and the 2012 type 1 settings. The
        /// 2012 type 2 settings stay active. A failure is reported as Insert, although the
        /// statements are updates.
        /// </summary>
        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_IMPOSTAZIONI_TABv2_0_3_beta()
        {
            TipoErroreAggDBSoll res = TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resCopia = true;
            List<string> queryList = new List<string>();
            queryList.Add("UPDATE IMPOSTAZIONI_NUOVE SET ATTIVO = 'N' WHERE ANNOCAMPAGNA='2013'");
            queryList.Add("UPDATE IMPOSTAZIONI_NUOVE SET ATTIVO = 'N' WHERE ANNOCAMPAGNA='2012' AND TIPOCAMPAGNA='1'");
            resCopia &= gq.AggiornaTabelle(queryList);
            if (!resCopia)
            {
                res = TipoErroreAggDBSoll.Insert;
            }
            return res;
        }

        public TipoErroreAggDBSoll oldDB2NewDBSolleciti_DICHIARAZIONIANNULLATE_TAB()
        {
            TipoErroreAggDBSoll res = ControlloDATABASE.TipoErroreAggDBSoll.Ok;
            GestioneQuery gq = new GestioneQuery();

            bool resCreate = true;
            // ID is an identity starting at 1 and is part of the four-column key. The same
            // MATRICOLA and campaign can therefore appear many times, each with its own ID and
            // DATAANNULLAMENTO.
            string QCreateTab = "CREATE TABLE [DICHIARAZIONIANNULLATE] " +
                                "(  [MATRICOLA] nchar(28) NOT NULL, " +
                                "[ANNOCAMPAGNA] nchar(4) NOT NULL, " +
                                "[TIPOCAMPAGNA] nchar(1) NOT NULL, " +
                                "[ID] int NOT NULL  " +
                                "IDENTITY (1,1), " +
                                "[DATAANNULLAMENTO] datetime NOT NULL);";
            resCreate &= gq.AggiornaTabelle(QCreateTab);
            string QAddPK = "ALTER TABLE [DICHIARAZIONIANNULLATE] ADD CONSTRAINT [PK_DICHIARAZIONIANNULLATE] PRIMARY KEY ([MATRICOLA],[ANNOCAMPAGNA],[TIPOCAMPAGNA],[ID]);";
            resCreate &= gq.AggiornaTabelle(QAddPK);
            // This builder returns only Ok or Create, because there is no rename or copy phase.
            if (!resCreate)
            {
                res = TipoErroreAggDBSoll.Create;
            }
            return res;
        }
        /// <summary>
        /// When the first row of ANAGRAFICAFORNITORE carries one fixed supplier code, deletes that
        /// supplier and then clears four tables. It removes packages with income year 2011, type 1,
        /// and the rows of campaign 2012, type 1. It returns true when the table is empty, when the
        /// query fails, or when the first row has another code. Only the first row is looked at.
        /// </summary>
        public static bool CorreggiDatiTest()
        {
            GestioneQuery gq = new GestioneQuery();
            string Query = "SELECT * FROM ANAGRAFICAFORNITORE";
            DataSet ds = gq.EseguiRicerca(Query);
            if (ds!= null && ds.Tables[0] != null)
            {
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return true;
                }
                else if (ds.Tables[0].Rows[0]["CODICEFORNITORE"].ToString() == "XXXYYY00A01Z000Z")
                {
                    // If this delete fails, the method returns false and the four deletes below
                    // are not tried.
                    GestioneQuery gq2 = new GestioneQuery();
                    string QueryDel = "DELETE FROM ANAGRAFICAFORNITORE WHERE CODICEFORNITORE ='XXXYYY00A01Z000Z'";
                    if (!gq2.AggiornaTabelle(QueryDel))
                    {
                        return false;
                    }
                    string[] Queries = new string[4];
                    Queries[0] = "DELETE FROM pacchetti WHERE annoreddito = '2011' and tipocampagna = '1'";
                    Queries[1] = "DELETE FROM dichiarazioni WHERE annocampagna = '2012' and tipocampagna = '1'";
                    Queries[2] = "delete from anagraficasoggetti where annocampagna = '2012' and tipocampagna = '1'";
                    Queries[3] = "delete from IMPORTIPERIODI where annocampagna = '2012' and tipocampagna = '1'";
                    bool resDel = true;
                    // Each delete uses its own GestioneQuery and runs even after an earlier one
                    // failed. The result is false if any of them failed.
                    foreach (string Qdel in Queries)
                    {
                        GestioneQuery gqAux = new GestioneQuery();
                        if (!gqAux.AggiornaTabelle(Qdel))
                        {
                            resDel = false;
                        }
                    }
                    return resDel;
                }
            }
            return true;
        }

        /// <summary>
        /// The outcome of a public upgrade step as its caller sees it. ErroreRollback means an undo
        /// failed, so tables may be left under their _OLD names. NoDropOldTable means the upgrade
        /// went through but an _OLD copy remains. NoAggTipoDic means only the final
        /// TIPODICHIARAZIONE fill failed.
        /// </summary>
        public enum ErroreAggDBSoll
        {
            Ok,
            AggNonRiuscito,
            ErroreRollback,
            NoDropOldTable,
            NoAggTipoDic,
            NoCopiaBackup
        }
        /// <summary>
        /// Names the steps of the first upgrade in the order they run. rollback undoes the named
        /// step and each step before it.
        /// </summary>
        public enum TipoAggDBSoll
        {
            Dichiarazioni,
            Anagrafica,
            Importi,
            Impostazioni
        }
        /// <summary>
        /// The phase of a table rebuild that failed. Rename means nothing changed. Create means the
        /// table was renamed but the new table or its key failed. Insert means the new table exists
        /// but the copy or the count check failed.
        /// </summary>
        public enum TipoErroreAggDBSoll
        {
            Ok,
            Rename,
            Create,
            Insert
        }
    }
}
