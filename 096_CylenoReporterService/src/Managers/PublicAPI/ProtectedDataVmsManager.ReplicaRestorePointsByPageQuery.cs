/*
 * Returns one page of replica restore points for a single VM, each with its job name and hardware
 * plan. A single EF Core query is composed: restore points are filtered by VM and by the backup
 * server's license behaviour, then left-joined to a job projection. The hardware plan is picked
 * through a different replica navigation depending on the VM's Platform value. The paging helper
 * then runs the query while the context is still open.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Logging.Abstractions;
using Cyleno.Logging.Abstractions.Extensions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Properties;
using Cyleno.Reporter.Service.Services.PublicAPI;
using Cyleno.Reporter.Shared.Caching;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Infos.PublicAPI.StateData.Vm;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.PublicRestApi.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataVmsManager : IProtectedDataVmsManager
{
    /// <summary>
    /// Only restore points whose VmUid equals virtualMachineUid and whose backup server's
    /// LicenseBehaviour is in VbrLicenseBehaviourHelper.VmsOnlyLicenseSet are returned; an unknown
    /// VM uid gives an empty page rather than an error.
    /// </summary>
    public async Task<IPage<ProtectedVmReplicaRestorePointInfo2, object>> GetVmReplicaRestorePoints(
        Guid virtualMachineUid, IPageQuery query)
    {
        // Sentinel shared by the projection and the final Select: a restore point with no matching
        // replica link gets this uid, and the final Select turns that into a null HardwarePlan.
        Guid emptyUid = Guid.Empty;

        // The query is deferred, so it must be executed and awaited inside this block; returning
        // the IQueryable itself would run it against a disposed context.
        await using (var db = new ReporterDbContext())
        {
            // Not executed on its own; it is composed into the GroupJoin below, so jobs and
            // restore points are read in one database query.
            var jobs = db.BpJob
                .AsNoTracking()
                .Select(j => new { jobUid = j.Uid, jobName = j.Name });

            // GroupJoin followed by SelectMany over DefaultIfEmpty forms a left outer join, so a
            // restore point whose backup job has no matching BpJob row is still returned, just
            // without a job name. For the plan, Platform 3 goes through BpVmInTenantVcdReplica and
            // its replication, 1 through BpVmInTenantWareReplica, and 2 through
            // BpVmInTenantHypervReplica. For example, Platform 1 with a ware replica row yields
            // that row's plan Uid and Name. Platform 3 without a VCD replica row, or any other
            // Platform value, yields emptyUid and "", which later becomes a null HardwarePlan.
            var restorePoints = db.BpReplicaRestorePoints
                .AsNoTracking()
                .Include(r => r.BpBackup)
                .Include(r => r.BpVm)
                .ThenInclude(vm => vm.BpVmInTenantHypervReplica)
                .ThenInclude(hv => hv.BpHardwarePlan)
                .Include(r => r.BpVm)
                .ThenInclude(vm => vm.BpVmInTenantWareReplica)
                .ThenInclude(vw => vw.BpHardwarePlan)
                .Include(r => r.BpVm)
                .ThenInclude(vm => vm.BpVmInTenantVcdReplica)
                .ThenInclude(vcd => vcd.BpVccureportReplication)
                .ThenInclude(vccu => vccu.BpHardwarePlan)
                .Include(r => r.BpBackupServer)
                .Where(r => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(r.BpBackupServer.LicenseBehaviour))
                .Where(r => r.VmUid == virtualMachineUid)
                .GroupJoin(
                    jobs,
                    restorePoint => restorePoint.BpBackup.JobUid,
                    job => job.jobUid,
                    (restorePoint, job) => new { restorePoint, job }
                )
                .SelectMany(
                    x => x.job.DefaultIfEmpty(),
                    (left, right) => new
                    {
                        left.restorePoint.Uid,
                        left.restorePoint.VmUid,
                        left.restorePoint.BackupUid,
                        left.restorePoint.BpBackup.JobUid,
                        right.jobName,
                        HardwarePlan = new
                        {
                            Uid = left.restorePoint.BpVm.Platform == 3
                                ? left.restorePoint.BpVm.BpVmInTenantVcdReplica != null
                                    ? left.restorePoint.BpVm.BpVmInTenantVcdReplica.BpVccureportReplication
                                        .BpHardwarePlan.Uid
                                    : emptyUid
                                : left.restorePoint.BpVm.Platform == 1
                                    ? left.restorePoint.BpVm.BpVmInTenantWareReplica != null
                                        ? left.restorePoint.BpVm.BpVmInTenantWareReplica.BpHardwarePlan.Uid
                                        : emptyUid
                                    : left.restorePoint.BpVm.Platform == 2
                                        ? left.restorePoint.BpVm.BpVmInTenantHypervReplica != null
                                            ? left.restorePoint.BpVm.BpVmInTenantHypervReplica.BpHardwarePlan.Uid
                                            : emptyUid
                                        : emptyUid,
                            Name = left.restorePoint.BpVm.Platform == 3
                                ? left.restorePoint.BpVm.BpVmInTenantVcdReplica != null
                                    ? left.restorePoint.BpVm.BpVmInTenantVcdReplica.BpVccureportReplication.BpHardwarePlan
                                        .Name
                                    : ""
                                : left.restorePoint.BpVm.Platform == 1
                                    ? left.restorePoint.BpVm.BpVmInTenantWareReplica != null
                                        ? left.restorePoint.BpVm.BpVmInTenantWareReplica.BpHardwarePlan.Name
                                        : ""
                                    : left.restorePoint.BpVm.Platform == 2
                                        ? left.restorePoint.BpVm.BpVmInTenantHypervReplica != null
                                            ? left.restorePoint.BpVm.BpVmInTenantHypervReplica.BpHardwarePlan.Name
                                            : ""
                                        : ""
                        },
                        CreationDate = left.restorePoint.CreationDateTimeUtc
                    }
                )
                .Select(sel => new ProtectedVmReplicaRestorePointInfo2
                {
                    ReplicaRestorePointUid = sel.Uid,
                    VmUidInVbr = sel.VmUid,
                    BackupUid = sel.BackupUid,
                    JobUid = sel.JobUid,
                    JobName = sel.jobName,
                    HardwarePlan = sel.HardwarePlan.Uid != emptyUid
                        ? new HardwarePlan2
                            { HardwarePlanUid = sel.HardwarePlan.Uid, Name = sel.HardwarePlan.Name }
                        : null,
                    CreationDate = sel.CreationDate
                });

            // The page query is applied to the composed IQueryable and the SQL runs here;
            // CancellationToken.None means the caller cannot cancel the database call.
            return await restorePoints.ToPageWithSelectAsync(query, CancellationToken.None);
        }
    }
}
