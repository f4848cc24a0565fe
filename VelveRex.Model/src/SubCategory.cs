/*
 * Holds a named entry with an int ID and a creation time. CreateDate reads DateTime.MinValue until
 * set, because DateTime is a struct.
 */
using System;

namespace VelveRex.Model
{
    public class SubCategory
    {
         /// <summary>
         /// Get/Set ID
         /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set Name
        /// </summary>
        public string  Name { get; set; }
        /// <summary>
        /// Get/Set CreateDate
        /// </summary>
        public DateTime  CreateDate { get; set; }
    }
}
