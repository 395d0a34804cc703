/*
 * Describes one protected object storage on a backup server, with its type, its Job records and
 * its last protection date. It has the same shape as ProtectedFileShareInfo2.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage
{
    [CustomSwaggerSchema(Name = "ProtectedObjectStorageInfo")]
    public class ProtectedObjectStorageInfo
    {
        public Guid ObjectStorageUidInVbr { get; set; }

        public string Name { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }

        public ProtectedObjectStorageType Type { get; set; }

        public IEnumerable<Job> Jobs { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }
}
