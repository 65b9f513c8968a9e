/*
 * Holds seventeen integer income amounts and two flags in a serializable class. SetZeroRed clears
 * the amounts, GetTotale adds all seventeen as decimal, and GetTotaleLavoroDipendente adds only A1
 * and A2.
 */
using System;
using System.Windows.Forms;
using System.Security;

namespace DichiarazioniReddituali {
    [Serializable]
    public class Redditi
    {
        public int A1 = 0; public int A2 = 0; public int A3 = 0; public int A4 = 0;
        public int B1 = 0; public int B2 = 0; public int C1 = 0; public int D1 = 0;
        public int E1 = 0; public int E2 = 0; public int E3 = 0;
        public int F1 = 0; public int F2 = 0; public int F3 = 0; public int F4 = 0;
        public int G1 = 0; public int G2 = 0;


        public bool Facoltativi = false; //controllo dei campi non obbligatori
        public bool Documentati = false; //dichiarazione --> flag allegati

        public void SetZeroRed()
        {
            // Only the amounts are reset; Facoltativi and Documentati keep their values.
            A1 = 0; A2 = 0; A3 = 0; A4 = 0;
            B1 = 0; B2 = 0; C1 = 0; D1 = 0;
            E1 = 0; E2 = 0; E3 = 0;
            F1 = 0; F2 = 0; F3 = 0; F4 = 0;
            G1 = 0; G2 = 0;
        }

        public decimal GetTotale()
        {
            // Each term is cast to decimal before adding, so the sum cannot overflow int:
            // 2,000,000,000 plus 2,000,000,000 gives 4,000,000,000.
            return (decimal)A1 + (decimal)A2 + (decimal)A3 + (decimal)A4 + (decimal)B1 + (decimal)B2 + (decimal)C1 + (decimal)D1 + (decimal)E1 + (decimal)E2 + (decimal)E3 + (decimal)F1 + (decimal)F2 + (decimal)F3 + (decimal)F4 + (decimal)G1 + (decimal)G2;
        }

        public int GetTotaleLavoroDipendente()
        {
            return A1 + A2;
        }
    }
}
