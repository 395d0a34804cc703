/*
 * Holds a protected application's record with the same counters as ProtectedApplicationInfo2. It
 * has no backup server name, and its platform is typed as ApplicationPlatform rather than
 * ProtectedApplicationPlatform.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Applications;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications
{
    public class ProtectedApplicationInfo
    {
        public Guid? ApplicationUidInVbr { get; set; }
        public long? BackupServerId { get; set; }

        public string Name { get; set; }

        public ApplicationPlatform Platform { get; set; }

        /// <summary>
        /// Both database counts are plain ints, so an unset count reads as zero, not null.
        /// </summary>
        public int ProcessedDatabases { get; set; }
        public int NotProcessedDatabases { get; set; }
        public IEnumerable<ProtectionGroup> ProtectionGroups { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }
}
