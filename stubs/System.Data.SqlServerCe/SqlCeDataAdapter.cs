// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite):
// fills a DataSet from SelectCommand, opening and closing the connection itself.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter : IDisposable
    {
        public SqlCeCommand SelectCommand { get; set; }

        /// <summary>
        /// The first table is named "Table". Errors raised while values are converted (e.g. a
        /// datetime column holding text that is no date) come back as SqlCeException too.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            return SqlCeException.Esegui(() => new SqliteDataAdapter(SelectCommand.Prepara()).Fill(dataSet));
        }

        public void Dispose()
        {
        }
    }
}
