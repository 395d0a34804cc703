/*
 * Holds one protected application's record: its VBR identifier, the owning backup server by ID and
 * name, its platform, counts of processed and not processed databases, its protection groups and
 * the last protection time.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications
{
    /// <summary>
    /// The attribute gives the schema the name ProtectedApplicationInfo, the same name as the class
    /// without the 2 suffix.
    /// </summary>
    [CustomSwaggerSchema(Name = "ProtectedApplicationInfo")]
    public class ProtectedApplicationInfo2
    {
        public Guid? ApplicationUidInVbr { get; set; }
        public long? BackupServerId { get; set; }
        public string BackupServerName { get; set; }
        public string Name { get; set; }

        public ProtectedApplicationPlatform Platform { get; set; }

        public int ProcessedDatabases { get; set; }
        public int NotProcessedDatabases { get; set; }
        public IEnumerable<ProtectionGroup> ProtectionGroups { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }
}
