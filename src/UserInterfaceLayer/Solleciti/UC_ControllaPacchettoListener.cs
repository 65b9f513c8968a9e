/*
 * Implementers get notifyUC_ControllaPacchetto with a string kind and an untyped object parameter.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_ControllaPacchettoListener
    {
        void notifyUC_ControllaPacchetto(string tipo, Object parametro);
    }
}
