/*
 * Describes one restore point of a cloud network backup. It shares BackupUid and JobUid with the
 * backup record, which ties the two together.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudNetworks
{
    public class ProtectedCloudNetworkRestorePointInfo
    {
        public Guid RestorePointUid { get; set; }

        public Guid BackupUid { get; set; }

        public Guid InstanceUid { get; set; }

        public Guid JobUid { get; set; }

        public string JobName { get; set; }

        public string Target { get; set; }

        /// <summary>
        /// Null when no creation time is present.
        /// </summary>
        public DateTime? CreationTime { get; set; }
    }
}
