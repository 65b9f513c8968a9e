/*
 * Holds campaign settings in two groups, ordinary and reminders, each a list of year entries
 * carrying named parameters. GetParametro picks a group by type code, scans its year entries and
 * returns the first parameter whose key matches. CampagneAttive lists type and year pairs from the
 * groups flagged present. Both methods read the public Ordinaria and Solleciti fields, which
 * callers fill in.
 */
using System.Collections.Generic;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
     public class ArrayTipoCampagna
    {
         /// <summary>
         /// Restituisce il valore di un parametro inserito nelle impostazioni.
         /// </summary>
         /// <param name="TipoCamapgna">1 = ordinaria
         ///                            2 = solleciti            
         /// </param>
         public Entry GetParametro(string TipoCamapgna, string Anno, string NomeParametro)
         {
             Entry oEntry = null;
             bool bTrova = false;

             ImpostazioniGlobali vImpostazioni = null;
             // Any code other than "1", including null, selects Solleciti.
             if (TipoCamapgna == "1")
             {
                 vImpostazioni = Ordinaria;
             }
             else
             {
                 vImpostazioni = Solleciti;
             }

             // If a matching year lacks the key, later entries with the same year are still
             // scanned.
             foreach (EntitaImpostazioni EntitaFiglia in vImpostazioni.Figlio)
             {
                 if (EntitaFiglia.Parametro.Valore.ToString() == Anno)
                 {
                     foreach (Entry EntryFiglio in EntitaFiglia.ParametriFigli)
                     {
                         if (EntryFiglio.Key.ToString() == NomeParametro)
                         {
                             oEntry = EntryFiglio;
                             bTrova = true;
                         }

                         // Stopping at the first hit makes duplicate keys resolve to the earliest
                         // entry.
                         if (bTrova) { break; }
                     }

                     if (bTrova) { break; }
                 }
             }

             // Null when no year or key matches, including when the group is empty.
             return oEntry;
         }

         /// <summary>
         /// Le campagne caricate, prima le ordinarie e poi i solleciti, come coppie { tipo, anno }.
         /// </summary>
         public List<string[]> CampagneAttive()
         {
             List<string[]> campagne = new List<string[]>();
             foreach (ImpostazioniGlobali tipo in new ImpostazioniGlobali[] { Ordinaria, Solleciti })
             {
                 // A group with bPresente false is skipped even if Figlio has entries.
                 if (tipo.bPresente)
                 {
                     foreach (EntitaImpostazioni anno in tipo.Figlio)
                     {
                         // Each pair repeats the group's key, so a present group with three years
                         // yields three pairs.
                         campagne.Add(new string[] { tipo.ParametroPadre.Key.ToString(), anno.Parametro.Valore });
                     }
                 }
             }
             return campagne;
         }


        /// <summary>
        /// Both groups start empty rather than null, so lookups on an unfilled group return null
        /// instead of throwing.
        /// </summary>
        public ImpostazioniGlobali Ordinaria = new ImpostazioniGlobali();
        public ImpostazioniGlobali Solleciti = new ImpostazioniGlobali();
    }

    public class ImpostazioniGlobali
    {
        public bool         bPresente           =   false;
        public Entry        ParametroPadre      =   new Entry();
        public List<EntitaImpostazioni> Figlio  =   new List<EntitaImpostazioni>();
    }
}
