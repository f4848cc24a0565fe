/*
 * Pairs a control name and an attribute with a display name and a display control, all held as
 * strings.
 */
using System;

namespace VelveRex.Model
{
    /// <summary>
    /// Nothing ties these four strings together, and each one is null until set.
    /// </summary>
    public class Attributes
    {
        /// <summary>
        /// Get/Set ControlName
        /// </summary>
        public string  ControlName { get; set; }
        /// <summary>
        /// Get/Set Attribute
        /// </summary>
        public string  Attribute { get; set; }
        /// <summary>
        /// Get/Set DisplayName
        /// </summary>
        public string  DisplayName { get; set; }
        /// <summary>
        /// Get/Set DisplayControl
        /// </summary>
        public string  DisplayControl { get; set; }
    }
}
