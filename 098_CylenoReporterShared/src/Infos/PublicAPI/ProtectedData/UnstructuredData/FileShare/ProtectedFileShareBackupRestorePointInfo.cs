/*
 * Two settable records describe one restore point of a file share backup, keyed by a non-nullable
 * RestorePointUid. Nullable share, backup, job, repository and archive repository uids link it to
 * related records, and Sources holds the paths and masks it covers. In the first class the
 * elements of Sources are FileShareSource; in the second they are UnstructuredDataSource, which
 * has the same three properties. The second class also adds JobName and carries
 * CustomSwaggerSchema Name "ProtectedFileShareBackupRestorePointInfo".
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    public class ProtectedFileShareBackupRestorePointInfo
    {
        public Guid RestorePointUid { get; set; }

        public Guid? FileShareUidInVbr { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? JobUid { get; set; }

        public Guid? RepositoryUid { get; set; }

        public Guid? ArchiveRepositoryUid { get; set; }

        public long? SourceSizeBytes { get; set; }

        public DateTime? CreationDate { get; set; }

        public DateTime? ImmutableTill { get; set; }

        /// <summary>
        /// Nullable flag, so null stays distinct from false.
        /// </summary>
        public bool? IsLongTerm { get; set; }

        public IEnumerable<FileShareSource> Sources { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedFileShareBackupRestorePointInfo")]
    public class ProtectedFileShareBackupRestorePointInfo2
    {
        public Guid RestorePointUid { get; set; }

        public Guid? FileShareUidInVbr { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public Guid? ArchiveRepositoryUid { get; set; }

        public long? SourceSizeBytes { get; set; }

        public DateTime? CreationDate { get; set; }

        public DateTime? ImmutableTill { get; set; }

        public bool? IsLongTerm { get; set; }

        public IEnumerable<UnstructuredDataSource> Sources { get; set; }
    }
}
