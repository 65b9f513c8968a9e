// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite):
// a transaction begun on a SqlCeConnection.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction
    {
        internal readonly SqliteTransaction Sqlite;

        internal SqlCeTransaction(SqliteTransaction sqlite)
        {
            Sqlite = sqlite;
        }

        public void Commit()
        {
            SqlCeException.Esegui(() => Sqlite.Commit());
        }

        public void Rollback()
        {
            SqlCeException.Esegui(() => Sqlite.Rollback());
        }
    }
}
