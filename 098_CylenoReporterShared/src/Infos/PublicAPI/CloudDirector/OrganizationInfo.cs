using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud director organization used for environment monitoring
    /// </summary>
    public class OrganizationInfo
    {
        /// <summary>
        /// Organization ID
        /// </summary>
        public long OrganizationId { get; set; }
        /// <summary>
        /// Href
        /// </summary>
        public string Href { get; set; }
        /// <summary>
        /// Name 
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// IsEnabled
        /// </summary>
        public bool? IsEnabled { get; set; }

        /// <summary>
        /// Number of catalogs
        /// </summary>
        public int? NumberOfCatalogs { get; set; }

        /// <summary>
        /// Cloud director ID
        /// </summary>
        public long? CloudDirectorId { get; set; }

        /// <summary>
        /// Organization ID vDC
        /// </summary>
        public IEnumerable<long> OrganizationVdcIds { get; set; }
    }
}
