/*
 * Extends BaseProduct with a field alias, a condition name and an IsDisplay switch, which reads
 * false until set.
 */
namespace VelveRex.Model
{
    public class ProductCondition : BaseProduct
    {
        /// <summary>
        /// Get/Set FieldRename
        /// </summary>
        public string  FieldRename { get; set; }
        /// <summary>
        /// Get/Set ConditionName
        /// </summary>
        public string  ConditionName { get; set; }
        /// <summary>
        /// Get/Set IsDisplay
        /// </summary>
        public bool  IsDisplay { get; set; }
    }
}
