// STAND-IN for SQL Server Compact 4.0 (see SqlCeConnection.cs): a command handed on to SQLite.

using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A command of a SqlCeConnection. Before it runs, the SQL Server Compact syntax that LINQ to
    /// SQL emits and SQLite rejects is rewritten: "SELECT TOP (n) ..." becomes "SELECT ... LIMIT n"
    /// and "CONVERT(Int,@@IDENTITY)" becomes "last_insert_rowid()". Nothing else is changed.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        private static readonly Regex Identity = new Regex(@"CONVERT\s*\(\s*Int\s*,\s*@@IDENTITY\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex Top = new Regex(@"\bSELECT\s+TOP\s*\(\s*([^()]+?)\s*\)\s*", RegexOptions.IgnoreCase);

        private readonly SqliteCommand _inner = new SqliteCommand();
        private SqlCeConnection _connection;
        private SqlCeTransaction _transaction;

        internal SqlCeCommand(SqlCeConnection connection)
        {
            DbConnection = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return _inner.CommandTimeout; }
            set { _inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _inner.CommandType; }
            set { _inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _inner.UpdatedRowSource; }
            set { _inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                _connection = (SqlCeConnection)value;
                _inner.Connection = _connection == null ? null : _connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set
            {
                _transaction = (SqlCeTransaction)value;
                _inner.Transaction = _transaction == null ? null : _transaction.Inner;
            }
        }

        public override void Cancel()
        {
            _inner.Cancel();
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            _inner.CommandText = Rewrite(CommandText);
            return new SqlCeDataReader(_inner.ExecuteReader(behavior));
        }

        public override int ExecuteNonQuery()
        {
            _inner.CommandText = Rewrite(CommandText);
            return _inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            _inner.CommandText = Rewrite(CommandText);
            return _inner.ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rewrites the SQL Server Compact forms that SQLite rejects. Each TOP (n) moves to a LIMIT n
        /// at the end of its own SELECT: before the parenthesis that closes an enclosing subquery, or
        /// at the end of the text.
        /// </summary>
        internal static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            sql = Identity.Replace(sql, "last_insert_rowid()");
            // The last TOP (the innermost of nested ones) goes first, so that the positions found
            // for the others are taken from the text as it stands.
            MatchCollection matches;
            while ((matches = Top.Matches(sql)).Count > 0)
            {
                Match match = matches[matches.Count - 1];
                int end = FindSelectEnd(sql, match.Index + match.Length);
                sql = sql.Substring(0, match.Index) + "SELECT "
                    + sql.Substring(match.Index + match.Length, end - match.Index - match.Length)
                    + " LIMIT " + match.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }

        private static int FindSelectEnd(string sql, int start)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                else if (!quoted && c == '(')
                {
                    depth++;
                }
                else if (!quoted && c == ')')
                {
                    if (depth == 0)
                    {
                        return TrimEnd(sql, i);
                    }
                    depth--;
                }
            }
            return TrimEnd(sql, sql.Length);
        }

        private static int TrimEnd(string sql, int end)
        {
            while (end > 0 && char.IsWhiteSpace(sql[end - 1]))
            {
                end--;
            }
            return end;
        }
    }
}
