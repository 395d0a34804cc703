/*
 * Returns one page of restore points for a single file share, read from the NAS backup point
 * tables. Each call opens its own database context and validates the file share first, then builds
 * one query. That query filters the points, projects each into a
 * ProtectedFileShareBackupRestorePointInfo, and hands the result to the sort-and-find paging
 * extension, which runs it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Email;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.PackInstaller;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.ReportProcessing.Entities;
using Cyleno.Reporter.Service.Common;
using Cyleno.Reporter.Service.Handlers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI.Parameters;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataUnstructuredDataManager : IProtectedDataUnstructuredDataManager
    {
        /// <summary>
        /// The optional query is passed unchanged to the paging extension, so any sorting,
        /// filtering or paging it asks for applies to the projected DTO fields.
        /// </summary>
        public async Task<IPage<ProtectedFileShareBackupRestorePointInfo, object>>
            GetProtectedFileShareBackupRestorePointsAsync(Guid fileShareUid, SortAndFindQuery query = null)
        {
            // The context is disposed when the method returns, so the page must be materialized by
            // the awaited call below before that happens.
            await using var dbContext = new ReporterDbContext();
            
            // Runs before any restore point query is built, so if it throws, no point data is
            // read.
            await CheckFileShareOrThrow(dbContext, fileShareUid);

            // Points qualify only when their NAS backup belongs to this file share and that
            // share's backup server has a license behaviour in NonVmsOnlyLicenseSet. The Contains
            // call becomes a set-membership test in the database query.
            var restorePointsQuery = dbContext.BpNasBackupPoint
                .AsNoTracking()
                .Include(point => point.BpNasBackup)
                .ThenInclude(nasBackup => nasBackup.BpFileSystemItem)
                .ThenInclude(fileSystemItem => fileSystemItem.BpBackupServer)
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
                .Where(point => point.BpNasBackup.BpFileSystemItem.Uid == fileShareUid && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(point.BpNasBackup.BpFileSystemItem.BpBackupServer.LicenseBehaviour));
            // Source items whose path and both mask strings are all empty are dropped. Mask
            // strings split on ';' with empty entries removed, so "*.doc;;*.txt" gives ["*.doc",
            // "*.txt"] and an empty string gives an empty array. The repository fields come from
            // the short-term and long-term backup links respectively.
            var dtoQuery = restorePointsQuery.Select(point => new ProtectedFileShareBackupRestorePointInfo()
            {
                RestorePointUid = point.Uid,
                FileShareUidInVbr = point.BpNasBackup.BpFileSystemItem.Uid,
                BackupUid = point.BpNasBackup.BackupId,
                JobUid = point.BpNasBackup.BpBackup.JobUid,
                RepositoryUid = point.BpNasBackup.BpNasShortTermBackup.BpRepositoryBase.Uid,
                ArchiveRepositoryUid = point.BpNasBackup.BpNasLongTermBackup.BpRepositoryBase.Uid,
                SourceSizeBytes = point.Size,
                CreationDate = point.CreationTimeUtc,
                ImmutableTill = point.ImmutableTillUtc,
                IsLongTerm = point.IsLongTerm,
                Sources = point.BpNasBackupPointSourceItems
                    .Where(source => source.RelativePath != string.Empty || 
                                     source.IncludedMasks != string.Empty || 
                                     source.ExcludedMasks != string.Empty)
                    .Select(source => new FileShareSource
                    {
                        Path = source.RelativePath,
                        InclusionMasks = source.IncludedMasks.Split(';', StringSplitOptions.RemoveEmptyEntries),
                        ExclusionMasks = source.ExcludedMasks.Split(';', StringSplitOptions.RemoveEmptyEntries)
                    })
            });
            // The projection, plus whatever the query adds, is executed here.
            return await dtoQuery.ToPageWithSelectAsync(query);
        }
    }
}
