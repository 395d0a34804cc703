using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud director datastore used for environment monitoring
    /// </summary>
    public class CloudDirectorDatastoreInfo
    {
        /// <summary>
        /// Datastore ID
        /// </summary>
        public long DatastoreId { get; set; }

        /// <summary>
        /// Cloud director ID
        /// </summary>
        public long CloudDirectorId { get; set; }

        /// <summary>
        /// VCenterServerId
        /// </summary>
        public long VCenterServerId { get; set; }
        /// <summary>
        /// Href
        /// </summary>
        public string Href { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Type
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// CapacityBytes
        /// </summary>
        public long CapacityBytes { get; set; }

        /// <summary>
        /// UsedBytes
        /// </summary>
        public long UsedBytes { get; set; }

        /// <summary>
        /// ProvisionedBytes
        /// </summary>
        public long ProvisionedBytes { get; set; }

        /// <summary>
        /// Requested Bytes
        /// </summary>
        public long RequestedBytes { get; set; }

        /// <summary>
        /// Provider VDC count
        /// </summary>
        public long ProviderVdcCount { get; set; }

        /// <summary>
        /// Represents provider VDC info 
        /// </summary>
        public IEnumerable<ProviderVdc> ProviderVdcs { get; set; }
    }
}
