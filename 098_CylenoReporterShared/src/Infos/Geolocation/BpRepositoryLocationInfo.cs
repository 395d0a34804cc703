/*
 * Carries a backup repository's location text together with the owning backup server's id and name
 * and the repository's optional uid.
 */
using Newtonsoft.Json;
using System;

namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
    public class BpRepositoryLocationInfo
    {
        public long BackupServerId { get; set; }
        public string BackupServerName { get; set; }

        public Guid? RepositoryUid { get; set; }
        public string RepositoryName { get; set; }

        public string Location { get; set; }
    }
}
