/*
 * Replays, in order, the database steps Program.Main takes at startup on a freshly created file,
 * then checks that the campaign parameters load.
 */
using System;
using System.IO;
using DichiarazioniReddituali.BusinessEntityLayer;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    [Collection("DB")]
    public class AvvioTests : IDisposable
    {
        /// <summary>
        /// Created in the field initializer, so each test starts from a new database file.
        /// </summary>
        private readonly string db = DatabaseDiProva.Crea(Path.Combine(Path.GetTempPath(), "avvio_" + Guid.NewGuid().ToString("N") + ".sdf"));

        public void Dispose()
        {
            File.Delete(db);
        }

        [Fact]
        public void Avvio_SuUnDatabaseNuovoGliAggiornamentiSonoFattiELeCampagneSiCaricano()
        {
            // I passi di Program.Main prima della finestra principale, nello stesso ordine.
            ControlloDATABASE cd = new ControlloDATABASE();
            Assert.True(cd.ControllaCreaTipoEmissione4());
            Assert.True(cd.ImpostaCampagnaSolleciti2014());
            Assert.True(cd.AggiornaVersioneXML());
            Assert.True(cd.AggiornaFornitore_Cod8());
            // On a new database none of the update checks may report work to do.
            Assert.False(cd.isDaFareAgg2SollDB() || cd.isDaFareAgg2SollDBV2_1_5() || cd.isDaFareAgg2SollDBV2_2_5()
                || cd.isDaFareAgg2SollDBV2_3_0() || cd.isDaFareAgg2SollDBV2_3_5() || cd.isDaFareAgg2SollDBV2_4_2()
                || cd.isDaFareAgg2SollDBV2_4_6() || cd.isDaFareAgg2SollDBV2_0_3_beta());
            Assert.True(ControlloDATABASE.CorreggiDatiTest());
            Assert.True(Program.caricaCampagne_New());
            // From the campaigns just loaded: type 1 year 2014 has request year 2013, and type 2
            // year 2014 has version 4.
            Assert.Equal("2013", Program.DATISISTEMA.GetParametro("1", "2014", "ANNORICHIESTA").Valore);
            Assert.Equal("4", Program.DATISISTEMA.GetParametro("2", "2014", "VERSIONE").Valore);
        }
    }
}
