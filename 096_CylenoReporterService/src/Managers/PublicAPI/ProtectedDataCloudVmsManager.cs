/*
 * Serves paged, read-only lists of protected cloud virtual machines, their backups and their
 * restore points from the reporter database. Every public method opens its own ReporterDbContext
 * and builds a no-tracking query projected into a public info type. It then passes that query and
 * the optional SortAndFindQuery to ToPageWithSelectAsync for sorting, finding and paging. The
 * first group reads views or sets directly, while the methods ending in 2 first fill a per-call
 * dynamic table, query it, and drop it in a finally block. The backup and restore-point methods
 * scoped to one machine check it with CheckOrThrowHelper first, and most queries keep only rows
 * whose license behaviour is in VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using System.Data;
using System.Linq.Expressions;
using Cyleno.Reporter.Entities.DynamicRest;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// Holds no fields; each call creates and disposes its own context, so nothing carries over between
/// calls on one instance.
/// </summary>
public class ProtectedDataCloudVmsManager : IProtectedDataCloudVmsManager
{
    /// <summary>
    /// Lists machines straight from RestProtectedCloudVmView, with no machine check and no dynamic
    /// table.
    /// </summary>
    public async Task<IPage<ProtectedCloudVmInfo, object>> GetCloudVirtualMachinesAsync(SortAndFindQuery? query = null)
    {
        await using var context = new ReporterDbContext();

        return await context.RestProtectedCloudVmView
            .AsNoTracking()
            .Where(vm => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(vm.LicenseBehaviour))
            .Select(vm => new ProtectedCloudVmInfo
            {
                CloudVmUidInVbr = vm.CloudVmUidInVbr,
                BackupServerId = vm.BackupServerId,
                Name = vm.Name,
                ResourceId = vm.ResourceId,
                Platform = vm.Platform,
                LastProtectedDate = vm.LastProtectedDate,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Lists backups of every cloud machine; the license filter here is read through the
    /// BpBackupServer navigation, so a backup row is kept or dropped by its server's
    /// LicenseBehaviour.
    /// </summary>
    public async Task<IPage<ProtectedCloudVmBackupInfo, object>> GetAllCloudVirtualMachineBackupsAsync(SortAndFindQuery? query = null)
    {
        await using var context = new ReporterDbContext();

        return await context.CloudVmBackupsView
            .AsNoTracking()
            .Include(it => it.BpBackupServer)
            .Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
            .Select(it => new ProtectedCloudVmBackupInfo
            {
                BackupUid = it.BackupUid,
                CloudVmUidInVbr = it.CloudVmUidInVbr,
                JobUid = it.JobUid,
                JobName = it.JobName,
                Type = CalculateCloudVmBackupType(it.JobType),
                RestorePoints = it.RestorePoints ?? 0,
                LastProtectedDate = it.LastProtectedDate,
                BackupServerId = it.BackupServerId,
                RepositoryName = it.RepositoryName
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Uses the same projection as the all-backups list, narrowed to rows whose CloudVmUidInVbr
    /// equals the given UID.
    /// </summary>
    public async Task<IPage<ProtectedCloudVmBackupInfo, object>> GetCloudVirtualMachineBackupsAsync(
        Guid cloudVirtualMachineUid, SortAndFindQuery? query = null)
    {
        await using var context = new ReporterDbContext();

        // The machine check runs before the backup query is built, so if it throws, no page is
        // read.
        await CheckOrThrowHelper.CheckCloudVirtualMachineOrThrow(context, cloudVirtualMachineUid);

        return await context.CloudVmBackupsView
            .AsNoTracking()
            .Where(it=>it.CloudVmUidInVbr==cloudVirtualMachineUid)
            .Select(it => new ProtectedCloudVmBackupInfo
            {
                BackupUid = it.BackupUid,
                CloudVmUidInVbr = it.CloudVmUidInVbr,
                JobUid = it.JobUid,
                JobName = it.JobName,
                Type = CalculateCloudVmBackupType(it.JobType),
                RestorePoints = it.RestorePoints ?? 0,
                LastProtectedDate = it.LastProtectedDate,
                BackupServerId = it.BackupServerId,
                RepositoryName = it.RepositoryName
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Lists restore points of one machine from RestRestorePointsCloud, filtered by machine UID and
    /// by the row's own LicenseBehaviour.
    /// </summary>
    public async Task<IPage<ProtectedCloudVmRestorePointInfo, object>> GetCloudVirtualMachineBackupRestorePointsAsync(
        Guid cloudVirtualMachineUid, SortAndFindQuery? query = null)
    {
        await using var context = new ReporterDbContext();

        await CheckOrThrowHelper.CheckCloudVirtualMachineOrThrow(context, cloudVirtualMachineUid);

        return await context.RestRestorePointsCloud
            .AsNoTracking()
            .Where(cloudRestorePoint => cloudRestorePoint.CloudVmUidInVbr==cloudVirtualMachineUid)
            .Where(cloudRestorePoint => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(cloudRestorePoint.LicenseBehaviour))
            .Select(cloudRestorePoint => new ProtectedCloudVmRestorePointInfo
            {
                RestorePointUid = cloudRestorePoint.RestorePointUid,
                BackupUid = cloudRestorePoint.BackupUid,
                CloudVmUidInVbr = cloudRestorePoint.CloudVmUidInVbr,
                JobUid = cloudRestorePoint.JobUid,
                RepositoryName = cloudRestorePoint.RepositoryName,
                OriginalSizeBytes = cloudRestorePoint.UsedSourceSizeBytes,
                CreationTime = cloudRestorePoint.BackupCreationDate,
                IsIncremental = cloudRestorePoint.IsIncremental,
                ImmutableTill = cloudRestorePoint.ImmutableTill
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Maps a nullable job type code to CloudVmBackupType: 25, 26, 27 and 30 give CloudBackup,
    /// CloudReplica, CloudSnapshot and BackupCopy; null or any other code, for example 28, gives
    /// Unknown.
    /// </summary>
    private static CloudVmBackupType CalculateCloudVmBackupType(int? jobType) => jobType switch
    {
        25 => CloudVmBackupType.CloudBackup,
        26 => CloudVmBackupType.CloudReplica,
        27 => CloudVmBackupType.CloudSnapshot,
        30 => CloudVmBackupType.BackupCopy,
        _ => CloudVmBackupType.Unknown
    };

    /// <summary>
    /// Builds the machine list from a dynamic table filled with no procedure parameters, then
    /// applies the license filter through BpBackupServer.
    /// </summary>
    public async Task<IPage<ProtectedCloudVmInfo2, object>> GetAllCloudVirtualMachinesAsync2(SortAndFindQuery? query = null)
    {
        // A fresh Guid per call is set on the context before the table is created, so the create,
        // query and drop below all run under the same dynamic context UID.
        var contextUid = Guid.NewGuid();
        await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);

        // The finally block is inside the await using scope, so the drop runs while the context is
        // still open and disposal follows when the method exits.
        try
        {
            // The fill is awaited to completion before ProtectedCloudVmEntities is queried below.
            await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudVmEntity>();

            return await context.ProtectedCloudVmEntities
                .AsNoTracking()
                .Include(vm => vm.BpBackupServer)
                .Where(vm => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(vm.BpBackupServer.LicenseBehaviour))
                .Select(vm => new ProtectedCloudVmInfo2()
                {
                    CloudVmUidInVbr = vm.CloudVmUid,
                    Name = vm.Name,
                    Platform = TypeMappingHelper.CalculateCloudPlatform(vm.PlatformUid),
                    InstanceType = TypeMappingHelper.CalculateCloudVmInstanceType(vm.PlatformUid),
                    Region = vm.Region,
                    IpAddresses = vm.IpAddresses,
                    BackupServerId = vm.BackupServerId,
                    BackupServerName = vm.BackupServerName,
                    InstanceId = vm.ResourceId,
                    SizeBytes = vm.SizeBytes,
                    LastProtectionDate = vm.LastProtectedDate,
                    AWSAccountID = vm.AWSAccountID,
                    AWSAccountAlias = vm.AWSAccountAlias,
                })
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            // Runs on success and on any exception from the fill or the query, so the dynamic
            // table does not outlive the call.
            await context.DropDynamicTableAsync<DynamicProtectedCloudVmEntity>();
        }
    }

    public async Task<IPage<ProtectedCloudVmInfo2, object>> GetCloudVirtualMachineAsync2(Guid cloudVmUid, SortAndFindQuery? query = null)
    {
        var contextUid = Guid.NewGuid();
        await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);

        try
        {
            // The Guid is passed as a DbType.String parameter named @VmUid, while the backup and
            // restore-point fills below name theirs @CloudVmUidInVbr.
            var procedureParameters = new IProcedureParameter[]
            {
                new ProcedureParameter("@VmUid", DbType.String, cloudVmUid),
            };

            await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudVmEntity>(procedureParameters);

            var result = await context.ProtectedCloudVmEntities
                .AsNoTracking()
                .Include(vm => vm.BpBackupServer)
                .Where(vm => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(vm.BpBackupServer.LicenseBehaviour))
                .Where(vm => vm.CloudVmUid == cloudVmUid)
                .Select(vm => new ProtectedCloudVmInfo2()
                {
                    CloudVmUidInVbr = vm.CloudVmUid,
                    Name = vm.Name,
                    Platform = TypeMappingHelper.CalculateCloudPlatform(vm.PlatformUid),
                    InstanceType = TypeMappingHelper.CalculateCloudVmInstanceType(vm.PlatformUid),
                    Region = vm.Region,
                    IpAddresses = vm.IpAddresses,
                    BackupServerId = vm.BackupServerId,
                    BackupServerName = vm.BackupServerName,
                    InstanceId = vm.ResourceId,
                    SizeBytes = vm.SizeBytes,
                    LastProtectionDate = vm.LastProtectedDate,
                    AWSAccountID = vm.AWSAccountID,
                    AWSAccountAlias = vm.AWSAccountAlias,
                })
                .ToPageWithSelectAsync(query);

            // There is no separate existence check here: a total count under one, for example 0
            // when the UID is unknown or its server's license behaviour is filtered out, becomes
            // ObjectNotFoundException, and the finally block still drops the table.
            if (result.TotalCount < 1)
            {
                throw new ObjectNotFoundException(typeof(ProtectedCloudVmInfo2), cloudVmUid);
            }

            return result;
        }
        finally
        {
            await context.DropDynamicTableAsync<DynamicProtectedCloudVmEntity>();
        }
    }

    /// <summary>
    /// Lists backups of all machines from a dynamic table filled with no procedure parameters,
    /// keeping rows whose BpBackupServer license behaviour is in the set.
    /// </summary>
    public async Task<IPage<ProtectedCloudVmBackupInfo2, object>> GetAllCloudVirtualMachineBackupsAsync2(SortAndFindQuery? query = null)
    {
        var contextUid = Guid.NewGuid();
        await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);

        try
        {
            await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudVmBackupEntity>();

            return await context.ProtectedCloudVmBackupEntities
                .AsNoTracking()
                .Include(it => it.BpBackupServer)
                .Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .Select(it => new ProtectedCloudVmBackupInfo2()
                {
                    BackupUid = it.BackupUid,
                    CloudVmUidInVbr = it.CloudVmUidInVbr,
                    JobUid = it.JobUid,
                    JobName = it.JobName,
                    Type = TypeMappingHelper.CalculateCloudVmBackupTypeByName(it.JobType),
                    RestorePoints = it.RestorePoints ?? 0,
                    BackupSizeBytes = it.BackupSizeBytes,
                    Target = it.Target,
                    LastProtectionDate = it.LastProtectedDate,
                    BackupServerId = it.BackupServerId,
                    BackupServerName = it.BackupServerName,
                })
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            // Drops the backup dynamic table on success and on failure alike.
            await context.DropDynamicTableAsync<DynamicProtectedCloudVmBackupEntity>();
        }
    }

    /// <summary>
    /// Lists one machine's backups from a dynamic table filled with that machine's UID.
    /// </summary>
    public async Task<IPage<ProtectedCloudVmBackupInfo2, object>> GetCloudVirtualMachineBackupsAsync2(
        Guid cloudVirtualMachineUid, SortAndFindQuery? query = null)
    {
        var contextUid = Guid.NewGuid();
        await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);

        try
        {
            // The check is inside the try, so if it throws, the exception still passes through the
            // finally drop before leaving the method.
            await CheckOrThrowHelper.CheckCloudVirtualMachineOrThrow(context, cloudVirtualMachineUid);

            var procedureParameters = new IProcedureParameter[]
            {
                new ProcedureParameter("@CloudVmUidInVbr", DbType.String, cloudVirtualMachineUid),
            };
            // Fills the table only after the check has passed, with the UID as the
            // @CloudVmUidInVbr parameter.
            await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudVmBackupEntity>(procedureParameters);

            return await context.ProtectedCloudVmBackupEntities
                .AsNoTracking()
                .Include(it => it.BpBackupServer)
                .Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .Where(it => it.CloudVmUidInVbr == cloudVirtualMachineUid)
                .Select(it => new ProtectedCloudVmBackupInfo2
                {
                    BackupUid = it.BackupUid,
                    CloudVmUidInVbr = it.CloudVmUidInVbr,
                    JobUid = it.JobUid,
                    JobName = it.JobName,
                    Type = TypeMappingHelper.CalculateCloudVmBackupTypeByName(it.JobType),
                    RestorePoints = it.RestorePoints ?? 0,
                    BackupSizeBytes = it.BackupSizeBytes,
                    Target = it.Target,
                    LastProtectionDate = it.LastProtectedDate,
                    BackupServerId = it.BackupServerId,
                    BackupServerName = it.BackupServerName,
                })
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            await context.DropDynamicTableAsync<DynamicProtectedCloudVmBackupEntity>();
        }
    }

    /// <summary>
    /// Lists one machine's restore points from a dynamic table filled with its UID after the
    /// machine check has passed.
    /// </summary>
    public async Task<IPage<ProtectedCloudVmRestorePointInfo2, object>> GetCloudVirtualMachineBackupRestorePointsAsync2(
        Guid cloudVirtualMachineUid, SortAndFindQuery? query = null)
    {
        var contextUid = Guid.NewGuid();
        await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);

        try
        {
            await CheckOrThrowHelper.CheckCloudVirtualMachineOrThrow(context, cloudVirtualMachineUid);

            var procedureParameters = new IProcedureParameter[]
            {
                new ProcedureParameter("@CloudVmUidInVbr", DbType.String, cloudVirtualMachineUid),
            };
            // This fill is the only narrowing step: the query below adds no license or UID filter,
            // so the page holds exactly the rows this fill produced.
            await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudVmRestorePointEntity>(procedureParameters);

            return await context.ProtectedCloudVmRestorePointEntities
                .AsNoTracking()
                .Select(it => new ProtectedCloudVmRestorePointInfo2()
                {
                    RestorePointUid = it.RestorePointUid,
                    BackupUid = it.BackupUid,
                    CloudVmUidInVbr = it.CloudVmUidInVbr,
                    JobUid = it.JobUid,
                    JobName = it.JobName,
                    Target = it.Target,
                    OriginalSizeBytes = it.OriginalSizeBytes,
                    BackupSizeBytes = it.BackupSizeBytes,
                    CreationTime = it.CreationTime,
                    ImmutableTill = it.ImmutableTill,
                })
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            // Drops the restore-point dynamic table whether the check, the fill or the query
            // succeeded or threw.
            await context.DropDynamicTableAsync<DynamicProtectedCloudVmRestorePointEntity>();
        }
    }
}
