// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite):
// the forward-only reader SqlCeCommand.ExecuteReader returns.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Unlike the real class, this stub is no DbDataReader or IDisposable.
    /// </summary>
    public sealed class SqlCeDataReader
    {
        private readonly SqliteDataReader sqlite;

        internal SqlCeDataReader(SqliteDataReader sqlite)
        {
            this.sqlite = sqlite;
        }

        public bool Read()
        {
            return SqlCeException.Esegui(() => sqlite.Read());
        }

        public object this[string name]
        {
            get { return SqlCeException.Esegui(() => sqlite[name]); }
        }

        public void Close()
        {
            SqlCeException.Esegui(() => sqlite.Close());
        }
    }
}
