using System;
using System.Collections.Generic;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;

namespace DichiarazioniReddituali.ControlloPacchetti.UtilitaRed
{
    public static class ControlloreFormale
    {
        public static bool bWarm;
        public static void ControllaCodiciFiscaliDuplicati(List<RecordRed> listaRecord, ref bool validi) { throw new NotImplementedException(); }
        public static void ControllaImportiMaggiori40000(RecordRed record) { throw new NotImplementedException(); }
    }
}
