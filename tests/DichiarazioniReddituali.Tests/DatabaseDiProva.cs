using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    // I test che usano il database ne creano uno temporaneo da DB/DichiarazioniReddituali.sql e vi
    // puntano Program.Global_ConnectionString; quelli della collection "DB" non girano insieme.
    [CollectionDefinition("DB", DisableParallelization = true)]
    public class DatabaseDiProva
    {
        public static string Radice([CallerFilePath] string file = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
        }

        /// <summary>Crea il database in percorso, con le righe di sqlAggiuntivo, e ci si collega.</summary>
        public static string Crea(string percorso, string sqlAggiuntivo = "")
        {
            ProcessStartInfo psi = new ProcessStartInfo("sqlite3", percorso) { RedirectStandardInput = true, UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(File.ReadAllText(Path.Combine(Radice(), "DB", "DichiarazioniReddituali.sql")) + sqlAggiuntivo);
                p.StandardInput.Close();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            Program.Global_ConnectionString = "Data Source = " + percorso;
            return percorso;
        }
    }
}
