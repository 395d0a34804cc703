using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.ReporterDbContexts;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using System.Linq;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// Each method opens its own database context, and the class keeps no fields, so one instance
    /// can serve concurrent calls.
    /// </summary>
    public class Vb365JobsManager : IVb365JobsManager
    {
        /// <summary>
        /// Queries the Vb365 backup job information from an applied dbContext (by easy sorting/filtering);
        /// it consists of the data received from
        /// the<br />
        /// <c>Cyleno.VSCConsole..dbo.vJob</c><br />
        /// view and additional info from
        /// the<br />
        /// <c>Cyleno.VSCConsole..dbo.vJobSession</c><br />
        /// view.
        /// </summary>
        /// <param name="query">The sorting/filtering query.</param>
        /// <returns>The page containing the Vb365 backup job jobs.</returns>
        public async Task<IPage<Vb365BackupJob, object>> GetVb365BackupJobsAsync(SortAndFindQuery query)
        {
            // Each call creates and disposes its own context, so no tracking state is shared
            // between requests.
            await using var context = new ReporterDbContextFactory().CreateDbContext();

            // This is a left outer join on LastSessionUid. Jobs with no last session, or whose
            // last session row is missing, still appear, with all session fields null and
            // HasReportData false.
            var query0 = (
                from x in context.Vb365BackupJobs
                join l in context.Vb365JobSessions
                on x.LastSessionUid equals l.JobSessionUid into lastJobSessions

                from lastSession in lastJobSessions.DefaultIfEmpty()
                select new Vb365BackupJob
                {
                    // Each session-derived field is guarded by lastSession != null, because the
                    // joined row is null when no session matched. Removing a guard would break
                    // jobs that have never run.
                    JobUid = x.Uid,
                    TenantUid = x.TenantUid,
                    TenantName = x.TenantName,
                    TypeDisplay = x.Type,
                    CRON = x.Cron,
                    JobDescription = x.Description,
                    RepositoryUid = x.RepositoryUid,
                    RepositoryName = x.RepositoryName,
                    RestorePointsInBackup = x.HistoryRetention,
                    OnSuccessSchedule = x.OnSuccessSchedule,
                    Online = lastSession != null ? lastSession.Online : null,

                    Succeeded = lastSession != null ? lastSession.Succeeded : null,
                    Message = lastSession != null ? lastSession.Message : null,
                    StartTimeLocal = lastSession != null ? lastSession.StartTimeLocal : null,
                    StartTimeUtc = lastSession != null ? lastSession.StartTimeUtc : null,
                    EndTimeLocal = lastSession != null ? lastSession.EndTimeLocal : null,
                    EndTimeUtc = lastSession != null ? lastSession.EndTimeUtc : null,
                    Duration = lastSession != null ? lastSession.Duration : null,
                    Usn = x.Usn,
                    LastSessionUid = x.LastSessionUid,
                    HasReportData = lastSession != null
                });
            // Sorting, filtering and paging are applied to the untranslated query, so they run in
            // the database against the projected property names.
            return await query0.GetPageAsync(query).ConfigureAwait(false);
        }


        /// <summary>
        /// Queries the Vb365 copy job information from an applied dbContext (by easy sorting/filtering);
        /// it consists of the data received from
        /// the<br />
        /// <c>Cyleno.VSCConsole..dbo.vJob</c><br />
        /// view and additional info from
        /// the<br />
        /// <c>Cyleno.VSCConsole..dbo.vJobSession</c><br />
        /// view.
        /// </summary>
        /// <param name="query">The sorting/filtering query.</param>
        /// <returns>The page containing the Vb365 copy job jobs.</returns>
        public async Task<IPage<Vb365CopyJob, object>> GetVb365CopyJobsAsync(SortAndFindQuery query)
        {
            // Each call gets its own context, created and disposed within the method.
            await using var context = new ReporterDbContextFactory().CreateDbContext();

            // This is a left outer join, as for backup jobs. A copy job without a matching last
            // session keeps its own fields and gets null session fields.
            var query0 = (
                from x in context.Vb365CopyJobs
                join l in context.Vb365JobSessions
                    on x.LastSessionUid equals l.JobSessionUid into lastJobSessions
                from lastSession in lastJobSessions.DefaultIfEmpty()
                select new Vb365CopyJob
                {
                    // Copy jobs also expose Enabled and the source backup job names, which backup
                    // jobs here do not.
                    JobUid = x.Uid,
                    TenantName = x.TenantName,
                    TypeDisplay = x.Type, //5
                    CRON = x.Cron,
                    Online = lastSession != null ? lastSession.Online : null,
                    JobDescription = x.Description,
                    BackupJobNames = x.SourceBackupJobNames,
                    RepositoryName = x.RepositoryName,
                    Succeeded = lastSession != null ? lastSession.Succeeded : null, //10
                    Message = lastSession != null ? lastSession.Message : null,
                    StartTimeLocal = lastSession != null ? lastSession.StartTimeLocal : null,
                    StartTimeUtc = lastSession != null ? lastSession.StartTimeUtc : null,
                    EndTimeLocal = lastSession != null ? lastSession.EndTimeLocal : null,
                    EndTimeUtc = lastSession != null ? lastSession.EndTimeUtc : null, //15
                    Duration = lastSession != null ? lastSession.Duration : null,
                    RestorePointsInBackup = x.HistoryRetention,
                    OnSuccessSchedule = x.OnSuccessSchedule,
                    Enabled = x.Enabled,
                    Usn = x.Usn, //20
                    TenantUid = x.TenantUid,
                    LastSessionUid = x.LastSessionUid,
                    HasReportData = lastSession != null
                });
            // Sort and filter keys refer to Vb365CopyJob property names, not to the underlying
            // entity columns.
            return await query0.GetPageAsync(query).ConfigureAwait(false);
        }


        /// <summary>
        /// Queries the Vb365 backup jobs information,
        /// including information from the last job session and the job warnings and failures (by easy sorting/filtering)
        /// using the following database objects:
        /// <list type="number">
        /// <item><description>The object <c>vJob</c> is a part of the <c>Cyleno.VSCConsoleDB.dbo</c> database.</description></item>
        /// <item><description>The object <c>vJobSession</c> is a part of the <c>Cyleno.VSCConsoleDB.dbo</c> database.</description></item>
        /// </list>
        /// </summary>
        /// <param name="query">The sorting/filtering query.</param>
        /// <returns>The page containing the Vb365 backup job jobs.</returns>
        public async Task<IPage<Vb365BackupJob2, object>> GetVb365BackupJobsAsync2(SortAndFindQuery query)
        {
            // One context serves both the detail queries and the paged query, so all of them run
            // on the same connection one after another.
            await using var context = new ReporterDbContextFactory().CreateDbContext();

            // Every backup job id is loaded before paging, so the detail lookup covers all jobs,
            // not only the page that GetPageAsync returns. Its cost grows with the total job
            // count.
            var jobUids = await context.Vb365BackupJobs.AsNoTracking().Select(x => x.Uid).ToArrayAsync();

            // Details are gathered up front into an in-memory dictionary. The paged query below
            // only looks them up by job Uid.
            var jobDetails = await GetVbmJobDetailsAsync(context, jobUids);

            // The projection reads the local jobDetails dictionary per row, so it depends on the
            // provider evaluating that part on the client side.
            var query0 = (
                from x in context.Vb365BackupJobs
                join l in context.Vb365JobSessions
                on x.LastSessionUid equals l.JobSessionUid into lastJobSessions
                from lastSession in lastJobSessions.DefaultIfEmpty()
                select new Vb365BackupJob2
                {
                    // Field mapping matches GetVb365BackupJobsAsync. Only Details is added.
                    JobUid = x.Uid,
                    TenantUid = x.TenantUid,
                    TenantName = x.TenantName,
                    TypeDisplay = x.Type,
                    CRON = x.Cron,
                    JobDescription = x.Description,
                    RepositoryUid = x.RepositoryUid,
                    RepositoryName = x.RepositoryName,
                    RestorePointsInBackup = x.HistoryRetention,
                    OnSuccessSchedule = x.OnSuccessSchedule,
                    Online = lastSession != null ? lastSession.Online : null,

                    Succeeded = lastSession != null ? lastSession.Succeeded : null,
                    Message = lastSession != null ? lastSession.Message : null,
                    StartTimeLocal = lastSession != null ? lastSession.StartTimeLocal : null,
                    StartTimeUtc = lastSession != null ? lastSession.StartTimeUtc : null,
                    EndTimeLocal = lastSession != null ? lastSession.EndTimeLocal : null,
                    EndTimeUtc = lastSession != null ? lastSession.EndTimeUtc : null,
                    Duration = lastSession != null ? lastSession.Duration : null,
                    Usn = x.Usn,
                    LastSessionUid = x.LastSessionUid,
                    HasReportData = lastSession != null,
                    Details = jobDetails.ContainsKey(x.Uid) ? jobDetails[x.Uid] : null
                });

            // The page is built after the detail lookup has already finished, using the same
            // context.
            return await query0.GetPageAsync(query);
        }


        /// <summary>
        /// Queries the Vb365 copy jobs information,
        /// including information from the last job session and the job warnings and failures (by easy sorting/filtering)
        /// using the following database objects:
        /// <list type="number">
        /// <item><description>The object <c>vJob</c> is a part of the <c>Cyleno.VSCConsoleDB.dbo</c> database.</description></item>
        /// <item><description>The object <c>vJobSession</c> is a part of the <c>Cyleno.VSCConsoleDB.dbo</c> database.</description></item>
        /// </list>
        /// </summary>
        /// <param name="query">The sorting/filtering query.</param>
        /// <returns>The page containing the Vb365 copy job jobs.</returns>
        public async Task<IPage<Vb365CopyJob2, object>> GetVb365CopyJobsAsync2(SortAndFindQuery query)
        {
            // One context is shared by the id, detail and page queries, which run one after
            // another rather than in parallel.
            await using var context = new ReporterDbContextFactory().CreateDbContext();

            // As with backup jobs, all copy job ids are loaded regardless of the requested page.
            var jobUids = await context.Vb365CopyJobs.AsNoTracking().Select(x => x.Uid).ToArrayAsync();

            // Uses the same detail routine as backup jobs. Both job kinds draw on
            // Vb365JobSessionLogs, keyed by job Uid.
            var jobDetails = await GetVbmJobDetailsAsync(context, jobUids);

            // Same left join and projection as GetVb365CopyJobsAsync, plus Details looked up from
            // the dictionary above.
            var query0 = (
                from x in context.Vb365CopyJobs
                join l in context.Vb365JobSessions
                    on x.LastSessionUid equals l.JobSessionUid into lastJobSessions
                from lastSession in lastJobSessions.DefaultIfEmpty()
                select new Vb365CopyJob2
                {
                    // Field mapping matches GetVb365CopyJobsAsync. Only Details is added.
                    JobUid = x.Uid,
                    TenantName = x.TenantName,
                    TypeDisplay = x.Type, //5
                    CRON = x.Cron,
                    Online = lastSession != null ? lastSession.Online : null,
                    JobDescription = x.Description,
                    BackupJobNames = x.SourceBackupJobNames,
                    RepositoryName = x.RepositoryName,
                    Succeeded = lastSession != null ? lastSession.Succeeded : null, //10
                    Message = lastSession != null ? lastSession.Message : null,
                    StartTimeLocal = lastSession != null ? lastSession.StartTimeLocal : null,
                    StartTimeUtc = lastSession != null ? lastSession.StartTimeUtc : null,
                    EndTimeLocal = lastSession != null ? lastSession.EndTimeLocal : null,
                    EndTimeUtc = lastSession != null ? lastSession.EndTimeUtc : null, //15
                    Duration = lastSession != null ? lastSession.Duration : null,
                    RestorePointsInBackup = x.HistoryRetention,
                    OnSuccessSchedule = x.OnSuccessSchedule,
                    Enabled = x.Enabled,
                    Usn = x.Usn, //20
                    TenantUid = x.TenantUid,
                    LastSessionUid = x.LastSessionUid,
                    HasReportData = lastSession != null,
                    Details = jobDetails.ContainsKey(x.Uid) ? jobDetails[x.Uid] : null
                });

            // The page is built after the detail lookup, using the same context.
            return await query0.GetPageAsync(query);
        }


        /// <summary>
        /// Получает детали задач резервного копирования Vbm365.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="jobUids">The action identifiers.</param>
        /// <returns>
        /// The dictionary with detailed Vb365 backup jobs.
        /// </returns>
        private static async Task<Dictionary<Guid, IEnumerable<string>>> GetVbmJobDetailsAsync(
            ReporterDbContext context,
            IEnumerable<Guid> jobUids)
        {

            // Only session log rows with Warning or Failed status are read, limited to the given
            // jobs. The pair renamed lastSessionUid is whatever session such a row belongs to, not
            // necessarily the job's latest session.
            var jobSessions = await context.Vb365JobSessionLogs.AsNoTracking()
                .Where(x => jobUids.Contains(x.JobUid)
                    && (x.Status == JobStatus.Warning || x.Status == JobStatus.Failed))
                .Select(x => new { jobUid = x.JobUid, lastSessionUid = x.JobSessionUid })
                .ToListAsync().ConfigureAwait(false);

            // A set removes repeated session ids before they are sent into the second query's
            // Contains filter.
            var lastSessionUids = new HashSet<Guid>(jobSessions.Select(ls => ls.lastSessionUid));

            // This keeps one session per job: when a job has several warning or failure rows,
            // in one session or in several, the session of the first row returned is kept.
            var jobDetails = jobSessions.GroupBy(kv => kv.jobUid)
                .ToDictionary(g => g.Key, g => g.First().lastSessionUid);

            // The titles are grouped in memory after ToListAsync, so grouping is not translated to
            // SQL. Each session maps to the titles of all its warning and failure rows, in the
            // order the rows came back.
            var failures = (await context.Vb365JobSessionLogs.AsNoTracking()
                .Where(x => lastSessionUids.Contains(x.JobSessionUid)
                    && (x.Status == JobStatus.Warning || x.Status == JobStatus.Failed))
                .Select(x => new { sessionUid = x.JobSessionUid, title = x.Title })
                .ToListAsync().ConfigureAwait(false))
                .GroupBy(g => g.sessionUid)
                .ToDictionary(kv => kv.Key, kv => kv.Select(v => v.title));

            // Every job that had a warning or failed session gets an entry. When no warning or
            // failure titles were found for the session kept for it, the entry holds an empty
            // sequence rather than null. Jobs with no such session get no key at all, which the
            // callers turn into null Details.
            return jobDetails
                .ToDictionary(kv => kv.Key, kv => failures.TryGetValue(kv.Value, out var r) ? r : Array.Empty<string>());
        }
    }
}
