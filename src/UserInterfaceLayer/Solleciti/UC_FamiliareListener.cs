/*
 * One callback, notifyUC_Familiare, taking a string tag and an object payload.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_FamiliareListener
    {
        void notifyUC_Familiare(string tipo, Object parametro);
    }
}
