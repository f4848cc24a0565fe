/*
 * Describes one configured field for a page identified by a string PageID: the field name and
 * alias, the source table and its alias, a display name, visibility, Auth and Version strings, and
 * a width. It repeats BaseProduct's TableName, TableRename, KindList and IsTableRename members
 * without deriving from it. A ProductDisplay therefore cannot be used as a DisplayConfig, and
 * those values must be copied one by one.
 */
using System;

namespace VelveRex.Model
{
    /// <summary>
    /// ColumnWidth is a string, so any unit or text is kept as given. ConfigFieldID is an Int64,
    /// the same type as BaseProduct.ID, while ID is an int. IsSub, Visible and IsTableRename all
    /// read false until set, and KindList reads 0.
    /// </summary>
    public class DisplayConfig
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set FieldName
        /// </summary>
        public string  FieldName { get; set; }
        /// <summary>
        /// Get/Set Type
        /// </summary>
        public string  Type { get; set; }
        /// <summary>
        /// Get/Set PageID
        /// </summary>
        public string  PageID { get; set; }
        /// <summary>
        /// Get/Set DisplayName
        /// </summary>
        public string  DisplayName { get; set; }
        /// <summary>
        /// Get/Set Visible
        /// </summary>
        public bool  Visible { get; set; }
        /// <summary>
        /// Get/Set Auth
        /// </summary>
        public string  Auth { get; set; }
        /// <summary>
        /// Get/Set Version
        /// </summary>
        public string  Version { get; set; }
        /// <summary>
        /// Get/Set ColumnWidth
        /// </summary>
        public string  ColumnWidth { get; set; }
        /// <summary>
        /// Get/Set IsSub
        /// </summary>
        public bool  IsSub { get; set; }
        /// <summary>
        /// Get/Set FieldRename
        /// </summary>
        public string  FieldRename { get; set; }
        /// <summary>
        /// Get/Set TableName
        /// </summary>
        public string  TableName { get; set; }
        /// <summary>
        /// Get/Set TableRename
        /// </summary>
        public string  TableRename { get; set; }
        /// <summary>
        /// Get/Set KindList
        /// </summary>
        public int  KindList { get; set; }
        /// <summary>
        /// Get/Set ConfigFieldID
        /// </summary>
        public Int64  ConfigFieldID { get; set; }
        /// <summary>
        /// Get/Set IsTableRename
        /// </summary>
        public bool  IsTableRename { get; set; }
    }
}
