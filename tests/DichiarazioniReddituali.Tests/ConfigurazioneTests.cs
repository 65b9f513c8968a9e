/*
 * Covers the supplier settings. One test saves, modifies and rereads a supplier through the
 * database. The other presses Esci on the configuration form with no supplier and checks that the
 * main buttons stay off.
 */
using System;
using System.IO;
using System.Linq;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    [Collection("DB")]
    public class ConfigurazioneTests : IDisposable
    {
        private readonly string db = DatabaseDiProva.Crea(Path.Combine(Path.GetTempPath(), "config_" + Guid.NewGuid().ToString("N") + ".sdf"));

        public void Dispose()
        {
            File.Delete(db);
        }

        [Fact]
        public void SalvataggioFornitore_SiRileggeAlloStartEUnaModificaLoAggiorna()
        {
            ANAGRAFICAFORNITORE caf = new ANAGRAFICAFORNITORE
            {
                TIPOFORNITORE = "CAF", CODICEFORNITORE = "12345678903", CODICEUFFICIOFORNITORE = "000",
                COGNOME = "ROSSI", NOME = "MARIO", INDIRIZZO = "VIA ROMA 1", CAP = "00100", COMUNE = "ROMA",
                PROVINCIA = "RM", MAIL = "mario.rossi@example.it", TELEFONO = "0612345678", DOMICILIAZIONE = 1
            };
            // After the save with I, the save with M must replace type and code, as the reread
            // below shows.
            Assert.True(caf.AggiornaDatiFornitore("I"));
            caf.TIPOFORNITORE = "LPR";
            caf.CODICEFORNITORE = "RSSMRA80A01H501U";
            Assert.True(caf.AggiornaDatiFornitore("M"));

            // Come all'avvio (Tipologiche): il fornitore si carica solo se non ce n'è già uno.
            Program.FORNITORE = new ANAGRAFICAFORNITORE();
            // A blank Program.FORNITORE reads the stored supplier back, and the values checked are
            // the modified ones.
            Assert.True(Program.FORNITORE.ValorizzaFornitore());
            Assert.Equal("LPR", Program.FORNITORE.TIPOFORNITORE);
            Assert.Equal("RSSMRA80A01H501U", Program.FORNITORE.CODICEFORNITORE);
            Assert.Equal(1, Program.FORNITORE.DOMICILIAZIONE);
            Assert.True(Program.FORNITORE.controllaDatiFornitore());
        }

        // Configurazione al primo avvio: Esci senza un fornitore salvato non chiude e non accende i pulsanti principali.
        [Fact]
        public void Esci_SenzaFornitoreLasciaSpentiIPulsantiPrincipali()
        {
            Program.FORNITORE = new ANAGRAFICAFORNITORE();
            Program.Global_MainButtonForm = new frmMainButton();
            // The buttons start disabled, as on a first start, so the last assertion shows that
            // Esci did not enable them.
            Program.Global_MainButtonForm.enableButton(false);
            frmConfigurazione configurazione = new frmConfigurazione();
            configurazione.Show();
            // Esci must show a message, and the form must stay open.
            Assert.NotEmpty(DatabaseDiProva.Premi(configurazione, "btnEsci_Click"));
            Assert.True(configurazione.Visible);
            Assert.False(Program.Global_MainButtonForm.Controls.Find("btnAcquisizione", true).Single().Enabled);
            // ChiudiTutto is raised only so this Close goes through, then reset, since Program is
            // shared with later tests.
            Program.ChiudiTutto = true;
            configurazione.Close();
            Program.ChiudiTutto = false;
        }
    }
}
