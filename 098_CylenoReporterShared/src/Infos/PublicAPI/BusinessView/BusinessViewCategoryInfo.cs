using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView
{
    /// <summary>
    /// Represents a Business View category used for environment monitoring
    /// </summary>
    public class BusinessViewCategoryInfo 
    {
        /// <summary>
        /// Category Id
        /// </summary>
        public long CategoryId { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Reflects the type
        /// </summary>
        public BusinessViewCategoryType Type { get; set; }

        /// <summary>
        /// Collection of groups that belongs to the category
        /// </summary>
        public IEnumerable<long> GroupIds { get; set; }
    }
}
