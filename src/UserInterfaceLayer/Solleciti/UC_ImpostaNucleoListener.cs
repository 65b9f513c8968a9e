/*
 * Implementers get notifyUC_ImpostaNucleo with a string tag and an arbitrary object argument.
 */
using System;
using DichiarazioniReddituali;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public interface UC_ImpostaNucleoListener
    {
        void notifyUC_ImpostaNucleo(string tipo, Object parametro);
    }
}
