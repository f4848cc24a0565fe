/*
 * Holds one data type name as a string, keyed by an int ID.
 */
namespace VelveRex.Model
{
    public class DataTypeConfig
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set DataType
        /// </summary>
        public string  DataType { get; set; }
    }
}
