/*
 * Two data classes describe a protected VM: its identifiers VmId, VmUidInVbr and VmIdInHypervisor,
 * backup server id, name, platform, parent host, IP addresses, used and provisioned source sizes,
 * last protection time and job. The second class adds BackupServerName and JobName and types
 * Platform as VmPlatform2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    public class ProtectedVmInfo
    {
        /// <summary>
        /// VmId is long? and may be null, while VmUidInVbr is a non-nullable Guid and so always
        /// holds a value.
        /// </summary>
        public long? VmId { get; set; }

        public Guid VmUidInVbr { get; set; }

        public string VmIdInHypervisor { get; set; }

        public long BackupServerId { get; set; }

        public string Name { get; set; }

        public VmPlatform Platform { get; set; }

        public string ParentHostName { get; set; }

        /// <summary>
        /// Holds whatever sequence is assigned, by reference, and is null until set. A lazy
        /// sequence runs again each time it is enumerated.
        /// </summary>
        public IEnumerable<string> IpAddresses { get; set; }

        public long? UsedSourceSizeBytes { get; set; }

        public long? ProvisionedSourceSizeBytes { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public Guid? JobUid { get; set; }
    }

    /// <summary>
    /// Its CustomSwaggerSchema Name is the first class's name.
    /// </summary>
    [CustomSwaggerSchema(Name = "ProtectedVmInfo")]
    public class ProtectedVmInfo2
    {
        public long? VmId { get; set; }

        public Guid VmUidInVbr { get; set; }

        public string VmIdInHypervisor { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }

        public string Name { get; set; }

        public VmPlatform2 Platform { get; set; }

        public string ParentHostName { get; set; }

        public IEnumerable<string> IpAddresses { get; set; }

        public long? UsedSourceSizeBytes { get; set; }

        public long? ProvisionedSourceSizeBytes { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }
    }
}
