/*
 * Holds one table joined to a category: its name and alias, the field it joins on, the join kind
 * as free text, and its position as an int.
 */
namespace VelveRex.Model
{
    /// <summary>
    /// No property is checked. Unset ints read 0 and unset strings read null, so records never
    /// given a JoinOrder all share 0.
    /// </summary>
    public class CategoryTableRelation
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set CategoryID
        /// </summary>
        public int  CategoryID { get; set; }
        /// <summary>
        /// Get/Set TableName
        /// </summary>
        public string  TableName { get; set; }
        /// <summary>
        /// Get/Set TableRename
        /// </summary>
        public string  TableRename { get; set; }
        /// <summary>
        /// Get/Set JoinField
        /// </summary>
        public string  JoinField { get; set; }
        /// <summary>
        /// Get/Set JoinType
        /// </summary>
        public string  JoinType { get; set; }
        /// <summary>
        /// Get/Set JoinOrder
        /// </summary>
        public int  JoinOrder { get; set; }
    }
}
