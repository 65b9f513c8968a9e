// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite):
// the connection to the database file named by "Data Source = <path>".
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public SqlCeConnection(string connectionString)
        {
            // "Data Source = <path>": everything after the first '='.
            string percorso = connectionString.Substring(connectionString.IndexOf('=') + 1).Trim();
            SqliteConnectionStringBuilder sb = new SqliteConnectionStringBuilder();
            sb.DataSource = RisolviPercorso(percorso);
            // Like SQL Server Compact, a missing file is an error, not a new empty database.
            sb.FailIfMissing = true;
            Sqlite = new SqliteConnection(sb.ToString());
        }

        public void Open()
        {
            SqlCeException.Esegui(() => Sqlite.Open());
        }

        /// <summary>Closing a closed connection does nothing.</summary>
        public void Close()
        {
            SqlCeException.Esegui(() => Sqlite.Close());
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(SqlCeException.Esegui(() => Sqlite.BeginTransaction()));
        }

        public SqlCeCommand CreateCommand()
        {
            SqlCeCommand comando = new SqlCeCommand();
            comando.Connection = this;
            return comando;
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }

        /// <summary>
        /// The program builds Windows paths with its folder upper-cased, e.g.
        /// /WORK/MAIN/DB\DichiarazioniReddituali.SDF. As Mono's IO does under MONO_IOMAP=all,
        /// '\' becomes '/' and each component is matched without regard to case against what
        /// exists on disk. When nothing matches, the path is kept as written.
        /// </summary>
        private static string RisolviPercorso(string percorso)
        {
            percorso = percorso.Replace('\\', '/');
            // The spelling as written, when it exists, is the one the search below finds first.
            if (File.Exists(percorso))
                return percorso;
            string[] parti = percorso.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string radice = percorso.StartsWith("/") ? "/" : "";
            return Cerca(radice, parti, 0) ?? Path.Combine(radice, string.Join("/", parti));
        }

        /// <summary>
        /// The first existing spelling of parti[i..] inside cartella, the exact spelling tried
        /// first (e.g. /WORK and /work may both exist, and only one holds the rest), or null.
        /// </summary>
        private static string Cerca(string cartella, string[] parti, int i)
        {
            if (i == parti.Length)
                return cartella;
            string dir = cartella == "" ? "." : cartella;
            if (!Directory.Exists(dir))
                return null;
            List<string> nomi = new List<string>();
            if (parti[i] == "." || parti[i] == "..")
                nomi.Add(parti[i]);
            foreach (string voce in Directory.GetFileSystemEntries(dir))
            {
                string nome = Path.GetFileName(voce);
                if (nome == parti[i])
                    nomi.Insert(0, nome);
                else if (string.Equals(nome, parti[i], StringComparison.OrdinalIgnoreCase))
                    nomi.Add(nome);
            }
            foreach (string nome in nomi)
            {
                string trovato = Cerca(Path.Combine(cartella, nome), parti, i + 1);
                if (trovato != null)
                    return trovato;
            }
            return null;
        }
    }
}
