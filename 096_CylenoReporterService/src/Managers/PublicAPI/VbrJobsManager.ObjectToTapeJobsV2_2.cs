/*
 * Builds a paged list of object-storage-to-tape jobs for the public API. UIDs are gathered first
 * from undeleted jobs of that type whose backup server's license behaviour is in the non-VMs-only
 * set. Those UIDs drive the status and detail lookups and a second query that projects each job
 * into ObjectToTapeJobInfo, which the paging helper then runs against the caller's query.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Filtering;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// BpJob.Type value that marks a job as an object-to-tape job.
    /// </summary>
    private const int ObjectToTapeJobTypeId = (int)MelneRio.Proto.BpJobType.ObjectStorageTapeBackup;

    public async Task<IPage<ObjectToTapeJobInfo, object>> GetObjectToTapeJobsAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();

        // Materialised once so the same UID set feeds both lookups and the later Contains filter.
        var jobUids = await context.BpJob.AsNoTracking()
            .Include(job => job.BpBackupServer).Where(job =>
                VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Where(job => job.DeleteTime == null && job.Type.HasValue && job.Type == ObjectToTapeJobTypeId)
            .Select(job => job.Uid).ToArrayAsync();

        // A job missing from the status map is reported as Success, and one missing from the
        // details map gets an empty array.
        var jobStatuses = await GetJobStatusesAsync(context, jobUids);
        var jobDetails = await GetJobDetailsAsync(context, jobUids);

        var jobsQuery = context.BpJob.AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Include(job => job.BpJobSessions)
            .ThenInclude(session => session.BpSessionTasks)
            .Where(job => jobUids.Contains(job.Uid))
            .Select(job => new ObjectToTapeJobInfo
            {
                ObjectToTapeJobUid = job.Uid,
                BackupServerId = job.BpServerId,
                Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.Success,
                Details = jobDetails.ContainsKey(job.Uid) ? jobDetails[job.Uid] : Array.Empty<string>(),
                Name = job.Name,
                Description = job.Description,
                LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault()!.StartTime,
                LastRunDurationSec =
                    jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running
                        ? null
                        : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.Duration,
                AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                LastTransferredDataBytes = job.BpJobSessions.Select(s => new
                        { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) })
                    .OrderByDescending(s => s.StartTime).Select(s => s.TransferedData).First()
            });

        return await jobsQuery.ToPageWithSelectAsync(query);
    }
}
