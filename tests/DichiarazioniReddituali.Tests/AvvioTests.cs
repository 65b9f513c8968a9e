using DichiarazioniReddituali.BusinessEntityLayer;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    public class AvvioTests
    {
        [Fact]
        public void CaricaErroriEsiti_TrovaIlTestoDiUnCodice()
        {
            var tabella = new TabellaCodificaEsiti();
            tabella.CaricaErroriEsiti();
            Assert.False(string.IsNullOrEmpty(tabella.ListaEsiti["K003"].ToString()));
        }
    }
}
