using System;

namespace VelveRex.Model
{
    /// <summary>
    /// Product Base Model
    /// </summary>
    public abstract class BaseProduct
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public long  ID { get; set; }
        /// <summary>
        /// Get/Set Type
        /// </summary>
        public string  Type { get; set; }
        /// <summary>
        /// Get/Set DisplayName
        /// </summary>
        public string  DisplayName { get; set; }
        /// <summary>
        /// Get/Set TableName
        /// </summary>
        public string  TableName { get; set; }
        /// <summary>
        /// Get/Set TableRename
        /// </summary>
        public string  TableRename { get; set; }
        /// <summary>
        /// Get/Set CreateDate
        /// </summary>
        public DateTime  CreateDate { get; set; }
        /// <summary>
        /// Get/Set ParentID
        /// </summary>
        public int  ParentID { get; set; }
        /// <summary>
        /// Get/Set KindList
        /// </summary>
        public int  KindList { get; set; }
        /// <summary>
        /// Get/Set IsTableRename
        /// </summary>
        public bool  IsTableRename { get; set; }
    }
}
