/*
 * Stand-in for IBatisNet's DomSqlMapBuilder (IBatisNet is not to be had here). Configure reads the
 * config's database/dataSource connectionString and the statements of each sqlMaps/sqlMap resource
 * file, found beside the application, and builds a mapper over them.
 */
namespace IBatisNet.DataMapper.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;

    public class DomSqlMapBuilder
    {
        // The stand-in validates nothing, whatever this says.
        public bool ValidateSqlMapConfig { get; set; }

        public ISqlMapper Configure(XmlDocument document)
        {
            XElement config = XElement.Load(new XmlNodeReader(document));
            string connectionString = Named(config, "dataSource").First().Attribute("connectionString").Value;
            Dictionary<string, XElement> statements = new Dictionary<string, XElement>();
            foreach (XElement sqlMap in Named(config, "sqlMap"))
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sqlMap.Attribute("resource").Value);
                foreach (XElement statement in Named(XElement.Load(file), "statements").Elements())
                {
                    statements.Add(statement.Attribute("id").Value, statement);
                }
            }
            return new SqlMapper(connectionString, statements);
        }

        private static IEnumerable<XElement> Named(XElement root, string localName)
        {
            return root.Descendants().Where(e => e.Name.LocalName == localName);
        }
    }
}
