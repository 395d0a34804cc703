/*
 * Carries one datastore cluster's identity, parent link, space figures and storage-balancing
 * settings as plain settable properties, with no logic of its own. Nullable members let an
 * unreported value stay null instead of reading as zero.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    using Cyleno.Reporter.Shared.Enums;

    public class CaldeRexDatastoreClusterInfo
    {
        public long DatastoreClusterId { get; set; }

        public string MoRef { get; set; }

        public string Name { get; set; }

        public long? ParentId { get; set; }

        public CaldeRexObjectType? ParentType { get; set; }

        /// <summary>
        /// Sizes are byte counts held in long, so multi-terabyte values fit without overflow.
        /// </summary>
        public long? CapacityBytes { get; set; }

        public long? FreeSpaceBytes { get; set; }

        public long? LargestDatastoreFreeSpaceBytes { get; set; }

        public CaldeRexDatastoreType DatastoresType { get; set; }

        public bool? IoMetricsEnabled { get; set; }

        public bool? StorageDrsEnabled { get; set; }

        public CaldeRexDrsAutomationLevel DrsAutomationLevel { get; set; }

        public int? UsedSpaceThresholdPercentage { get; set; }

        public int? IoLatencyThresholdMs { get; set; }
    }
}
