/*
 * Reads job calendar data at three levels: a timeline, a month, and a paged detail view. It also
 * returns paged lists of backup servers and jobs. Every member takes an optional SortAndFindQuery
 * and a defaulted cancellation token, and all except the server list also take a request object.
 */
using Cyleno.Reporter.Shared.Infos.JobCalendar;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IJobCalendarManager
    {
        Task<JobCalendarTimelineInfo> GetCalendarDataTimeline(JobCalendarDailyDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default);
        Task<JobCalendarMonthlyInfo> GetCalendarMonthlyData(JobCalendarMonthlyDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default);
        Task<IPage<JobCalendarDetailedInfo, object>> GetCalendarDetailedData(JobCalendarDataRequest request, SortAndFindQuery query = null, CancellationToken cancel = default);
        Task<IPage<JobCalendarBackupServerInfo, object>> GetServerList(SortAndFindQuery query = null, CancellationToken cancel = default);
        Task<IPage<JobCalendarJobInfo, object>> GetJobs(JobCalendarJobListRequest request, SortAndFindQuery query = null, CancellationToken cancel = default);
    }
}
