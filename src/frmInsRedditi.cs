using System.Windows.Forms;

namespace DichiarazioniReddituali
{
    /// <summary>
    /// Finestra dei redditi della vecchia frmDichiarazioni, che nessuno apre più: gli importi si
    /// inseriscono con frmInsRedditiSolleciti. Restano i campi che la vecchia form imposta.
    /// </summary>
    public class frmInsRedditi : Form
    {
        public string SoggettoImporti;
        public BusinessEntityLayer.Dichiarazione DICH;
        public string TipoRigo;
        public BusinessEntityLayer.ANAGRAFICASOGGETTI Componente;
    }
}
