/*
 * Stand-in for the web framework's DbHelper (the framework is not to be had here). It runs
 * procedures and SQL on MariaDB, SQL Server's replacement, through MySqlConnector. The only T-SQL
 * it translates is what VelveRex sends: "select top N ..." becomes "select ... limit N", and the
 * "dbo." schema prefix of a procedure name is dropped.
 */
namespace Carpa.Web.Script
{
    using MySqlConnector;
    using System;
    using System.Data;
    using System.Text.RegularExpressions;

    public class DbHelper : IDisposable
    {
        private static readonly Regex SelectTop = new Regex(@"^\s*select\s+top\s+(\d+)\s+(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly MySqlConnection _connection;
        private readonly MySqlCommand _command;

        public DbHelper(string connectionString)
        {
            _connection = new MySqlConnection(connectionString);
            _command = _connection.CreateCommand();
        }

        public int CommandTimeout
        {
            get { return _command.CommandTimeout; }
            set { _command.CommandTimeout = value; }
        }

        public void AddParameter(string name, object value)
        {
            _command.Parameters.AddWithValue(name, value ?? DBNull.Value);
        }

        public DataTable ExecuteProcedure(string procedureName)
        {
            return ExecuteProcedure(procedureName, true);
        }

        // clearParameters false keeps the added parameters on the helper for another call.
        public DataTable ExecuteProcedure(string procedureName, bool clearParameters)
        {
            if (procedureName.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase))
                procedureName = procedureName.Substring(4);
            DataTable table = Execute(CommandType.StoredProcedure, procedureName);
            if (clearParameters)
                _command.Parameters.Clear();
            return table;
        }

        public DataTable ExecuteSQL(string sql)
        {
            return Execute(CommandType.Text, SelectTop.Replace(sql, "select $2 limit $1"));
        }

        public DataRow ExecuteFirstRowSQL(string sql)
        {
            DataTable table = ExecuteSQL(sql);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        private DataTable Execute(CommandType commandType, string text)
        {
            if (_connection.State != ConnectionState.Open)
                _connection.Open();
            _command.CommandType = commandType;
            _command.CommandText = text;
            DataTable table = new DataTable();
            using (MySqlDataReader reader = _command.ExecuteReader())
            {
                table.Load(reader);
            }
            return table;
        }

        public void Dispose()
        {
            _command.Dispose();
            _connection.Dispose();
        }
    }
}
