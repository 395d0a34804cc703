using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.JobCalendar;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The job calendar of a backup server: its jobs (monitor.BpJob) with their sessions (monitor.BpJobSession)
    /// over a time window, by day, by month or one row per session. A job's type is stored with the
    /// calendar's numbers; a session's result 0, 1 and 2 is success, warning and failure, and a session with
    /// no duration yet is running. The window's dates and the times returned are in the request's time
    /// offset ("+hh:mm"); without one they are UTC. The jobs of an unlicensed server are restricted and not
    /// listed.
    /// </summary>
    public class JobCalendarManager : IJobCalendarManager
    {
        private const int UnlicensedBehaviour = (int)JobCalendarBackupLicenseBehaviour.Unlicensed;

        public async Task<JobCalendarTimelineInfo> GetCalendarDataTimeline(JobCalendarDailyDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default)
        {
            // A window with no EndDate spans one day from its start.
            var window = Window(request, TimeSpan.FromDays(1));
            var (jobs, restrictions) = await Load(request, request.JobStatuses, window, cancel);

            // Jobs without sessions in the window are dropped unless the request asks for them.
            var items = jobs
                .Where(j => request.IncludeJobsWithoutSessions || j.Sessions.Count > 0)
                .Select(j => new JobCalendarJobWithSessionsInfo
                {
                    JobUid = j.Job.Uid,
                    Name = j.Job.Name,
                    Type = JobType(j.Job),
                    ScheduleType = ScheduleType(j.Job),
                    Sessions = j.Sessions.Select(s => new JobCalendarSessionInfo
                    {
                        StartTime = window.ToLocal(s.StartTime!.Value),
                        EndTime = End(s) is { } end ? window.ToLocal(end) : null,
                        Type = End(s) == null ? JobCalendarSessionType.Running : JobCalendarSessionType.Finished,
                        Status = Status(s),
                        ExcludeIntervals = []
                    }).ToList(),
                    FirstStartTime = j.Sessions.Count > 0 ? window.ToLocal(j.Sessions.Min(s => s.StartTime!.Value)) : null,
                    ScheduleConfigured = j.Job.ScheduleConfigured == true,
                    ScheduleEnabled = j.Job.ScheduleEnabled == true
                })
                .ToList();

            // Paging runs over the finished in-memory list, so TotalCount counts jobs after the
            // session filter.
            var page = await items.AsQueryable().ToPageAsync(query, cancel);
            // The heatmap counts the sessions of every loaded job, not only those on the returned
            // page.
            return new JobCalendarTimelineInfo
            {
                Items = page.Items.ToList(),
                TotalCount = page.TotalCount,
                Workloads = request.IncludeWorkloadHeatmap ? Workloads(jobs.SelectMany(j => j.Sessions).ToList(), window, request.WorkloadHeatmapStepHours) : null,
                Restrictions = restrictions
            };
        }

        public async Task<JobCalendarMonthlyInfo> GetCalendarMonthlyData(JobCalendarMonthlyDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default)
        {
            // A window with no EndDate spans 31 days from its start.
            var window = Window(request, TimeSpan.FromDays(31));
            var (jobs, restrictions) = await Load(request, request.JobStatuses, window, cancel);

            // One row per job and local calendar day with sessions, so a job without sessions
            // gives no row. A session that started before the window but ends inside it is counted
            // under its own start day, which can lie before the window's first day.
            var items = jobs
                .SelectMany(j => j.Sessions
                    .GroupBy(s => window.ToLocal(s.StartTime!.Value).Date)
                    .Select(day => new JobCalendarMonthlyItemInfo
                    {
                        JobUid = j.Job.Uid,
                        Name = j.Job.Name,
                        Type = JobType(j.Job),
                        Date = day.Key,
                        ScheduleType = ScheduleType(j.Job),
                        CountPerDay = day.Count()
                    }))
                .OrderBy(i => i.Date).ThenBy(i => i.Name)
                .ToList();

            var page = await items.AsQueryable().ToPageAsync(query, cancel);
            return new JobCalendarMonthlyInfo { Items = page.Items.ToList(), TotalCount = page.TotalCount, Restrictions = restrictions };
        }

        public async Task<IPage<JobCalendarDetailedInfo, object>> GetCalendarDetailedData(JobCalendarDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default)
        {
            var window = Window(request, TimeSpan.FromDays(1));
            var (jobs, _) = await Load(request, request.JobStatuses, window, cancel);

            var items = jobs
                .SelectMany(j =>
                {
                    // Only finished sessions enter the average, e.g. 60 and 90 seconds give 75.
                    // The cast truncates (60 and 61 give 60), and a job with no finished session
                    // averages 0.
                    var durations = j.Sessions.Where(s => s.Duration != null).Select(s => s.Duration!.Value).ToList();
                    // TransferredGb divides by 2^30, so 2147483648 gives 2.
                    return j.Sessions.Select(s => new JobCalendarDetailedInfo
                    {
                        JobUid = j.Job.Uid,
                        Name = j.Job.Name,
                        Type = JobType(j.Job),
                        Status = Status(s),
                        StartTime = window.ToLocal(s.StartTime!.Value),
                        EndTime = End(s) is { } end ? window.ToLocal(end) : null,
                        DurationSeconds = s.Duration,
                        AverageDurationSeconds = durations.Count > 0 ? (int)durations.Average() : 0,
                        TransferredGb = s.TransferredSize / (decimal)(1L << 30)
                    });
                })
                .OrderBy(i => i.StartTime)
                .ToList();

            // Rows come sorted by start time; the query may sort them again.
            return await items.AsQueryable().ToPageWithSelectAsync(query, cancel);
        }

        public async Task<IPage<JobCalendarBackupServerInfo, object>> GetServerList(SortAndFindQuery query = null, CancellationToken cancel = default)
        {
            await using var context = new ReporterDbContext();
            // Servers being deleted, or whose entity is missing or deleted, are not listed.
            var servers = await context.BpBackupServers.AsNoTracking()
                .Where(s => s.IsDeleting != true && s.BackupServerAsEntity != null && s.BackupServerAsEntity.DeleteTime == null)
                .Select(s => new
                {
                    s.Id,
                    s.BackupServerAsEntity.Name,
                    s.Version,
                    s.LicenseBehaviour,
                    HasPublicCloud = s.BpJob.Any(j => j.Type >= (int)JobCalendarFilterJobType.CloudBackup && j.DeleteTime == null)
                })
                .ToListAsync(cancel);

            // Supported holds only when Version parses as System.Version, so "12.1.0" is supported
            // and null or "" is not. A null LicenseBehaviour is read as -1 and ends up Unknown
            // unless -1 is a defined value.
            return await servers
                .Select(s => new JobCalendarBackupServerInfo
                {
                    BackupServerId = (int)s.Id,
                    Name = s.Name,
                    Version = System.Version.TryParse(s.Version, out var version) ? version : null,
                    Supported = version != null,
                    LicenseBehaviour = Enum.IsDefined(typeof(JobCalendarBackupLicenseBehaviour), s.LicenseBehaviour ?? -1)
                        ? (JobCalendarBackupLicenseBehaviour)(s.LicenseBehaviour ?? -1)
                        : JobCalendarBackupLicenseBehaviour.Unknown,
                    HasPublicCloud = s.HasPublicCloud
                })
                .OrderBy(s => s.Name)
                .AsQueryable()
                .ToPageWithSelectAsync(query, cancel);
        }

        public async Task<IPage<JobCalendarJobInfo, object>> GetJobs(JobCalendarJobListRequest request, SortAndFindQuery query = null, CancellationToken cancel = default)
        {
            await using var context = new ReporterDbContext();
            var server = await FindServer(context, request.BackupServerId, cancel);
            // An unlicensed server lists no jobs, and its jobs are not queried.
            var jobs = server.LicenseBehaviour == UnlicensedBehaviour
                ? []
                : await Jobs(context, request.BackupServerId, request.JobTypes, null).ToListAsync(cancel);

            return await jobs
                .Select(j => new JobCalendarJobInfo
                {
                    JobUid = j.Uid,
                    Name = j.Name,
                    JobType = JobType(j),
                    ScheduleType = ScheduleType(j),
                    ScheduleConfigured = j.ScheduleConfigured == true,
                    ScheduleEnabled = j.ScheduleEnabled == true
                })
                .OrderBy(j => j.Name)
                .AsQueryable()
                .ToPageWithSelectAsync(query, cancel);
        }

        /// <summary>
        /// Loads the server's jobs matching the request, each with its sessions overlapping the
        /// window, ordered by start.
        /// </summary>
        private static async Task<(List<(BpJob Job, List<BpJobSession> Sessions)> Jobs, JobCalendarRestrictions Restrictions)> Load(
            JobCalendarDataRequest request, List<JobCalendarFilterJobStatus> statuses, CalendarWindow window, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            var server = await FindServer(context, request.BackupServerId, cancel);
            var jobs = await Jobs(context, request.BackupServerId, request.JobTypes, request.Jobs).ToListAsync(cancel);
            // For an unlicensed server, only the number of matching jobs is reported, as
            // restricted; no sessions are loaded.
            if (server.LicenseBehaviour == UnlicensedBehaviour)
            {
                return ([], new JobCalendarRestrictions { RestrictedJobs = jobs.Count });
            }

            var jobIds = jobs.Select(j => j.Uid).ToList();
            // The database only bounds the start; the end is derived from Duration and is checked
            // in memory below.
            var sessions = await context.BpJobSession.AsNoTracking()
                .Where(s => s.BpServerId == request.BackupServerId && jobIds.Contains(s.JobId) && s.DeleteTime == null &&
                            s.StartTime != null && s.StartTime < window.To)
                .ToListAsync(cancel);
            // A status value one above the stored Result selects it, e.g. status 1 keeps Result 0.
            // A null Result is matched as -1.
            var filter = statuses?.Count > 0 ? statuses.Select(s => (int)s - 1).ToHashSet() : null;

            // A running session counts as ending at DateTime.MaxValue, so it overlaps any window
            // start. An end equal to From is kept. With a status filter, running sessions are
            // never kept.
            return (jobs.Select(j => (j, sessions
                    .Where(s => s.JobId == j.Uid && (End(s) ?? DateTime.MaxValue) >= window.From)
                    .Where(s => filter == null || End(s) != null && filter.Contains(s.Result ?? -1))
                    .OrderBy(s => s.StartTime)
                    .ToList()))
                .ToList(), new JobCalendarRestrictions());
        }

        private static IQueryable<BpJob> Jobs(ReporterDbContext context, long serverId, List<JobCalendarFilterJobType> types, List<Guid> uids)
        {
            // A null or empty type list means all types. The cast to int? lets the list be
            // compared with the nullable Type column.
            var typeNumbers = types?.Select(t => (int?)t).ToList();
            return context.BpJob.AsNoTracking()
                .Where(j => j.BpServerId == serverId && j.DeleteTime == null &&
                            (typeNumbers == null || typeNumbers.Count == 0 || typeNumbers.Contains(j.Type)) &&
                            (uids == null || uids.Count == 0 || uids.Contains(j.Uid)));
        }

        /// <summary>
        /// Throws ObjectNotFoundException when the server is missing or being deleted.
        /// </summary>
        private static async Task<BpBackupServer> FindServer(ReporterDbContext context, long serverId, CancellationToken cancel) =>
            await context.BpBackupServers.AsNoTracking().SingleOrDefaultAsync(s => s.Id == serverId && s.IsDeleting != true, cancel)
            ?? throw new ObjectNotFoundException($"Backup server with ID \"{serverId}\" not found");

        /// <summary>
        /// End is start plus Duration in seconds: 10:00 plus 5400 gives 11:30. No Duration means
        /// running. StartTime must not be null.
        /// </summary>
        private static DateTime? End(BpJobSession session) => session.Duration is { } seconds ? session.StartTime!.Value.AddSeconds(seconds) : null;

        /// <summary>
        /// Result 0, 1 and 2 map to status values 2, 3 and 4; any other Result is Unknown. A
        /// running session is Running whatever its Result.
        /// </summary>
        private static JobCalendarSessionStatus Status(BpJobSession session) => End(session) == null
            ? JobCalendarSessionStatus.Running
            : session.Result is >= 0 and <= 2 ? (JobCalendarSessionStatus)(session.Result.Value + 2) : JobCalendarSessionStatus.Unknown;

        /// <summary>
        /// A null type is read as 0, and an undefined number becomes Unknown.
        /// </summary>
        private static JobCalendarJobType JobType(BpJob job) =>
            Enum.IsDefined(typeof(JobCalendarJobType), job.Type ?? 0) ? (JobCalendarJobType)(job.Type ?? 0) : JobCalendarJobType.Unknown;

        /// <summary>
        /// Names match case-insensitively; null or unmatched text becomes Unknown.
        /// </summary>
        private static JobCalendarScheduleType ScheduleType(BpJob job) =>
            Enum.TryParse<JobCalendarScheduleType>(job.ScheduleType, true, out var type) ? type : JobCalendarScheduleType.Unknown;

        /// <summary>
        /// The sessions that run in each step of the window, the fill relative to the busiest step.
        /// </summary>
        private static List<JobCalendarWorkloadInfo> Workloads(List<BpJobSession> sessions, CalendarWindow window, int stepHours)
        {
            // A step below one hour, including 0 or negative, is raised to one hour.
            var step = TimeSpan.FromHours(Math.Max(stepHours, 1));
            var workloads = new List<JobCalendarWorkloadInfo>();
            // The last step may reach past To, e.g. a 24-hour window with 5-hour steps gives five
            // steps, the last from 20:00 to 25:00.
            for (var start = window.From; start < window.To; start += step)
            {
                var end = start + step;
                // A session counts in a step when it overlaps [start, end): one ending exactly at
                // start is not counted, and a running one counts in every step from its start on.
                workloads.Add(new JobCalendarWorkloadInfo
                {
                    StartTime = window.ToLocal(start),
                    EndTime = window.ToLocal(end),
                    Runs = sessions.Count(s => s.StartTime < end && (End(s) ?? DateTime.MaxValue) > start)
                });
            }

            // Fill is Runs over the busiest step, e.g. 3 of 6 gives 0.5. With no runs at all,
            // every Fill is 0 rather than a division by zero.
            var busiest = workloads.Count > 0 ? workloads.Max(w => w.Runs) : 0;
            workloads.ForEach(w => w.Fill = busiest == 0 ? 0 : (double)w.Runs / busiest);
            return workloads;
        }

        /// <summary>
        /// The request's dates are read as local to the offset and turned into UTC; ToLocal turns
        /// UTC back.
        /// </summary>
        private static CalendarWindow Window(JobCalendarDataRequest request, TimeSpan defaultLength)
        {
            var offset = TimeSpan.Zero;
            if (!string.IsNullOrEmpty(request.TimeOffset))
            {
                // "+05:30" gives 5h30m and "-03:00" gives -3h. The first character is taken as the
                // sign and always skipped.
                var sign = request.TimeOffset[0] == '-' ? -1 : 1;
                var parts = request.TimeOffset.Substring(1).Split(':');
                offset = sign * new TimeSpan(int.Parse(parts[0], CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture), 0);
            }

            // The default start is today's local midnight in UTC: at 22:00 UTC with "+05:00" it is
            // already 03:00 the next local day, so the start is 19:00 UTC on the current UTC day.
            var from = (request.StartDate ?? DateTime.UtcNow.Add(offset).Date) - offset;
            var to = request.EndDate is { } end ? end - offset : from + defaultLength;
            return new CalendarWindow(from, to, offset);
        }

        private sealed record CalendarWindow(DateTime From, DateTime To, TimeSpan Offset)
        {
            /// <summary>
            /// Adds the offset only; the DateTime kind is left as it is.
            /// </summary>
            public DateTime ToLocal(DateTime utc) => utc + Offset;
        }
    }
}
