/*
 * Shared test helpers that build a temporary SQLite database from the repository's schema script
 * and point Program.Global_ConnectionString at it, load the program's global settings the way
 * startup does, and produce a valid test XML package. They also call private UI event handlers and
 * collect the text of every message box these raise, closing each box so the call can return. Crea
 * must run before any code that reads the connection string, and CaricaImpostazioni and
 * CaricaEsiti skip their loading once it has been done. Program's static state is shared by all
 * tests, which is why the "DB" collection runs serially.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using System.Runtime.CompilerServices;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    // I test che usano il database ne creano uno temporaneo da DB/DichiarazioniReddituali.sql e vi
    // puntano Program.Global_ConnectionString; quelli della collection "DB" non girano insieme.
    [CollectionDefinition("DB", DisableParallelization = true)]
    public class DatabaseDiProva
    {
        /// <summary>
        /// The caller's source path is filled in at compile time, so callers pass nothing; two
        /// levels above this file's folder is the repository root, where the DB folder lives.
        /// </summary>
        public static string Radice([CallerFilePath] string file = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
        }

        /// <summary>
        /// Calls a private instance method by name with (null, EventArgs.Empty), as a button click
        /// would. If no such method exists, GetMethod returns null and Invoke throws
        /// NullReferenceException, and exceptions from the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        public static List<string> Premi(object uc, string gestore)
        {
            return Messaggi(() => uc.GetType().GetMethod(gestore, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { null, EventArgs.Empty }));
        }

        // Esegue l'azione e restituisce i testi dei MessageBox che mostra, chiusi appena aperti.
        public static List<string> Messaggi(Action azione)
        {
            List<string> testi = new List<string>();
            // The message box form type is not public, so it is looked up by name through
            // reflection.
            Type tipoMessaggio = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
            // A Windows Forms timer ticks through the message loop, which the modal box keeps
            // running, so every 50 ms the tick can read and close a box while azione is still
            // blocked inside MessageBox.Show.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot because Close removes the form from OpenForms while
                    // it is being iterated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == tipoMessaggio).ToList())
                    {
                        testi.Add((string)tipoMessaggio.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                };
                timer.Start();
                // If azione shows no box, the list comes back empty; disposing the timer stops it
                // before returning.
                azione();
            }
            return testi;
        }

        /// <summary>Crea il database in percorso, con le righe di sqlAggiuntivo, e ci si collega.</summary>
        public static string Crea(string percorso, string sqlAggiuntivo = "")
        {
            // Needs the sqlite3 command-line tool on PATH; the database path is its argument and
            // the SQL is sent on standard input.
            ProcessStartInfo psi = new ProcessStartInfo("sqlite3", percorso) { RedirectStandardInput = true, UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                // The extra SQL comes after the schema, so it can insert rows into tables the
                // script has just created.
                p.StandardInput.Write(File.ReadAllText(Path.Combine(Radice(), "DB", "DichiarazioniReddituali.sql")) + sqlAggiuntivo);
                // Closing standard input signals end of input so sqlite3 exits; without it
                // WaitForExit would wait forever.
                p.StandardInput.Close();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            // From here on every query in the process uses this file, until the next call to Crea.
            Program.Global_ConnectionString = "Data Source = " + percorso;
            return percorso;
        }

        /// <summary>I testi degli esiti: CaricaErroriEsiti si può chiamare una volta sola.</summary>
        public static void CaricaEsiti()
        {
            // The lock plus the count check let concurrent or repeated callers load the list only
            // once.
            lock (Program.ErroriEsiti)
            {
                if (Program.ErroriEsiti.ListaEsiti.Count == 0)
                    Program.ErroriEsiti.CaricaErroriEsiti();
            }
        }

        /// <summary>
        /// Come Program.Main prima della finestra: campagne (caricate una volta, perché si
        /// accumulano), tabelle tipologiche ed esiti.
        /// </summary>
        public static void CaricaImpostazioni()
        {
            // The ANNORICHIESTA parameter of campaign 2/2013 serves as the marker that campaigns
            // are already loaded.
            if (Program.DATISISTEMA.GetParametro("2", "2013", "ANNORICHIESTA") == null)
                Assert.True(Program.caricaCampagne_New());
            // Only the constructor's side effects are wanted; the instance is discarded.
            new Tipologiche();
            CaricaEsiti();
        }

        public const string MATRICOLA_PACCHETTO = "RSSMRA80A01H501U12100001000A"; // campagna 2/2013, anni "2"

        /// <summary>Pacchetto XML valido della campagna 2/2013 con il solo titolare, con i valori dati.</summary>
        public static string PacchettoXml(string annoReddito = "2012", string dataPresentazione = "20130315", string importoA1 = "0")
        {
            // Builds 22 TipoRigo elements, one for each code listed, and only A1 takes importoA1:
            // with "500", A1 gets Importo="500" and every other code gets "0".
            string redditi = string.Concat("A1 A2 A3 A4 B1 B2 C1 D1 E1 E2 E3 F1 F2 F3 F4 G1 G2 H1 H2 H3 H4 H5".Split(' ')
                .Select(c => "<TipoRigo CodiceReddito=\"" + c + "\" Importo=\"" + (c == "A1" ? importoA1 : "0") + "\" Facoltativo=\"0\" />"));
            // ProceduraAcquisizione holds Cifra of the matricola written twice in a row, and the
            // same matricola is used again in the Dichiarazione's Stringa.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<Pacchetto ProceduraAcquisizione=\"" + new FunzioniHash().Cifra(MATRICOLA_PACCHETTO + MATRICOLA_PACCHETTO) + "\" Versione=\"4\" AnnoCampagna=\"2013\" AnnoReddito=\"" + annoReddito + "\" TipoCampagna=\"2\" FlagPresaVisione=\"1\">"
                + "<Fornitore CodiceFornitore=\"01234567897\" TipoFornitore=\"CAF\" CodiceUfficioFornitore=\"001\" Denominazione=\"CAF PROVA\" DomiciliazioneCAF_LPR=\"1\" Cognome=\"BIANCHI\" Nome=\"LUCA\">"
                + "<ContattoFornitore E-Mail=\"caf@prova.it\" PEC=\"\" Telefono=\"0612345678\" Cellulare=\"\" Fax=\"\" />"
                + "<Sede Indirizzo=\"VIA ROMA 1\" CAP=\"00100\" Luogo=\"ROMA\" Provincia=\"RM\" /></Fornitore>"
                + "<Dichiarazioni><Dichiarazione Stringa=\"" + MATRICOLA_PACCHETTO + "\" NumerofigliDichiarati=\"00\" DichiarazioneConiuge=\"0\" DataPresentazione=\"" + dataPresentazione + "\" DataAcquisizione=\"20130315\" FlagDelega=\"1\" StatoCivileRientrato=\"1\" TipoDichiarante=\"T\" CFSoggettoDichiarante=\"RSSMRA80A01H501U\" NomeDichiarante=\"MARIO\" CognomeDichiarante=\"ROSSI\" TipoDichiarazione=\"1\" PresentatoDa=\"RSSMRA80A01H501U\" TipoSoggPresentazione=\"T\" NomePresentazione=\"MARIO\" CognomePresentazione=\"ROSSI\" E-Mail=\"mario.rossi@prova.it\" Telefono=\"0612345678\">"
                + "<Soggetto CF_rientrato=\"RSSMRA80A01H501U\" CF_emesso=\"RSSMRA80A01H501U\" TipoSoggetto=\"T\" Cognome=\"ROSSI\" Nome=\"MARIO\" DataNascita=\"19800101\" TipoVarCF=\"0\" Asseverato=\"0\" FlagRinuncia=\"0\">"
                + "<RedditiSoggetto Facoltativi=\"0\">" + redditi + "</RedditiSoggetto></Soggetto></Dichiarazione></Dichiarazioni></Pacchetto>";
        }
    }
}
