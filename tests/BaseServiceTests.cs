/*
 * BaseService's mapped statements on Menu, on the database that the session names.
 */
namespace VelveRex.Tests
{
    using System;
    using VelveRex.DataAccess;
    using VelveRex.Model;
    using Xunit;

    public class BaseServiceTests
    {
        [Fact]
        public void MenuRoundTrip()
        {
            Session.Use("company_a");
            // A fresh page id keeps this test's rows apart from rows left by earlier runs or other
            // tests.
            string pageId = Guid.NewGuid().ToString("N");
            Menu menu = new Menu { MenuName = "Sales", PageName = "SalesPage", PageID = pageId, PageType = "report", Procedure = "vr_report" };
            int id = BaseService.Insert("InsertMenu", menu);

            Menu stored = BaseService.Get<Menu>("GetMenu", id.ToString());
            // Comment was never set on the inserted menu, so it must come back null. Comparing
            // arrays checks all five fields in one assertion.
            Assert.Equal(new object[] { id, "Sales", "SalesPage", "vr_report", null },
                new object[] { stored.ID, stored.MenuName, stored.PageName, stored.Procedure, stored.Comment });
            stored.MenuName = "Sales by month";
            Assert.Equal(1, BaseService.Update("UpdateMenu", stored));
            Assert.Contains(BaseService.QueryForList<Menu>("GetMenus"), m => m.ID == id && m.MenuName == "Sales by month");
            Assert.Equal(1, BaseService.Delete("DeleteMenu", id));
            // After the delete, Get returns null rather than throwing.
            Assert.Null(BaseService.Get<Menu>("GetMenu", id.ToString()));

            // Inserting the same object again must give a new row whose ID is greater than the
            // deleted one's.
            BaseService.InsertNoReturn("InsertMenu", menu);
            Assert.Contains(BaseService.QueryForList<Menu>("GetMenus"), m => m.PageID == pageId && m.ID > id);
        }

        [Fact]
        public void TwoSessionsReachTwoDatabases()
        {
            string pageId = Guid.NewGuid().ToString("N");
            Session.Use("company_a");
            BaseService.InsertNoReturn("InsertMenu", new Menu { MenuName = "A only", PageID = pageId });
            Session.Use("company_b");
            // company_b must not see the row inserted while the session named company_a.
            Assert.DoesNotContain(BaseService.QueryForList<Menu>("GetMenus"), m => m.PageID == pageId);
            // The upper-case name must reach the same database as company_a.
            Session.Use("COMPANY_A");
            Assert.Contains(BaseService.QueryForList<Menu>("GetMenus"), m => m.PageID == pageId);
        }
    }
}
