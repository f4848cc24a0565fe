/*
 * Holds a named template with the same GspxCode and JsCode strings that Pages stores, plus an int
 * CurrentID.
 */
namespace VelveRex.Model
{
    /// <summary>
    /// CurrentID reads 0 until it is set.
    /// </summary>
    public class Template
    {
        /// <summary>
        /// Get/Set Name
        /// </summary>
        public string  Name { get; set; }
        /// <summary>
        /// Get/Set GspxCode
        /// </summary>
        public string  GspxCode { get; set; }
        /// <summary>
        /// Get/Set JsCode
        /// </summary>
        public string  JsCode { get; set; }
        /// <summary>
        /// Get/Set CurrentID
        /// </summary>
        public int  CurrentID { get; set; }
    }
}
