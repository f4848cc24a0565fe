/*
 * Links a category ID to a product ID, with its own ID and a creation time.
 */
using System;

namespace VelveRex.Model
{
    /// <summary>
    /// ProductID is an int while BaseProduct.ID is a long, so assigning one from the other needs an
    /// explicit cast.
    /// </summary>
    public class Category_Product
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set CategoryID
        /// </summary>
        public int  CategoryID { get; set; }
        /// <summary>
        /// Get/Set ProductID
        /// </summary>
        public int  ProductID { get; set; }
        /// <summary>
        /// Get/Set CreateDate
        /// </summary>
        public DateTime  CreateDate { get; set; }
    }
}
