/*
 * One callback, notifyUC_Titolare, delivering a string tag and an object payload.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_TitolareListener
    {
        void notifyUC_Titolare(string tipo, Object parametro);
    }
}
