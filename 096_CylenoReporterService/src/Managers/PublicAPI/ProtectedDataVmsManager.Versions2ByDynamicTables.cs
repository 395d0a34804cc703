/*
 * Returns paged backup, VM and replica restore point views for one virtual machine, each built
 * from a temporary dynamic table that lives only for the call. Every method creates a new
 * ReporterDbContext tagged with a fresh Guid, creates the dynamic table for its entity type, fills
 * it from the given filtering parameters and procedure input, and projects the matching entity set
 * into public info objects. The projection is sorted and paged by ToPageWithSelectAsync with the
 * optional query, and the table is dropped before the page is returned. The only state the methods
 * share is the static NutanixAhv Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Models;
using Cyleno.Reporter.Entities.Procedures;
using Cyleno.Reporter.Entities.Procedures.BackupPlatformProcedures;
using Cyleno.Reporter.Entities.Procedures.BackupPlatformProcedures.Inputs;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Procedures.ReplicationProcedures;
using Cyleno.Reporter.Entities.Procedures.ReplicationProcedures.Inputs;
using Cyleno.Reporter.Entities.Procedures.RepositoriesProcedures;
using Cyleno.Reporter.Entities.Procedures.RepositoriesProcedures.Inputs;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Enums.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Filters.Public.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.License;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.WorkloadBackupResources;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataVmsManager : IProtectedDataVmsManager
{
    /// <summary>
    /// Compared against VmUidInVbr in GetVmsAsync2. When they match, VmId is set only if the
    /// object's unique id also lines up.
    /// </summary>
    private static readonly Guid NutanixAhv = Guid.Parse("799A5A3E-AE1E-4EAF-86EB-8A9ACC2670E2");

    /// <summary>
    /// Filters by virtualMachineUid in two ways: through the procedure input and through the uid
    /// filtering parameter.
    /// </summary>
    public async Task<IPage<ProtectedVmBackupInfo2, object>> GetVirtualMachineBackupsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null)
    {
        // A new Guid is made on every call and set on the context before any dynamic table call is
        // made.
        var dynamicContextUid = Guid.NewGuid();
        await using var dbContext = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);
        // The table must exist before FillDynamicTableAsync writes rows into it.
        await dbContext.CreateDynamicTableAsync<DynamicProtectedVmBackupEntity>();
        await dbContext.FillDynamicTableAsync<DynamicProtectedVmBackupEntity>(
            new ProtectedVmBackupFilteringParameter(),
            new VmBackupProcedureInput{ VmUid = virtualMachineUid },
            new VmUidFilteringParameter{ VmUid = virtualMachineUid }

        );
        // A negative RepositoryId, such as -1, gives a null Repository instead of an object with
        // empty fields. Null RestorePoints and UniqueRestorePoints counts become 0. Type is worked
        // out from both JobType and PlatformSign.
        var page = await dbContext.ProtectedVmBackupEntities
            .AsNoTracking()
            .Select(it => new ProtectedVmBackupInfo2
            {
                BackupUid = it.BackupUid,
                VmUidInVbr = it.VmUidInVbr,
                JobUid = it.JobUid,
                JobName = it.JobName,
                Type = TypeMappingHelper.CalculateVmBackupType(it.JobType, it.PlatformSign),
                TotalRestorePointSizeBytes = it.TotalRestorePointSizeBytes,
                TotalUniqueRestorePointsSizeBytes = it.TotalUniqueRestorePointSizeBytes,
                LatestRestorePointSizeBytes = it.LatestRestorePointSizeBytes,
                RestorePoints = it.RestorePoints ?? 0,
                UniqueRestorePoints = it.UniqueRestorePoints ?? 0,
                LastProtectedDate = it.LastProtectedDate,
                BackupServerId = it.BackupServerId,
                BackupServerName = it.BackupServerName,
                Repository = it.RepositoryId < 0 ? null : new ProtectedDataRepositoryInfo2
                {
                    Name = it.RepositoryName,
                    Type = TypeMappingHelper.GetBackupRepositoryType(it.RepositoryType),
                    RepositoryId = it.RepositoryId,
                    RepositoryUidInVbr = it.RepositoryUidInVbr
                }
            }).ToPageWithSelectAsync(query);
        // The page has already been awaited, so its rows are read before the table they come from
        // is dropped.
        await dbContext.DropDynamicTableAsync<DynamicProtectedVmBackupEntity>();
        return page;
    }

    /// <summary>
    /// Only a VmUidFilteringParameter is passed here, with no procedure input.
    /// </summary>
    public async Task<IPage<ProtectedVmInfo2, object>> GetVmsAsync2(Guid vmUidInVbr, SortAndFindQuery query = null)
    {
        var dynamicContextUid = Guid.NewGuid();
        await using var dbContext = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);
        await dbContext.CreateDynamicTableAsync<DynamicProtectedVmEntity>();
        await dbContext.FillDynamicTableAsync<DynamicProtectedVmEntity>(new VmUidFilteringParameter{ VmUid = vmUidInVbr });
        // VmId is BackupObjectId when that id is 0 or more, and null otherwise. For example, -1
        // gives null. When VmUidInVbr equals NutanixAhv, the id must also have
        // BackupObjectUniqueId equal to UniqueVmUid, or VmId is null. BackupObjectId itself is
        // still copied as it is. Vcc, Host and ResourcePool are always created, even when their
        // source columns are null. ResourcePool reuses the host info type and fills it from the
        // pool columns.
        var page = await dbContext.ProtectedVmEntities
            .AsNoTracking()
            .Select(it => new ProtectedVmInfo2
            {
                VmId = it.VmUidInVbr != NutanixAhv ? (it.BackupObjectId >= 0 ? it.BackupObjectId : null) 
                                                   : (it.BackupObjectId >= 0 && it.BackupObjectUniqueId == it.UniqueVmUid ? it.BackupObjectId : null),
                Name = it.BackupObjectName,
                ProtectedState = TypeMappingHelper.GetOneStateType(it.OneHierarchyPlusState),
                HierarchyObjectId = it.BackupObjectUniqueId,
                BackupObjectId = it.BackupObjectId,
                VmUidInVbr = it.VmUidInVbr,
                Vcc = new ProtectedDataServerInfo2
                {
                    Name = it.VccServerName,
                    ServerUid = it.VccServerUid,
                    ServerUidInVbr = it.VccServerUidInVbr
                },
                Host = new ProtectedDataHostInfo2
                {
                    Name = it.HostName,
                    HostUid = it.HostUid,
                    HostUidInVbr = it.HostUidInVbr
                },
                ResourcePool = new ProtectedDataHostInfo2
                {
                    Name = it.PoolName,
                    HostUid = it.PoolUid,
                    HostUidInVbr = it.PoolUidInVbr
                }
            })
            .ToPageWithSelectAsync(query);
        // Runs after paging has finished, in the same order as the other methods.
        await dbContext.DropDynamicTableAsync<DynamicProtectedVmEntity>();
        return page;
    }

    /// <summary>
    /// Only VirtualMachineUid comes from the caller. Every other procedure input field is set to a
    /// fixed value.
    /// </summary>
    public async Task<IPage<ProtectedVmReplicaRestorePointInfo2, object>> GetVirtualMachineReplicaRestorePointsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null)
    {
        var dynamicContextUid = Guid.NewGuid();
        await using var dbContext = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);
        await dbContext.CreateDynamicTableAsync<DynamicProtectedReplicaRestorePointEntity>();
        // The same default Guid is passed for every source, destination and job uid in the input
        // below.
        var emptyUid = new Guid();
        // PlatformSign and NumberDaysToCheck are passed as the fixed values shown and are not
        // derived from the arguments.
        await dbContext.FillDynamicTableAsync<DynamicProtectedReplicaRestorePointEntity>(
            new ProtectedReplicaRestorePointFilteringParameter(),
            new ReplicaRestorePointProcedureInput
            {
                VirtualMachineUid = virtualMachineUid,
                SourceHostUid = emptyUid,
                DestinationHostUid = emptyUid,
                SourceDatastoreUid = emptyUid,
                DestinationDatastoreUid = emptyUid,
                SourceResourcePoolUid = emptyUid,
                DestinationResourcePoolUid = emptyUid,
                SourceRepositoryUid = emptyUid,
                DestinationRepositoryUid = emptyUid,
                JobUid = emptyUid,
                PlatformSign = -1,
                NumberDaysToCheck = 0
            });
        // RestorePointType is mapped from the entity's own RestorePointType when it is present.
        // Otherwise it is mapped from JobReplicaType, with 0 used when that is null too.
        // TargetCluster and TargetLocation stay null unless their source values are non-null.
        var page = await dbContext.ProtectedReplicaRestorePointEntities
            .AsNoTracking()
            .Select(it => new ProtectedVmReplicaRestorePointInfo2
            {
                Id = it.RestorePointUid,
                BackupUid = it.BackupObjectUid,
                JobUid = it.JobUid,
                RestoreDate = it.BackupCreationTimeUtc,
                RestorePointSizeBytes = it.RestorePointSizeBytes,
                RestorePointType = it.RestorePointType != null
                    ? TypeMappingHelper.GetBackupRestorePointType(it.RestorePointType)
                    : TypeMappingHelper.GetBackupRestorePointType(it.JobReplicaType.GetValueOrDefault(0)),
                TargetCluster = it.TargetCluster != null
                    ? TypeMappingHelper.GetBackupReplicaDestinationType(it.TargetCluster)
                    : null,
                TargetLocation = it.TargetLocation != null
                    ? TypeMappingHelper.GetBackupReplicaDestinationType(it.TargetLocation)
                    : null
            })
            .ToPageWithSelectAsync(query);
        // Dropped only after the page has been read, as in the other two methods.
        await dbContext.DropDynamicTableAsync<DynamicProtectedReplicaRestorePointEntity>();
        return page;
    }
}
