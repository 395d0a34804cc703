using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.JobCalendar;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IJobCalendarManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class JobCalendarManager : IJobCalendarManager
    {
        public Task<JobCalendarTimelineInfo> GetCalendarDataTimeline(JobCalendarDailyDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<JobCalendarMonthlyInfo> GetCalendarMonthlyData(JobCalendarMonthlyDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<IPage<JobCalendarDetailedInfo, object>> GetCalendarDetailedData(JobCalendarDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<IPage<JobCalendarBackupServerInfo, object>> GetServerList(SortAndFindQuery query = null, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<IPage<JobCalendarJobInfo, object>> GetJobs(JobCalendarJobListRequest request, SortAndFindQuery query = null, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
    }
}
