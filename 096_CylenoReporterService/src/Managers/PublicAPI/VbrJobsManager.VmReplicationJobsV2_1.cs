/*
 * Builds one page of VM replication job summaries. It first collects the uids of undeleted jobs on
 * backup servers whose license behaviour is in the VMs-only set. A job qualifies if it is a
 * replica job on a VM platform, or a Nutanix policy job whose latest session is a snapshot copy.
 * Current statuses for those uids are then looked up. The jobs are reloaded with their backups,
 * sessions and tasks, projected into info objects and paged by the optional query.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <inheritdoc cref="Cyleno.Reporter.Shared.Interfaces.PublicAPI.IVbrJobsManager" />
public partial class VbrJobsManager : Shared.Interfaces.PublicAPI.IVbrJobsManager
{
    /// <inheritdoc />
    public async Task<IPage<VmReplicationJobInfo, object>> GetVmReplicationJobsAsync(SortAndFindQuery query = null)
    {
        // The context is disposed when the method returns, so every query against it is awaited
        // first.
        await using var dbContext = new ReporterDbContext();

        // A replica job with platform 8 is matched by its platform id instead of its platform
        // value. Distinct leaves each uid only once.
        var jobUids = await dbContext.BpJob.AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Where(job => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Where(job => job.DeleteTime == null &&
                          ((job.Type == (int)MelneRio.Proto.BpJobType.Replica && VmJobPlatformSet.Contains(job.Platform)) ||
                           (job.Type == (int)MelneRio.Proto.BpJobType.Replica && job.Platform == 8 && VmPlatformSet.Contains(job.PlatformId)) ||
                           (job.Type == PolicyTempJobType && job.PlatformId == PlatformId.Nutanix && job.BpJobSessions!.OrderBy(session => session.StartTime).LastOrDefault().JobType == PlatformSnapshotCopyJobType)))
            .Select(job => job.Uid)
            .Distinct()
            .ToArrayAsync();

        // A uid with no entry in this lookup is reported later as Unknown.
        var jobStatuses = await GetJobStatusesAsync(dbContext, jobUids);

        var sourceQuery = dbContext.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Include(job => job.BpBackups!)
            .ThenInclude(vib => vib.BpVmInBackups!)
            .ThenInclude(vm => vm.BpVm)
            .Include(job => job.BpJobSessions!)
            .ThenInclude(session => session.BpSessionTasks)
            .Where(job => jobUids.Contains(job.Uid))
            ;

        // For a running job, LastRunDurationSec is null. Otherwise it is the duration of the
        // session with the latest start. LastTransferredDataBytes sums the Transferred values of
        // that latest session's tasks: tasks of 100 and 250 give 350. Sorting, filtering and
        // paging from the query run after this projection.
        return await sourceQuery
            .Select(job => new VmReplicationJobInfo
            {
                VmReplicationJobUid = job.Uid,
                BackupServerId = job.BpServerId,
                Status = jobStatuses.ContainsKey(job.Uid) ?  jobStatuses[job.Uid] : BackupJobStatus.Unknown,
                Name = job.Name,
                Description = job.Description,
                Platform = CalculateVmReplicationJobPlatform(job.Platform, job.PlatformId ?? null),
                LastRun = job.BpJobSessions!.OrderBy(s => s.StartTime).LastOrDefault().StartTime,
                LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running
                    ? null
                    : job.BpJobSessions!.OrderByDescending(s => s.StartTime).FirstOrDefault().Duration,
                AvgDurationSec = (int?)job.BpJobSessions!.Average(d => d.Duration),
                LastTransferredDataBytes = job.BpJobSessions!
                    .Select(s => new
                    {
                        s.StartTime,
                        TransferedData = s.BpSessionTasks!.Sum(t => t.Transferred)
                    })
                    .OrderByDescending(s => s.StartTime)
                    .First().TransferedData
            })
            .ToPageWithSelectAsync(query);
    }
}
