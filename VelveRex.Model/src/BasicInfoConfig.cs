/*
 * Holds a single name string keyed by an int ID.
 */
namespace VelveRex.Model
{
    public class BasicInfoConfig
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set Name
        /// </summary>
        public string  Name { get; set; }
    }
}
