/*
 * Replaces one page's saved report settings on the session's company database inside a single
 * mapper transaction. All of its deletes and inserts are committed together, or rolled back when
 * any step throws.
 */
namespace VelveRex.DataAccess
{
    using IBatisNet.DataMapper;
    using System.Collections;

    public static class TransactionsService
    {
        public static bool UpdateConfigs<T>(string conditionNameDel, string conditionNameInsert,
            string displayNameDel, string displayNameInsert, ArrayList condition, ArrayList display, ArrayList userButton,
            string userButtonDel, string userButtonInsert, string pageId)
        {
            ISqlMapper mapper = SqlMapperHelper.Instance;
            try
            {
                mapper.BeginTransaction();
                // The condition and display lists are each deleted and then reinserted only when
                // they are non-empty, so an empty list leaves its stored rows untouched.
                if (condition.Count > 0)
                {
                    mapper.Delete(conditionNameDel, condition);
                    mapper.Insert(conditionNameInsert, condition);
                }
                if (display.Count > 0)
                {
                    mapper.Delete(displayNameDel, display);
                    mapper.Insert(displayNameInsert, display);
                }
                // Buttons are cleared by page id whenever a page id is given, even when no new
                // buttons follow. A null userButton list with a pageId therefore removes them all.
                if (pageId != null)
                {
                    mapper.Delete(userButtonDel, pageId);
                }
                if ((userButton != null) && (userButton.Count > 0))
                {
                    mapper.Insert(userButtonInsert, userButton);
                }
                mapper.CommitTransaction();
                return true;
            }
            catch
            {
                // Any failure inside the try, including a null condition or display list, is
                // rolled back and reported as false rather than thrown.
                mapper.RollBackTransaction();
                return false;
            }
        }
    }
}
