// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite):
// the error the provider raises. Every engine or conversion error reaches the caller as this type.
using System;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeException : DbException
    {
        internal SqlCeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>Runs an engine call and hands back any error as SqlCeException.</summary>
        internal static T Esegui<T>(Func<T> azione)
        {
            try
            {
                return azione();
            }
            catch (Exception ex) when (!(ex is SqlCeException))
            {
                throw new SqlCeException(ex.Message, ex);
            }
        }

        internal static void Esegui(Action azione)
        {
            Esegui(() => { azione(); return 0; });
        }
    }
}
