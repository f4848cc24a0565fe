/*
 * Pairs a CommonClass string with a CustomClass string under an int ID. Both are plain text and
 * nothing checks that they name real types.
 */
namespace VelveRex.Model
{
    public class Reflect
    {
        /// <summary>
        /// Get/Set ID
        /// </summary>
        public int  ID { get; set; }
        /// <summary>
        /// Get/Set CommonClass
        /// </summary>
        public string  CommonClass { get; set; }
        /// <summary>
        /// Get/Set CustomClass
        /// </summary>
        public string  CustomClass { get; set; }
    }
}
