/*
 * A single notifyUC_ImportaPacchetto callback that carries a string kind and an untyped object.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_ImportaPacchettoListener
    {
        void notifyUC_ImportaPacchetto(string tipo, Object parametro);
    }
}
