/*
 * Returns one page of restore points for a single protected file share, for the public API. The
 * method opens its own database context and calls CheckFileShareOrThrow before any query runs. It
 * then builds a read-only query over NAS backup points with the related rows it needs, filters
 * them to the requested share, and projects each point into an info record. The optional
 * sort-and-find query then selects the page.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataUnstructuredDataManager : IProtectedDataUnstructuredDataManager
{
        #region GetProtectedFileShareRestorePoints

        
        /// <summary>
        /// The caller's query is forwarded unchanged and may be null, its default.
        /// </summary>
        public async Task<
            IPage<ProtectedFileShareBackupRestorePointInfo2, object>> GetProtectedFileShareBackupRestorePointsAsync2(
            Guid fileShareUid
            ,SortAndFindQuery query = null)
        {
            // The context belongs to this call and is disposed when the method ends, so the page
            // has to be fully awaited before the return.
            await using var dbContext = new ReporterDbContext();

            // The check runs first, so no restore-point query is built for a share that fails it.
            await CheckFileShareOrThrow(dbContext, fileShareUid);

            // A source item is kept only if its path or one of its mask strings is non-empty. Mask
            // strings are split on semicolons with empty entries dropped, so "*.doc;;*.txt" gives
            // two masks and an all-empty string gives none. RepositoryUid comes from the
            // short-term backup's repository, and ArchiveRepositoryUid from the long-term backup's
            // repository.
            var internalQuery = dbContext.BpNasBackupPoint
                .AsNoTracking()
                .Include(point => point.BpNasBackup)
                .ThenInclude(nasBackup => nasBackup.BpFileSystemItem)
                .ThenInclude(fileSystemItem => fileSystemItem.BpBackupServer)
                .Include(point => point.BpNasBackup)
                .ThenInclude(nasBackup => nasBackup.BpFileSystemItem)
                .ThenInclude(fileSystemItem => fileSystemItem.BpFileShare)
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
                .Where(point => _fileShareTypes.Contains(point.BpNasBackup.BpFileSystemItem.BpFileShare.Type))
                .Where(point => point.BpNasBackup.BpFileSystemItem.Uid == fileShareUid)
                .Where(point => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(point.BpNasBackup.BpFileSystemItem.BpBackupServer.LicenseBehaviour))
                .Select(point => new ProtectedFileShareBackupRestorePointInfo2
                {
                    RestorePointUid = point.Uid,
                    FileShareUidInVbr = point.BpNasBackup.BpFileSystemItem.Uid,
                    BackupUid = point.BpNasBackup.BackupId,
                    JobUid = point.BpNasBackup.BpBackup.JobUid,
                    JobName = point.BpNasBackup.BpBackup.BpJob.Name,
                    RepositoryUid = point.BpNasBackup.BpNasShortTermBackup.BpRepositoryBase.Uid,
                    ArchiveRepositoryUid = point.BpNasBackup.BpNasLongTermBackup.BpRepositoryBase.Uid,
                    SourceSizeBytes = point.Size,
                    CreationDate = point.CreationTimeUtc,
                    ImmutableTill = point.ImmutableTillUtc,
                    IsLongTerm = point.IsLongTerm,
                    Sources = point.BpNasBackupPointSourceItems
                        .Where(source => source.RelativePath != string.Empty
                                         || source.IncludedMasks != string.Empty
                                         || source.ExcludedMasks != string.Empty)
                        .Select(source => new UnstructuredDataSource
                        {
                            Path = source.RelativePath,
                            InclusionMasks = source.IncludedMasks.Split(';', StringSplitOptions.RemoveEmptyEntries),
                            ExclusionMasks = source.ExcludedMasks.Split(';', StringSplitOptions.RemoveEmptyEntries),
                        })
                });

            // The sort-and-find query and paging are applied to the projected info records, and
            // awaiting here runs the database query while the context is still open.
            var queryInfo = await internalQuery
                .ToPageWithSelectAsync(query);
            
            // Points from servers whose licence behaviour is not in NonVmsOnlyLicenseSet, or from
            // shares of other types, are already filtered out of this page.
            return queryInfo;
        }

        #endregion GetProtectedFileShareRestorePoints
}
