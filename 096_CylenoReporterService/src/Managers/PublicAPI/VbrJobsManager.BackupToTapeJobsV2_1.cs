/*
 * Lists the non-deleted VM tape backup jobs whose backup server has a license behaviour in the
 * allowed set, as a sorted, filtered page of job summaries. It works in three steps on one
 * context: it collects the matching job identifiers, looks up each job's last session status with
 * GetJobStatusesAsync, then queries those jobs again and projects them, with the status
 * dictionary, into BackupToTapeJobInfo paged by the given query.
 */
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Models;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.ReportModels;
using Cyleno.Reporter.Service.Data.Contexts;
using Cyleno.Reporter.Shared.Data.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    /// <inheritdoc/>
    public async Task<IPage<BackupToTapeJobInfo, object>> GetBackupToTapeJobsAsync(SortAndFindQuery query = null)
    {
        // The context is disposed when the method returns, so the page is awaited before that
        // happens.
        await using var context = new ReporterDbContext();

        // Filter by jobs whose backup server have the license behaviour necessary to get this data.
        var jobUids = await context.BpJob.AsNoTracking().Include(job => job.BpBackupServer)
            .Where(job => VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Where(job => job.DeleteTime == null && job.Type == (int) MelneRio.Proto.BpJobType.VmTapeBackup) // Only get non-deleted configured jobs.
            .Select(job => job.Uid).ToArrayAsync();

        // Get the last session status of each job by their identifiers.
        var jobStatuses = await GetJobStatusesAsync(context, jobUids);

        // The identifier array from the first query becomes the filter here, so both queries cover
        // the same set of jobs.
        var queryableJobsPage = context.BpJob.AsNoTracking().Include(job => job.BpBackupServer)
                .Include(job => job.BpBackups).ThenInclude(bp => bp.BpVmInBackups).ThenInclude(vmIB => vmIB.BpVm)
                .Include(job => job.BpJobSessions).ThenInclude(session => session.BpSessionTasks)
                .Where(job => jobUids.Contains(job.Uid)); // Filter jobs by the jobs obtained before.

        // Jobs missing from the status dictionary get Unknown. Running jobs get no duration.
        // Transferred bytes sum the newest session's tasks, e.g. tasks of 5 and 7 give 12.
        var result = await queryableJobsPage.Select(job => new BackupToTapeJobInfo()
        {
            BackupToTapeJobUid = job.Uid,
            BackupServerId = job.BpServerId,
            Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.Unknown,
            Name = job.Name,
            Description = job.Description,
            LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault().StartTime,
            LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running ? null : 
                    job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().Duration,
            AvgDurationSec = (int?) job.BpJobSessions.Average(d => d.Duration),
            LastTransferredDataBytes = job.BpJobSessions.Select(s => new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) })
                                                                     .OrderByDescending(s => s.StartTime).First().TransferedData
        }).ToPageWithSelectAsync(query);

        // The page is fully read by now and does not depend on the disposed context.
        return result;
    }
}
