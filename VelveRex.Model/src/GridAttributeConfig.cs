/*
 * Links an Attribute string to a page through a string PageID, the same type Pages uses for its
 * PageID, and is keyed by an int ID.
 */
using System;

namespace VelveRex.Model
{
    public class GridAttributeConfig
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set Attribute
        /// </summary>
        public string  Attribute { get; set; }
        /// <summary>
        /// Get/Set PageID
        /// </summary>
        public string  PageID { get; set; }
    }
}
