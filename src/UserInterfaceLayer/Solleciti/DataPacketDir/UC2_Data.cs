/*
 * Declares an empty data class holding no state, with only a parameterless constructor.
 */
namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir
{
    public class UC2_Data
    {
        public UC2_Data()
        {

        }
    }
}
