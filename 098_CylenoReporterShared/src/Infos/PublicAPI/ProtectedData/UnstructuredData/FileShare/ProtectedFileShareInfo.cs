/*
 * Two settable records describe one protected file share on a backup server, with its type and
 * last protection date. The first lists its jobs only as nullable uids in JobUids.
 * ProtectedFileShareInfo2, with CustomSwaggerSchema Name "ProtectedFileShareInfo", holds Job
 * records in Jobs instead, uses FileShareType2 and adds BackupServerName.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    public class ProtectedFileShareInfo
    {
        public Guid FileShareUidInVbr { get; set; }

        public string Name { get; set; }

        public long BackupServerId { get; set; }

        public FileShareType Type { get; set; }

        public IEnumerable<Guid?> JobUids { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedFileShareInfo")]
    public class ProtectedFileShareInfo2
    {
        public Guid FileShareUidInVbr { get; set; }

        public string Name { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }

        public FileShareType2 Type { get; set; }

        public IEnumerable<Job> Jobs { get; set; }

        public DateTime? LastProtectedDate { get; set; }
    }
}
