/*
 * Serializable holder for a private six-slot DSDatiStampaPeriodi array, created with
 * default-valued entries.
 */
using System;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    [Serializable]
    public class ElencoStampa
    {
       private DSDatiStampaPeriodi[] datiPeriodi= new DSDatiStampaPeriodi[6];

       public ElencoStampa()
        {
        }

    }
}
