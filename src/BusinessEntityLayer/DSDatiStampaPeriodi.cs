using System.Data;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// DataSet dei periodi da stampare, usato solo come tipo degli elementi di ElencoStampa.
    /// </summary>
    public class DSDatiStampaPeriodi : DataSet
    {
    }
}
