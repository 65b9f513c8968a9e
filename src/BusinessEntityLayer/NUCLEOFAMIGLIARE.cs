/*
 * Loads a taxpayer (the "T" row) and the other members of their household from the
 * anagraficasoggetti table for one campaign type, and answers questions about that household.
 * CercaTitolare fills SOGGETTO first. CERCANUCLEO or ImpostoNucleoVuoto then rebuilds NUCLEO.
 * ImpostoNucleoVuoto copies SOGGETTO's MATRICOLA into each placeholder member, so it needs
 * SOGGETTO to be filled first. The lookup and check methods read NUCLEO from index 0 and treat the
 * first null slot as the end of the household.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    public class NUCLEOFAMIGLIARE
    {


        /// <summary>
        /// Holds the taxpayer row; CercaTitolare overwrites its fields in place rather than
        /// replacing the object.
        /// </summary>
        public ANAGRAFICASOGGETTI SOGGETTO = new ANAGRAFICASOGGETTI();
        /// <summary>
        /// Fixed 15 slots, filled from index 0 with no gaps, so every reader stops at the first
        /// null.
        /// </summary>
        public ANAGRAFICASOGGETTI[] NUCLEO = new ANAGRAFICASOGGETTI[15];
        public Boolean CercaTitolare(string MatricolaTitolare, String TipoCampagna, string AnnoCampagna)
        {
            GestioneQuery gq = new GestioneQuery();
            String SQL = "select * from anagraficasoggetti where MATRICOLA = UPPER('" + Query.EscapeSql(MatricolaTitolare) + "') and TIPOSOGGETTO = 'T' and TIPOCAMPAGNA ='" + Query.EscapeSql(TipoCampagna) + "'";
            try
            {
                // EseguiRicerca returns null on a SQL CE error, so that case returns false below
                // without showing a message box.
                DataSet dt = gq.EseguiRicerca(SQL);
                if (dt != null && dt.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching row is used if several taxpayer rows share the same
                    // MATRICOLA and campaign type.
                    DataRow dr = dt.Tables[0].Rows[0];
                    SOGGETTO.Valorizza(dr);


                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Errore durante la ricerca del titolare", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;

        }


        public Boolean CERCANUCLEO(string MatricolaTitolare, string rigo,String TipoCampagna, string AnnoCampagna)
        {
            GestioneQuery gq = new GestioneQuery();
            // Sorting by TIPOSOGGETTO ascending puts members in type order, so "C" rows come
            // before "F" rows in NUCLEO.
            String SQL = "select * from anagraficasoggetti where MATRICOLA = UPPER('" + Query.EscapeSql(MatricolaTitolare) + "') and TIPOSOGGETTO not in ('T') and TIPOCAMPAGNA ='" + Query.EscapeSql(TipoCampagna) + "' order by tiposoggetto asc";

            try
            {
                DataSet dt = gq.EseguiRicerca(SQL);
                if (dt != null && dt.Tables[0].Rows.Count > 0)
                {
                    // The array is replaced only when rows were found, so on no rows or an error
                    // the previous NUCLEO stays in place.
                    NUCLEO = new ANAGRAFICASOGGETTI[15];
                    int idx = 0;
                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        ANAGRAFICASOGGETTI a = new ANAGRAFICASOGGETTI();
                        a.Valorizza(dr);
                        // Substring(25, 1) passes the 26th character of the MATRICOLA and throws
                        // on a shorter value; the catch below turns that into an error message and
                        // false.
                        a.ValorizzaElencoRedditi(rigo, a.MATRICOLA.Substring(25, 1));
                        NUCLEO[idx] = a;
                        idx++;
                        // Stops after 15 members, when all slots of the array are filled.
                        if (idx == NUCLEO.Length) { break; }
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                MessageBox.Show(Program.ErroriEsiti.ListaEsiti["F004"].ToString(), "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }


        public void ImpostoNucleoVuoto(int coniuge, int Figli, string Statocivile, string idrigo, string FlagAutonomo)
        {
            // With FlagAutonomo "2" the method returns before resetting, so NUCLEO keeps whatever
            // it held before.
            if (FlagAutonomo == "2") { return; }
            int idx = 0;
            NUCLEO = new ANAGRAFICASOGGETTI[15];
            // The "C" member takes slot 0 only when both conditions hold; idx then shifts the
            // children by one.
            if (coniuge == 1 && Statocivile == "2")
            {
                ANAGRAFICASOGGETTI a = new ANAGRAFICASOGGETTI();
                a.TIPOSOGGETTO = "C";
                a.MATRICOLA = this.SOGGETTO.MATRICOLA;
                a.TIPODICHIARAZIONE = "1";
                a.ValorizzaElencoRedditi(idrigo, a.MATRICOLA.Substring(25, 1));
                NUCLEO[0] = a;
                idx++;

            }
            // Example: coniuge 1, Statocivile "2", Figli 2 gives C in slot 0 and F in slots 1 and
            // 2; with coniuge 0 the children start at slot 0.
            for (int i = 0; i < Figli; i++)
            {
                ANAGRAFICASOGGETTI a = new ANAGRAFICASOGGETTI();
                a.TIPOSOGGETTO = "F";
                a.MATRICOLA = this.SOGGETTO.MATRICOLA;
                a.TIPODICHIARAZIONE = "1";
                a.ValorizzaElencoRedditi(idrigo, a.MATRICOLA.Substring(25, 1));
                NUCLEO[i + idx] = a;
            }

        }




        public ANAGRAFICASOGGETTI CercaComponente(string tiposoggetto)
        {
            // Returns the first member of the given type in array order; null when no member
            // before the first empty slot matches.
            foreach (ANAGRAFICASOGGETTI a in NUCLEO)
            {
                if (a == null) { break; }
                if (a.TIPOSOGGETTO == tiposoggetto) { return a; }
            }
            return null;
        }

        public ANAGRAFICASOGGETTI CercaFiglioByIndex(int index)
        {

            // The bounds match the 15-slot array; an in-range empty slot also yields null.
            if (index < 0 || index > 14) { return null; }
            return NUCLEO[index];
        }


        public string CFDuplicati()
        {
            Hashtable h = new Hashtable();
            // The taxpayer's fiscal code is seeded first, so a member sharing it is reported too;
            // Hashtable.Add throws on a null key.
            h.Add(SOGGETTO.CODICEFISCALE, "B");
            if (NUCLEO == null) { return ""; }
            foreach (ANAGRAFICASOGGETTI a in NUCLEO)
            {
                // The first empty slot or blank fiscal code ends the check with "", so codes after
                // it are not compared.
                if (a == null) { return ""; }
                if (a.CODICEFISCALE == null) { return ""; }
                if (a.CODICEFISCALE == "") { return ""; }
                // Example: taxpayer X, members C = Y and F = X gives X; unique codes give "".
                if (!h.Contains(a.CODICEFISCALE))
                {
                    h.Add(a.CODICEFISCALE, a.TIPOSOGGETTO);
                }
                else
                {
                    return a.CODICEFISCALE;
                }
            }
            return "";

        }

        public Boolean cercaOggligoRedNucleo()
        {
            // True when the taxpayer or any member before the first empty slot has OBBLIGORED "1".
            if (this.SOGGETTO.OBBLIGORED == "1") { return true; }
            foreach (ANAGRAFICASOGGETTI a in NUCLEO)
            {
                if (a == null) { break; }
                if (a.OBBLIGORED == "1") { return true; }
            }
            return false;
        }

    }
}
