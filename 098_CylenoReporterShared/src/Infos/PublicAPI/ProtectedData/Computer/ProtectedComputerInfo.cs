/*
 * Two settable records describe one protected computer, identified by an optional ComputerId and
 * ComputerUidInVbr. They also hold the groups that cover the computer, its addresses, platform and
 * mode, and its last protection date. ProtectedComputerInfo2, with CustomSwaggerSchema Name
 * "ProtectedComputerInfo", uses ProtectedComputerPlatform and ProtectedComputerOperationMode in
 * place of ComputerPlatform and ComputerOperationMode. It also adds BackupServerName.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer
{
    public class ProtectedComputerInfo
    {
        public long? ComputerId { get; set; }

        public Guid? ComputerUidInVbr { get; set; }

        public long? BackupServerId { get; set; }

        /// <summary>
        /// Collection properties have no initializer, so they stay null until set and callers must
        /// guard before enumerating them.
        /// </summary>
        public IEnumerable<ProtectionGroup> ProtectionGroups { get; set; }

        public string Name { get; set; }

        public IEnumerable<string> IpAddresses { get; set; }

        public ComputerPlatform Platform { get; set; }

        public ComputerOperationMode OperationMode { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedComputerInfo")]
    public class ProtectedComputerInfo2
    {
        public long? ComputerId { get; set; }

        public Guid? ComputerUidInVbr { get; set; }

        public long? BackupServerId { get; set; }

        public string BackupServerName { get; set; }

        public IEnumerable<ProtectionGroup> ProtectionGroups { get; set; }

        public string Name { get; set; }

        public IEnumerable<string> IpAddresses { get; set; }

        public ProtectedComputerPlatform Platform { get; set; }

        public ProtectedComputerOperationMode OperationMode { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }
}
