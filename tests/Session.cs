/*
 * Plays the web host's part for the tests: names the session's company database. start-mariadb.sh
 * makes company_a and company_b.
 */
namespace VelveRex.Tests
{
    using Carpa.Web.Common;

    internal static class Session
    {
        public static void Use(string dbName)
        {
            ApplicationContext.SetSessionValue("dbname", dbName);
        }
    }
}
