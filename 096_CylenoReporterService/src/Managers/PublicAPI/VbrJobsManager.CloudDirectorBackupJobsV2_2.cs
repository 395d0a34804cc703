/*
 * Builds a page of active Cloud Director backup jobs from servers whose license behaviour is in
 * the VMs-only set. Matching job Uids are collected first. Status and detail maps are then built
 * for those Uids. Each job is projected with figures from its latest session and its average
 * duration. The optional query drives sorting, filtering and paging.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.SortAndFind.Interfaces.Parsing;
using Cyleno.Reporter.SortAndFind.Model;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    public async Task<IPage<CloudDirectorBackupJobInfo2, object>> GetCloudDirectorBackupJobsAsync2(SortAndFindQuery query = null)
    {
        // The context is disposed on return, so the page must be fully materialized by the awaited
        // call at the end.
        await using var dbContext = new ReporterDbContext();

        // Only undeleted backup jobs on the Vcd platform qualify, and this Uid array fixes the job
        // set for every later lookup.
        var jobUids = await dbContext.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Where(job => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Where(job => job.DeleteTime == null && job.Type == (int)MelneRio.Proto.BpJobType.Backup && job.Platform == (int)MelneRio.Proto.BpPlatformType.Vcd)
            .Select(job => job.Uid)
            .ToArrayAsync();

        // Both results are read as maps keyed by job Uid; a job missing from a map gets None
        // status or empty details.
        var jobStatuses = await GetJobStatusesAsync(dbContext, jobUids);
        var jobDetails = await GetJobDetailsAsync(dbContext, jobUids);

        var jobsQuery = dbContext.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Include(job => job.BpBackups)
                .ThenInclude(vib => vib.BpVmInBackups)
                    .ThenInclude(vm => vm.BpVm)
            .Include(job => job.BpJobSessions)
                .ThenInclude(session => session.BpSessionTasks)
            .Where(job => jobUids.Contains(job.Uid));

        var projected = jobsQuery.Select(job => new CloudDirectorBackupJobInfo2
        {
            CloudDirectorBackupJobUid = job.Uid,
            BackupServerId = job.BpServerId,
            Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.None,
            Details = jobDetails.ContainsKey(job.Uid)
                ? jobDetails[job.Uid]
                : Array.Empty<string>(),
            Name = job.Name,
            Description = job.Description,
            LastRun = job.BpJobSessions.OrderBy(session => session.StartTime).LastOrDefault().StartTime,
            LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running
                ? null
                : job.BpJobSessions.OrderByDescending(session => session.StartTime).FirstOrDefault().Duration,
            AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
            LastTransferredDataBytes = job.BpJobSessions
                .Select(s => new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) })
                .OrderByDescending(s => s.StartTime)
                .First().TransferedData
        });

        // Applies the query's sorting, filtering and paging to the projection.
        return await projected.ToPageWithSelectAsync(query, default);
    }
}
