/*
 * Holds a code paired with a description; the parameterless constructor starts both as empty
 * strings. MatricolaRed collects these as validation errors, and TabelleServizio uses them as
 * error-mode options.
 */
namespace DichiarazioniReddituali.ControlloPacchetti.EntityLayer
{
    public class ErroreRed
    {
        public ErroreRed() : this(string.Empty, string.Empty) { }

        public ErroreRed(string codice, string descrizione)
        {
            this.codice = codice;
            this.descrizione = descrizione;
        }

        string codice;
        public string Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        string descrizione;
        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }
    }
}
