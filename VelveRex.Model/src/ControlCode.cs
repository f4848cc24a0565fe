/*
 * Holds a name paired with a code string, and both are null until set.
 */
namespace VelveRex.Model
{
    public class ControlCode
    {
        /// <summary>
        /// Get/Set Name
        /// </summary>
        public string  Name { get; set; }
        /// <summary>
        /// Get/Set Code
        /// </summary>
        public string  Code { get; set; }
    }
}
