/*
 * Describes one restore point of an object storage backup, shaped like
 * ProtectedFileShareBackupRestorePointInfo2 with ObjectStorageUidInVbr in place of the share uid.
 * Its Sources reuse UnstructuredDataSource from the FileShare namespace, so changing that class
 * changes both restore point shapes.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage
{
    [CustomSwaggerSchema(Name = "ProtectedObjectStorageBackupRestorePointInfo")]
    public class ProtectedObjectStorageBackupRestorePointInfo
    {
        public Guid RestorePointUid { get; set; }

        public Guid? ObjectStorageUidInVbr { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public Guid? ArchiveRepositoryUid { get; set; }

        public long? SourceSizeBytes { get; set; }

        public DateTime? CreationDate { get; set; }

        public DateTime? ImmutableTill { get; set; }

        /// <summary>
        /// Nullable, so null stays distinct from false.
        /// </summary>
        public bool? IsLongTerm { get; set; }

        public IEnumerable<UnstructuredDataSource> Sources { get; set; }
    }
}
