/*
 * Runs procedures and SQL against the session's company database and reads its schema: a
 * procedure's parameters, a table's columns through one sample row, and the list of tables. The
 * query methods use a DbHelper the caller supplies. The schema methods open and dispose their own
 * DbHelper, built from DbInfo's connection string. Callers reach these methods through a lazily
 * created singleton.
 */
namespace VelveRex.DataAccess
{
    using Carpa.Web.Script;
    using System.Data;

    public class CommonService
    {
        private CommonService()
        {
        }

        private static CommonService _instance;
        private static object _lockObj = new object();
        public static CommonService Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lockObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new CommonService();
                        }
                    }
                }
                return _instance;
            }
        }

        public DataTable GetResult(DbHelper dbHelper, string procedureName)
        {
            // The timeout is set on the caller's helper and is not restored afterwards.
            dbHelper.CommandTimeout = 0;
            return dbHelper.ExecuteProcedure(procedureName, false);
        }

        public DataTable GetDynamicResult(DbHelper dbHelper, string sql)
        {
            dbHelper.CommandTimeout = 0;
            return dbHelper.ExecuteSQL(sql);
        }

        public DataTable GetParameters(string procedureName)
        {
            using (DbHelper dbHelper = new DbHelper(DbInfo.ConnnectionString))
            {
                dbHelper.AddParameter("procedure_name", procedureName);
                DataTable table = dbHelper.ExecuteProcedure("dbo.sp_sproc_columns_90");
                if (table == null)
                {
                    return new DataTable();
                }
                // The result is reduced to the name and type columns, and the @RETURN_VALUE row is
                // dropped. The '@' is then stripped from each remaining name, so @StartDate
                // becomes StartDate.
                DataTable nameAndType = table.DefaultView.ToTable(false, new string[] { "COLUMN_NAME", "TYPE_NAME" });
                DataRow[] parameterRows = nameAndType.Select("COLUMN_NAME<>'@RETURN_VALUE'");
                // Clone copies only the schema, so ImportRow fills an empty table with just the
                // kept, renamed rows.
                DataTable parameters = nameAndType.Clone();
                for (int i = 0; i < parameterRows.Length; i++)
                {
                    parameterRows[i]["COLUMN_NAME"] = parameterRows[i]["COLUMN_NAME"].ToString().Replace("@", "");
                    parameters.ImportRow(parameterRows[i]);
                }
                if (parameters == null)
                {
                    return new DataTable();
                }
                return parameters;
            }
        }

        public DataRow GetTableColumn(string tableName)
        {
            using (DbHelper dbHelper = new DbHelper(DbInfo.ConnnectionString))
            {
                // The name is bracket-quoted with each ']' doubled, so a]b becomes [a]]b]. Only
                // one row is fetched.
                return dbHelper.ExecuteFirstRowSQL("select top 1 * from " + QuoteIdentifier(tableName));
            }
        }

        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        public DataTable GetAllTables()
        {
            using (DbHelper dbHelper = new DbHelper(DbInfo.ConnnectionString))
            {
                DataTable table = dbHelper.ExecuteProcedure("sp_tables");

                // Only the TABLE_NAME column of the sp_tables result is kept.
                DataTable tableNames = table.DefaultView.ToTable(false, new string[] { "TABLE_NAME" });
                if (tableNames == null)
                {
                    return new DataTable();
                }
                return tableNames;
            }
        }
    }
}
