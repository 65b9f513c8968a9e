using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    /// <summary>
    /// Icone dei nodi della navigazione: un nodo modificato va verificato di nuovo (icona edit).
    /// </summary>
    public static class ICONA
    {
        public const int TOBE_VERIFIED = GestoreAcquisizione.IMG_EDIT_NODE_IMG_INDEX;
    }
}
