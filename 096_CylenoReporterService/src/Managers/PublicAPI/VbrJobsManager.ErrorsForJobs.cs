/*
 * Builds, for a set of backup jobs, the failure and warning texts of each job's most recent
 * session, keyed by job uid. The database query narrows the data to distinct non-empty strings,
 * and ParseDetails then expands each string into entries in memory.
 */
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    #region Private

    /// <summary>
    /// Requested uids that match no job, or match only a deleted one, get no entry in the result.
    /// </summary>
    private static async Task<Dictionary<Guid, IEnumerable<string>>> GetErrorsForJobs(ReporterDbContext context, IEnumerable<Guid> jobUids)
    {
        // The latest session is the last one by StartTime once deleted sessions are dropped, and
        // deleted tasks are skipped too.
        var jobs = await context.BpJob
            .AsNoTracking()
            .Include(job => job.BpJobSessions)
            .ThenInclude(js => js.BpSessionTasks)
            .ThenInclude(t => t.BpSessionTaskFailsInfo)
            .Where(j => j.DeleteTime == null && jobUids.Contains(j.Uid))
            .Select(j => new
            {
                jobUid = j.Uid,
                rawFailures = j.BpJobSessions
                    .Where(js => js.DeleteTime == null)
                    .OrderBy(js => js.StartTime)
                    .LastOrDefault()
                    .BpSessionTasks
                    .Where(t => t.DeleteTime == null)
                    .Select(t => t.BpSessionTaskFailsInfo.Failures)
                    .Where(f => !string.IsNullOrEmpty(f))
                    .Distinct(),
                rawWarnings = j.BpJobSessions
                    .Where(js => js.DeleteTime == null)
                    .OrderBy(js => js.StartTime)
                    .LastOrDefault()
                    .BpSessionTasks
                    .Where(t => t.DeleteTime == null)
                    .Select(t => t.BpSessionTaskFailsInfo.Warnings)
                    .Where(w => !string.IsNullOrEmpty(w))
                    .Distinct()
            })
            .ToArrayAsync();
        // Failures come before warnings in each sequence, and the sequences are lazy, so
        // ParseDetails runs only when a caller enumerates them.
        return jobs.ToDictionary(
            kv => kv.jobUid,
            kv => kv.rawFailures
                .SelectMany(ParseDetails)
                .Concat(kv.rawWarnings.SelectMany(ParseDetails)));
    }

    #endregion
}
