/*
 * Implementers receive notifyUC_Dichiarazione calls with a string kind and an arbitrary object.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_DichiarazioneListener
    {
        void notifyUC_Dichiarazione(string tipo, Object parametro);
    }
}
