/*
 * Has the same shape as the DichiarazioniNEW interface of this name: string tag, object payload.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_MatricolaListener
    {
        void notifyUC_Matricola(string tipo, Object parametro);
    }
}
