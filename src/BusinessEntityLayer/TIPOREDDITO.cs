/*
 * Loads the amounts for one income row, either by querying the database through GestioneQuery or
 * by filtering a DataSet already in memory. The amounts go into two six-slot arrays, one for
 * actual amounts and one for preventive ones. Valorizza must run first, because the IDRIGO it sets
 * is part of every loader's filter. Each loader fills its array from slot 0 in row order. The
 * totalling and counting methods stop at the first empty slot, so they rely on the arrays being
 * filled contiguously from the start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    [Serializable]
    public class TIPOREDDITO
    {
        public string IDRIGO;
        public string DESCRIZIONE;
        public string ANNUALE;
        public string OBBLIGATORIO;
        public string NOREDDITO;
        public int Importo;
        /// <summary>
        /// Six fixed slots, filled from index 0 in the order rows arrive; a seventh matching row
        /// raises IndexOutOfRangeException.
        /// </summary>
        public IMPORTIPERIODO[] IMPORTIRED = new IMPORTIPERIODO[6];
        /// <summary>
        /// Same six-slot layout, used instead of IMPORTIRED whenever a loader is called with
        /// PREVENTIVO true.
        /// </summary>
        public IMPORTIPERIODO[] IMPORTIPREVENTIVO = new IMPORTIPERIODO[6];
        public List<IMPORTIPERIODO> ImportiPeriodoTotali = new List<IMPORTIPERIODO>();
        /// <summary>
        /// Copies four columns as text (DBNull becomes an empty string). A missing column throws
        /// ArgumentException.
        /// </summary>
        public void Valorizza(DataRow item)
        {
            IDRIGO = item["ID"].ToString();
            DESCRIZIONE = item["DESCRIZIONE"].ToString();
            ANNUALE = item["ANNUALE"].ToString();
            OBBLIGATORIO = item["OBBLIGATORIO"].ToString();
        }

        /// <summary>
        /// Zeroes the amount of each loaded slot but keeps the objects, so NumeroRedditiDichiarati
        /// still counts them afterwards. The preventive array is cleared only when Preventivo is
        /// true.
        /// </summary>
        public void AzzeraImporti(bool Preventivo)
        {
            foreach (IMPORTIPERIODO I in IMPORTIRED)
            {
                if (I != null)
                    I.IMPORTO = 0;
            }
            if (Preventivo)
            {
                foreach (IMPORTIPERIODO I in IMPORTIPREVENTIVO)
                {
                    if (I != null)
                        I.IMPORTO = 0;
                }
            }
        }

        /// <summary>
        /// Sums one array only, chosen by Preventivo. For example, slots holding 100, 250, null, 40
        /// total 350, because the loop breaks at the null before reaching 40.
        /// </summary>
        public int CalcolaTotaleReddito(bool Preventivo)
        {
            int TOTALE = 0;


            if (!Preventivo)
            {
                foreach (IMPORTIPERIODO I in IMPORTIRED)
                {
                    if (I == null)
                        break;
                    TOTALE += I.IMPORTO;
                }
            }
            else
            {
                foreach (IMPORTIPERIODO I in IMPORTIPREVENTIVO)
                {
                    if (I == null)
                        break;
                    TOTALE += I.IMPORTO;
                }
            }

            return TOTALE;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal, e.g. it's
        /// becomes it''s. Null stays null and then concatenates as empty text.
        /// </summary>
        private static string EscapeSql(string valore)
        {
            return valore == null ? null : valore.Replace("'", "''");
        }

        /// <summary>
        /// Filters on matricola, tax code, this row's IDRIGO, campaign year, campaign type and
        /// income year. Slots beyond the number of returned rows keep whatever they held before.
        /// </summary>
        public void CaricaImportiReddito(string MATRICOLA, string ANNOCAMPAGNA, string TIPOCAMPAGNA, string CODFISCALE, string ANNOREDDITO, bool PREVENTIVO)
        {
            string query = "SELECT * FROM " + NomiTabelle.Importi +
                              " WHERE  MATRICOLA = '" + EscapeSql(MATRICOLA) + "' AND FISCALE = '" + EscapeSql(CODFISCALE) +
                              "' AND TIPORIGO = '" + EscapeSql(IDRIGO) + "' AND ANNOCAMPAGNA = '" + EscapeSql(ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA = '" + EscapeSql(TIPOCAMPAGNA) + "' AND ANNOREDDITO = '" + EscapeSql(ANNOREDDITO) + "'";


            GestioneQuery Query = new GestioneQuery();
            DataSet dsRedd = Query.EseguiRicerca(query);
            // Tables[0] is read only after the null check. An empty or null result leaves both
            // arrays unchanged.
            if (dsRedd != null && dsRedd.Tables[0].Rows.Count > 0)
            {
                int NUM = 0;
                foreach (DataRow dr in dsRedd.Tables[0].Rows)
                {
                    IMPORTIPERIODO IMP = new IMPORTIPERIODO();
                    IMP.Valorizza(dr);
                    if (PREVENTIVO)
                    {
                        IMPORTIPREVENTIVO[NUM] = IMP;
                    }
                    else
                        IMPORTIRED[NUM] = IMP;
                    NUM++;
                }
            }
        }

        /// <summary>
        /// Filters rows in memory instead of querying, using exact, case-sensitive text equality on
        /// each column. dsRedd and its first table are read without a null check.
        /// </summary>
        public void CaricaImportiReddito_LINQ(string MATRICOLA, string ANNOCAMPAGNA, string TIPOCAMPAGNA, string CODFISCALE, string ANNOREDDITO, bool PREVENTIVO, DataSet dsRedd)
        {
            if (dsRedd.Tables[0].Rows.Count > 0)
            {
                // The query is lazy and is evaluated only as the foreach below enumerates it.
                IEnumerable<DataRow> drImportiRisultato = from DataRow r in dsRedd.Tables[0].Rows
                                                          where ((r["MATRICOLA"].ToString() == MATRICOLA) &&
                                                                (r["FISCALE"].ToString() == CODFISCALE) &&
                                                                (r["TIPORIGO"].ToString() == IDRIGO) &&
                                                                (r["ANNOCAMPAGNA"].ToString() == ANNOCAMPAGNA) &&
                                                                (r["TIPOCAMPAGNA"].ToString() == TIPOCAMPAGNA) &&
                                                                (r["ANNOREDDITO"].ToString() == ANNOREDDITO))
                                                          select r;
              
                {
                    int NUM = 0;
                    foreach (DataRow dr in drImportiRisultato)
                    {
                        IMPORTIPERIODO IMP = new IMPORTIPERIODO();
                        IMP.Valorizza(dr);
                        if (PREVENTIVO)
                        {
                            IMPORTIPREVENTIVO[NUM] = IMP;
                        }
                        else
                            IMPORTIRED[NUM] = IMP;
                        NUM++;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the same way as the first overload, but from IMPORTIPERIODI with a single ANNO
        /// column in place of campaign year and type.
        /// </summary>
        public void CaricaImportiReddito(string MATRICOLA, string ANNO, string CODFISCALE, string ANNOREDDITO, bool PREVENTIVO)
        {
            string query = "SELECT * FROM IMPORTIPERIODI" +
                              " WHERE  MATRICOLA = '" + EscapeSql(MATRICOLA) + "' AND FISCALE = '" + EscapeSql(CODFISCALE) +
                              "' AND TIPORIGO = '" + EscapeSql(IDRIGO) + "' AND ANNO = '" + EscapeSql(ANNO) + "' AND ANNOREDDITO = '" + EscapeSql(ANNOREDDITO) + "'";


            GestioneQuery Query = new GestioneQuery();
            DataSet dsRedd = Query.EseguiRicerca(query);
            if (dsRedd != null && dsRedd.Tables[0].Rows.Count > 0)
            {
                int NUM = 0;
                foreach (DataRow dr in dsRedd.Tables[0].Rows)
                {
                    IMPORTIPERIODO IMP = new IMPORTIPERIODO();
                    IMP.Valorizza(dr);
                    if (PREVENTIVO)
                    {
                        IMPORTIPREVENTIVO[NUM] = IMP;
                    }
                    else
                        IMPORTIRED[NUM] = IMP;
                    NUM++;
                }
            }
        }

        /// <summary>
        /// Counts filled slots up to the first null. Unlike CalcolaTotaleReddito, when preventivo
        /// is true it adds the preventive count to the actual count, e.g. 2 actual and 3 preventive
        /// give 5.
        /// </summary>
        public int NumeroRedditiDichiarati(bool preventivo)
        {
            int numero = 0;
            foreach (IMPORTIPERIODO I in IMPORTIRED)
            {
                if (I == null)
                    break;
                numero++;
            }
            if (preventivo)
            {
                foreach (IMPORTIPERIODO I in IMPORTIPREVENTIVO)
                {
                    if (I == null)
                        break;
                    numero++;
                }
            }

            return numero;
        }

    }
}
