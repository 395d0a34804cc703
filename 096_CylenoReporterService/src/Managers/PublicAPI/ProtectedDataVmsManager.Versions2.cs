using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The members of IProtectedDataVmsManager that the built piece does not hold: the second versions of the VM and
/// backup lists (the same views as the first, with the backup server's and the job's names), and the replica
/// restore points. Only servers whose licence behaviour is in the VMs-only set count, as in the first versions.
/// </summary>
public partial class ProtectedDataVmsManager
{
    private static readonly Guid NutanixAhv = PlatformId.Nutanix;

    /// <summary>
    /// Passing no UID lists every VM on a server whose licence behaviour is in the VMs-only set.
    /// </summary>
    public Task<IPage<ProtectedVmInfo2, object>> GetVirtualMachinesAsync2(SortAndFindQuery query = null) => GetVirtualMachines2Async(null, query);

    /// <summary>A machine that no licensed server protects is not found.</summary>
    public async Task<IPage<ProtectedVmInfo2, object>> GetVirtualMachineAsync2(Guid vmUidInVbr, SortAndFindQuery query = null)
    {
        // The licence filter runs before the count, so a machine known only to servers outside the
        // VMs-only set is also reported as not found.
        var page = await GetVirtualMachines2Async(vmUidInVbr, query);
        if (page.TotalCount == 0)
            throw new ObjectNotFoundException(typeof(ProtectedVmInfo2), vmUidInVbr);
        return page;
    }

    /// <summary>
    /// A null UID means no machine filter. A value keeps only that machine's rows.
    /// </summary>
    private static async Task<IPage<ProtectedVmInfo2, object>> GetVirtualMachines2Async(Guid? vmUidInVbr, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // The page is awaited before the context is disposed, because the projection and the
        // job-name subquery run inside ToPageWithSelectAsync.
        return await context.ProtectedVmsView.AsNoTracking()
            .Where(vm => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(vm.BpBackupServer.LicenseBehaviour))
            .Where(vm => vmUidInVbr == null || vm.VmUidInVbr == vmUidInVbr)
            .Select(vm => new ProtectedVmInfo2
            {
                VmId = vm.VmId,
                VmUidInVbr = vm.VmUidInVbr,
                VmIdInHypervisor = vm.VmIdInHypervisor,
                BackupServerId = vm.BackupServerId,
                BackupServerName = vm.BpBackupServer.BackupServerAsEntity.Name,
                Name = vm.Name,
                Platform = (VmPlatform2)(vm.Platform ?? 0),
                ParentHostName = vm.HostName,
                IpAddresses = vm.IpAddresses.Select(ip => ip.IpAddress),
                UsedSourceSizeBytes = vm.UsedSourceSizeBytes,
                ProvisionedSourceSizeBytes = vm.ProvisionedSourceSizeBytes,
                LastProtectedDate = vm.LastProtectedDate,
                JobUid = vm.JobUid,
                JobName = context.BpJob.Where(job => job.Uid == vm.JobUid && job.BpServerId == vm.BackupServerId).Select(job => job.Name).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    public Task<IPage<ProtectedVmBackupInfo2, object>> GetAllVirtualMachineBackupsAsync2(SortAndFindQuery query = null) => GetVirtualMachineBackups2Async(null, query);

    public async Task<IPage<ProtectedVmBackupInfo2, object>> GetVirtualMachineBackupsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null)
    {
        // The check gets a short-lived context of its own, disposed before the list opens another.
        // An unknown machine throws here instead of giving an empty page.
        await using (var context = new ReporterDbContext())
            await CheckVirtualMachineOrThrow(context, virtualMachineUid);
        return await GetVirtualMachineBackups2Async(virtualMachineUid, query);
    }

    private static async Task<IPage<ProtectedVmBackupInfo2, object>> GetVirtualMachineBackups2Async(Guid? virtualMachineUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // The rows and the server name are loaded first and mapped in memory, so the type helpers
        // run as ordinary code. The query then sorts and pages the whole list in memory.
        var backups = await context.ProtectedVmBackupsView.AsNoTracking()
            .Where(b => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(b.BpBackupServer.LicenseBehaviour))
            .Where(b => virtualMachineUid == null || b.VmUidInVbr == virtualMachineUid)
            .Select(b => new { Backup = b, ServerName = b.BpBackupServer.BackupServerAsEntity.Name })
            .ToListAsync();
        return await backups.Select(x => new ProtectedVmBackupInfo2
            {
                BackupUid = x.Backup.BackupUid,
                VmUidInVbr = x.Backup.VmUidInVbr,
                JobUid = x.Backup.JobUid,
                JobName = x.Backup.JobName,
                Type = TypeMappingHelper.CalculateVmBackupType(x.Backup.JobType, null),
                TotalRestorePointSizeBytes = x.Backup.TotalRestorePointSizeBytes,
                TotalUniqueRestorePointsSizeBytes = x.Backup.TotalUniqueRestorePointSizeBytes,
                LatestRestorePointSizeBytes = x.Backup.LatestRestorePointSizeBytes,
                RestorePoints = x.Backup.RestorePoints ?? 0,
                UniqueRestorePoints = x.Backup.UniqueRestorePoints,
                LastProtectedDate = x.Backup.LastProtectedDate,
                BackupServerId = x.Backup.BackupServerId,
                BackupServerName = x.ServerName,
                Repository = x.Backup.RepositoryId < 0 ? null : new ProtectedDataRepositoryInfo2
                {
                    Name = x.Backup.RepositoryName,
                    Type = VbrManager.CalculateBackupRepositoryType2(x.Backup.RepositoryType),
                    RepositoryId = x.Backup.RepositoryId,
                    RepositoryUidInVbr = x.Backup.RepositoryUidInVbr,
                },
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<ProtectedVmReplicaRestorePointInfo, object>> GetVirtualMachineReplicaRestorePointsAsync(Guid virtualMachineUid, SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // The check and the query share one context, which lives until the page is awaited.
        await CheckVirtualMachineOrThrow(context, virtualMachineUid);
        return await ReplicaRestorePoints(context, virtualMachineUid)
            .Select(point => new ProtectedVmReplicaRestorePointInfo
            {
                ReplicaRestorePointUid = point.Uid,
                VmUidInVbr = point.VmUid,
                BackupUid = point.BackupUid,
                JobUid = point.BpBackup.JobUid,
                CreationDate = point.CreationDateTimeUtc,
            })
            .ToPageWithSelectAsync(query);
    }

    public async Task<IPage<ProtectedVmReplicaRestorePointInfo2, object>> GetVirtualMachineReplicaRestorePointsAsync2(Guid virtualMachineUid, SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        await CheckVirtualMachineOrThrow(context, virtualMachineUid);
        return await ReplicaRestorePoints(context, virtualMachineUid)
            .Select(point => new ProtectedVmReplicaRestorePointInfo2
            {
                ReplicaRestorePointUid = point.Uid,
                VmUidInVbr = point.VmUid,
                BackupUid = point.BackupUid,
                JobUid = point.BpBackup.JobUid,
                JobName = point.BpBackup.BpJob.Name,
                CreationDate = point.CreationDateTimeUtc,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Both versions of the replica restore points use this one filter, so they always return the
    /// same points.
    /// </summary>
    private static IQueryable<Entities.Monitor.ProtectedData.BpReplicaRestorePoint> ReplicaRestorePoints(ReporterDbContext context, Guid virtualMachineUid) =>
        context.BpReplicaRestorePoints.AsNoTracking()
            .Where(point => point.VmUid == virtualMachineUid)
            .Where(point => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(point.BpBackupServer.LicenseBehaviour));
}
