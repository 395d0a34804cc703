using System.Data;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The members of IPublicCloudManager that no piece holds, read as the policy pieces read theirs: only backup
/// servers whose licence behaviour is in the non-VMs-only set, platforms and instance types through
/// TypeMappingHelper, the network policies from their dynamic table as the other policies.
/// </summary>
public partial class PublicCloudManager
{
    /// <summary>The backup policies' view holds one row per policy and protected VM; a policy is one item.</summary>
    public async Task<IPage<CloudBackupPolicyInfo, object>> GetCloudBackupPoliciesAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // The rows are loaded first and grouped in memory, and the query sorts and pages the
        // grouped list.
        var rows = await context.RestCloudBackupPolicies.AsNoTracking()
            .Where(p => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(p.LicenseBehaviour))
            .ToListAsync();
        return await rows
            .GroupBy(p => new { p.PolicyUid, p.BackupServerId })
            .Select(g =>
            {
                // Policy-level fields come from the first row of the group and are taken to be
                // equal on every row of that policy.
                var p = g.First();
                return new CloudBackupPolicyInfo
                {
                    PolicyUid = p.PolicyUid,
                    Name = p.JobName,
                    State = (PolicyState)p.State,
                    BackupServerId = p.BackupServerId,
                    Platform = p.Platform,
                    VmCount = g.Where(row => row.HasVm != 0 && row.VmUid != null).Select(row => row.VmUid).Distinct().Count(),
                    LastSnapshot = new LastProtectionInfo { Status = (BackupJobStatus)p.LastSnapshotStatus, Date = p.LastSnapshotDate },
                    LastBackup = new LastProtectionInfo { Status = (BackupJobStatus)p.LastBackupStatus, Date = p.LastBackupDate },
                    LastReplication = new LastProtectionInfo { Status = (BackupJobStatus)p.LastReplicationStatus, Date = p.LastReplicationDate },
                    LastArchive = new LastProtectionInfo { Status = (BackupJobStatus)p.LastArchiveStatus, Date = p.LastArchiveDate },
                };
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CloudNetworkPolicyInfo, object>> GetCloudNetworkPoliciesAsync(Guid? policyUid, SortAndFindQuery query = null)
    {
        // The dynamic table lives only for this call. The finally drops it whether filling,
        // reading or mapping succeeds or throws.
        await using var context = new ReporterDbContext().SetDynamicContextUid(Guid.NewGuid());
        try
        {
            // The policy UID is passed only when one is given. Without it, the procedure gets no
            // parameters.
            IProcedureParameter[] parameters = policyUid.HasValue
                ? [new ProcedureParameter("@PolicyUid", DbType.String, policyUid)]
                : [];
            await context.CreateAndFillDynamicTableAsync<DynamicCloudNetworkPolicyEntity>(parameters);
            var policies = await context.CloudNetworkPolicyEntities.AsNoTracking()
                .Where(e => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(e.BpBackupServer.LicenseBehaviour))
                .ToListAsync();
            // The return is awaited inside the try, so the page is complete before finally drops
            // the table it was read from.
            return await policies.Select(e => new CloudNetworkPolicyInfo
                {
                    PolicyUid = e.PolicyUid,
                    PolicyName = e.PolicyName,
                    State = (PolicyState)(e.State ?? 0),
                    Platform = TypeMappingHelper.CalculateCloudNetworksPlatform(e.PlatformUid),
                    InstanceType = TypeMappingHelper.CalculateCloudNetworkInstanceType(e.PlatformUid),
                    BackupServerId = e.BackupServerId,
                    BackupServerName = e.BackupServerName,
                    LastBackupDate = e.LastBackupDate,
                    LastBackupStatus = (BackupJobStatus)e.LastBackupStatus,
                })
                .AsQueryable()
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            await context.DropDynamicTableAsync<DynamicCloudNetworkPolicyEntity>();
        }
    }

    /// <summary>The public cloud VMs that the backup servers found (external-platform objects not deleted).</summary>
    public async Task<IPage<CloudVmInfo, object>> GetPublicCloudVmsAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // Deleted external objects are left out. Only the listed columns are loaded, and the IP
        // addresses are parsed in memory afterwards.
        var vms = await context.BpExpVm.AsNoTracking()
            .Where(vm => vm.BpExpObject.DeleteTime == null && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(vm.BpBackupServer.LicenseBehaviour))
            .Select(vm => new { vm.Uid, vm.DisplayName, vm.BpServerId, vm.BpExpObject.Platform.PlatformId, vm.Region, vm.IpAddresses })
            .ToListAsync();
        return await vms.Select(vm => new CloudVmInfo
            {
                ResourceId = vm.Uid,
                Name = vm.DisplayName,
                BackupServerId = vm.BpServerId,
                Platform = TypeMappingHelper.CalculateCloudPlatform(vm.PlatformId),
                Region = vm.Region,
                IpAddresses = MonitorXmlColumns.ParseGuestIpAddresses(vm.IpAddresses),
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CloudFileShareInfo, object>> GetPublicCloudFileSharesAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // This is the same filter as the VMs. The file-share platform goes through its own helper,
        // and the instance type also depends on the source collection type.
        var shares = await context.BpExpFileshares.AsNoTracking()
            .Where(s => s.BpExpObject.DeleteTime == null && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(s.BpBackupServer.LicenseBehaviour))
            .Select(s => new { s.Uid, s.DisplayName, s.BpExpObject.Platform.PlatformId, s.SourceCollectionType, s.BpServerId, ServerName = s.BpBackupServer.BackupServerAsEntity.Name, s.Region, s.Size })
            .ToListAsync();
        return await shares.Select(s => new CloudFileShareInfo
            {
                ResourceId = s.Uid,
                Name = s.DisplayName,
                Platform = TypeMappingHelper.CalculateCloudFileSharesPlatform(s.PlatformId),
                InstanceType = TypeMappingHelper.CalculateCloudFileShareInstanceType(s.PlatformId, s.SourceCollectionType),
                BackupServerId = s.BpServerId,
                BackupServerName = s.ServerName,
                Region = s.Region,
                SizeBytes = s.Size,
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<CloudDatabaseInfo, object>> GetPublicCloudDatabasesAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // This is the same filter as the VMs. The database instance type depends on both the
        // platform and the source collection type.
        var databases = await context.BpExpDatabases.AsNoTracking()
            .Where(d => d.BpExpObject.DeleteTime == null && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(d.BpBackupServer.LicenseBehaviour))
            .Select(d => new { d.Uid, d.DisplayName, d.BpExpObject.Platform.PlatformId, d.SourceCollectionType, d.Engine, d.BpServerId, ServerName = d.BpBackupServer.BackupServerAsEntity.Name, d.Region, d.Size })
            .ToListAsync();
        return await databases.Select(d => new CloudDatabaseInfo
            {
                ResourceId = d.Uid,
                Name = d.DisplayName,
                Platform = TypeMappingHelper.CalculateCloudPlatform(d.PlatformId),
                InstanceType = TypeMappingHelper.CalculateCloudDatabaseInstanceType(d.PlatformId, d.SourceCollectionType),
                EngineType = d.Engine,
                BackupServerId = d.BpServerId,
                BackupServerName = d.ServerName,
                Region = d.Region,
                SizeBytes = d.Size,
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }
}
