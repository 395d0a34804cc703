/*
 * Two settable records identify the repository a backup sits in, by RepositoryId and an optional
 * RepositoryUidInVbr, along with a type and a name. The second class differs only in using
 * BackupRepositoryType2 and in its CustomSwaggerSchema Name, "ProtectedDataRepositoryInfo".
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common
{
    public class ProtectedDataRepositoryInfo
    {
        public long RepositoryId { get; set; }

        public Guid? RepositoryUidInVbr { get; set; }

        public BackupRepositoryType Type { get; set; }

        public string Name { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedDataRepositoryInfo")]
    public class ProtectedDataRepositoryInfo2
    {
        public long RepositoryId { get; set; }

        public Guid? RepositoryUidInVbr { get; set; }

        public BackupRepositoryType2 Type { get; set; }

        public string Name { get; set; }
    }
}
