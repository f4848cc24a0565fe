/*
 * A short example of VelveRex: it plays the web host's part, naming the session's company database
 * from its first argument, and then calls each service of the library once and prints the result.
 */
namespace VelveRex.Example
{
    using Carpa.Web.Common;
    using Carpa.Web.Script;
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;
    using VelveRex.DataAccess;
    using VelveRex.Model;

    public static class Program
    {
        /// <summary>
        /// Returns 2 when no database is named, 1 when anything in Run throws (printing only the
        /// exception's message), and 0 when every call finishes.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- <company database>   (e.g. company_a)");
                return 2;
            }
            // This is set before Run because each service call that follows finds its company
            // database through this session value.
            ApplicationContext.SetSessionValue("dbname", args[0]);
            try
            {
                Run();
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
        }

        private static void Run()
        {
            // PageID "example" ties this menu to the page whose configs are replaced below. The
            // same procedure name is later read back for its parameters and run.
            Menu menu = new Menu { MenuName = "Sales", PageName = "SalesPage", PageID = "example", PageType = "report", Procedure = "sp_sproc_columns_90" };
            // Insert returns the new row's key. The next calls use it to read, update and delete
            // this one menu.
            int id = BaseService.Insert("InsertMenu", menu);
            Console.WriteLine("Menu inserted: id " + id);
            // Get takes the key as a string, so the int is converted. The menu read back replaces
            // the local object.
            menu = BaseService.Get<Menu>("GetMenu", id.ToString());
            Console.WriteLine("Menu read: " + menu.MenuName + ", page " + menu.PageName);
            menu.MenuName = "Sales by month";
            // Update and Delete return affected row counts, so a successful run prints 1 for each.
            Console.WriteLine("Menu updated: " + BaseService.Update("UpdateMenu", menu) + " row");
            // The listing runs between the update and the delete, so the renamed menu appears in
            // it.
            Console.WriteLine("Menus listed: " + string.Join(", ", BaseService.QueryForList<Menu>("GetMenus").Select(m => m.ID + " " + m.MenuName)));
            Console.WriteLine("Menu deleted: " + BaseService.Delete("DeleteMenu", id) + " row");

            // Replaces the example page's conditions, displays and buttons as one unit. If any
            // step fails, the result is false and the stored configs stay as they were.
            bool replaced = TransactionsService.UpdateConfigs<object>("DeleteConditionConfigs", "InsertConditionConfigs",
                "DeleteDisplayConfigs", "InsertDisplayConfigs",
                new ArrayList { new ConditionConfig { PageID = "example", ConditionName = "StartDate" } },
                new ArrayList { new DisplayConfig { PageID = "example", FieldName = "Amount", Visible = true } },
                new ArrayList { new UserButtonConfig { PageID = "example", Name = "Export", CreateDate = DateTime.Now } },
                "DeleteUserButtonConfigs", "InsertUserButtonConfigs", "example");
            Console.WriteLine("Page configs replaced: " + replaced);

            CommonService common = CommonService.Instance;
            // The table listing has the single column TABLE_NAME, so r[0] is each table's name.
            Console.WriteLine("Tables: " + string.Join(", ", common.GetAllTables().Rows.Cast<DataRow>().Select(r => r[0])));
            // GetTableColumn returns a single row, and only its table's column names are used
            // here.
            Console.WriteLine("ConditionConfig's columns: " + string.Join(", ", common.GetTableColumn("ConditionConfig").Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            Console.WriteLine("sp_sproc_columns_90's parameters: " + string.Join(", ", common.GetParameters("sp_sproc_columns_90").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1])));
            // The helper is built on the session's connection string and disposes its command and
            // connection at the end of the block.
            using (DbHelper dbHelper = new DbHelper(DbInfo.ConnnectionString))
            {
                // The parameter is added before GetResult so that the procedure receives it by
                // name.
                dbHelper.AddParameter("procedure_name", "sp_sproc_columns_90");
                Console.WriteLine("sp_sproc_columns_90 on itself: " + string.Join(", ", common.GetResult(dbHelper, "sp_sproc_columns_90").Rows.Cast<DataRow>().Select(r => r[0])));
                // A count query yields one row with one value, so Rows[0].ItemArray prints just
                // the number of menus.
                Console.WriteLine("select: " + string.Join(", ", common.GetDynamicResult(dbHelper, "select count(*) as Menus from Menu").Rows[0].ItemArray));
            }
        }
    }
}
