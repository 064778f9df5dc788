// STAND-IN for SQL Server Compact 4.0 (see SqlCeConnection.cs): the database engine's maintenance
// calls, handed on to SQLite.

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
        /// Reclaims the free space of the file (the program passes no destination).
        /// </summary>
        public void Compact(string destConnectionString)
        {
            using (var connection = new SqlCeConnection("Data Source=" + _dataSource))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = "VACUUM";
                command.ExecuteNonQuery();
            }
        }
    }
}
