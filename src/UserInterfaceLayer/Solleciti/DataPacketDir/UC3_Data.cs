
/*
 * Holds an empty data class whose only member is a parameterless constructor.
 */
namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir
{
    public class UC3_Data
    {
        public UC3_Data()
        { }
    }
}
