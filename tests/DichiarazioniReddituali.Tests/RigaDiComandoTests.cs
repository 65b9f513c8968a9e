/*
 * Runs the command-line check end to end. Each test builds its own temporary folder holding a test
 * database and two XML packages, then sets the program's argument array by reflection and calls
 * LeggiParametri. It then checks where the packages were moved under Controllo and what the single
 * outcome log contains. A folder argument checks every package in the folder, while a file
 * argument checks only that file. The argument array is a static field of Program, so the class
 * joins the DB collection, whose tests xUnit does not run in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.ControlloPacchetti.EntityLayer;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    // Programma avviato con argomenti: Controlla.LeggiParametri controlla i pacchetti della cartella
    // (o il solo file) indicata. Da eseguire con MONO_IOMAP=all e LANG=it_IT.UTF-8, come da README.
    [Collection("DB")]
    public class RigaDiComandoTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps each test's files apart, because xUnit creates a new
        /// instance for every test, and Dispose removes them afterwards.
        /// </summary>
        private readonly string radice = Path.Combine(Path.GetTempPath(), "rigacomando_" + Guid.NewGuid().ToString("N"));
        private readonly string cartella;

        // Database da DB/DichiarazioniReddituali.sql, caricato come fa Program.Main prima dei controlli.
        public RigaDiComandoTests()
        {
            cartella = Path.Combine(radice, "pacchetti");
            Directory.CreateDirectory(cartella);
            DatabaseDiProva.Crea(Path.Combine(radice, "red.sdf"));
            DatabaseDiProva.CaricaImpostazioni();
            File.WriteAllText(Path.Combine(cartella, "buono.xml"), DatabaseDiProva.PacchettoXml());
            // Passing "2011" builds a package that the check rejects with K006, which the
            // assertions below expect.
            File.WriteAllText(Path.Combine(cartella, "errato.xml"), DatabaseDiProva.PacchettoXml("2011")); // K006
        }

        public void Dispose()
        {
            Directory.Delete(radice, true);
        }

        /// <summary>
        /// Fills the static field that Program.Main would set, then starts the check; the value
        /// from the previous test stays until it is overwritten here.
        /// </summary>
        private static void Avvia(params string[] argomenti)
        {
            // Come Program.Main quando riceve argomenti.
            typeof(Program).GetField("mArguments", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, argomenti);
            new Controlla().LeggiParametri();
        }

        private string Log()
        {
            // Single fails the test unless the Esito folder holds exactly one .rc log, so each run
            // must write exactly one.
            return File.ReadAllText(Directory.GetFiles(Path.Combine(cartella, "Controllo", "Esito"), "*.rc").Single());
        }

        [Fact]
        public void Cartella_IlBuonoCompressoInTrasmLErratoInElabConErrore()
        {
            // Un pacchetto TXT (.inps) valido di campagna 2/2012, convertito in XML prima del controllo.
            string a = ("A15032012RED A10" + "01234567897-001".PadRight(16) + "BIANCHI".PadRight(32) + "LUCA".PadRight(32)
                + "CAF PROVA".PadRight(36) + "caf@prova.it".PadRight(50) + "ROMA".PadRight(36) + "RM ".PadRight(3)
                + "VIA ROMA 1".PadRight(40) + "001001").PadRight(358);
            // Record A is padded to 358 characters, and record S ends with 22 zero-filled
            // nine-digit amounts; both lines end in CRLF.
            string s = "SRSSMRA80A01H501U11100001000ITRSSMRA80A01H501U" + "ROSSI".PadRight(32) + "MARIO".PadRight(32)
                + "01011980101" + "1" + new string(' ', 8) + "0000" + "01" + new string(' ', 8) + "1503201215032012"
                + string.Concat(Enumerable.Repeat("000000000", 22));
            File.WriteAllText(Path.Combine(cartella, "testo.inps"), a + "\r\n" + s + "\r\n");

            Avvia(cartella);

            string controllo = Path.Combine(cartella, "Controllo");
            Assert.True(File.Exists(Path.Combine(controllo, "Elab", "buono.xml")));
            Assert.True(File.Exists(Path.Combine(controllo, "Elab", "testo.xml")));
            Assert.True(File.Exists(Path.Combine(controllo, "ElabConErrore", "errato.xml")));
            // The first 15 characters of each transmitted file name are skipped and the rest are
            // sorted, so only the suffix tied to each source package is compared; errato produces
            // no file here.
            Assert.Equal(new[] { "_buono.rCc", "_testo.r2c" },
                Directory.GetFiles(Path.Combine(controllo, "Trasm")).Select(f => Path.GetFileName(f).Substring(15)).OrderBy(f => f));
            byte[] trasmesso = File.ReadAllBytes(Directory.GetFiles(Path.Combine(controllo, "Trasm"), "*.rCc").Single());
            // Reads the first 10 bytes of the single .rCc file as UTF-16, which gives its first
            // five characters.
            Assert.Equal("<###>", System.Text.Encoding.Unicode.GetString(trasmesso, 0, 10));
            // Every XML in the source folder, including testo.xml converted from .inps, must have
            // been moved away.
            Assert.Empty(Directory.GetFiles(cartella, "*.xml"));
            string log = Log();
            // Each error line is the code, a space, the text from ListaEsiti and a newline.
            Assert.Contains("K006 " + Program.ErroriEsiti.ListaEsiti["K006"] + Environment.NewLine, log);
            Assert.Contains("TitolareTOTREDLD Il Titolare", log); // avvisi: codice e testo
            Assert.EndsWith("FINE" + Environment.NewLine, log);
        }

        [Fact]
        public void File_SoloIlFileIndicatoEControllato()
        {
            Avvia(Path.Combine(cartella, "errato.xml"));

            Assert.True(File.Exists(Path.Combine(cartella, "Controllo", "ElabConErrore", "errato.xml")));
            // A file argument leaves the other packages where they are.
            Assert.True(File.Exists(Path.Combine(cartella, "buono.xml")));
            Assert.StartsWith("K006 ", Log());
        }

        [Fact]
        public void File_UnErroreDelLettoreScartaIlPacchetto()
        {
            // Due redditi A1 nella stessa dichiarazione: R115 lo trova la lettura dell'XML.
            string buono = Path.Combine(cartella, "buono.xml");
            // Inserts a second A1 row right after the RedditiSoggetto opening tag.
            File.WriteAllText(buono, File.ReadAllText(buono).Replace("<RedditiSoggetto Facoltativi=\"0\">",
                "<RedditiSoggetto Facoltativi=\"0\"><TipoRigo CodiceReddito=\"A1\" Importo=\"5\" Facoltativo=\"0\" />"));

            Avvia(buono);

            Assert.True(File.Exists(Path.Combine(cartella, "Controllo", "ElabConErrore", "buono.xml")));
            Assert.Contains("R115 ", Log());
        }

        // Un pacchetto senza dichiarazioni o di una campagna che il database non ha è scartato con il
        // suo esito, senza fermare il controllo.
        [Fact]
        public void Cartella_VuotoOCampagnaNonCaricataScartati()
        {
            string xml = DatabaseDiProva.PacchettoXml();
            // Cuts from the first Dichiarazione element up to the closing Dichiarazioni tag, which
            // leaves an empty list.
            File.WriteAllText(Path.Combine(cartella, "vuoto.xml"), xml.Remove(xml.IndexOf("<Dichiarazione "), xml.IndexOf("</Dichiarazioni>") - xml.IndexOf("<Dichiarazione ")));
            // 2015 is a campaign that the test database does not contain.
            File.WriteAllText(Path.Combine(cartella, "campagna.xml"), xml.Replace("AnnoCampagna=\"2013\"", "AnnoCampagna=\"2015\""));
            Avvia(cartella);
            Assert.True(File.Exists(Path.Combine(cartella, "Controllo", "ElabConErrore", "vuoto.xml")));
            Assert.True(File.Exists(Path.Combine(cartella, "Controllo", "ElabConErrore", "campagna.xml")));
            Assert.Contains("K004 ", Log());
            // Log() reads the file again on each call, and both codes must appear in the same log.
            Assert.Contains("K005 ", Log());
        }
    }
}
