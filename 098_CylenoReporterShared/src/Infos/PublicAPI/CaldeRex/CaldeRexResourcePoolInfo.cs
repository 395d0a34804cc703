/*
 * Holds one resource pool's CPU and memory settings and usage as settable properties, without any
 * sort, filter or find attributes.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class CaldeRexResourcePoolInfo
    {
        public long ResourcePoolId { get; set; }
        
        public string MoRef { get; set; }
        
        public string Name { get; set; }
        
        public long? ParentId { get; set; }
        
        public CaldeRexObjectType? ParentType { get; set; }
        
        public long? CpuReservationMhz { get; set; }

        public bool? IsCpuExpandable { get; set; }

        public long? CpuLimitMhz { get; set; }

        public long? CpuShares { get; set; }

        public long? CpuUsageMhz { get; set; }

        /// <summary>
        /// Memory reservation and limit are in Mb, while usage and unreserved memory are in bytes.
        /// A 1024 Mb reservation, for example, must be scaled before it is set against
        /// MemoryUsageBytes.
        /// </summary>
        public long? MemoryReservationMb { get; set; }

        public MemorySharesLevel MemorySharesLevel { get; set; }

        public bool? IsMemoryExpandable { get; set; }

        public long? MemoryLimitMb { get; set; }

        public long? MemoryShares { get; set; }

        public long? MemoryUsageBytes { get; set; }

        public long? CpuUnreservedMhz { get; set; }

        public long? MemoryUnreservedBytes { get; set; }
    }
}
