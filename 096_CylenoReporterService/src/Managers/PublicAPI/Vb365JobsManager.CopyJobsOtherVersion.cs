/*
 * Returns one page of Vb365 copy jobs, each with the titles of the log items from its newest
 * session. GetVb365JobsAsync first loads the filtered, sorted page of copy jobs. It then looks up
 * the VbmJob rows with the same Uids and takes each one's latest session. It reads that session's
 * log titles and merges them into each result by job Uid.
 * GetVb365JobIdLastSessionStateMessagesAsync runs the same session-and-log lookup against a
 * caller-supplied context and returns the Uid-to-titles map directly.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.ResourceManagement.Constants;
using Cyleno.Reporter.Service.Managers.VbPlus;
using Cyleno.Reporter.Shared.Enums.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Filtrations;
using Cyleno.Reporter.Shared.Filtrations.Abstractions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Linq.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class Vb365JobsManager : IVb365JobsManager
{
    /// <summary>
    /// Filters and sorters are applied in the database. Offset and pageSize then slice the ordered
    /// rows, so offset 20 with pageSize 10 yields rows 21 to 30.
    /// </summary>
    public async Task<IPage<Vb365CopyJob, object>> GetVb365JobsAsync(
        List<Filter> filters,
        List<Sorter> sorters,
        int offset,
        int pageSize)
    {
        var copyJobs = context.VbmCopyJob.AsNoTracking();

        // ThenBy Uid breaks ties left by the caller's sorters, so rows with equal sort keys keep a
        // fixed order across successive pages.
        var copyJobsResult = await copyJobs
            .Where(filters.CompileExpression<Entities.Monitor.Vbm365.VbmCopyJob>())
            .OrderBy(sorters)
            .ThenBy(nameof(Vb365CopyJob.Uid))
            .Skip(offset)
            .Take(pageSize)
            .Select(job => new
            {
                job.Uid,
                job.Name,
                jobType = Vb365JobTypeEnum.Copy.ToString(),
                job.CreationTime,
                job.DeleteTime,
                job.Description,
                Source_Uid = job.SourceJob_Uid,
                Source_Name = job.SourceJob_Name,
                Source_Type = job.SourceJob_Type.ToString(),
                job.IsDisabled,
                job.AuObjects
            }).ToListAsync();

        // Only Uids from the current page are used, which keeps the session and log queries
        // limited to jobs that will be returned.
        var jobUids = copyJobsResult.Select(j => j.Uid);

        // Only non-deleted jobs that have at least one session are included. This keeps
        // LastOrDefault from having no session to return. If sessions were created at times 1 and
        // 2, the time-2 session Uid is chosen.
        var jobLastSessionUids = await context.VbmJob
            .AsNoTracking()
            .Include(job => job.VbmJobSessions)
            .Where(job => job.DeleteTime == default &&
                          jobUids.Contains(job.Uid) &&
                          job.VbmJobSessions.Any())
            .Select(job =>
                new
                {
                    jobUid = job.Uid,
                    lastSessionUid = job.VbmJobSessions.OrderBy(js => js.CreationTime).LastOrDefault().Uid
                })
            .ToArrayAsync();

        // A set of last-session Uids drives the log-item filter below.
        var lastSessionUids = jobLastSessionUids.Select(ls => ls.lastSessionUid)
            .ToHashSet();

        // Log rows are grouped in memory by session Uid into title sequences. A session with no
        // log items gets no dictionary entry.
        var failures = (await context.VbmJobSessionLogItem
            .AsNoTracking()
            .Where(l =>
                lastSessionUids.Contains((Guid)l.SessionId))
            .Select(l => new
            {
                sessionUid = l.SessionId,
                title = l.Title
            })
            .ToArrayAsync())
            .GroupBy(g => g.sessionUid)
            .ToDictionary(kv => kv.Key!.Value, kv => kv.Select(v => v.title));

        // Each found job Uid maps to its last session's titles, or to an empty sequence when that
        // session had no log items.
        var jobLastFailures =
            jobLastSessionUids.ToDictionary(kv => kv.jobUid, kv => failures.TryGetValue(kv.lastSessionUid, out var titles) ? titles : Enumerable.Empty<string>());

        return new Page<Vb365CopyJob, object>
        {
            Data = copyJobsResult.Select(job => new Vb365CopyJob
            {
                Uid = job.Uid,
                Name = job.Name,
                JobType = Vb365JobTypeEnum.Copy.ToString(),
                CreationTime = job.CreationTime,
                DeleteTime = job.DeleteTime,
                Description = job.Description,
                SourceJob_Uid = job.Source_Uid,
                SourceJob_Name = job.Source_Name,
                SourceJob_Type = job.Source_Type,
                IsDisabled = job.IsDisabled,
                Vb365Status = null,
                UsedLicenses = job.AuObjects.Sum(o => o.Value),
                ErrorMessages = jobLastFailures.TryGetValue(job.Uid, out var messages) ? messages : Enumerable.Empty<string>(),
                LastRunTime = null,
                LastRunStatus = null,
            })
        };
    }

    /// <summary>
    /// Jobs that are deleted, unmatched or without sessions are left out of the returned dictionary
    /// rather than mapped to an empty sequence.
    /// </summary>
    public async Task<Dictionary<Guid, IEnumerable<string>>>
        GetVb365JobIdLastSessionStateMessagesAsync(IEnumerable<Guid> jobUids, ReporterDbContext context)
    {
        var jobLastSessionUids = await context.VbmJob
            .AsNoTracking()
            .Include((Entities.Monitor.Vbm365.VbmJob job) => job.VbmJobSessions)
            .Where(job => job.DeleteTime == default &&
                          jobUids.Contains(job.Uid) &&
                          job.VbmJobSessions.Any())
            .Select(job =>
                new
                {
                    jobUid = job.Uid,
                    lastSessionUid = job.VbmJobSessions.OrderBy(js => js.CreationTime).LastOrDefault().Uid
                })
            .ToArrayAsync();

        var lastSessionUids = jobLastSessionUids.Select(ls => ls.lastSessionUid)
            .ToHashSet();

        var failures = (await context.VbmJobSessionLogItem
            .AsNoTracking()
            .Where(l => lastSessionUids.Contains(l.SessionId.Value))
            .Select(l => new
            {
                sessionUid = l.SessionId,
                title = l.Title
            })
            .ToArrayAsync())
            .GroupBy(g => g.sessionUid)
            .ToDictionary(kv => kv.Key!.Value, kv => kv.Select(v => v.title));

        // Jobs whose latest session has no log items map to an empty sequence instead of being
        // dropped.
        return jobLastSessionUids.ToDictionary(kv => kv.jobUid, kv => failures.TryGetValue(kv.lastSessionUid, out var titles) ? titles : Enumerable.Empty<string>());
    }
}
