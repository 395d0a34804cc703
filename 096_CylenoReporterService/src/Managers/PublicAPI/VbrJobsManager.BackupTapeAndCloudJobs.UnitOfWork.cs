/*
 * Builds paged job lists for a public API in three forms: VBR jobs read directly from the
 * database, tape jobs and cloud jobs. Each method loads the caller's preferences first, so dates
 * are formatted with the user's date format and the request culture. The database method projects
 * VbrJobEntity rows with item counts and the latest related values, counts the matches, pages
 * them, and checks each returned job against the access policy before mapping it. The tape and
 * cloud methods take summaries from the job management service, look up all statuses for the page
 * in one batch keyed by the parsed VbrId, and map each summary to an info object. All three return
 * a SplitPage holding the mapped items, the query and the total.
 */
using Microsoft.EntityFrameworkCore;
using System.Globalization;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Service.Interfaces.Data;
using Cyleno.Reporter.Service.Interfaces.Security;
using Cyleno.Reporter.Service.Managers.Services.API;
using Cyleno.Reporter.Shared.Consts;
using Cyleno.Reporter.Shared.Entities.Jobs;
using Cyleno.Reporter.Shared.Infos.ExceptionInfos;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.DataSearch;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The VBR jobs manager.
/// </summary>
public class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// Creates the read-only database context used by the direct query in GetBackupJobsAsync.
    /// </summary>
    private readonly IUnitOfWorkProvider _unitOfWorkProvider;
    private readonly IDateTimeFormatter _formattingService;
    /// <summary>
    /// Yields the access-policy filter; every job on a returned database page must satisfy it, or
    /// the whole call fails.
    /// </summary>
    private readonly IAccessPolicyResourcesFilterFactory _accessFilter;
    /// <summary>
    /// Source of the paged tape and cloud job summaries, which already carry their total count.
    /// </summary>
    private readonly IJobManagementService _jobManagementService;
    /// <summary>
    /// Batch status lookup, keyed by job Guid, for the tape and cloud lists.
    /// </summary>
    private readonly IJobStatusService _jobStatusService;
    private readonly IUserPreferencesService _userPreferencesService;

    /// <summary>
    /// Initializes a new instance of the <see cref="VbrJobsManager"/> class.
    /// </summary>
    /// <param name="unitOfWorkProvider">The unit of work provider.</param>
    /// <param name="formattingService">The formatting service.</param>
    /// <param name="accessFilter">The access filter.</param>
    /// <param name="jobManagementService">The job management service.</param>
    /// <param name="jobStatusService">The job status service.</param>
    /// <param name="userPreferencesService">The user preferences service.</param>
    public VbrJobsManager
    (
        IUnitOfWorkProvider unitOfWorkProvider,
        IDateTimeFormatter formattingService,
        IAccessPolicyResourcesFilterFactory accessFilter,
        IJobManagementService jobManagementService,
        IJobStatusService jobStatusService,
        IUserPreferencesService userPreferencesService
    )
    {
        _unitOfWorkProvider = unitOfWorkProvider;
        _formattingService = formattingService;
        _accessFilter = accessFilter;
        _jobManagementService = jobManagementService;
        _jobStatusService = jobStatusService;
        _userPreferencesService = userPreferencesService;
    }

    /// <inheritdoc />
    public async Task<IPage<BackupJobInfo>> GetBackupJobsAsync(SortAndFindQuery query)
    {
        // Preferences are loaded before any query so that DateFormat is ready for LastRun and
        // NextRun.
        var (preferences, userId) = await _userPreferencesService.LoadPreferences();
        // Dates are written in the culture of the request; preferences.TimeZoneId names a time zone,
        // not a culture.
        var culture = CultureInfo.CurrentCulture;
 
        // The context is disposed when the method returns, so the streamed page must be fully
        // enumerated before that; the await foreach below does this.
        using var ctx = _unitOfWorkProvider.CreateReadOnlyContext();
        
        // The filter is created once and reused for every job on the page.
        var accessPolicyFilter = _accessFilter.AccessPolicyFilter();

        // itemCount adds the sizes of four collections, for example 3 VMs, 1 VBR window, 0 Nutanix
        // and 2 Oracle windows give 6. The tag lookups take the first matching entity and can
        // still be null despite the null-forgiving operator, which is why the mapping uses ?. on
        // them. Immutability is cast to bool? so that a job with no RPS rows yields null, which
        // becomes false, and not the value from an arbitrary row. Only jobs with a null TenantUid
        // and JobType VBRJob are kept.
        var query2 =
            from job in ctx.DbSet<VbrJobEntity>()
            let itemCount = job.VmEntities.Count() +
                            job.BackupWindowVbrEntities.Count() +
                            job.BackupWindowNutanixEntities.Count() +
                            job.BackupWindowOracleEntities.Count()
            let protectedInfo = job.IncludedEntities.OfType<ProtectedTagEntity>()
                .FirstOrDefault()!
            let unprotectedInfo = job.ExcludedEntities.OfType<UnprotectedTagEntity>()
                .FirstOrDefault()!
            let immutabilityInfo = job.RpsJobInfoEntities.OrderByDescending(x => x.StartTime)
                .Select(x => (bool?) x.ImmutabilityEnabled)
                .FirstOrDefault()
            let dataCenterName = job.DataCenterVmsInfo.OrderByDescending(x => x.Timestamp)
                .Select(x => x.Name)
                .FirstOrDefault()
            where job.TenantUid == null
            where job.JobType == JobType.VBRJob
            select new
            {
                Depth = 0,
                Job = job,
                JobProtectedInfo = protectedInfo,
                 JobUnprotectedInfo = unprotectedInfo,
                ImmutabilityEnabled = immutabilityInfo.GetValueOrDefault(),
                DataCenter = dataCenterName ?? string.Empty,
                ItemCount = itemCount
            };

        // Counts across all pages, using the same search predicate as the page query, so the
        // search text matches any substring of VbrId.
        var count = await query2.Count(query, (x, s) => x.Job.VbrId.Contains(s));

        // The same predicate keeps the page consistent with the count. Page narrows the result to
        // the requested window, and AsSplitQuery makes EF Core load the related collections in
        // separate SQL queries rather than in one large join.
        var data = query2
            .Find(query, (x, s) => x.Job.VbrId.Contains(s), new[] {"Name", "ProtectedStatus"})
            .Page(query)
            .AsSplitQuery()
            .AsEnumerableAsync();

        var infos = new List<BackupJobInfo>();

        await foreach (var item in data)
        {
            // Check access to job:
            var accessRes = await accessPolicyFilter.SatisfiesPolicy(item.Job);

            // A single denied job aborts the whole page with ForbiddenException naming its VbrId;
            // the job is not skipped.
            if (!accessRes.IsAllowed)
                throw new ForbiddenException(Messages.PermissionDeniedResource(item.Job.VbrId));

            // True only when the schedule and its interval details exist, hours through months are
            // all zero and years is positive. For example, Years 1 with all others 0 gives true,
            // Years 1 with Months 6 gives false, and a null schedule gives false.
            var isYearInterval = item.Job.ScheduleOptionsEntity is
            {
                IntervalDetailsEntity:
                {
                    Hours: 0,
                    Days: 0,
                    Weeks: 0,
                    Months: 0,
                    Years: > 0
                }
            };

            // A missing tag entity gives 0 for the VM counts but null for the item counts. If the
            // formatted NextRun value is null, ?. leaves NextRun null.
            infos.Add
            (
                new BackupJobInfo
                {
                    BackupJobId = item.Job.Id,
                    VbrId = item.Job.VbrId,
                    Name = item.Job.Name,
                    JobType = item.Job.JobType.GetName(),
                    Platform = item.Job.Platform.GetVbrName(),
                    Status = item.Job.MostRecentStatus().GetName(),
                    ProtectionStatus = item.Job.ProtectedStatus().GetName(),
                    ImmutabilityEnabled = item.ImmutabilityEnabled,
                    LastRun = _formattingService.FormatDate(culture, item.Job.LastRun, preferences.DateFormat),
                    LastResult = item.Job.LastResult().GetName(),
                    NextRun = item.Job.NextRun(isYearInterval)
                                  .WithNamedFormat(preferences.DateFormat, culture)?.UtcDateTime,
                    Duration = _formattingService.FormatSpan(item.Job.JobDuration()),
                    Tags = item.JobProtectedInfo?.Tags,
                    UnprotectedVms = item.JobUnprotectedInfo?.UnprotectedVmsCount ?? 0,
                    ProtectedVms = item.JobProtectedInfo?.ProtectedVmsCount ?? 0,
                    ItemCount = item.ItemCount,
                    ProtectedItems = item.JobProtectedInfo?.ProtectedItemsCount,
                    UnprotectedItems = item.JobUnprotectedInfo?.UnprotectedItemsCount,
                    DataCenter = item.DataCenter,
                }
            );
        }

        // count covers all matches, while infos holds only the current page.
        return new SplitPage<BackupJobInfo>(infos.ToArray(), query, count);
    }

    /// <inheritdoc />
    public async Task<IPage<BackupToTapeJobInfo>> GetBackupToTapeJobsAsync(SortAndFindQuery query)
    {
        var (preferences, userId) = await _userPreferencesService.LoadPreferences();
        var culture = CultureInfo.CurrentCulture;

        // Get job summaries through service
        var summaries = await _jobManagementService.GetBackupToTapeJobSummariesAsync(query);

        // An empty result returns early with a total of 0 and skips the status lookup.
        if (summaries.Total == 0)
        {
            return new SplitPage<BackupToTapeJobInfo>(Array.Empty<BackupToTapeJobInfo>(), query, 0);
        }

        // Get job IDs and fetch their statuses
        var jobIds = summaries.Items.Select(j => Guid.Parse(j.VbrId)).ToArray();
        // Guid.Parse throws FormatException when a VbrId is not a valid Guid. It parses every id
        // on the page here, and each one again in the loop.
        var jobStatusMap = await _jobStatusService.GetJobStatusesAsync(jobIds);

        var infos = new List<BackupToTapeJobInfo>();

        foreach (var job in summaries.Items)
        {
            var jobId = Guid.Parse(job.VbrId);
            // A job missing from the status map gets BackupJobStatus.None instead of failing.
            var status = jobStatusMap.TryGetValue(jobId, out var statusResult) 
                ? statusResult 
                : BackupJobStatus.None;

            // The same yearly-interval test as in GetBackupJobsAsync, applied to the summary's
            // ScheduleOptions.
            var isYearInterval = job.ScheduleOptions is
            {
                IntervalDetailsEntity:
                {
                    Hours: 0,
                    Days: 0,
                    Weeks: 0,
                    Months: 0,
                    Years: > 0
                }
            };

            // Status comes from the batch lookup, while LastResult is copied from the summary
            // unchanged. BackupServerName is null when the summary has no BackupServer.
            infos.Add(
                new BackupToTapeJobInfo
                {
                    BackupJobId = job.BackupJobId,
                    VbrId = job.VbrId,
                    Name = job.Name,
                    BackupServerUid = job.BackupServerUid,
                    BackupServerName = job.BackupServer?.Name,
                    JobType = job.JobType.GetName(),
                    Platform = job.Platform.GetVbrName(),
                    Status = status.GetName(),
                    MediaPool = job.MediaPool1Name,
                    LastRun = _formattingService.FormatDate(culture, job.LastRun, preferences.DateFormat),
                    LastResult = job.LastRunResult,
                    NextRun = job.NextRun(isYearInterval)
                                  .WithNamedFormat(preferences.DateFormat, culture)?.UtcDateTime,
                    Duration = _formattingService.FormatSpan(job.JobDuration()),
                    Directory = job.Directory,
                    DataCenter = job.DataCenterName
                }
            );
        }

        // The total comes from the service, not from the size of this page.
        return new SplitPage<BackupToTapeJobInfo>(infos.ToArray(), query, summaries.Total);
    }

    /// <inheritdoc />
    public async Task<IPage<BackupToCloudJobInfo>> GetBackupToCloudJobsAsync(SortAndFindQuery query)
    {
        var (preferences, userId) = await _userPreferencesService.LoadPreferences();
        var culture = CultureInfo.CurrentCulture;

        // Get job summaries through service
        var summaries = await _jobManagementService.GetBackupToCloudJobSummariesAsync(query);

        // An empty result returns early with a total of 0 and skips the status lookup.
        if (summaries.Total == 0)
        {
            return new SplitPage<BackupToCloudJobInfo>(Array.Empty<BackupToCloudJobInfo>(), query, 0);
        }

        // Get job IDs and fetch their statuses
        var jobIds = summaries.Items.Select(j => Guid.Parse(j.VbrId)).ToArray();
        // Statuses for the whole page are fetched in one call; parsing fails the same way as in
        // the tape list.
        var jobStatusMap = await _jobStatusService.GetJobStatusesAsync(jobIds);

        var infos = new List<BackupToCloudJobInfo>();

        foreach (var job in summaries.Items)
        {
            var jobId = Guid.Parse(job.VbrId);
            // A job missing from the status map gets BackupJobStatus.None.
            var status = jobStatusMap.TryGetValue(jobId, out var statusResult)
                ? statusResult
                : BackupJobStatus.None;

            // The same yearly-interval test as in the other two lists.
            var isYearInterval = job.ScheduleOptions is
            {
                IntervalDetailsEntity:
                {
                    Hours: 0,
                    Days: 0,
                    Weeks: 0,
                    Months: 0,
                    Years: > 0
                }
            };

            // Null counts become 0, and ImmutabilityEnabled == true maps a null flag to false. The
            // size values are passed through unchanged.
            infos.Add(
                new BackupToCloudJobInfo
                {
                    BackupJobId = job.BackupJobId,
                    VbrId = job.VbrId,
                    Name = job.Name,
                    BackupServerUid = job.BackupServerUid,
                    BackupServerName = job.BackupServer?.Name,
                    JobType = job.JobType.GetName(),
                    Platform = job.Platform.GetVbrName(),
                    Status = status.GetName(),
                    LastRun = _formattingService.FormatDate(culture, job.LastRun, preferences.DateFormat),
                    LastResult = job.LastRunResult,
                    NextRun = job.NextRun(isYearInterval)
                                  .WithNamedFormat(preferences.DateFormat, culture)?.UtcDateTime,
                    Duration = _formattingService.FormatSpan(job.JobDuration()),
                    ProcessedVmsCount = job.ProcessedVmsCount ?? 0,
                    BackupFilesCount = job.BackupFilesCount ?? 0,
                    UsedSourceSize = job.UsedSourceSize,
                    TransferredSize = job.TransferredSize,
                    DataSize = job.DataSize,
                    BackupSize = job.BackupSize,
                    IsImmutabilityEnabled = job.ImmutabilityEnabled == true,
                    DataCenter = job.DataCenterName
                }
            );
        }

        // The page carries the service total so the caller can page through all cloud jobs.
        return new SplitPage<BackupToCloudJobInfo>(infos.ToArray(), query, summaries.Total);
    }
}
