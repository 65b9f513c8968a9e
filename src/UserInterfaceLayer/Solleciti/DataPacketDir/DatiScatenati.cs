/*
 * Bundles one data object each for UC1, UC2, UC3, UC4, UC40 and UC5 so they travel together.
 */
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir
{
    public class DatiScatenati
    {
        public UC1_Data UC1_Data { get; set; }
        public UC2_Data UC2_Data { get; set; }
        public UC3_Data UC3_Data { get; set; }
        public UC4_Data UC4_Data { get; set; }
        public UC40_Data UC40_Data { get; set; }
        public UC5_Data UC5_Data { get; set; }
        /// <summary>
        /// All six objects are created here, so every property is non-null after construction
        /// unless a caller later sets it to null.
        /// </summary>
        public DatiScatenati()
        {
            UC1_Data = new UC1_Data();
            UC2_Data = new UC2_Data();
            UC3_Data = new UC3_Data();
            UC4_Data = new UC4_Data();
            UC40_Data = new UC40_Data();
            UC5_Data = new UC5_Data();

        }
    }
}
