/*
 * Hands out one IBatisNet mapper per company database, keyed by the lower-cased database name from
 * the session. Each mapper is built once from the SqlMap.config file beside the application. Its
 * connection string is replaced with the one DbInfo builds for that database, and the mapper is
 * then reused by every later request for the same name.
 */
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using System;
using System.Collections.Concurrent;

namespace VelveRex.DataAccess
{
    using IBatisNet.DataMapper;
    using IBatisNet.DataMapper.Configuration;

    public class SqlMapperHelper
    {
        private SqlMapperHelper()
        {
        }

        private static object _lockObj = new object();
        private static ConcurrentDictionary<string, ISqlMapper> _mappers = new ConcurrentDictionary<string, ISqlMapper>();

        public static ISqlMapper Instance
        {
            get
            {
                // The key is lower-cased, so names that differ only in case share one mapper.
                var dbName = DbInfo.DbName.ToLower();
                if (string.IsNullOrEmpty(dbName))
                    throw new Exception("未能连接到千方账套！可能原因：未设置报表使用账套名或数据库连接缓存过期。");

                ISqlMapper mapper = null;
                if (_mappers.ContainsKey(dbName))
                {
                    mapper = _mappers[dbName];
                }
                else
                {
                    // The second lookup inside the lock handles two threads that both missed the
                    // first check. Without it, both would build a mapper, and the second one would
                    // be dropped.
                    lock (_lockObj)
                    {
                        if (!_mappers.ContainsKey(dbName))
                        {
                            mapper = new SqlMapperHelper().CreateSqlMapper();
                            _mappers.TryAdd(dbName, mapper);
                        }
                        else
                        {
                            mapper = _mappers[dbName];
                        }
                    }
                }
                return mapper;
            }
        }

        protected ISqlMapper CreateSqlMapper()
        {
            string sqlMapConfig = AppDomain.CurrentDomain.BaseDirectory + "SqlMap.config";
            XElement ele = XElement.Load(sqlMapConfig);
            XNamespace xmlns = ele.GetDefaultNamespace();
            var dataSources = ele.Descendants(xmlns + "database").Elements(xmlns + "dataSource");
            // Only the first dataSource's connectionString attribute is replaced. If there is
            // none, the config is used as written.
            var conn = dataSources.Attributes("connectionString").FirstOrDefault();
            if (conn != null)
                conn.Value = DbInfo.ConnnectionString;
            XmlDocument doc = new XmlDocument();
            // The edited XElement is copied into an XmlDocument, because that is the form
            // DomSqlMapBuilder.Configure is given here.
            doc.Load(ele.CreateReader());

            DomSqlMapBuilder sqlMapBuilder = new DomSqlMapBuilder();
            sqlMapBuilder.ValidateSqlMapConfig = false;
            return sqlMapBuilder.Configure(doc);
        }
    }
}
