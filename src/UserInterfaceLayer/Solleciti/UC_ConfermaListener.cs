/*
 * Implementers receive notifyUC_Conferma carrying a string tag and an untyped object.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_ConfermaListener
    {
        void notifyUC_Conferma(string tipo, Object parametro);
    }
}
