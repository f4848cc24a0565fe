/*
 * Places a named control on a named page at an int Order. Both names are strings, and Order reads
 * 0 until set.
 */
namespace VelveRex.Model
{
    public class PageControlRelation
    {
        /// <summary>
        /// Get/Set PageName
        /// </summary>
        public string  PageName { get; set; }
        /// <summary>
        /// Get/Set ControlName
        /// </summary>
        public string  ControlName { get; set; }
        /// <summary>
        /// Get/Set Order
        /// </summary>
        public int  Order { get; set; }
    }
}
