/*
 * Holds one member's data for an income declaration (personal details, income, foreign pension
 * income and an exclusion flag) and provides static helpers that scan a SortedList of members
 * keyed by string. The exact key "C" is checked for a member not excluded, while the counting
 * helper skips keys "T" and "C" and tallies the rest. Clone makes a deep copy by serializing the
 * whole object and deserializing it again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Data.SqlClient;
using System.Data.SqlServerCe;


namespace DichiarazioniReddituali
{
    /// <summary>
    /// Classe atta a contenere i dati anagrafici del singolo componente
    /// </summary>
    [Serializable()]
    public class ComponenteDichiarazione: ICloneable
    {
        public Anagrafica                   anagrafica = new Anagrafica();
        public Redditi                      redditi = new Redditi();
        public RedditiPensioniEstere        RedditiPensioniEstere =  new RedditiPensioniEstere();
        /// <summary>
        /// When true, both static helpers ignore this member.
        /// </summary>
        public bool                         fEsclusoDallaDichiarazione;

        /// <summary>
        /// Funzione che scorre tutta la lista dei compontenti e verifica se è presente il coniuge che non è escluso dalla dichiarazione
        /// </summary>
        public static bool VerificaPresenzaConiuge(SortedList hListaComponentiDichiarazione)
        {
            // Only the exact key "C" matches here, while the counting method compares keys in
            // upper case; an absent key returns false.
            if (hListaComponentiDichiarazione.Contains("C"))
            {
                ComponenteDichiarazione objNewComponente = (ComponenteDichiarazione)hListaComponentiDichiarazione["C"];
                bool fRestituito = false;
                fRestituito = !objNewComponente.fEsclusoDallaDichiarazione;
                return fRestituito;
            }
            return false;
        }

      
        public static int ContaNumeroFamiliariDichiaranti(SortedList hListaComponentiDichiarazione)
        {
            int nContComponentiFamiliariDichiaranti = 0;
            ComponenteDichiarazione objNewComponente;
            foreach (DictionaryEntry de in hListaComponentiDichiarazione)
            {                
                de.Key.ToString();
                // Example: keys T, C, F1 (included) and F2 (excluded) give 1. Each counted value
                // must be a ComponenteDichiarazione, or the cast throws.
                if (de.Key.ToString().ToUpper() != "T" && de.Key.ToString().ToUpper() != "C")
                {
                    objNewComponente = (ComponenteDichiarazione)de.Value;
                    if (!objNewComponente.fEsclusoDallaDichiarazione)
                    {
                        nContComponentiFamiliariDichiaranti += 1;
                    }
                }
            }
            return nContComponentiFamiliariDichiaranti;
        }

        public object Clone()
        {
            MemoryStream   memStream;
            memStream = new MemoryStream();
            // The Clone context tells any serialization callbacks that the stream exists only to
            // copy the object.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Clone));

            // Every field's type must be serializable, or this call throws.
            bFormatter.Serialize(memStream, this);
            // The stream is rewound so deserialization reads from the start of what was just
            // written.
            memStream.Position = 0;

            object newObjectGraph = bFormatter.Deserialize(memStream);
            memStream.Close();
            return newObjectGraph;
        }

    }
}
