/*
 * A single callback, notifyUC_CreaPacchetto, delivering a string tag plus any object.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_CreaPacchettoListener
    {
        void notifyUC_CreaPacchetto(string tipo, Object parametro);
    }
}
