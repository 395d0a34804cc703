using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// What the unstructured-data pieces use (the share kinds, the existence checks, the backup key) and the members of
/// IProtectedDataUnstructuredDataManager that no piece holds: the file share and object storage backups and the
/// object storages, read from the backup servers' NAS backup tables as the restore-point pieces read them (items of
/// servers whose licence behaviour is in the non-VMs-only set).
/// </summary>
public partial class ProtectedDataUnstructuredDataManager
{
    /// <summary>The share kinds that are object storages (the type mapping's S3, Glacier, Azure blob and archive).</summary>
    private static readonly int?[] _objectStorageTypes = [8, 9, 10, 11];

    /// <summary>The share kinds that are file shares: SMB, NFS and file servers.</summary>
    private static readonly int?[] _fileShareTypes = [0, 1, 2, 3, 4, 5, 6, 7];

    /// <summary>
    /// The kind sets keep the two apart: an object storage's uid is not found as a file share, and
    /// the reverse.
    /// </summary>
    private static Task CheckFileShareOrThrow(ReporterDbContext context, Guid fileShareUid) =>
        CheckItemOrThrow<ProtectedFileShareInfo>(context, fileShareUid, _fileShareTypes);

    private static Task CheckObjectStorageOrThrow(ReporterDbContext context, Guid objectStorageUid) =>
        CheckItemOrThrow<ProtectedObjectStorageInfo>(context, objectStorageUid, _objectStorageTypes);

    /// <summary>
    /// TInfo only names the type in the not-found exception. The item must be of the given kinds on
    /// a licensed server but need not have a restore point. A storage that passes may therefore
    /// still yield an empty page and be absent from the storage list.
    /// </summary>
    private static async Task CheckItemOrThrow<TInfo>(ReporterDbContext context, Guid uid, int?[] types)
    {
        if (!await context.BpFileSystemItem.AnyAsync(item => item.Uid == uid && types.Contains(item.BpFileShare.Type)
                && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(item.BpBackupServer.LicenseBehaviour)))
            throw new ObjectNotFoundException(typeof(TInfo), uid);
    }

    /// <summary>
    /// A null uid turns off the item filter in NasBackups.
    /// </summary>
    public Task<IPage<ProtectedFileShareBackupInfo, object>> GetAllProtectedFileShareBackupsAsync(SortAndFindQuery query = null) =>
        GetFileShareBackupsAsync(null, query);

    public async Task<IPage<ProtectedFileShareBackupInfo, object>> GetProtectedFileShareBackupsAsync(Guid fileShareUid, SortAndFindQuery query = null)
    {
        // The check uses its own context, which is disposed before the listing opens one. An
        // unknown share throws before any backup is read.
        await using (var context = new ReporterDbContext())
            await CheckFileShareOrThrow(context, fileShareUid);
        return await GetFileShareBackupsAsync(fileShareUid, query);
    }

    private static async Task<IPage<ProtectedFileShareBackupInfo, object>> GetFileShareBackupsAsync(Guid? fileShareUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // The query and paging stay in the database. Job type 19 maps to FileBackup, 23 to
        // FileCopy, and any other to Unknown. The archive size and repository come from the
        // long-term backup; without one, Repository gets a null id and returns null.
        return await NasBackups(context, fileShareUid, _fileShareTypes)
            .Select(backup => new ProtectedFileShareBackupInfo
            {
                BackupUid = backup.BackupId,
                FileShareUidInVbr = backup.FileSystemItemId,
                JobUid = backup.BpBackup.JobUid,
                JobName = backup.BpBackup.BpJob.Name,
                JobType = backup.BpBackup.JobType == 19 ? FileShareBackupJobType.FileBackup
                    : backup.BpBackup.JobType == 23 ? FileShareBackupJobType.FileCopy
                    : FileShareBackupJobType.Unknown,
                BackupSize = backup.BpNasShortTermBackup.BackupSize,
                ArchiveSize = backup.BpNasLongTermBackup.BackupSize,
                RestorePoints = backup.BpNasBackupPoints.Count(),
                LastProtectedDate = backup.BpNasBackupPoints.Max(point => point.CreationTimeUtc),
                Repository = Repository(backup.BpNasShortTermBackup.BpRepositoryBase.Id, backup.BpNasShortTermBackup.BpRepositoryBase.Uid,
                    backup.BpNasShortTermBackup.BpRepositoryBase.Name, backup.BpNasShortTermBackup.BpRepositoryBase.Type),
                ArchiveRepository = Repository(backup.BpNasLongTermBackup.BpRepositoryBase.Id, backup.BpNasLongTermBackup.BpRepositoryBase.Uid,
                    backup.BpNasLongTermBackup.BpRepositoryBase.Name, backup.BpNasLongTermBackup.BpRepositoryBase.Type),
                BackupServerId = backup.BpServerId,
            })
            .ToPageWithSelectAsync(query);
    }

    public Task<IPage<ProtectedFileShareBackupInfo2, object>> GetAllProtectedFileShareBackupsAsync2(SortAndFindQuery query = null) =>
        GetFileShareBackups2Async(null, query);

    public async Task<IPage<ProtectedFileShareBackupInfo2, object>> GetProtectedFileShareBackupsAsync2(Guid fileShareUid, SortAndFindQuery query = null)
    {
        await using (var context = new ReporterDbContext())
            await CheckFileShareOrThrow(context, fileShareUid);
        return await GetFileShareBackups2Async(fileShareUid, query);
    }

    private static async Task<IPage<ProtectedFileShareBackupInfo2, object>> GetFileShareBackups2Async(Guid? fileShareUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // This is the same mapping as the first version, with Repository2's repository types and
        // the server name taken through the item's backup server.
        return await NasBackups(context, fileShareUid, _fileShareTypes)
            .Select(backup => new ProtectedFileShareBackupInfo2
            {
                BackupUid = backup.BackupId,
                FileShareUidInVbr = backup.FileSystemItemId,
                JobUid = backup.BpBackup.JobUid,
                JobName = backup.BpBackup.BpJob.Name,
                JobType = backup.BpBackup.JobType == 19 ? FileShareBackupJobType2.FileBackup
                    : backup.BpBackup.JobType == 23 ? FileShareBackupJobType2.FileCopy
                    : FileShareBackupJobType2.Unknown,
                BackupSize = backup.BpNasShortTermBackup.BackupSize,
                ArchiveSize = backup.BpNasLongTermBackup.BackupSize,
                RestorePoints = backup.BpNasBackupPoints.Count(),
                LastProtectedDate = backup.BpNasBackupPoints.Max(point => point.CreationTimeUtc),
                Repository = Repository2(backup.BpNasShortTermBackup.BpRepositoryBase.Id, backup.BpNasShortTermBackup.BpRepositoryBase.Uid,
                    backup.BpNasShortTermBackup.BpRepositoryBase.Name, backup.BpNasShortTermBackup.BpRepositoryBase.Type),
                ArchiveRepository = Repository2(backup.BpNasLongTermBackup.BpRepositoryBase.Id, backup.BpNasLongTermBackup.BpRepositoryBase.Uid,
                    backup.BpNasLongTermBackup.BpRepositoryBase.Name, backup.BpNasLongTermBackup.BpRepositoryBase.Type),
                BackupServerId = backup.BpServerId,
                BackupServerName = backup.BpFileSystemItem.BpBackupServer.BackupServerAsEntity.Name,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>The object storages that have a restore point, with the jobs that back them up.</summary>
    public async Task<IPage<ProtectedObjectStorageInfo, object>> GetProtectedObjectStoragesAsync(SortAndFindQuery query = null)
    {
        // A storage needs at least one restore point in any of its backups. Backups without a job
        // uid are dropped, since JobUid.Value needs one. The name is the file server's when the
        // item has one, otherwise the item's path.
        await using var context = new ReporterDbContext();
        var storages = await context.BpFileSystemItem.AsNoTracking()
            .Where(item => _objectStorageTypes.Contains(item.BpFileShare.Type))
            .Where(item => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(item.BpBackupServer.LicenseBehaviour))
            .Where(item => item.BpNasBackups.SelectMany(backup => backup.BpNasBackupPoints).Any())
            .Select(item => new
            {
                item.Uid,
                Name = item.BpFileServer != null ? item.BpFileServer.Name : item.Path,
                item.BpServerId,
                ServerName = item.BpBackupServer.BackupServerAsEntity.Name,
                item.BpFileShare.Type,
                Jobs = item.BpNasBackups.Where(backup => backup.BpBackup.JobUid != null)
                    .Select(backup => new Job { JobUid = backup.BpBackup.JobUid.Value, JobName = backup.BpBackup.BpJob.Name }).ToList(),
                LastProtectedDate = item.BpNasBackups.SelectMany(backup => backup.BpNasBackupPoints).Max(point => point.CreationTimeUtc),
            })
            .ToListAsync();
        // One storage can have several backups of one job, and DistinctBy keeps the first per job
        // uid; for example, three backups of two jobs give two jobs. The list is loaded whole, so
        // paging runs in memory.
        return await storages.Select(item => new ProtectedObjectStorageInfo
            {
                ObjectStorageUidInVbr = item.Uid,
                Name = item.Name,
                BackupServerId = item.BpServerId,
                BackupServerName = item.ServerName,
                Type = TypeMappingHelper.GetProtectedObjectStorageType(item.Type),
                Jobs = item.Jobs.DistinctBy(job => job.JobUid).ToList(),
                LastProtectedDate = item.LastProtectedDate,
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public Task<IPage<ProtectedObjectStorageBackupInfo, object>> GetAllProtectedObjectStorageBackupsAsync(SortAndFindQuery query = null) =>
        GetObjectStorageBackupsAsync(null, query);

    public async Task<IPage<ProtectedObjectStorageBackupInfo, object>> GetProtectedObjectStorageBackupsAsync(Guid objectStorageUidInVbr, SortAndFindQuery query = null)
    {
        // As with file shares, an unknown object storage throws before the listing's context
        // opens.
        await using (var context = new ReporterDbContext())
            await CheckObjectStorageOrThrow(context, objectStorageUidInVbr);
        return await GetObjectStorageBackupsAsync(objectStorageUidInVbr, query);
    }

    private static async Task<IPage<ProtectedObjectStorageBackupInfo, object>> GetObjectStorageBackupsAsync(Guid? objectStorageUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // Job type 48 maps to ObjectStorageBackup, 49 to BackupCopy, and any other to Unknown.
        // Repositories go through Repository2 here.
        return await NasBackups(context, objectStorageUid, _objectStorageTypes)
            .Select(backup => new ProtectedObjectStorageBackupInfo
            {
                BackupUid = backup.BackupId,
                ObjectStorageUidInVbr = backup.FileSystemItemId,
                JobUid = backup.BpBackup.JobUid,
                JobName = backup.BpBackup.BpJob.Name,
                JobType = backup.BpBackup.JobType == 48 ? ObjectStorageBackupJobType.ObjectStorageBackup
                    : backup.BpBackup.JobType == 49 ? ObjectStorageBackupJobType.BackupCopy
                    : ObjectStorageBackupJobType.Unknown,
                BackupSize = backup.BpNasShortTermBackup.BackupSize,
                ArchiveSize = backup.BpNasLongTermBackup.BackupSize,
                RestorePoints = backup.BpNasBackupPoints.Count(),
                LastProtectedDate = backup.BpNasBackupPoints.Max(point => point.CreationTimeUtc),
                Repository = Repository2(backup.BpNasShortTermBackup.BpRepositoryBase.Id, backup.BpNasShortTermBackup.BpRepositoryBase.Uid,
                    backup.BpNasShortTermBackup.BpRepositoryBase.Name, backup.BpNasShortTermBackup.BpRepositoryBase.Type),
                ArchiveRepository = Repository2(backup.BpNasLongTermBackup.BpRepositoryBase.Id, backup.BpNasLongTermBackup.BpRepositoryBase.Uid,
                    backup.BpNasLongTermBackup.BpRepositoryBase.Name, backup.BpNasLongTermBackup.BpRepositoryBase.Type),
                BackupServerId = backup.BpServerId,
                BackupServerName = backup.BpFileSystemItem.BpBackupServer.BackupServerAsEntity.Name,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>The NAS backups of items of the given kinds on licensed servers, of all items or of one.</summary>
    private static IQueryable<BpNasBackup> NasBackups(ReporterDbContext context, Guid? itemUid, int?[] types) =>
        context.BpNasBackup.AsNoTracking()
            .Where(backup => types.Contains(backup.BpFileSystemItem.BpFileShare.Type))
            .Where(backup => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(backup.BpFileSystemItem.BpBackupServer.LicenseBehaviour))
            .Where(backup => itemUid == null || backup.FileSystemItemId == itemUid);

    /// <summary>A backup's repository; none when the backup has no repository of that kind.</summary>
    private static ProtectedDataRepositoryInfo Repository(long? id, Guid? uid, string name, short? type) => id == null ? null : new ProtectedDataRepositoryInfo
    {
        RepositoryId = id.Value,
        RepositoryUidInVbr = uid,
        Name = name,
        Type = VbrManager.CalculateBackupRepositoryType(type),
    };

    /// <summary>
    /// A null id yields no repository, so a backup without a long-term part has no archive
    /// repository.
    /// </summary>
    private static ProtectedDataRepositoryInfo2 Repository2(long? id, Guid? uid, string name, short? type) => id == null ? null : new ProtectedDataRepositoryInfo2
    {
        RepositoryId = id.Value,
        RepositoryUidInVbr = uid,
        Name = name,
        Type = VbrManager.CalculateBackupRepositoryType2(type),
    };
}
