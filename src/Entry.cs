/*
 * Holds a key object with its string value and error text, initialised to non-null defaults.
 */
namespace DichiarazioniReddituali
{
    public class Entry
    {
        public object Key = new object();
        public string Valore = string.Empty;
        public string err = string.Empty;
    }
}
