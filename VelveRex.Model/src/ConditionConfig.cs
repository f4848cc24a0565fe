/*
 * Describes one condition for a page identified by a string PageID: its name and display name, an
 * Attach string, a default value held as text, and the source table, its alias and the field
 * alias. Like DisplayConfig, it repeats BaseProduct's TableName, TableRename, KindList and
 * IsTableRename without deriving from it, so values from a ProductCondition must be copied member
 * by member.
 */
using System;

namespace VelveRex.Model
{
    /// <summary>
    /// DefaultValue stays a string whatever Type holds, and nothing here checks that the two agree.
    /// IsDisplay, IsNecessary and IsTableRename read false until set, and QueryType and KindList
    /// read 0. ConfigFieldID is an Int64, matching BaseProduct.ID, while ID is an int.
    /// </summary>
    public class ConditionConfig
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set ConditionName
        /// </summary>
        public string  ConditionName { get; set; }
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
        /// Get/Set Attach
        /// </summary>
        public string  Attach { get; set; }
        /// <summary>
        /// Get/Set IsDisplay
        /// </summary>
        public bool  IsDisplay { get; set; }
        /// <summary>
        /// Get/Set IsNecessary
        /// </summary>
        public bool  IsNecessary { get; set; }
        /// <summary>
        /// Get/Set DefaultValue
        /// </summary>
        public string  DefaultValue { get; set; }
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
        /// Get/Set QueryType
        /// </summary>
        public int  QueryType { get; set; }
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
