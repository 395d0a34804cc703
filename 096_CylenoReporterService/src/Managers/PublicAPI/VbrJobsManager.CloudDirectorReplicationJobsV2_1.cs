/*
 * Returns one page of live replica jobs on the Vcd platform, with run statistics for each. A first
 * query picks the matching job uids. Their statuses are fetched next, and a second query then
 * projects each of those jobs into a CloudDirectorReplicationJobInfo using its sessions and those
 * statuses. The optional SortAndFindQuery is applied last, to that projection, before anything is
 * read.
 */
using MelneRio.Proto;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Extensions;
using Cyleno.Reporter.Service.Managers.PublicAPI.Extensions.SortExtensions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Specifications.PublicAPI.VbrJobs.QueryConditions;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Find.AgreggateFunctions;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Specifications.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Specifications.PublicAPI.VbrJobs.Sorting;
using Cyleno.Reporter.SortAndFind.Abstractions.Find.AgreggateFunctions.Concrete;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <inheritdoc cref="IVbrJobsManager"/>
public partial class VbrJobsManager : IVbrJobsManager
{
    /// <inheritdoc />
    public async Task<IPage<CloudDirectorReplicationJobInfo, object>> GetCloudDirectorReplicationJobsAsync(SortAndFindQuery query = null)
    {
        // One context serves the uid query, the status lookup and the final projection, and is
        // disposed when the method returns.
        await using var db = new ReporterDbContext();

        // Keeps jobs that are not deleted, are of type Replica and Vcd platform, and whose backup
        // server license behaviour is in VmsOnlyLicenseSet. The uids are loaded into an array so
        // the status lookup and the second query's Contains filter use the same set.
        var jobUids = await db.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Where(job => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(job.BpBackupServer!.LicenseBehaviour))
            .Where(job => job.DeleteTime == null && job.Type == (int)BpJobType.Replica && job.Platform == (int)BpPlatformType.Vcd)
            .Select(job => job.Uid)
            .ToArrayAsync();

        // Statuses are keyed by job uid; a job missing from this map is reported with status None.
        var jobStatuses = await GetJobStatusesAsync(db, jobUids);

        // The latest session by start time supplies LastRun and LastTransferredDataBytes, the sum
        // of that session's task transfers. LastRunDurationSec is null while the job is Running,
        // since that session has not finished.
        var jobsQuery = db.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Include(job => job.BpBackups)
                .ThenInclude(vib => vib.BpVmInBackups)
                .ThenInclude(vm => vm.BpVm)
            .Include(job => job.BpJobSessions)
                .ThenInclude(session => session.BpSessionTasks)
            .Where(job => jobUids.Contains(job.Uid))
            .Select(job => new CloudDirectorReplicationJobInfo
            {
                CloudDirectorReplicationJobUid = job.Uid,
                BackupServerId = job.BpServerId,
                Status = jobStatuses.ContainsKey(job.Uid)
                    ? jobStatuses[job.Uid]
                    : BackupJobStatus.None,
                Name = job.Name,
                Description = job.Description,
                LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault()!.StartTime,
                LastRunDurationSec = jobStatuses.ContainsKey(job.Uid)
                    && jobStatuses[job.Uid] == BackupJobStatus.Running
                        ? null
                        : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.Duration,
                AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                LastTransferredDataBytes = job.BpJobSessions
                    .Select(s => new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) })
                    .OrderByDescending(s => s.StartTime).First().TransferedData
            });

        // The projection runs only here, after sorting, filtering and paging from the query are
        // applied.
        return await jobsQuery.ToPageWithSelectAsync(query);
    }
}
