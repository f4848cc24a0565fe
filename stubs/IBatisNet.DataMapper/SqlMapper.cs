/*
 * Stand-in for IBatisNet's mapper (IBatisNet is not to be had here). It runs the mapped select,
 * insert, update and delete statements on MariaDB, SQL Server's replacement, through
 * MySqlConnector. Inline parameters #Name# take the parameter object's property, #value# the
 * parameter itself, and #[].Name# the property of the current item of an <iterate> over a list
 * parameter; each is bound as a command parameter. An insert's <selectKey> gives the value that
 * Insert returns, and rows fill the asked type by column name.
 */
namespace IBatisNet.DataMapper
{
    using MySqlConnector;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Xml.Linq;

    public class SqlMapper : ISqlMapper
    {
        private static readonly Regex InlineParameter = new Regex("#([^#]+)#");

        private readonly string _connectionString;
        private readonly Dictionary<string, XElement> _statements;
        // One mapper serves every request for its database, so an open transaction belongs to the
        // thread that began it.
        private readonly ThreadLocal<MySqlTransaction> _transaction = new ThreadLocal<MySqlTransaction>();

        public SqlMapper(string connectionString, Dictionary<string, XElement> statements)
        {
            _connectionString = connectionString;
            _statements = statements;
        }

        public object Insert(string statementName, object parameterObject)
        {
            return Run(statementName, parameterObject, (statement, command) =>
            {
                command.ExecuteNonQuery();
                // In this stub the selectKey query runs only after the insert. IBatisNet also
                // honours type="pre", which runs the key query before the insert.
                XElement selectKey = statement.Elements().FirstOrDefault(e => e.Name.LocalName == "selectKey");
                if (selectKey == null)
                    return null;
                // Run on the same connection, so that the key is the one this insert made.
                command.Parameters.Clear();
                command.CommandText = selectKey.Value;
                // The map's keys are resultClass="int", the type BaseService.Insert casts to.
                return (object)Convert.ToInt32(command.ExecuteScalar());
            });
        }

        public int Update(string statementName, object parameterObject)
        {
            return Run(statementName, parameterObject, (statement, command) => command.ExecuteNonQuery());
        }

        public int Delete(string statementName, object parameterObject)
        {
            return Run(statementName, parameterObject, (statement, command) => command.ExecuteNonQuery());
        }

        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            return QueryForList<T>(statementName, parameterObject).FirstOrDefault();
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject)
        {
            return Run(statementName, parameterObject, (statement, command) =>
            {
                List<T> list = new List<T>();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T row = Activator.CreateInstance<T>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            PropertyInfo property = typeof(T).GetProperty(reader.GetName(i),
                                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                            if (property != null && !reader.IsDBNull(i))
                                property.SetValue(row, Convert.ChangeType(reader.GetValue(i), property.PropertyType), null);
                        }
                        list.Add(row);
                    }
                }
                return list;
            });
        }

        public void BeginTransaction()
        {
            // This replaces any transaction the thread already holds. IBatisNet instead raises an
            // error when BeginTransaction is called while a transaction is already started.
            _transaction.Value = Open().BeginTransaction();
        }

        public void CommitTransaction()
        {
            EndTransaction(true);
        }

        public void RollBackTransaction()
        {
            EndTransaction(false);
        }

        private void EndTransaction(bool commit)
        {
            MySqlTransaction transaction = _transaction.Value;
            MySqlConnection connection = transaction.Connection;
            try
            {
                if (commit)
                    transaction.Commit();
                else
                    transaction.Rollback();
            }
            finally
            {
                _transaction.Value = null;
                connection.Dispose();
            }
        }

        private MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(_connectionString);
            connection.Open();
            return connection;
        }

        // Runs the statement inside this thread's transaction, else on a connection of its own.
        private T Run<T>(string statementName, object parameterObject, Func<XElement, MySqlCommand, T> run)
        {
            XElement statement;
            if (!_statements.TryGetValue(statementName, out statement))
                throw new ArgumentException("No mapped statement is named " + statementName);
            MySqlTransaction transaction = _transaction.Value;
            MySqlConnection connection = transaction != null ? transaction.Connection : Open();
            try
            {
                using (MySqlCommand command = connection.CreateCommand())
                {
                    command.Transaction = transaction;
                    StringBuilder sql = new StringBuilder();
                    Render(statement, parameterObject, null, command, sql);
                    command.CommandText = sql.ToString();
                    return run(statement, command);
                }
            }
            finally
            {
                if (transaction == null)
                    connection.Dispose();
            }
        }

        /// <summary>
        /// Only text and iterate elements are rendered here, and any other child element is skipped
        /// together with its SQL. IBatisNet evaluates dynamic elements such as isNotNull or
        /// dynamic.
        /// </summary>
        private static void Render(XElement element, object parameter, object item, MySqlCommand command, StringBuilder sql)
        {
            foreach (XNode node in element.Nodes())
            {
                XText text = node as XText;
                XElement iterate = node as XElement;
                if (text != null)
                {
                    sql.Append(InlineParameter.Replace(text.Value, m => Bind(m.Groups[1].Value, parameter, item, command)));
                }
                else if (iterate != null && iterate.Name.LocalName == "iterate")
                {
                    sql.Append((string)iterate.Attribute("open"));
                    string conjunction = "";
                    // This always walks the whole parameter object and ignores a property
                    // attribute, which IBatisNet uses to iterate one member of the parameter.
                    foreach (object each in (IEnumerable)parameter)
                    {
                        sql.Append(conjunction);
                        Render(iterate, parameter, each, command, sql);
                        conjunction = (string)iterate.Attribute("conjunction");
                    }
                    sql.Append((string)iterate.Attribute("close"));
                }
            }
        }

        private static string Bind(string name, object parameter, object item, MySqlCommand command)
        {
            object value = parameter;
            if (name.StartsWith("[]."))
                value = item.GetType().GetProperty(name.Substring(3)).GetValue(item, null);
            else if (name != "value")
                value = parameter.GetType().GetProperty(name).GetValue(parameter, null);
            string parameterName = "@p" + command.Parameters.Count;
            command.Parameters.AddWithValue(parameterName, value ?? DBNull.Value);
            return parameterName;
        }
    }
}
