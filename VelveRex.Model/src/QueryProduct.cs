/*
 * Carries a category name and an int Flag, which reads 0 until set.
 */
namespace VelveRex.Model
{
    public class QueryProduct
    {
        /// <summary>
        /// Get/Set CategoryName
        /// </summary>
        public string  CategoryName { get; set; }
        /// <summary>
        /// Get/Set Flag
        /// </summary>
        public int  Flag { get; set; }
    }
}
