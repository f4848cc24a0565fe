using System;

namespace VelveRex.Model
{
    /// <summary>
    /// Category Model
    /// </summary>
    public class Category
    {
         /// <summary>
         /// Get/Set ID
         /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set CategoryName
        /// </summary>
        public string  CategoryName { get; set; }
        /// <summary>
        /// Get/Set Procedure
        /// </summary>
        public string  Procedure { get; set; }
        /// <summary>
        /// Get/Set CreateDate
        /// </summary>
        public DateTime  CreateDate { get; set; }
    }
}
