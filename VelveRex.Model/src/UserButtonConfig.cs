/*
 * Describes a button tied to a page by a string PageID: its name, the name and code text of its
 * click event, whether it is visible, and when it was created.
 */
using System;

namespace VelveRex.Model
{
    /// <summary>
    /// ClickEventCode is stored only as text. IsVisible reads false until set, so a new instance
    /// starts with the button marked not visible.
    /// </summary>
    public class UserButtonConfig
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
        /// Get/Set Name
        /// </summary>
        public string  Name { get; set; }
        /// <summary>
        /// Get/Set ClickEventName
        /// </summary>
        public string  ClickEventName { get; set; }
        /// <summary>
        /// Get/Set ClickEventCode
        /// </summary>
        public string  ClickEventCode { get; set; }
        /// <summary>
        /// Get/Set IsVisible
        /// </summary>
        public bool  IsVisible { get; set; }
        /// <summary>
        /// Get/Set CreateDate
        /// </summary>
        public DateTime  CreateDate { get; set; }
    }
}
