/*
 * Reads the company database name from the web session's "dbname" value and throws when it is
 * missing or empty. The connection string is the cached template with that name formatted into it.
 */
namespace VelveRex.DataAccess
{
    using Carpa.Web.Common;
    using System;

    public class DbInfo
    {
        public static string ConnnectionString
        {
            get
            {
                string dbName = (ApplicationContext.GetSessionValue("dbname") ?? "").ToString();
                if (string.IsNullOrEmpty(dbName))
                    throw new Exception("未能连接到千方账套！可能原因：未设置报表使用账套名或数据库连接缓存过期。");
                // The name fills the {0} placeholder that SqlConnectionStringHelper leaves in
                // Initial Catalog.
                return string.Format(SqlConnectionStringHelper.DefaultConnectionString, dbName);
            }
        }

        public static string DbName
        {
            get
            {
                string dbName = (ApplicationContext.GetSessionValue("dbname") ?? "").ToString();
                if (string.IsNullOrEmpty(dbName))
                    throw new Exception("未能连接到千方账套！可能原因：未设置报表使用账套名或数据库连接缓存过期。"); 
                return dbName;
            }
        }
    }
}
