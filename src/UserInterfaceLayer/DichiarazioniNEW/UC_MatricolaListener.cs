/*
 * One callback, notifyUC_Matricola, passing a string tag and an object payload.
 */
using System;

namespace DichiarazioniReddituali.UserInterfaceLayer.DichiarazioniNEW
{
    public interface UC_MatricolaListener
    {
        void notifyUC_Matricola(string tipo, Object parametro);
    }
}
