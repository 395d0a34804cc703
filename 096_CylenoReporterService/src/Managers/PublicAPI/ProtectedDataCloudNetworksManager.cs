/*
 * Serves paged, read-only views of protected cloud networks, their backups and their restore
 * points. Every method follows the same pattern: open a fresh ReporterDbContext with a new dynamic
 * context uid, fill a dynamic table for one entity type (optionally passing a cloud network uid),
 * query that table without change tracking, and project rows into info records. Results are paged
 * by ToPageWithSelectAsync using the caller's SortAndFindQuery. The matching dynamic table is
 * dropped in a finally block, so it is dropped whether the query succeeds or throws. No state is
 * shared between calls, since each one builds and disposes its own context.
 */
namespace Cyleno.Reporter.Service.Managers.PublicAPI;

using System.Data;
using Microsoft.EntityFrameworkCore;
using Entities;
using Entities.DynamicRest.Models;
using Entities.Utilities;
using Helpers;
using Shared.Infos.PublicAPI.ProtectedData.CloudNetworks;
using SortAndFind.Abstractions;
using SortAndFind.Abstractions.Page;
using SortAndFind.Extensions;
using Shared.Interfaces.PublicAPI;
using IProcedureParameter = Cyleno.Reporter.Entities.Procedures.Extensions.IProcedureParameter;
using ProcedureParameter = Cyleno.Reporter.Entities.Procedures.Extensions.ProcedureParameter;

/// <summary>
/// Stateless implementation of IProtectedDataCloudNetworksManager; it has no fields, and each
/// method owns its own context from creation to disposal.
/// </summary>
public class ProtectedDataCloudNetworksManager : IProtectedDataCloudNetworksManager {
    /// <summary>
    /// Returns one page of protected cloud networks, kept only when the row's backup server has a
    /// LicenseBehaviour in VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet. Sorting, filtering and
    /// paging come from query, which is passed through unchanged, even when it is null.
    /// </summary>
    public async Task<IPage<ProtectedCloudNetworkInfo, object>> GetAllProtectedCloudNetworksAsync(SortAndFindQuery query = null) {
        // A new Guid is made on every call and set on the context before any dynamic table is
        // created, filled, read or dropped.
        var contextUid = Guid.NewGuid();
        // The await using disposes the context after the finally block below has dropped the
        // dynamic table, so the drop still runs on a live context.
        await using(var dbContext = new ReporterDbContext().SetDynamicContextUid(contextUid)) {
            try {
                // Called with no procedure parameters, so the table is filled without a cloud
                // network uid. Compare the overload use in GetProtectedCloudNetworkAsync.
                await dbContext.CreateAndFillDynamicTableAsync<DynamicProtectedCloudNetworkEntity>();

                // The Where reads the BpBackupServer navigation to test its LicenseBehaviour
                // against the set. Platform is derived per row from PlatformUid by
                // TypeMappingHelper.CalculateCloudPlatform inside the final projection. The return
                // awaits the page here, inside the try, so the query completes before the finally
                // drops the table it reads.
                return await dbContext.ProtectedCloudNetworkEntities.AsNoTracking().Include(it=>it.BpBackupServer).Where(it=>VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour)).Select(it => new ProtectedCloudNetworkInfo {
                                                                                                                                                                                      CloudNetworkUidInVbr = it.CloudNetworkUid,
                                                                                                                                                                                      Name                 = it.Name,
                                                                                                                                                                                      Platform             = TypeMappingHelper.CalculateCloudPlatform(it.PlatformUid),
                                                                                                                                                                                      Region               = it.Region,
                                                                                                                                                                                      LastProtectionDate   = it.LastProtectedDate,
                                                                                                                                                                                      BackupServerId       = it.BackupServerId,
                                                                                                                                                                                      BackupServerName     = it.BackupServerName
                                                                                                                                                                                  })
                                      .ToPageWithSelectAsync(query);
            }
            finally {
                // Runs on both the success path and the exception path; it uses the same entity
                // type as the create-and-fill step so that the same dynamic table is removed.
                await dbContext.DropDynamicTableAsync<DynamicProtectedCloudNetworkEntity>();
            }
        }
    }

    /// <summary>
    /// Returns the protected cloud network whose uid matches cloudNetworkUid, still wrapped in a
    /// page so that it shares the result shape and query handling of the list method. If nothing
    /// matches, the page comes from an empty sequence.
    /// </summary>
    public async Task<IPage<ProtectedCloudNetworkInfo, object>> GetProtectedCloudNetworkAsync(Guid cloudNetworkUid, SortAndFindQuery query = null) {
        var contextUid = Guid.NewGuid();
        await using(var dbContext = new ReporterDbContext().SetDynamicContextUid(contextUid)) {
            try {
                // The Guid is passed as @CloudNetworkUid with DbType.String, so the fill step
                // receives it as a string parameter rather than a uniqueidentifier.
                IProcedureParameter[] procParams = {
                                                       new ProcedureParameter("@CloudNetworkUid", DbType.String, cloudNetworkUid)
                                                   };

                // This is the same create-and-fill call as the list method, but given procParams,
                // so the fill step receives the requested uid.
                await dbContext.CreateAndFillDynamicTableAsync<DynamicProtectedCloudNetworkEntity>(procParams);
                // The base query is held as an IQueryable so that the uid filter below can be
                // composed onto it. Nothing runs against the database until ToPageWithSelectAsync
                // is awaited.
                IQueryable<DynamicProtectedCloudNetworkEntity> entities =
                    dbContext.ProtectedCloudNetworkEntities.AsNoTracking().Include(it=>it.BpBackupServer).Where(it=>VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour));

                // Besides passing the uid to the fill step, the rows are also matched on
                // CloudNetworkUid here, so the page holds only that network even if the table
                // contains other rows. The projection matches GetAllProtectedCloudNetworksAsync
                // field for field.
                return await entities.Where(it => it.CloudNetworkUid == cloudNetworkUid)
                                    .Select(it => new ProtectedCloudNetworkInfo {
                                                CloudNetworkUidInVbr = it.CloudNetworkUid,
                                                Name                 = it.Name,
                                                Platform             = TypeMappingHelper.CalculateCloudPlatform(it.PlatformUid),
                                                Region               = it.Region,
                                                LastProtectionDate   = it.LastProtectedDate,
                                                BackupServerId       = it.BackupServerId,
                                                BackupServerName     = it.BackupServerName
                                            })
                                    .ToPageWithSelectAsync(query);
            }
            finally {
                // Drops the same dynamic entity type that was created above; it runs after the
                // awaited page has been built.
                await dbContext.DropDynamicTableAsync<DynamicProtectedCloudNetworkEntity>();
            }
        }
    }

    /// <summary>
    /// Returns one page of backups of protected cloud networks across all networks. The rows pass
    /// through the same license filter on the backup server as the network queries.
    /// </summary>
    public async Task<IPage<ProtectedCloudNetworkBackupInfo, object>> GetAllCloudNetworkBackupsAsync(SortAndFindQuery query = null) {
        var contextUid = Guid.NewGuid();
        await using(var dbContext = new ReporterDbContext().SetDynamicContextUid(contextUid)) {
            try {
                // Fills the backup table with no procedure parameters, so no cloud network uid is
                // passed to the fill.
                await dbContext.CreateAndFillDynamicTableAsync<DynamicProtectedCloudNetworkBackupEntity>();
                // Each backup is projected with its job, restore point count, last protection date
                // and target. CloudNetworkUid is exposed as CloudNetworkUidInVbr, which lets
                // callers relate a backup to a network returned by the network queries.
                return await dbContext.ProtectedCloudNetworkBackupEntities.AsNoTracking().Include(it=>it.BpBackupServer).Where(it=>VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour)).Select(it => new ProtectedCloudNetworkBackupInfo {
                                                                                                                                                                                           BackupUid            = it.BackupUid,
                                                                                                                                                                                           CloudNetworkUidInVbr = it.CloudNetworkUid,
                                                                                                                                                                                           JobUid               = it.JobUid,
                                                                                                                                                                                           JobName              = it.JobName,
                                                                                                                                                                                           RestorePoints        = it.RestorePoints,
                                                                                                                                                                                           LastProtectionDate   = it.LastProtectedDate,
                                                                                                                                                                                           Target               = it.Target,
                                                                                                                                                                                           BackupServerId       = it.BackupServerId,
                                                                                                                                                                                           BackupServerName     = it.BackupServerName
                                                                                                                                                                                       })
                                      .ToPageWithSelectAsync(query);
            }
            finally {
                // Drops the backup dynamic table whether or not paging threw.
                await dbContext.DropDynamicTableAsync<DynamicProtectedCloudNetworkBackupEntity>();
            }
        }
    }

    /// <summary>
    /// Returns a page of backups for the cloud network given by cloudNetworkUidInVbr. The uid
    /// reaches only the fill step; the LINQ query below applies the license filter but adds no uid
    /// condition. The rows therefore depend on what the fill stores for that parameter.
    /// </summary>
    public async Task<IPage<ProtectedCloudNetworkBackupInfo, object>> GetCloudNetworkBackupsAsync(Guid cloudNetworkUidInVbr, SortAndFindQuery query = null) {
        var contextUid = Guid.NewGuid();
        await using(var dbContext = new ReporterDbContext().SetDynamicContextUid(contextUid)) {
            try {
                // Builds the same @CloudNetworkUid string parameter as
                // GetProtectedCloudNetworkAsync, taking its value from cloudNetworkUidInVbr.
                IProcedureParameter[] procParams = {
                                                       new ProcedureParameter("@CloudNetworkUid", DbType.String, cloudNetworkUidInVbr)
                                                   };

                // The order of steps matters: this fill must finish before the query below reads
                // ProtectedCloudNetworkBackupEntities.
                await dbContext.CreateAndFillDynamicTableAsync<DynamicProtectedCloudNetworkBackupEntity>(procParams);

                // The query is identical to GetAllCloudNetworkBackupsAsync; only the fill
                // parameters differ between the two methods.
                return await dbContext.ProtectedCloudNetworkBackupEntities.AsNoTracking().Include(it=>it.BpBackupServer).Where(it=>VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour)).Select(it => new ProtectedCloudNetworkBackupInfo {
                                                                                                                                                                                           BackupUid            = it.BackupUid,
                                                                                                                                                                                           CloudNetworkUidInVbr = it.CloudNetworkUid,
                                                                                                                                                                                           JobUid               = it.JobUid,
                                                                                                                                                                                           JobName              = it.JobName,
                                                                                                                                                                                           RestorePoints        = it.RestorePoints,
                                                                                                                                                                                           LastProtectionDate   = it.LastProtectedDate,
                                                                                                                                                                                           Target               = it.Target,
                                                                                                                                                                                           BackupServerId       = it.BackupServerId,
                                                                                                                                                                                           BackupServerName     = it.BackupServerName
                                                                                                                                                                                       })
                                      .ToPageWithSelectAsync(query);
            }
            finally {
                // Drops the backup table in the finally block so that the error path cleans up
                // too.
                await dbContext.DropDynamicTableAsync<DynamicProtectedCloudNetworkBackupEntity>();
            }
        }
    }

    /// <summary>
    /// Returns a page of restore points for the cloud network given by cloudNetworkUidInVbr. Unlike
    /// the other methods, this query does not use the BpBackupServer navigation and applies no
    /// license filter.
    /// </summary>
    public async Task<IPage<ProtectedCloudNetworkRestorePointInfo, object>> GetCloudNetworkBackupRestorePointsAsync(Guid cloudNetworkUidInVbr, SortAndFindQuery query = null) {
        var contextUid = Guid.NewGuid();
        await using(var dbContext = new ReporterDbContext().SetDynamicContextUid(contextUid)) {
            try {
                IProcedureParameter[] procParams = {
                                                       new ProcedureParameter("@CloudNetworkUid", DbType.String, cloudNetworkUidInVbr)
                                                   };
                // Fills the restore point dynamic table with the uid parameter. As in
                // GetCloudNetworkBackupsAsync, the LINQ query below does not filter on the uid
                // again.
                await dbContext.CreateAndFillDynamicTableAsync<DynamicProtectedCloudNetworkRestorePointEntity>(procParams);

                // CloudNetworkUid is mapped to InstanceUid here, not to CloudNetworkUidInVbr as in
                // the other projections, so callers read the network uid from a differently named
                // field. Each row carries its own CreationTime instead of a last protection date.
                return await dbContext.ProtectedCloudNetworkRestorePointEntities.AsNoTracking().Select(it => new ProtectedCloudNetworkRestorePointInfo {
                                                                                                           RestorePointUid = it.RestorePointUid,
                                                                                                           BackupUid       = it.BackupUid,
                                                                                                           InstanceUid     = it.CloudNetworkUid,
                                                                                                           JobUid          = it.JobUid,
                                                                                                           JobName         = it.JobName,
                                                                                                           Target          = it.Target,
                                                                                                           CreationTime    = it.CreationTime
                                                                                                       })
                                      .ToPageWithSelectAsync(query);
            }
            finally {
                // Drops the restore point table created for this call once the page has been built
                // or an exception has been raised.
                await dbContext.DropDynamicTableAsync<DynamicProtectedCloudNetworkRestorePointEntity>();
            }
        }
    }
}
