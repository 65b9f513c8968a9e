/*
 * Declares an internal class with no members besides an empty constructor.
 */
using System.Windows.Forms;
using System.Security;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DichiarazioniReddituali {
    class Tabelle
    {
        public Tabelle()
        {
            
        }
    }
}
