/*
 * Links a repository, identified by backup id and repository Guid, to a city through its id.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
    public class RepositoryLocationInfo
    {
        public long BackupId { get; set; }

        public Guid RepositoryUid { get; set; }

        public int CityId { get; set; }
    }
}
