/*
 * Thin static wrappers around the mapper for the session's company database. Each call resolves
 * the mapper again, so the same statement name runs against whichever database the current session
 * names.
 */
namespace VelveRex.DataAccess
{
    using IBatisNet.DataMapper;
    using System.Collections.Generic;

    public static class BaseService
    {
        private static ISqlMapper iSqlMapper
        {
            get
            {
                return SqlMapperHelper.Instance;
            }
        }

        public static int Insert<T>(string statementName, T t)
        {
            // The mapped insert must return an int, or the cast throws.
            return (int)iSqlMapper.Insert(statementName, t);
        }

        public static void InsertNoReturn<T>(string statementName, T t)
        {
            iSqlMapper.Insert(statementName, t);
        }

        public static int Update<T>(string statementName, T t)
        {
            return iSqlMapper.Update(statementName, t);
        }

        public static int Delete(string statementName, int primaryKeyId)
        {
            return iSqlMapper.Delete(statementName, primaryKeyId);
        }

        public static T Get<T>(string statementName, string primaryKeyId)
        {
            return iSqlMapper.QueryForObject<T>(statementName, primaryKeyId);
        }

        public static IList<T> QueryForList<T>(string statementName, object parameterObject = null)
        {
            return iSqlMapper.QueryForList<T>(statementName, parameterObject);
        }
    }
}
