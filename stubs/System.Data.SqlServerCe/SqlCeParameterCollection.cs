// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite):
// the @name parameters of a SqlCeCommand.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection sqlite;

        internal SqlCeParameterCollection(SqliteParameterCollection sqlite)
        {
            this.sqlite = sqlite;
        }

        public void AddWithValue(string parameterName, object value)
        {
            sqlite.AddWithValue(parameterName, value);
        }

        public void Clear()
        {
            sqlite.Clear();
        }
    }
}
