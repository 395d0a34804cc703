using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    /// <summary>
    /// Represents a cloud director organization vDC used for environment monitoring
    /// </summary>
    public class OrganizationVdcInfo
    {
        /// <summary>
        /// OrganizationVdc ID
        /// </summary>
        public long OrganizationVdcId { get; set; }
        /// <summary>
        /// Href 
        /// </summary>
        public string Href { get; set; }
        /// <summary>
        /// Name 
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// AllocationModel
        /// </summary>
        public OrganizationVdcAllocationModel AllocationModel { get; set; }
        /// <summary>
        /// CpuAllocationMhz 
        /// </summary>
        public long? CpuAllocationMhz { get; set; }
        /// <summary>
        /// CpuLimitMhz
        /// </summary>
        public long? CpuLimitMhz { get; set; }
        /// <summary>
        /// CpuUsedMhz
        /// </summary>
        public long? CpuUsedMhz { get; set; }
        /// <summary>
        /// MemoryAllocationMb
        /// </summary>
        public long? MemoryAllocationMb { get; set; }
        /// <summary>
        /// MemoryLimitMb
        /// </summary>
        public long? MemoryLimitMb { get; set; }
        /// <summary>
        /// MemoryUsedMb 
        /// </summary>
        public long? MemoryUsedMb { get; set; }
        /// <summary>
        /// StorageAllocationMb
        /// </summary>
        public long? StorageAllocationMb { get; set; }
        /// <summary>
        /// StorageLimitMb
        /// </summary>
        public long? StorageLimitMb { get; set; }
        /// <summary>
        /// StorageUsedMb
        /// </summary>
        public long? StorageUsedMb { get; set; }
        /// <summary>
        /// NetworkPool 
        /// </summary>
        public OrganizationVdcNetworkPool NetworkPool { get; set; }
        /// <summary>
        /// Cloud director ID
        /// </summary>
        public long? CloudDirectorId { get; set; }
        /// <summary>
        /// Organization Id
        /// </summary>
        public long? OrganizationId { get; set; }
        /// <summary>
        /// ProviderVdc ID 
        /// </summary>
        public long? ProviderVdcId { get; set; }
    }
}
