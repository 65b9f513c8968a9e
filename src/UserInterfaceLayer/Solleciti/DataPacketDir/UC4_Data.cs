/*
 * Declares an empty data class with only a parameterless constructor.
 */
namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir
{
    public class UC4_Data
    {

        public UC4_Data()
        {
        }
    }
}
