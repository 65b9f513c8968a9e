// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite (Mono.Data.Sqlite):
// a command; the few T-SQL forms the program sends that SQLite refuses or reads otherwise are
// rewritten before they run.
using System;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand sqlite = new SqliteCommand();

        public SqlCeCommand()
        {
            Parameters = new SqlCeParameterCollection(sqlite.Parameters);
        }

        public SqlCeCommand(string commandText)
            : this()
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
            : this(commandText)
        {
            Connection = connection;
        }

        public SqlCeConnection Connection { get; set; }

        public SqlCeTransaction Transaction { get; set; }

        public string CommandText { get; set; }

        /// <summary>Only CommandType.Text is used.</summary>
        public CommandType CommandType { get; set; }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return SqlCeException.Esegui(() => Prepara().ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            return SqlCeException.Esegui(() => Prepara().ExecuteScalar());
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(SqlCeException.Esegui(() => Prepara().ExecuteReader()));
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }

        internal SqliteCommand Prepara()
        {
            sqlite.Connection = Connection == null ? null : Connection.Sqlite;
            sqlite.Transaction = Transaction == null ? null : Transaction.Sqlite;
            sqlite.CommandText = Traduci(CommandText);
            return sqlite;
        }

        // SELECT * FROM Information_SCHEMA.columns WHERE Table_name='T' [AND column_name='C']
        private static readonly Regex InformationSchema = new Regex(
            @"FROM\s+INFORMATION_SCHEMA\.COLUMNS\s+WHERE\s+TABLE_NAME\s*=\s*('[^']*')(?:\s+AND\s+COLUMN_NAME\s*=\s*('[^']*'))?",
            RegexOptions.IgnoreCase);

        private static readonly Regex GetDate = new Regex(@"\bGETDATE\s*\(\s*\)", RegexOptions.IgnoreCase);

        // ... IN ( SELECT TOP(n) ... ) closing the statement
        private static readonly Regex TopSottoquery = new Regex(
            @"\(\s*SELECT\s+TOP\s*\(\s*(\d+)\s*\)(.*)\)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        // SELECT TOP(n) ... as the whole statement
        private static readonly Regex Top = new Regex(
            @"^\s*SELECT\s+TOP\s*\(\s*(\d+)\s*\)(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        // (descrizione+' ('+Sigla+')'): '+' joins strings in T-SQL, adds numbers in SQLite
        private static readonly Regex Nazione = new Regex(
            @"descrizione\s*\+\s*' \('\s*\+\s*Sigla\s*\+\s*'\)'", RegexOptions.IgnoreCase);

        private static string Traduci(string sql)
        {
            if (sql == null)
                return null;
            sql = InformationSchema.Replace(sql, m => "FROM pragma_table_info(" + m.Groups[1].Value + ")"
                + (m.Groups[2].Success ? " WHERE name = " + m.Groups[2].Value + " COLLATE NOCASE" : ""));
            // SQL Server Compact gives the local time; stored as ISO text, read back as DateTime.
            sql = GetDate.Replace(sql, "strftime('%Y-%m-%d %H:%M:%S','now','localtime')");
            sql = TopSottoquery.Replace(sql, "( SELECT$2 LIMIT $1)");
            sql = Top.Replace(sql, "SELECT$2 LIMIT $1");
            sql = Nazione.Replace(sql, "descrizione||' ('||Sigla||')'");
            return sql;
        }
    }
}
