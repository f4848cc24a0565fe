/*
 * Extends BaseProduct with a field name and alias, two int members named test and chkd, and an
 * Auth string.
 */
namespace VelveRex.Model
{
    /// <summary>
    /// test and chkd have no checks, so any int value, including a negative one, is kept as given.
    /// </summary>
    public class ProductCategory : BaseProduct
    {
        /// <summary>
        /// Get/Set FieldName
        /// </summary>
        public string  FieldName { get; set; }
        /// <summary>
        /// Get/Set FieldRename
        /// </summary>
        public string  FieldRename { get; set; }
        /// <summary>
        /// Get/Set test
        /// </summary>
        public int  test { get; set; }
        /// <summary>
        /// Get/Set chkd
        /// </summary>
        public int  chkd { get; set; }
        /// <summary>
        /// Get/Set Auth
        /// </summary>
        public string  Auth { get; set; }
    }
}
