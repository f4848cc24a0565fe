/*
 * The connection string (DbInfo over Script/DataBase.dat) and CommonService's procedures, SQL and
 * schema reads, on company_a.
 */
namespace VelveRex.Tests
{
    using Carpa.Web.Script;
    using System;
    using System.Data;
    using System.Linq;
    using VelveRex.DataAccess;
    using Xunit;

    public class CommonServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from the recreated
        /// procedure and a table holding exactly the rows 1 'a' and 2 'b'.
        /// </summary>
        public CommonServiceTests()
        {
            Session.Use("company_a");
            using (DbHelper dbHelper = new DbHelper(DbInfo.ConnnectionString))
            {
                // vr_report echoes StartDate and returns Amount doubled. For example, 21 gives
                // Doubled 42.
                dbHelper.ExecuteSQL("create or replace procedure vr_report(StartDate datetime, Amount int) "
                    + "select StartDate, Amount * 2 as Doubled");
                // Inside brackets a doubled ] stands for one, so the table is named vr]sample, as
                // the later tests expect.
                dbHelper.ExecuteSQL("create or replace table [vr]]sample] (ID int, Name varchar(20))");
                dbHelper.ExecuteSQL("insert into [vr]]sample] values (1, 'a'), (2, 'b')");
            }
        }

        [Fact]
        public void ConnectionStringNamesTheSessionDatabase()
        {
            // The whole string is compared, so any change to its keys, order or credentials fails
            // here.
            Assert.Equal("Data Source=127.0.0.1;Initial Catalog=company_a;User ID=velverex;Password=velverex",
                DbInfo.ConnnectionString);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void MissingDbNameThrows(string dbName)
        {
            // A null and an empty database name must fail alike.
            Session.Use(dbName);
            // Assert.Throws matches the exact type, so the error must be a plain Exception and not
            // a subclass. Its message must begin with the given prefix.
            Assert.StartsWith("未能连接到", Assert.Throws<Exception>(() => DbInfo.ConnnectionString).Message);
            // CommonService fails the same way before reaching any database.
            Assert.StartsWith("未能连接到", Assert.Throws<Exception>(() => CommonService.Instance.GetAllTables()).Message);
        }

        [Fact]
        public void GetResultRunsTheProcedureWithTheCallersParameters()
        {
            using (DbHelper dbHelper = new DbHelper(DbInfo.ConnnectionString))
            {
                dbHelper.AddParameter("StartDate", new DateTime(2026, 1, 31));
                dbHelper.AddParameter("Amount", 21);
                DataTable table = CommonService.Instance.GetResult(dbHelper, "vr_report");
                Assert.Equal(new DateTime(2026, 1, 31), table.Rows[0]["StartDate"]);
                // Compared as a long so that the check holds whatever integer width the column
                // comes back with.
                Assert.Equal(42L, Convert.ToInt64(table.Rows[0]["Doubled"]));
            }
        }

        [Fact]
        public void GetDynamicResultRunsTheSql()
        {
            using (DbHelper dbHelper = new DbHelper(DbInfo.ConnnectionString))
            {
                DataTable table = CommonService.Instance.GetDynamicResult(dbHelper, "select Name from [vr]]sample] order by ID");
                // ORDER BY ID fixes the row order, so the names come back as a, then b.
                Assert.Equal(new[] { "a", "b" }, table.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
            }
        }

        [Fact]
        public void GetParametersListsNamesWithoutAtAndReturnValue()
        {
            DataTable table = CommonService.Instance.GetParameters("vr_report");
            // The rows are sorted because their order is not asserted. Exactly two entries means
            // neither an @ prefix nor a return-value row may appear.
            Assert.Equal(new[] { "Amount:int", "StartDate:datetime" },
                table.Rows.Cast<DataRow>().Select(r => r["COLUMN_NAME"] + ":" + r["TYPE_NAME"]).OrderBy(s => s));
        }

        [Fact]
        public void GetTableColumnReadsOneRowOfABracketQuotedTable()
        {
            // The raw name with a single ] is passed in, so the method must handle the quoting
            // itself.
            DataRow row = CommonService.Instance.GetTableColumn("vr]sample");
            Assert.Equal(new[] { "ID", "Name" }, row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Although the table holds two rows, exactly one comes back.
            Assert.Single(row.Table.Rows);
        }

        [Fact]
        public void GetAllTablesListsTheDatabasesTables()
        {
            DataTable table = CommonService.Instance.GetAllTables();
            // The result must have the single column TABLE_NAME and nothing else.
            Assert.Equal(new[] { "TABLE_NAME" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Contains("vr]sample", table.Rows.Cast<DataRow>().Select(r => (string)r["TABLE_NAME"]));
            Assert.Contains("Menu", table.Rows.Cast<DataRow>().Select(r => (string)r["TABLE_NAME"]));
        }
    }
}
