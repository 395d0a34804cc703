/*
 * Returns a page of restore points for one object storage that a backup server has protected. A
 * new database context is opened, and CheckObjectStorageOrThrow is awaited first, so the paging
 * query only runs if that check completes without an exception. The query starts from NAS backup
 * points and keeps those whose file share has one of the object storage types, whose file system
 * item matches the given UID, and whose backup server has a license behaviour in the non-VMs-only
 * set. Each kept point is projected into a restore point info, and ToPageWithSelectAsync applies
 * the optional sort-and-find query.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Compatibility;
using Cyleno.Reporter.Service.Compatibility.Models.PublicAPI;
using Cyleno.Reporter.Service.Compatibility.Models.PublicAPI.Generated.Cloud;
using Cyleno.Reporter.Service.PublicAPI;
using Cyleno.Reporter.Shared.Contracts;
using Cyleno.Reporter.Shared.DTO.API.Requests.PublicAPI.Filters;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Exceptions.PublicAPI;
using Cyleno.Reporter.Shared.Helper;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <inheritdoc/>
    public partial class ProtectedDataUnstructuredDataManager : IProtectedDataUnstructuredDataManager
    {

        /// <inheritdoc/>
        public async Task<IPage<ProtectedObjectStorageBackupRestorePointInfo, object>> GetProtectedObjectStorageBackupRestorePointsAsync(
            Guid objectStorageUidInVbr,
            SortAndFindQuery query = null)
        {
            // The context belongs to this call and is disposed when the method exits. The paged
            // result is awaited inside the method, so it is materialized before disposal.
            await using ReporterDbContext context = new();

            // The check shares this context with the query below. It must come first, so that a
            // failing check stops the method before any restore points are read.
            await CheckObjectStorageOrThrow(context, objectStorageUidInVbr);

            // AsNoTracking fits because the points are only read and projected, never saved.
            // RepositoryUid comes through the short-term backup's repository and
            // ArchiveRepositoryUid through the long-term one, so one point can report both. A
            // source item is kept only if at least one of its relative path, included masks or
            // excluded masks is non-empty. Masks are split on ';' with empty entries dropped, so
            // "*.log;;*.tmp" gives ["*.log", "*.tmp"], and an empty mask string gives an empty
            // array.
            return await context
                .BpNasBackupPoint
                .AsNoTracking()
                .Include(point => point.BpNasBackup)
                .ThenInclude(nasBackup => nasBackup.BpFileSystemItem)
                .ThenInclude(fileSystemItem => fileSystemItem.BpBackupServer)
                .Include(point => point.BpNasBackup)
                .ThenInclude(nasBackup => nasBackup.BpFileSystemItem)
                .ThenInclude(fsi => fsi.BpFileShare)
                .Include(point => point.BpNasBackup)
                .ThenInclude(nasBackup => nasBackup.BpBackup)
                .ThenInclude(backup => backup.BpJob)
                .ThenInclude(job => job.BpNasBackupJob)
                .Include(point => point.BpNasBackup)
                .ThenInclude(nasBackup => nasBackup.BpNasShortTermBackup)
                .ThenInclude(shortTermBackup => shortTermBackup.BpRepositoryBase)
                .Include(point => point.BpNasBackup)
                .ThenInclude(nasBackup => nasBackup.BpNasLongTermBackup)
                .ThenInclude(shortTermBackup => shortTermBackup.BpRepositoryBase)
                .Include(point => point.BpNasBackupPointSourceItems)
                .Where(point => _objectStorageTypes.Contains(point.BpNasBackup.BpFileSystemItem.BpFileShare.Type))
                .Where(point => point.BpNasBackup.BpFileSystemItem.Uid == objectStorageUidInVbr)
                .Where(point => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(point.BpNasBackup.BpFileSystemItem.BpBackupServer.LicenseBehaviour))
                .Select(point => new ProtectedObjectStorageBackupRestorePointInfo
                {
                    RestorePointUid = point.Uid,
                    ObjectStorageUidInVbr = point.BpNasBackup.BpFileSystemItem.Uid,
                    BackupUid = point.BpNasBackup.BackupId,
                    JobUid = point.BpNasBackup.BpBackup.JobUid,
                    JobName = point.BpNasBackup.BpBackup.BpJob.Name,
                    RepositoryUid = point.BpNasBackup.BpNasShortTermBackup.BpRepositoryBase.Uid,
                    ArchiveRepositoryUid = point.BpNasBackup.BpNasLongTermBackup.BpRepositoryBase.Uid,
                    SourceSizeBytes = point.Size,
                    CreationDate = point.CreationTimeUtc,
                    ImmutableTill = point.ImmutableTillUtc,
                    IsLongTerm = point.IsLongTerm,
                    Sources = point.BpNasBackupPointSourceItems.Where(source => source.RelativePath != string.Empty
                                                                             || source.IncludedMasks != string.Empty
                                                                             || source.ExcludedMasks != string.Empty)
                        .Select(source => new UnstructuredDataSource
                        {
                            Path = source.RelativePath,
                            InclusionMasks = source.IncludedMasks.Split(';', StringSplitOptions.RemoveEmptyEntries),
                            ExclusionMasks = source.ExcludedMasks.Split(';', StringSplitOptions.RemoveEmptyEntries)
                        })
                })
                .ToPageWithSelectAsync(query);
        }

    }

}
