/*
 * Builds a paged list of application backup jobs, each with a status worked out from its newest
 * session. It first picks live jobs of the application backup types on servers whose license
 * behaviour is in NonVmsOnlyLicenseSet. It then finds each job's latest live session and turns its
 * task statuses, or its state and result when it has no tasks, into one status. Failed and Warning
 * jobs get detail lines from GetJobDetailsAsync, and a final projection fills each row and hands
 * it to ToPageWithSelectAsync with the caller's query.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions.Filters;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions.Filters.Options;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Other;
using Cyleno.Reporter.Shared.Other.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// Implements the <see cref="IVbrJobsManager"/> interface to manage <see cref="ApplicationBackupJobInfo2"/>.
/// </summary>
public partial class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// Queries the database several times in a fixed order: job uids, latest session times, those
    /// sessions' statuses, details, and the final page.
    /// </summary>
    public async Task<IPage<ApplicationBackupJobInfo2, object>> GetApplicationBackupJobsAsync2(SortAndFindQuery query)
    {
        // Every query here and GetJobDetailsAsync share this context, and it is disposed when the
        // method returns.
        await using var context = new ReporterDbContext();

        // Uses the same job filter as jobsQuery below, so every job that gets a computed status
        // can appear in the page.
        var jobUids = await context
            .BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Where(job =>
                job.DeleteTime == null
                && ApplicationBackupJobTypeSet.Contains(job.Type)
                && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Select(job => job.Uid)
            .ToArrayAsync();

        // Gives one row per job holding the start time of its newest undeleted session; jobs with
        // no such session get no row and later show as Unknown.
        var compositeKeys = await context
            .BpJobSession
            .AsNoTracking()
            .Where(js =>
                jobUids.Contains(js.JobId)
                && js.DeleteTime == null)
            .GroupBy(js => js.JobId)
            .Select(g => new { jobUid = g.Key, sessionStartTime = g.Max(js => js.StartTime) })
            .ToArrayAsync();

        var lastTimes = compositeKeys
            .Select(k => k.sessionStartTime)
            .ToHashSet();

        // Matches start times from all jobs at once, so it can also return another session of a
        // job. For example, if job A's newest session starts at 10:00 and job B's at 11:00, an
        // older A session at 11:00 is fetched too.
        var lastSessionInfos = await context
            .BpJobSession
            .AsNoTracking()
            .Where(js =>
                jobUids.Contains(js.JobId)
                && js.DeleteTime == null
                && lastTimes.Contains(js.StartTime))
            .Select(js => new
            {
                jobUid = js.JobId,
                sessionStartTime = js.StartTime,
                sessionState = js.State,
                sessionResult = js.Result,
                sessionTaskStatuses = js
                    .BpSessionTasks
                    .Where(t => t.DeleteTime == null)
                    .Select(t => t.Status)
            })
            .ToArrayAsync();

        // Keeping only groups whose job and start time pair is in compositeKeys drops those extra
        // rows. Anonymous types with the same members compare by value, so Contains works on them.
        var jobStatuses = lastSessionInfos
            .GroupBy(lsi => new { lsi.jobUid, lsi.sessionStartTime })
            .Where(g => compositeKeys.Contains(g.Key))
            .Select(g => new
            {
                jobUid = g.Key.jobUid,
                getJobStatus = new Func<ApplicationBackupJobStatus>(() =>
                {
                    // Only the first row of the group is used, even if a job has more than one
                    // session at its newest start time.
                    var taskStatuses = g.First()
                        .sessionTaskStatuses
                        .Select(s => s!.Value)
                        .ToHashSet();

                    // With no live tasks, session states in the listed set mean Running; otherwise
                    // the result code is cast to the status, and a null result becomes the enum's
                    // zero value.
                    if (!taskStatuses.Any())
                    {
                        var sessionState = g.First().sessionState;
                        var sessionResult = g.First().sessionResult;

                        return new HashSet<int?> { 2, 3, 4, 5, 7, 8 }.Contains(sessionState)
                            ? ApplicationBackupJobStatus.Running
                            : (ApplicationBackupJobStatus)sessionResult.GetValueOrDefault();
                    }

                    // Among task statuses 1, 2 and 3, Failed beats Warning and Warning beats
                    // Success, so a session with tasks at 1 and 2 gives Failed.
                    if (taskStatuses.Overlaps(new short[] { 1, 2, 3 }))
                    {
                        if (taskStatuses.TryGetValue(2, out _))
                            return ApplicationBackupJobStatus.Failed;

                        if (taskStatuses.TryGetValue(3, out _))
                            return ApplicationBackupJobStatus.Warning;

                        if (taskStatuses.TryGetValue(1, out _))
                            return ApplicationBackupJobStatus.Success;

                        return ApplicationBackupJobStatus.Unknown;
                    }

                    // When none of 1, 2 or 3 is present, a task at 4 or 5 gives Running and any
                    // other mix gives Unknown.
                    return taskStatuses.Overlaps([4, 5])
                        ? taskStatuses.TryGetValue(5, out _)
                            ? ApplicationBackupJobStatus.Running
                            : taskStatuses.TryGetValue(4, out _)
                                ? ApplicationBackupJobStatus.Running
                                : default
                        : ApplicationBackupJobStatus.Unknown;
                })
            })
            .ToDictionary(
                kv => kv.jobUid,
                kv => kv.getJobStatus());

        var statusesForDetailedReport = new ApplicationBackupJobStatus[]
        {
            ApplicationBackupJobStatus.Failed,
            ApplicationBackupJobStatus.Warning
        };

        // Only Failed and Warning jobs are passed on for details, so every other job gets an empty
        // Details array.
        var jobUidsForDetailedReport = jobStatuses
            .Where(kv => statusesForDetailedReport.Contains(kv.Value))
            .Select(kv => kv.Key)
            .ToArray();

        var jobDetails = await GetJobDetailsAsync(context, jobUidsForDetailedReport);

        var jobsQuery = context.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Include(job => job.BpJobSessions)
            .ThenInclude(session => session.BpSessionTasks)
            .Where(job =>
                VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Where(job =>
                job.DeleteTime == null
                && ApplicationBackupJobTypeSet.Contains(job.Type));

        // A set DisabledTime gives Disabled whatever the sessions show. LastRun and
        // LastTransferredDataBytes both come from the newest undeleted session, and the
        // transferred bytes add up only its undeleted tasks.
        return await jobsQuery
            .Select(job => new ApplicationBackupJobInfo2
            {
                ApplicationBackupJobUid = job.Uid,
                BackupServerId = job.BpServerId,
                Status = job.DisabledTime != null
                    ? ApplicationBackupJobStatus.Disabled
                    : jobStatuses.ContainsKey(job.Uid)
                        ? jobStatuses[job.Uid]
                        : ApplicationBackupJobStatus.Unknown,
                Details = jobDetails.ContainsKey(job.Uid)
                    ? jobDetails[job.Uid]
                    : Array.Empty<string>(),
                Name = job.Name,
                Description = job.Description,
                Platform = CalculateApplicationJobPlatform(job.Platform, job.PlatformId),
                LastRun = job
                    .BpJobSessions!
                    .OrderByDescending(session => session.StartTime)
                    .FirstOrDefault(session => session.DeleteTime == null)!
                    .StartTime,
                LastTransferredDataBytes = job
                    .BpJobSessions!
                    .OrderByDescending(session => session.StartTime)
                    .FirstOrDefault(session => session.DeleteTime == null)!
                    .BpSessionTasks!
                    .Where(task => task.DeleteTime == null)
                    .Sum(task => task.Transferred)
            })
            .ToPageWithSelectAsync(query);
    }
}
