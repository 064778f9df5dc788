// STAND-IN for SQL Server Compact 4.0 (see SqlCeConnection.cs): the database engine's maintenance
// calls, handed on to SQLite.

using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Maintenance of the database file named by a "Data Source=file" connection string.
    /// </summary>
    public sealed class SqlCeEngine
    {
        private readonly string _dataSource;

        public SqlCeEngine(string connectionString)
        {
            _dataSource = SqlCeConnection.GetDataSource(connectionString);
        }

        /// <summary>
        /// Reclaims the free space of the file. With a destination connection string the compacted
        /// copy goes to that file instead, and the source is left as it is.
        /// </summary>
        public void Compact(string destConnectionString)
        {
            using (var connection = new SqlCeConnection("Data Source=" + _dataSource))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                if (string.IsNullOrEmpty(destConnectionString))
                {
                    command.CommandText = "VACUUM";
                }
                else
                {
                    command.CommandText = "VACUUM INTO @file";
                    var file = command.CreateParameter();
                    file.ParameterName = "@file";
                    file.Value = SqlCeConnection.GetDataSource(destConnectionString);
                    command.Parameters.Add(file);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
