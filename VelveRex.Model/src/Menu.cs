/*
 * Holds a menu entry: its name, the page name, page ID and page type it refers to, a procedure
 * name and a comment.
 */
using System;

namespace VelveRex.Model
{
    /// <summary>
    /// Serializable lets the binary and SOAP formatters copy whole Menu objects. Every property is
    /// an int or a string, so all of them are serialized with it.
    /// </summary>
    [Serializable]
    public class Menu
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int ID { set; get; }
        /// <summary>
        /// Get/Set MenuName
        /// </summary>
        public string MenuName { get; set; }
        /// <summary>
        /// Get/Set PageName
        /// </summary>
        public string PageName { set; get; }
        /// <summary>
        /// Get/Set PageID
        /// </summary>
        public string PageID { set; get; }
        /// <summary>
        /// Get/Set PageType
        /// </summary>
        public string PageType { set; get; }
        /// <summary>
        /// Get/Set Procedure
        /// </summary>
        public string Procedure { set; get; }
        /// <summary>
        /// Get/Set Comment
        /// </summary>
        public string Comment { set; get; }
    }
}
