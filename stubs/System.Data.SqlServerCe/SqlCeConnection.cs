// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite):
// the connection to the database file named by "Data Source = <path>".
using System;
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
        /// exists on disk; a component that exists under no spelling is kept as written.
        /// </summary>
        private static string RisolviPercorso(string percorso)
        {
            percorso = percorso.Replace('\\', '/');
            string risolto = percorso.StartsWith("/") ? "/" : "";
            foreach (string parte in percorso.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string trovato = null;
                if (Directory.Exists(risolto == "" ? "." : risolto))
                {
                    foreach (string voce in Directory.GetFileSystemEntries(risolto == "" ? "." : risolto))
                    {
                        string nome = Path.GetFileName(voce);
                        if (nome == parte)
                        {
                            trovato = nome;
                            break;
                        }
                        if (trovato == null && string.Equals(nome, parte, StringComparison.OrdinalIgnoreCase))
                            trovato = nome;
                    }
                }
                risolto = Path.Combine(risolto, trovato ?? parte);
            }
            return risolto;
        }
    }
}
