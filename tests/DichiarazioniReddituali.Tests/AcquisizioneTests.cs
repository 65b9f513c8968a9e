/*
 * Drives the acquisition wizard end to end and checks two helpers it relies on. Each instance gets
 * its own temporary database path, deleted in Dispose. The first test hosts the step controls on a
 * real form and walks UC1, UC2 and UC5 over one shared DataPacket. It makes one save fail by
 * pointing the global connection string at a missing folder, then reads the saved declaration
 * back. The others check the birth year chosen on reopening and the M011 key for a bad matricola.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    /// <summary>
    /// Shares the DB collection with the other database tests, so xUnit runs none of them in
    /// parallel with this one while they change static Program state.
    /// </summary>
    [Collection("DB")]
    public class AcquisizioneTests : IDisposable
    {
        private const string MATRICOLA = "RSSMRA80A01H501U13210201100W";
        /// <summary>
        /// xUnit creates one instance per test, so each test gets a file name of its own.
        /// </summary>
        private readonly string db = Path.Combine(Path.GetTempPath(), "acq_" + Guid.NewGuid().ToString("N") + ".sdf");

        public void Dispose()
        {
            File.Delete(db);
        }

        private static T Trova<T>(Control uc, string nome) where T : Control
        {
            // Searches nested controls too; Single throws unless exactly one control has that
            // name.
            return (T)uc.Controls.Find(nome, true).Single();
        }

        // Acquisisci: matricola (UC1), tipo dichiarazione (UC2), convalida (UC5) su un database nuovo.
        [Fact]
        public void Acquisizione_MatricolaNuovaDiventaDichiarazioneAcquisita()
        {
            DatabaseDiProva.Crea(db);
            // Program.DATISISTEMA is static, so an earlier test may already have loaded the
            // campaigns; they are loaded only when type 1, year 2014 lacks ANNORICHIESTA.
            if (Program.DATISISTEMA.GetParametro("1", "2014", "ANNORICHIESTA") == null)
                Assert.True(Program.caricaCampagne_New());
            DatabaseDiProva.CaricaEsiti();
            Program.GestoreNav_ACQ = new GestoreAcquisizione(new TreeView());
            Program.ACQUISITORE = new Acquisitore { Cognome = "VERDI", Nome = "GIOVANNI", CF = "VRDGNN55C10F205R", DataNascita = "19550310" };
            DataPacket dp = new DataPacket(new Dichiarazione(), new DatiComuni(), new DatiScatenati(), new DichiarazioneReddituale());

            UC1_Matricola uc1 = new UC1_Matricola(dp);
            using (Form finestra = new Form())
            {
                finestra.Controls.Add(uc1);
                finestra.Show();
                uc1.inizializza();
                uc1.impostaDicDaRicerca(MATRICOLA, "1", "2014");
                // With the acquisition box unchecked and no date set, the step must refuse to move
                // on.
                Assert.False(uc1.avanti());
                Trova<CheckBox>(uc1, "chk_Acquisizione").Checked = true;
                Trova<Button>(uc1, "btnOggi").PerformClick();
                Assert.True(uc1.avanti());
            }
            // The household appears in the navigator as titolare, coniuge and two figli, the same
            // four that UC2 counts below.
            Assert.Equal(new[] { "TIT", "CON", "FIG", "FIG" }, Program.GestoreNav_ACQ.getNucleoFamNav().Figlio.Select(n => n.TAGNODO));

            UC2_Dichiarazione uc2 = new UC2_Dichiarazione(dp);
            uc2.inizializza();
            Trova<ComboBox>(uc2, "cmbTipoDichDichiarante").SelectedIndex = 0;
            Assert.True(uc2.validaEsalva(false, UC_Step.TipoSalva.SALVA_E_CONTINUA));
            Assert.Equal(4, dp.DichiarazioneReddituale.TotaleComponentiDichiarazione());

            // Una convalida che non riesce a salvare non lascia la dichiarazione acquisita in memoria.
            string database = Program.Global_ConnectionString;
            // The file sits in a folder that does not exist, and the connection refuses missing
            // files, so the save fails and its messages are caught.
            Program.Global_ConnectionString = "Data Source = " + Path.Combine(db + ".assente", "x.sdf");
            Assert.NotEmpty(DatabaseDiProva.Messaggi(() => Assert.False(new UC5_Conferma(dp).validaEsalva(false, UC_Step.TipoSalva.SALVA_E_CONTINUA))));
            Program.Global_ConnectionString = database;
            Assert.True(new UC5_Conferma(dp).validaEsalva(false, UC_Step.TipoSalva.SALVA_E_CONTINUA));

            DichiarazioneReddituale letta = new DichiarazioneReddituale { TIPOCAMPAGNA = "1", ANNOCAMPAGNA = "2014" };
            letta.MATRICOLA.MatricolaCompleta = MATRICOLA;
            Assert.True(letta.CaricaDichiarazione());
            // CFACQ comes from Program.ACQUISITORE; DATAPRESENTAZIONE is expected to be today in
            // yyyyMMdd after btnOggi.
            Assert.Equal(new[] { "A", "1", "VRDGNN55C10F205R", DateTime.Today.ToString("yyyyMMdd") },
                new[] { letta.FLAGSTATOLAVORAZIONE, letta.TIPODICHIARAZIONE, letta.CFACQ, letta.DATAPRESENTAZIONE });
        }

        // Ricerca > Apri: l'anno del figlio viene dalla data salvata (yyyyMMdd) o composta dal wizard, non dal 19xx proposto.
        [Fact]
        public void Riapertura_AnnoDiNascitaDallaDataDelSoggetto()
        {
            ComboBox anno = new ComboBox();
            Label data = new Label();
            // Fills the date label and year combo from the fiscal code, whose year digits are just
            // 12.
            FunzioniUC.SetDataNascitaSessoDaCodiceFiscale("RSSLCU12C41H501B", data, anno, new Label());
            FunzioniUC.carcaAnnoNascitaCorretto(new Soggetto { DATANASCITA = "20120301" }, anno);
            Assert.Equal("2012", anno.SelectedItem);
            anno.SelectedIndex = 0;
            // Going back to index 0 first means only the date built from the label text plus 2012
            // can select 2012.
            FunzioniUC.carcaAnnoNascitaCorretto(new Soggetto { DATANASCITA = data.Text + "2012" }, anno);
            Assert.Equal("2012", anno.SelectedItem);
        }

        [Fact]
        public void Matricola_ConLetteraDiControlloErrataERifiutataConM011()
        {
            // A campaign year of its own (request year ending in 3, like the matricola's digit).
            EntitaImpostazioni anno = new EntitaImpostazioni();
            // 9114 and 9113 stay clear of real campaigns; the added year remains in the static
            // settings after the test.
            anno.Parametro.Valore = "9114";
            anno.ParametriFigli.Add(new Entry { Key = "ANNORICHIESTA", Valore = "9113" });
            Program.DATISISTEMA.Ordinaria.Figlio.Add(anno);
            ParametriMatricola campagna = new ParametriMatricola { TIPOCAMPAGNA = "1", ANNOCAMPAGNA = "9114" };

            Assert.True(new Matricola(MATRICOLA, campagna).fMatricolaValida);
            // The matricola has 28 characters; keeping 27 and adding X changes only the final W.
            Matricola errata = new Matricola(MATRICOLA.Substring(0, 27) + "X", campagna);
            Assert.False(errata.fMatricolaValida);
            Assert.Equal("M011", errata.ChiaveErroreMatricola());
        }
    }
}
