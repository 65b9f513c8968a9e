/*
 * A single notifyUC_SbloccaPacchetto callback that passes a string kind and an untyped object.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_SbloccaPacchettoListener
    {
        void notifyUC_SbloccaPacchetto(string tipo, Object parametro);
    }
}
