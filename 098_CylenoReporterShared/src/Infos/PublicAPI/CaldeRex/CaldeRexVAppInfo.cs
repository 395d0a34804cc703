/*
 * Holds one vApp's product details, power state, and CPU and memory reservation, limit, share and
 * usage figures as settable properties, with no sort, filter or find attributes.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class CaldeRexVAppInfo
    {
        public long VAppId { get; set; }

        public string MoRef { get; set; }

        public string Name { get; set; }

        public long? ParentId { get; set; }

        public CaldeRexObjectType? ParentType { get; set; }

        public string ProductName { get; set; }

        public string ProductVersion { get; set; }

        public string ProductVendor { get; set; }

        /// <summary>
        /// PowerState is a non-nullable enum, so it holds the enum's default when never set, while
        /// the numeric figures below stay null.
        /// </summary>
        public VAppPowerState PowerState { get; set; }

        public long? CpuReservationMhz { get; set; }

        public long? CpuUnreservedMhz { get; set; }

        public bool? IsCpuExpandable { get; set; }

        public long? CpuLimitMhz { get; set; }

        public long? CpuShares { get; set; }

        public long? CpuUsageMhz { get; set; }

        /// <summary>
        /// Memory reservation and limit use Mb; unreserved and used memory use bytes.
        /// </summary>
        public long? MemoryReservationMb { get; set; }

        public long? MemoryUnreservedBytes { get; set; }

        public bool? IsMemoryExpandable { get; set; }

        public long? MemoryLimitMb { get; set; }

        public long? MemoryShares { get; set; }

        public long? MemoryUsageBytes { get; set; }
    }
}
