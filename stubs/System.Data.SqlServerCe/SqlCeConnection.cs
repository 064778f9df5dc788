// STAND-IN for SQL Server Compact 4.0 (System.Data.SqlServerCe.dll), which no package registry
// serves. It is not the real engine: the program's database files are SQLite files here, built
// from the SQL scripts committed beside them, and every call is handed on to SQLite
// (Microsoft.Data.Sqlite). Only the members the program calls are present.
//
// LINQ to SQL recognises a connection of this type by its full name and then emits SQL Server
// Compact syntax. SqlCeCommand rewrites the two forms of it that SQLite rejects.

using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A connection to a database file, given as "Data Source=file" (or "DataSource=file"). The
    /// token |DataDirectory| stands for the AppDomain's "DataDirectory" value, else the program's
    /// folder; backslashes in the path are taken as directory separators.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection _inner = new SqliteConnection();
        private string _connectionString = string.Empty;
        private string _dataSource = string.Empty;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return _inner; }
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? string.Empty;
                _dataSource = GetDataSource(_connectionString);
                // SQL Server Compact opens existing files only, and holds no file open after Close.
                _inner.ConnectionString = new SqliteConnectionStringBuilder
                {
                    DataSource = _dataSource,
                    Mode = SqliteOpenMode.ReadWrite,
                    Pooling = false,
                }.ToString();
            }
        }

        /// <summary>
        /// The database file, as SQL Server Compact reports it.
        /// </summary>
        public override string Database
        {
            get { return _dataSource; }
        }

        public override string DataSource
        {
            get { return _dataSource; }
        }

        public override string ServerVersion
        {
            get { return _inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _inner.State; }
        }

        public override void Open()
        {
            _inner.Open();
        }

        public override void Close()
        {
            _inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, _inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(this);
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
        /// The file named by the Data Source key, with |DataDirectory| expanded.
        /// </summary>
        internal static string GetDataSource(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object value;
            if (!builder.TryGetValue("Data Source", out value) && !builder.TryGetValue("DataSource", out value))
            {
                return string.Empty;
            }
            string path = (value as string) ?? string.Empty;
            const string token = "|DataDirectory|";
            if (path.StartsWith(token, StringComparison.OrdinalIgnoreCase))
            {
                string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                if (string.IsNullOrEmpty(folder))
                {
                    folder = AppDomain.CurrentDomain.BaseDirectory;
                }
                path = Path.Combine(folder, path.Substring(token.Length).TrimStart('\\', '/'));
            }
            if (Path.DirectorySeparatorChar == '/')
            {
                path = path.Replace('\\', '/');
            }
            return path;
        }
    }

    /// <summary>
    /// A transaction of a SqlCeConnection (LINQ to SQL checks that it belongs to its connection).
    /// </summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _connection;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; private set; }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
