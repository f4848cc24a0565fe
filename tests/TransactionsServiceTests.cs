/*
 * TransactionsService.UpdateConfigs: a page's conditions, displays and buttons replaced together,
 * or not at all.
 */
namespace VelveRex.Tests
{
    using System;
    using System.Collections;
    using System.Linq;
    using VelveRex.DataAccess;
    using VelveRex.Model;
    using Xunit;

    public class TransactionsServiceTests
    {
        /// <summary>
        /// A new id per test instance gives each test its own page.
        /// </summary>
        private readonly string pageId = Guid.NewGuid().ToString("N");

        public TransactionsServiceTests()
        {
            Session.Use("company_b");
            // Each test starts from the stored state "Date;Amount;Export".
            Assert.True(Replace(new[] { "Date" }, new[] { "Amount" }, new[] { "Export" }));
        }

        /// <summary>
        /// displayInsert lets a test name a statement that does not exist, so that one step of the
        /// replacement fails.
        /// </summary>
        private bool Replace(string[] conditions, string[] displays, string[] buttons, string displayInsert = "InsertDisplayConfigs")
        {
            return TransactionsService.UpdateConfigs<object>("DeleteConditionConfigs", "InsertConditionConfigs",
                "DeleteDisplayConfigs", displayInsert,
                new ArrayList(conditions.Select(n => new ConditionConfig { PageID = pageId, ConditionName = n }).ToArray()),
                new ArrayList(displays.Select(n => new DisplayConfig { PageID = pageId, FieldName = n, Visible = true }).ToArray()),
                new ArrayList(buttons.Select(n => new UserButtonConfig { PageID = pageId, Name = n, CreateDate = DateTime.Now }).ToArray()),
                "DeleteUserButtonConfigs", "InsertUserButtonConfigs", pageId);
        }

        /// <summary>
        /// Renders conditions, displays and buttons as three comma lists joined by ";". A hidden
        /// display is marked with "?".
        /// </summary>
        private string Stored()
        {
            return string.Join(",", BaseService.QueryForList<ConditionConfig>("GetConditionConfigs", pageId).Select(c => c.ConditionName))
                + ";" + string.Join(",", BaseService.QueryForList<DisplayConfig>("GetDisplayConfigs", pageId).Select(d => d.FieldName + (d.Visible ? "" : "?")))
                + ";" + string.Join(",", BaseService.QueryForList<UserButtonConfig>("GetUserButtonConfigs", pageId).Select(b => b.Name));
        }

        [Fact]
        public void ReplacesThePagesConfigs()
        {
            Assert.True(Replace(new[] { "Date", "Store" }, new[] { "Qty", "Price" }, new[] { "Print" }));
            Assert.Equal("Date,Store;Qty,Price;Print", Stored());
        }

        [Fact]
        public void FailingStepRollsBackAndReturnsFalse()
        {
            // The display insert fails, so the result must be false, and every step that had
            // already run is undone, leaving the seeded configs.
            Assert.False(Replace(new[] { "Store" }, new[] { "Qty" }, new[] { "Print" }, "NoSuchStatement"));
            Assert.Equal("Date;Amount;Export", Stored());
        }

        [Fact]
        public void EmptyConditionListLeavesStoredConditions()
        {
            Assert.True(Replace(new string[0], new[] { "Qty" }, new string[0]));
            // The stored condition Date survives an empty condition list, while the empty button
            // list leaves no buttons. That is why the string ends in ";".
            Assert.Equal("Date;Qty;", Stored());
        }
    }
}
