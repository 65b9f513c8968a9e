using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti
{
    public partial class frmInsRedditiSolleciti : Form
    {
        public string SoggettoImporti { get; set; }
        public DichiarazioneReddituale DICH { get; set; }
        public string TipoRigo { get; set; }
        public Soggetto Componente { get; set; }
    }
}
