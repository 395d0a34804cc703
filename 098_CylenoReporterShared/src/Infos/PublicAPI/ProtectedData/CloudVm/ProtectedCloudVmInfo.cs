/*
 * Two settable records describe one protected cloud VM. The first keeps Platform as free text and
 * identifies the VM by ResourceId. ProtectedCloudVmInfo2, whose CustomSwaggerSchema Name is
 * "ProtectedCloudVmInfo", types Platform as CloudPlatform and identifies the VM by InstanceId. It
 * also adds instance type, region, addresses, size, backup server name and AWS account fields.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm
{
    public class ProtectedCloudVmInfo
    {
        public string ResourceId { get; set; }

        public Guid CloudVmUidInVbr { get; set; }

        public long BackupServerId { get; set; }

        public string Name { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public string Platform { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedCloudVmInfo")]
    public class ProtectedCloudVmInfo2
    {
        public string InstanceId { get; set; }

        public string Name { get; set; }

        public Guid CloudVmUidInVbr { get; set; }

        public CloudPlatform Platform { get; set; }

        public CloudVmInstanceType InstanceType { get; set; }

        public string Region { get; set; }

        /// <summary>
        /// Held as a single string, unlike the string sequence that ProtectedComputerInfo uses for
        /// its addresses.
        /// </summary>
        public string IpAddresses { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }

        public DateTime? LastProtectionDate { get; set; }

        public long? SizeBytes { get; set; }

        public string AWSAccountID { get; set; }

        public string AWSAccountAlias { get; set; }
    }
}
