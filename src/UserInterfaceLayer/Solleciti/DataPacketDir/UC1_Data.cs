/*
 * Declares an empty data class that has no members.
 */
using DichiarazioniReddituali.BusinessEntityLayer;


namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir
{
    public class UC1_Data
    {
    
    }
}
