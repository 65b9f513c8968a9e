namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// Matricola e stato di lavorazione di una dichiarazione presente sul DB, come li legge lo
    /// sblocco dei pacchetti.
    /// </summary>
    public class DichiarazioneBreve
    {
        public string Matricola { get; set; }
        public string FlagStatoLavorazione { get; set; }
    }
}
