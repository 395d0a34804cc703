/*
 * Describes one protected cloud network as a settable record: its identity, name, platform and
 * region, when it was last protected, and which backup server reports it.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudNetworks
{
    public class ProtectedCloudNetworkInfo
    {
        public Guid CloudNetworkUidInVbr { get; set; }

        public string Name { get; set; }

        public CloudPlatform Platform { get; set; }

        public string Region { get; set; }

        /// <summary>
        /// Nullable, so readers must allow for a network with no protection date.
        /// </summary>
        public DateTime? LastProtectionDate { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }
    }
}
