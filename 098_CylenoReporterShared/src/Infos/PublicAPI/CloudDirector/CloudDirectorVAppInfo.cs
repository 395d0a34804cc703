using System;
using VAppPowerState = Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex.VAppPowerState;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud director vApp used for environment monitoring
    /// </summary>
    public class CloudDirectorVAppInfo
    {
        /// <summary>
        /// vApp ID
        /// </summary>
        public long VAppId { get; set; }

        /// <summary>
        /// Href
        /// </summary>
        public string Href { get; set; }

        /// <summary>
        /// vApp name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// CPU power in megahertz for this vApp (populated only when expand=true is requested in HTTP query)
        /// </summary>
        public int? CpuAllocationMhz { get; set; }

        /// <summary>
        /// Memory in megabytes for this vApp (populated only when expand=true is requested)
        /// </summary>
        public int? MemoryAllocationMb { get; set; }

        /// <summary>
        /// Storage in kilobytes for this vApp (populated only when expand=true is requested
        /// </summary>
        public long? StorageKb { get; set; }

        /// <summary>
        ///  Lease expiration date for this vApp (populated only when expand=true is requested)
        /// </summary>
        public DateTime? LeaseExpirationDate { get; set; }

        /// <summary>
        /// Reflects the vApp power state
        /// </summary>
        public VAppPowerState PowerState { get; set; }

        /// <summary>
        /// Indicates whether the vApps lease is expired (populated only when expand=true is requested)
        /// </summary>
        public bool? IsExpired { get; set; }

        /// <summary>
        /// Shows when vApp will be automatically undeployed if it's category is temporary or internal
        /// </summary>
        public DateTime? AutoUndeployTime { get; set; }

        /// <summary>
        /// Cloud director ID 
        /// </summary>
        public long? CloudDirectorId { get; set; }
        /// <summary>
        /// Organization ID 
        /// </summary>
        public long? OrganizationId { get; set; }
        /// <summary>
        /// OrganizationVdc Id
        /// </summary>
        public long? OrganizationVdcId { get; set; }

    }
}
