/*
 * Stores a page's text: its string PageID, its GspxCode and JsCode bodies, and a Type string,
 * alongside an int ID.
 */
using System;

namespace VelveRex.Model
{
    /// <summary>
    /// PageID is a string and ID is an int, so they are two separate keys, and neither one is
    /// computed from the other.
    /// </summary>
    public class Pages
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set PageID
        /// </summary>
        public string  PageID { get; set; }
        /// <summary>
        /// Get/Set GspxCode
        /// </summary>
        public string  GspxCode { get; set; }
        /// <summary>
        /// Get/Set JsCode
        /// </summary>
        public string  JsCode { get; set; }
        /// <summary>
        /// Get/Set Type
        /// </summary>
        public string  Type { get; set; }
    }
}
