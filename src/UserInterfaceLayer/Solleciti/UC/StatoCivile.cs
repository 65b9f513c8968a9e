namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    /// <summary>
    /// Codici dello stato civile della matricola usati dagli step (tabella StatoCivile).
    /// </summary>
    public enum StatoCivile
    {
        NonConiugato = 0,
        Coniugato = 2,
        Vedovo = 3
    }
}
