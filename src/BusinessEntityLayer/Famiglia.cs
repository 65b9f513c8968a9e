/*
 * Loads and manages the members of one household, all held in COMPONENTIFAMIGLIA, which every
 * method reads or rebuilds. cercaNucleo fills the list from the subjects table for one holder and
 * campaign, attaches each member's income types and amounts, then calls OrdinaComponenti to put
 * the holder first, then the spouse, then the children. The lookup, removal and counting methods
 * scan the same list by the TIPOSOGGETTO codes "T", "C" and "F". aggiungiComponente caps additions
 * at 16 members, while Errore flags a loaded household above that.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data;
using System.Windows.Forms;

using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    public class Famiglia
    {
        /// <summary>
        /// Left empty unless cercaNucleo loads more than 16 members, when it becomes "TROPPI
        /// COMPONENTI"; that load still returns true.
        /// </summary>
        public string Errore = "";

        #region Proprietà
        /// <summary>
        /// Public and shared by every method; after OrdinaComponenti it holds only members typed T,
        /// C or F.
        /// </summary>
        public List<Soggetto> COMPONENTIFAMIGLIA = new List<Soggetto>();
        #endregion

        #region Metodi
        /// <summary>
        /// Returns false when the query yields no dataset or no rows, or when any step throws,
        /// after showing message F004; otherwise it returns true, even above 16 members. The list
        /// is cleared first, so a failure leaves it empty or partly filled and unordered.
        /// </summary>
        public bool cercaNucleo(String MatricolaTitolare, String rigo, String TipoCampagna, String AnnoCampagna)
        {
            Soggetto soggetto;
            COMPONENTIFAMIGLIA.Clear();

            GestioneQuery queryMetodi = new GestioneQuery();

            // Each value has its single quotes doubled so it stays inside one SQL string literal,
            // e.g. A'B becomes A''B, and null becomes an empty string; rows come back ordered by
            // TIPOSOGGETTO.
            String sqlCommand = "SELECT * FROM " + NomiTabelle.Soggetti +
                                " WHERE MATRICOLA = UPPER('" + (MatricolaTitolare ?? "").Replace("'", "''") + "') " +
                                " AND TIPOCAMPAGNA ='" + (TipoCampagna ?? "").Replace("'", "''") + "'" +
                                " AND ANNOCAMPAGNA = '" + (AnnoCampagna ?? "").Replace("'", "''") + "' " +
                                " ORDER BY TIPOSOGGETTO ASC";
            try
            {
                DataSet ds = queryMetodi.EseguiRicerca(sqlCommand);
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        //Carico il titolale e il coniuge
                        DataSet elencoReddito = Soggetto.recuperaElencoRedditi(rigo);
                        //carica i soggetti della famiglia
                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            soggetto = new Soggetto();
                            soggetto.Valorizza(item);
                            // A member is excluded if it already has FLAGRINUNCIA "1", or if it is
                            // the spouse (C) with TIPODICHIARAZIONE "3"; in both cases the flag is
                            // forced to "1" so later code sees one value.
                            if(soggetto.FLAGRINUNCIA == "1" || (soggetto.TIPOSOGGETTO == "C" && soggetto.TIPODICHIARAZIONE == "3"))
                            {
                                soggetto.ESCLUSODICHIARAZIONE = true;
                                soggetto.FLAGRINUNCIA = "1"; //uniforma il flag gestito da M con quello da A
                            }
                            //Dico a tuti il soggetto è in modifica
                            soggetto.FASESOGGETTO = "M";
                            // The character at index 25 of MATRICOLA selects the income list; a
                            // shorter matricola throws here and the whole load ends in the catch.
                            soggetto.ValorizzaElencoRedditi(elencoReddito, soggetto.MATRICOLA.Substring(25, 1));
                            // All amounts for the member are read once and passed to both calls
                            // below, which filter them per income type.
                            DataSet imports = soggetto.CaricaTuttiImportiReddito(soggetto.MATRICOLA, soggetto.ANNOCAMPAGNA, soggetto.TIPOCAMPAGNA, soggetto.CODICEFISCALE);
                            foreach (TIPOREDDITO tReddito in soggetto.ElencoRedditi)
                            {
                                // Each income type is loaded twice, once for the ANNORICHIESTA
                                // year with false and once for the ANNOPREVENTIVO year with true,
                                // both from the member's own campaign parameters.
                                tReddito.CaricaImportiReddito_LINQ(soggetto.MATRICOLA, soggetto.ANNOCAMPAGNA, soggetto.TIPOCAMPAGNA, soggetto.CODICEFISCALE, Program.DATISISTEMA.GetParametro(soggetto.TIPOCAMPAGNA, soggetto.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, false, imports);
                                tReddito.CaricaImportiReddito_LINQ(soggetto.MATRICOLA, soggetto.ANNOCAMPAGNA, soggetto.TIPOCAMPAGNA, soggetto.CODICEFISCALE, Program.DATISISTEMA.GetParametro(soggetto.TIPOCAMPAGNA, soggetto.ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore, true, imports);
                            }

                            COMPONENTIFAMIGLIA.Add(soggetto);
                        }
                        // Runs after all rows are added and also drops any member whose type is
                        // not T, C or F.
                        OrdinaComponenti();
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
            }
            catch
            {
                MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F004"].ToString(),
                                "Attenzione",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                return false;
            }
            if (COMPONENTIFAMIGLIA.Count > 16)
            {
                Errore = "TROPPI COMPONENTI";
            }
            return true;
        }

        /// <summary>
        /// Returns null for an index at or past the end; a negative index reaches the list indexer
        /// and throws ArgumentOutOfRangeException.
        /// </summary>
        public Soggetto CercaByIndex(int index)
        {
            if (index < COMPONENTIFAMIGLIA.Count)
            {
                return COMPONENTIFAMIGLIA[index] as Soggetto;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps only the first holder, the first spouse and every child, in that order, dropping
        /// all others; e.g. [F1, C, T, F2, X] becomes [T, C, F1, F2].
        /// </summary>
        public void OrdinaComponenti()
        {
            Soggetto tit = getTitolare();
            Soggetto con = getConiuge();
            List<Soggetto> tmp = new List<Soggetto>();
            if (tit != null) { tmp.Add(tit); }
            if (con != null) { tmp.Add(con); }
            foreach (Soggetto componente in COMPONENTIFAMIGLIA)
            {
                if (componente.TIPOSOGGETTO == "F")
                    tmp.Add(componente);
            }
            // Refills the same list object rather than replacing it, so anyone holding
            // COMPONENTIFAMIGLIA sees the new order.
            COMPONENTIFAMIGLIA.Clear();
            foreach (Soggetto componente in tmp)
            {
                COMPONENTIFAMIGLIA.Add(componente);
            }
        }

        public bool isTitolarePresente()
        {
            bool ret = false;
            foreach(Soggetto componente in COMPONENTIFAMIGLIA)
            {
                if(componente.TIPOSOGGETTO == "T")
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        public bool isConiugePresente()
        {
            bool ret = false;
            foreach(Soggetto componente in COMPONENTIFAMIGLIA)
            {
                if(componente.TIPOSOGGETTO == "C")
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        public Soggetto getTitolare()
        {
            Soggetto titolare = null;
            foreach (Soggetto componente in COMPONENTIFAMIGLIA)
            {
                if (componente.TIPOSOGGETTO == "T")
                {
                    titolare = componente;
                    break;
                }
            }
            return titolare;
        }

        public Soggetto getConiuge()
        {
            Soggetto coniuge = null;
            foreach (Soggetto componente in COMPONENTIFAMIGLIA)
            {
                if (componente.TIPOSOGGETTO == "C")
                {
                    coniuge = componente;
                    break;
                }
            }
            return coniuge;
        }

        /// <summary>
        /// An index outside 0..Count-1 matches no position, so the list is rebuilt unchanged.
        /// </summary>
        public void eliminaComponenteByIndex(int index)
        {
            List<Soggetto> tmp = new List<Soggetto>();
            for (int i = 0; i < COMPONENTIFAMIGLIA.Count; i++)
            {
                if (i != index) { tmp.Add(COMPONENTIFAMIGLIA[i]); }
            }
            COMPONENTIFAMIGLIA.Clear();
            foreach (Soggetto s in tmp)
            {
                COMPONENTIFAMIGLIA.Add(s);
            }
        }

        public void eliminaComponenteByTipo(string tipoSog)
        {
            List<Soggetto> tmp = new List<Soggetto>();
            foreach (Soggetto sog in COMPONENTIFAMIGLIA)
            {
                if (sog.TIPOSOGGETTO != tipoSog) { tmp.Add(sog); }
            }
            COMPONENTIFAMIGLIA.Clear();
            foreach (Soggetto s in tmp)
            {
                COMPONENTIFAMIGLIA.Add(s);
            }
        }

        /// <summary>
        /// Adds only while fewer than 16 members are present, so this path never goes past 16;
        /// otherwise it returns false and leaves the list as it is. With ordina true, a new member
        /// whose type is not T, C or F is dropped again.
        /// </summary>
        public Boolean aggiungiComponente(Soggetto componente, Boolean ordina)
        {
            Boolean ok = true;
            if (COMPONENTIFAMIGLIA.Count < 16)
            {
                COMPONENTIFAMIGLIA.Add(componente);
                if (ordina)
                    OrdinaComponenti();
            }
            else
            {
                ok = false;
            }

            return ok;
        }

        public int totaleComponentiNucleo()
        {
            return COMPONENTIFAMIGLIA.Count;
        }

        public int totaleFigliNucleo()
        {
            int totalFigli = 0;
            foreach (Soggetto componente in COMPONENTIFAMIGLIA)
            {
                if (componente.TIPOSOGGETTO == "F")
                    totalFigli++;
            }

            return totalFigli;
        }
        #endregion
    }
}
