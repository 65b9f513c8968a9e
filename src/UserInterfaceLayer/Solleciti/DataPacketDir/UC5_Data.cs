/*
 * Two data classes: UC5_Data holds nothing, and UC40_Data holds IsConiuge and IndiceNucleo, with
 * IsConiuge starting false.
 */
using System;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir
{
    public class UC5_Data
    {
        public UC5_Data()
        {
        }
    }

    public class UC40_Data
    {
        public Boolean IsConiuge { get; set; }
        public int IndiceNucleo { get; set; }

        public UC40_Data()
        {
            IsConiuge = false;
        }
    }
}
