using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    class ReadTextFile
    {
        string filePath;

        public ReadTextFile(string percorsoDirText)
        {
            this.filePath = percorsoDirText;
        }
        /// <summary>
        /// controllo se è possibile aprire il file e riverialo con la lista delle righhe
        /// </summary>
        /// <returns>mi ritorna una istanza testo letto dove si trova la lista delle righe e un intero che mi indica se il file è apribile</returns>
        public TextRead Read()
        {
            // Errore is 0 when the whole file was read and 1 when opening or reading threw;
            // ListaRighe is never null.
            TextRead returnRead = new TextRead();
            List<string> listaRighe = new List<string>();
            returnRead.ListaRighe = listaRighe;
            returnRead.Errore = 0;
            try
            {
                // Lines are decoded as UTF-8; on failure the list keeps any lines read before the
                // exception, so callers must check Errore first.
                using (var sr = new StreamReader(filePath, Encoding.UTF8))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        //lettura delle righe
                        listaRighe.Add(line);
                    }
                }
            }
            catch (System.Exception)
            {
                //file non leggibile
                returnRead.Errore = 1;
            }
            return returnRead;
        }
    }
}
