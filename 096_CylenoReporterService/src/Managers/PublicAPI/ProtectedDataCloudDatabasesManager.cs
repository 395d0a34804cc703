/*
 * Serves paged public API reads of protected cloud databases, their backups and their restore
 * points. Each method tags a new ReporterDbContext with a fresh Guid through SetDynamicContextUid,
 * asks the context to create and fill a dynamic table for one entity type, and runs a no-tracking
 * query over that context. The query projects rows into an info object and passes them to
 * ToPageWithSelectAsync with the caller's sort-and-find query. The dynamic table is dropped in a
 * finally block. No state is kept between calls, since every method builds and disposes its own
 * context.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using DynamicRest = Cyleno.Reporter.Entities.DynamicRest;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// Has no fields, so concurrent calls share nothing here beyond what the context and helpers do
/// internally.
/// </summary>
public class ProtectedDataCloudDatabasesManager : IProtectedDataCloudDatabasesManager
{
    /// <summary>
    /// Returns all protected cloud databases the fill step produces, limited to backup servers
    /// whose license behaviour is in NonVmsOnlyLicenseSet; a null query is handed to
    /// ToPageWithSelectAsync unchanged.
    /// </summary>
    public async Task<IPage<ProtectedCloudDatabaseInfo, object>> GetAllProtectedCloudDatabasesAsync(SortAndFindQuery query = null) 
    {
        // Set on the context before any dynamic table call, so the create, query and drop steps
        // below all run through a context carrying this same uid.
        Guid dynamicContextUid = Guid.NewGuid();
        // Static local function, so the projection cannot capture method locals; PlatformUid and
        // InstanceTypeId go through TypeMappingHelper instead of being copied raw.
        static Expression<Func<DynamicRest.Models.DynamicProtectedCloudDatabaseEntity, ProtectedCloudDatabaseInfo>> selectExpression()
        {
            return it => new ProtectedCloudDatabaseInfo
            {
                CloudDatabaseUidInVbr = it.CloudDatabaseUid,
                InstanceId = it.ResourceId,
                Name = it.Name,
                Platform = TypeMappingHelper.CalculateCloudPlatform(it.PlatformUid),
                InstanceType = TypeMappingHelper.CalculateCloudDatabaseInstanceTypeByInstanceTypeId(it.InstanceTypeId),
                EngineType = it.EngineType,
                Region = it.Region,
                SizeBytes = it.SizeBytes,
                LastProtectionDate = it.LastProtectedDate,
                BackupServerId = it.BackupServerId,
                BackupServerName = it.BackupServerName
            };
        }

        using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);
        // The finally drops the dynamic table even when filling or querying throws; the using
        // declaration disposes the context only after the finally has run, because its scope ends
        // with the method.
        try
        {
            // Must finish before the query below, which reads the rows this call places in the
            // dynamic table; with no parameters the fill is not narrowed to one database.
            await context.CreateAndFillDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseEntity>();
            // The Where clause reads the included BpBackupServer's LicenseBehaviour, so rows for
            // servers outside NonVmsOnlyLicenseSet are removed before paging, and page totals
            // count only the remaining rows.
            return await context.ProtectedCloudDatabaseEntities
                .AsNoTracking()
                .Include(it => it.BpBackupServer)
                .Where(it=>VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .Select(selectExpression())
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            // Awaited here so the table is gone before the method's task completes.
            await context.DropDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseEntity>();
        }
    }

    /// <summary>
    /// Looks up one database but still returns a page; an unknown uid gives an empty page, not an
    /// exception from this code.
    /// </summary>
    public async Task<IPage<ProtectedCloudDatabaseInfo, object>> GetProtectedCloudDatabaseAsync(Guid cloudDatabaseUid, SortAndFindQuery query = null)
    {
        Guid dynamicContextUid = Guid.NewGuid();
        static Expression<Func<DynamicRest.Models.DynamicProtectedCloudDatabaseEntity, ProtectedCloudDatabaseInfo>> selectExpression()
        {
            return it => new ProtectedCloudDatabaseInfo
            {
                CloudDatabaseUidInVbr = it.CloudDatabaseUid,
                InstanceId = it.ResourceId,
                Name = it.Name,
                Platform = TypeMappingHelper.CalculateCloudPlatform(it.PlatformUid),
                InstanceType = TypeMappingHelper.CalculateCloudDatabaseInstanceTypeByInstanceTypeId(it.InstanceTypeId),
                EngineType = it.EngineType,
                Region = it.Region,
                SizeBytes = it.SizeBytes,
                LastProtectionDate = it.LastProtectedDate,
                BackupServerId = it.BackupServerId,
                BackupServerName = it.BackupServerName
            };
        }

        using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);
        try
        {
            // The Guid is sent under the name @DbUid with DbType.String, so the fill runs with
            // this database's uid as a string-typed parameter.
            IProcedureParameter[] inputParams = [new ProcedureParameter("@DbUid", DbType.String, cloudDatabaseUid)];
            await context.CreateAndFillDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseEntity>(inputParams);
            // Besides the fill parameter, the query filters on CloudDatabaseUid again; placing
            // AsNoTracking after Include and Where does not change which rows come back.
            return await context.ProtectedCloudDatabaseEntities.Include(it => it.BpBackupServer)
                .Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .AsNoTracking()
                .Where(it => it.CloudDatabaseUid == cloudDatabaseUid)
                .Select(selectExpression())
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            await context.DropDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseEntity>();
        }
    }

    /// <summary>
    /// Same flow as the database listing, over backup entities; each row's Type comes from its
    /// JobType name and a null RestorePoints count becomes 0.
    /// </summary>
    public async Task<IPage<ProtectedCloudDatabaseBackupInfo, object>> GetAllCloudDatabaseBackupsAsync(SortAndFindQuery query = null) 
    {
        Guid dynamicContextUid = Guid.NewGuid();
        // For example, a row with JobType "CloudReplica" and RestorePoints null projects to Type
        // CloudReplica and RestorePoints 0.
        static Expression<Func<DynamicRest.Models.DynamicProtectedCloudDatabaseBackupEntity, ProtectedCloudDatabaseBackupInfo>> selectExpression()
        {
            return it => new ProtectedCloudDatabaseBackupInfo
            {
                BackupUid = it.BackupUid,
                CloudDatabaseUidInVbr = it.CloudDatabaseUidInVbr,
                JobUid = it.JobUid,
                JobName = it.JobName,
                Type = CalculateCloudFileShareBackupTypeByName(it.JobType),
                RestorePoints = it.RestorePoints ?? 0,
                LastProtectionDate = it.LastProtectedDate,
                Target = it.Target,
                BackupServerId = it.BackupServerId,
                BackupServerName = it.BackupServerName
            };
        }

        using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);
        try
        {
            await context.CreateAndFillDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseBackupEntity>();
            return await context.ProtectedCloudDatabaseBackupEntities
                .AsNoTracking()
                .Include(it => it.BpBackupServer)
                .Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .Select(selectExpression())
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            await context.DropDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseBackupEntity>();
        }
    }
    
    /// <summary>
    /// Unlike GetProtectedCloudDatabaseAsync, the query has no Where on the database uid, so
    /// narrowing to one database comes only from the parameter given to the fill.
    /// </summary>
    public async Task<IPage<ProtectedCloudDatabaseBackupInfo, object>> GetCloudDatabaseBackupsAsync(Guid cloudDatabaseUidInVbr, SortAndFindQuery query = null) 
    {
        Guid dynamicContextUid = Guid.NewGuid();
        static Expression<Func<DynamicRest.Models.DynamicProtectedCloudDatabaseBackupEntity, ProtectedCloudDatabaseBackupInfo>> selectExpression()
        {
            return it => new ProtectedCloudDatabaseBackupInfo
            {
                BackupUid = it.BackupUid,
                CloudDatabaseUidInVbr = it.CloudDatabaseUidInVbr,
                JobUid = it.JobUid,
                JobName = it.JobName,
                Type = CalculateCloudFileShareBackupTypeByName(it.JobType),
                RestorePoints = it.RestorePoints ?? 0,
                LastProtectionDate = it.LastProtectedDate,
                Target = it.Target,
                BackupServerId = it.BackupServerId,
                BackupServerName = it.BackupServerName
            };
        }

        using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);
        try
        {
            // Parameter name differs from the @DbUid used for databases; the Guid is again sent
            // with DbType.String.
            IProcedureParameter[] inputParams = [new ProcedureParameter("@CloudDatabaseUidInVbr", DbType.String, cloudDatabaseUidInVbr)];
            await context.CreateAndFillDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseBackupEntity>(inputParams);
            return await context.ProtectedCloudDatabaseBackupEntities
                .AsNoTracking()
                .Include(it => it.BpBackupServer)
                .Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .Select(selectExpression())
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            await context.DropDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseBackupEntity>();
        }
    }

    /// <summary>
    /// Reads restore points for one database; this query has no Include and no license-behaviour
    /// filter, so rows are not limited by backup server license as the other four queries are.
    /// </summary>
    public async Task<IPage<ProtectedCloudDatabaseRestorePointInfo, object>> GetCloudDatabaseBackupRestorePointsAsync(Guid cloudDatabaseUidInVbr, SortAndFindQuery query = null) 
    {
        Guid dynamicContextUid = Guid.NewGuid();
        static Expression<Func<DynamicRest.Models.DynamicProtectedCloudDatabaseRestorePointEntity, ProtectedCloudDatabaseRestorePointInfo>> selectExpression()
        {
            return it => new ProtectedCloudDatabaseRestorePointInfo
            {
                RestorePointUid = it.RestorePointUid,
                BackupUid = it.BackupUid,
                CloudDatabaseUidInVbr = it.CloudDatabaseUidInVbr,
                JobUid = it.JobUid,
                JobName = it.JobName,
                Target = it.Target,
                CreationTime = it.CreationTime
            };
        }

        using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);
        try
        {
            IProcedureParameter[] inputParams = [new ProcedureParameter("@CloudDatabaseUidInVbr", DbType.String, cloudDatabaseUidInVbr)];
            // The fill is narrowed by the same @CloudDatabaseUidInVbr parameter used for backups,
            // and the query adds no further filter.
            await context.CreateAndFillDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseRestorePointEntity>(inputParams);
            return await context.ProtectedCloudDatabaseRestorePointEntities
                .AsNoTracking()
                .Select(selectExpression())
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            await context.DropDynamicTableAsync<DynamicRest.Models.DynamicProtectedCloudDatabaseRestorePointEntity>();
        }
    }

    #region Private methods
    /// <summary>
    /// Exact, case-sensitive string match: "CloudBackup" maps to CloudBackup, while "cloudbackup",
    /// an empty string or null all fall to the discard arm and give Unknown.
    /// </summary>
    private static CloudDatabaseBackupType CalculateCloudFileShareBackupTypeByName(string jobTypeName)
    {
        return jobTypeName switch
        {
            "CloudSnapshot" => CloudDatabaseBackupType.CloudSnapshot,
            "CloudBackup" => CloudDatabaseBackupType.CloudBackup,
            "CloudReplica" => CloudDatabaseBackupType.CloudReplica,
            "CloudArchive" => CloudDatabaseBackupType.CloudArchive,
            _ => CloudDatabaseBackupType.Unknown,
        };
    }
    #endregion
}
