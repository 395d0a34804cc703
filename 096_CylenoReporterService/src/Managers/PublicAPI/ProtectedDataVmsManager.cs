/*
 * Serves public API reads of protected virtual machines, their backups and their restore points
 * from reporting database views. Each public method opens its own ReporterDbContext and keeps only
 * rows tied to a license behaviour in VmsOnlyLicenseSet. It then projects those rows into API info
 * objects and returns a page built by ToPageWithSelectAsync from the optional SortAndFindQuery.
 * Every method keyed by a VM UID except GetVirtualMachineBackupRestorePointsAsync2 first calls
 * CheckVirtualMachineOrThrow on the same context, so an unmatched VM raises
 * ObjectNotFoundException before any data query runs. CalculateVmBackupTypeV21 turns numeric job
 * types into VmBackupType values during projection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Common;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataVmsManager : IProtectedDataVmsManager
    {
        /// <summary>
        /// Platform value that CheckVirtualMachineOrThrow handles as its own case: a VM with this
        /// platform passes only when its PlatformId equals NutanixAhv and it sits in a backup whose
        /// job type isn't 25, while VMs on any other platform pass without those two tests.
        /// </summary>
        private const int ExternalPlatformSign = 4;

        public async Task<IPage<ProtectedVmInfo, object>> GetVirtualMachinesAsync(SortAndFindQuery? query = null)
        {
            // The context lives for this call only and is disposed asynchronously when the method
            // returns, after the page has been read.
            await using var context = new ReporterDbContext();

            // Reads the VM view without change tracking and keeps a VM only when the
            // LicenseBehaviour of its backup server is in VmsOnlyLicenseSet. A null Platform
            // becomes 0 before the cast to VmPlatform, and IpAddresses is reduced to the address
            // strings.
            return await context.ProtectedVmsView.AsNoTracking()
                .Include(it => it.IpAddresses)
                .Include(it => it.BpBackupServer)
                .Where(it => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .Select(v => new ProtectedVmInfo
                {
                    VmId = v.VmId,
                    VmUidInVbr = v.VmUidInVbr,
                    VmIdInHypervisor = v.VmIdInHypervisor,
                    Name = v.Name,
                    Platform = (VmPlatform)(v.Platform ?? 0),
                    ParentHostName = v.HostName,
                    IpAddresses = v.IpAddresses.Select(it => it.IpAddress),
                    BackupServerId = v.BackupServerId,
                    UsedSourceSizeBytes = v.UsedSourceSizeBytes,
                    ProvisionedSourceSizeBytes = v.ProvisionedSourceSizeBytes,
                    LastProtectedDate = v.LastProtectedDate,
                    JobUid = v.JobUid,
                })
                .ToPageWithSelectAsync(query);
        }

        public async Task<IPage<ProtectedVmBackupInfo, object>> GetAllVirtualMachineBackupsAsync(SortAndFindQuery? query = null)
        {
            await using var context = new ReporterDbContext();

            // Lists backups of every VM on qualifying servers. A negative RepositoryId, for
            // example -1, yields a null Repository, while 0 or above fills Name, Type,
            // RepositoryId and RepositoryUidInVbr; a null RestorePoints count is reported as 0.
            return await context.ProtectedVmBackupsView.AsNoTracking()
                .Include(it => it.BpBackupServer)
                .Where(it => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .Select(it => new ProtectedVmBackupInfo
                {
                    BackupUid = it.BackupUid,
                    VmUidInVbr = it.VmUidInVbr,
                    JobUid = it.JobUid,
                    JobName = it.JobName,
                    Type = CalculateVmBackupTypeV21(it.JobType),
                    TotalRestorePointSizeBytes = it.TotalRestorePointSizeBytes,
                    LatestRestorePointSizeBytes = it.LatestRestorePointSizeBytes,
                    RestorePoints = it.RestorePoints ?? 0,
                    LastProtectedDate = it.LastProtectedDate,
                    BackupServerId = it.BackupServerId,
                    Repository = it.RepositoryId < 0
                        ? null
                        : new ProtectedDataRepositoryInfo
                        {
                            Name = it.RepositoryName,
                            Type = VbrManager.CalculateBackupRepositoryType(it.RepositoryType),
                            RepositoryId = it.RepositoryId,
                            RepositoryUidInVbr = it.RepositoryUidInVbr,
                        },
                })
                .ToPageWithSelectAsync(query);
        }

        public async Task<IPage<ProtectedVmBackupInfo, object>> GetVirtualMachineBackupsAsync(Guid virtualMachineUid,
            SortAndFindQuery? query = null)
        {
            await using var context = new ReporterDbContext();
            // Runs before the backup query on the same context, so a UID that matches no
            // qualifying VM, a vApp included, ends in ObjectNotFoundException instead of an empty
            // page.
            await CheckVirtualMachineOrThrow(context, virtualMachineUid);

            // Same projection as GetAllVirtualMachineBackupsAsync, narrowed by VmUidInVbr to the
            // requested VM; a VM that passed the check but has no backups still gives an empty
            // page.
            return await context.ProtectedVmBackupsView.AsNoTracking()
                .Include(it => it.BpBackupServer)
                .Where(it => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
                .Where(it => it.VmUidInVbr == virtualMachineUid)
                .Select(it => new ProtectedVmBackupInfo
                {
                    BackupUid = it.BackupUid,
                    VmUidInVbr = it.VmUidInVbr,
                    JobUid = it.JobUid,
                    JobName = it.JobName,
                    Type = CalculateVmBackupTypeV21(it.JobType),
                    TotalRestorePointSizeBytes = it.TotalRestorePointSizeBytes,
                    LatestRestorePointSizeBytes = it.LatestRestorePointSizeBytes,
                    RestorePoints = it.RestorePoints ?? 0,
                    LastProtectedDate = it.LastProtectedDate,
                    BackupServerId = it.BackupServerId,
                    Repository = it.RepositoryId < 0
                        ? null
                        : new ProtectedDataRepositoryInfo
                        {
                            Name = it.RepositoryName,
                            Type = VbrManager.CalculateBackupRepositoryType(it.RepositoryType),
                            RepositoryId = it.RepositoryId,
                            RepositoryUidInVbr = it.RepositoryUidInVbr,
                        },
                })
                .ToPageWithSelectAsync(query);
        }

        public async Task<IPage<ProtectedVmBackupRestorePointInfo, object>> GetVirtualMachineBackupRestorePointsAsync(
            Guid virtualMachineUid, SortAndFindQuery? query = null)
        {
            await using var context = new ReporterDbContext();
            // The same existence check as for backups, so this overload throws for an unmatched
            // UID while GetVirtualMachineBackupRestorePointsAsync2 does not.
            await CheckVirtualMachineOrThrow(context, virtualMachineUid);

            // The license filter here reads LicenseBehaviour from the restore point row itself
            // rather than through a server navigation as the backup queries do. BackupCreationDate
            // is exposed as FileCreationDate.
            return await context.RestRestorePointsVms.AsNoTracking()
                .Where(vmRestorePoint => vmRestorePoint.VmUidInVbr == virtualMachineUid)
                .Where(vmRestorePoint => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(vmRestorePoint.LicenseBehaviour))
                .Select(vmRestorePoint => new ProtectedVmBackupRestorePointInfo
                {
                    RestorePointUid = vmRestorePoint.RestorePointUid,
                    BackupUid = vmRestorePoint.BackupUid,
                    VmUidInVbr = vmRestorePoint.VmUidInVbr,
                    JobUid = vmRestorePoint.JobUid,
                    RepositoryUid = vmRestorePoint.RepositoryUid,
                    SizeBytes = vmRestorePoint.SizeBytes,
                    ProvisionSourceSizeBytes = vmRestorePoint.ProvisionSourceSizeBytes,
                    UsedSourceSizeBytes = vmRestorePoint.UsedSourceSizeBytes,
                    FileCreationDate = vmRestorePoint.BackupCreationDate,
                    IsIncremental = vmRestorePoint.IsIncremental,
                    ImmutableTill = vmRestorePoint.ImmutableTill,
                })
                .ToPageWithSelectAsync(query);
        }

        /// <summary>
        /// Maps a numeric job type to VmBackupType; for example 22 gives ReverseIncremental, while
        /// null or any unlisted number such as 3 falls through to Unknown.
        /// </summary>
        private static VmBackupType CalculateVmBackupTypeV21(int? jobType)
        {
            return jobType switch
            {
                1 => VmBackupType.Agent,
                2 => VmBackupType.VMBackup,
                8 => VmBackupType.VmBackupCopy,
                17 => VmBackupType.VmBackupTape,
                22 => VmBackupType.ReverseIncremental,
                28 => VmBackupType.VmBackupApplianceBackup,
                _ => VmBackupType.Unknown,
            };
        }

        private async Task CheckVirtualMachineOrThrow(ReporterDbContext context, Guid virtualMachineUid)
        {
            // Because && binds tighter than ||, the filter has two alternatives that share the
            // UID, non-vApp and license tests. A VM whose Platform isn't ExternalPlatformSign
            // matches directly. A VM on that platform must also have PlatformId equal to
            // NutanixAhv and at least one BpVmInBackups entry whose backup JobType isn't 25. Only
            // the presence of a match is used afterwards.
            var result = await context.BpVm
                .AsNoTracking()
                .Include(vm => vm.BpServer)
                .FirstOrDefaultAsync(vm => vm.Uid == virtualMachineUid && vm.Platform != ExternalPlatformSign && vm.IsVapp == false && VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(vm.BpServer.LicenseBehaviour)
                                           || vm.Uid == virtualMachineUid && vm.Platform == ExternalPlatformSign && vm.PlatformId == NutanixAhv && vm.IsVapp == false && vm.BpVmInBackups.Any(bv => bv.BpBackup.JobType != 25) && VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(vm.BpServer.LicenseBehaviour));

            // The message names the requested UID, and 404 is passed into the exception with it.
            if (result is null)
                throw new ObjectNotFoundException($"Virtual machine with UID = \"{virtualMachineUid}\" not found", 404);
        }

        public async Task<IPage<ProtectedVmBackupRestorePointInfo2, object>> GetVirtualMachineBackupRestorePointsAsync2(
            Guid virtualMachineUid, SortAndFindQuery? query = null)
        {
            await using var context = new ReporterDbContext();

            // Builds the ProtectedVmBackupRestorePointInfo2 shape, which adds JobName and fills
            // ProvisionedSourceSizeBytes from the same ProvisionSourceSizeBytes column. No VM
            // check runs here, so an unknown UID returns an empty page instead of throwing.
            return await context.RestRestorePointsVms.AsNoTracking()
                .Where(vmRestorePoint => vmRestorePoint.VmUidInVbr == virtualMachineUid)
                .Where(vmRestorePoint => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(vmRestorePoint.LicenseBehaviour))
                .Select(vmRestorePoint => new ProtectedVmBackupRestorePointInfo2
                {
                    RestorePointUid = vmRestorePoint.RestorePointUid,
                    BackupUid = vmRestorePoint.BackupUid,
                    VmUidInVbr = vmRestorePoint.VmUidInVbr,
                    JobUid = vmRestorePoint.JobUid,
                    JobName = vmRestorePoint.JobName,
                    RepositoryUid = vmRestorePoint.RepositoryUid,
                    SizeBytes = vmRestorePoint.SizeBytes,
                    ProvisionedSourceSizeBytes = vmRestorePoint.ProvisionSourceSizeBytes,
                    UsedSourceSizeBytes = vmRestorePoint.UsedSourceSizeBytes,
                    FileCreationDate = vmRestorePoint.BackupCreationDate,
                    IsIncremental = vmRestorePoint.IsIncremental,
                    ImmutableTill = vmRestorePoint.ImmutableTill,
                })
                .ToPageWithSelectAsync(query);
        }
    }
}
