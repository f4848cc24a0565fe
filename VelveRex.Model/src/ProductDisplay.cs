/*
 * Extends BaseProduct with a field name and alias, a Visible switch, an int Flag and an Auth
 * string, all plain properties with no checks.
 */
namespace VelveRex.Model
{
    /// <summary>
    /// Visible reads false and Flag reads 0 until they are set.
    /// </summary>
    public class ProductDisplay : BaseProduct
    {
        /// <summary>
        /// Get/Set FieldRename
        /// </summary>
        public string  FieldRename { get; set; }
        /// <summary>
        /// Get/Set FieldName
        /// </summary>
        public string  FieldName { get; set; }
        /// <summary>
        /// Get/Set Visible
        /// </summary>
        public bool  Visible { get; set; }
        /// <summary>
        /// Get/Set Flag
        /// </summary>
        public int  Flag { get; set; }
        /// <summary>
        /// Get/Set Auth
        /// </summary>
        public string  Auth { get; set; }
    }
}
