/*
 * One page of timeline rows, each a job with its sessions, plus workload heatmap buckets and
 * restriction counters, implementing IPage.
 */
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarTimelineInfo : IPage<JobCalendarJobWithSessionsInfo>
    {
        public IEnumerable<JobCalendarJobWithSessionsInfo> Items { get; set; }
        public int TotalCount { get; set; }
        string IPageInfo.ItemsTypeName => nameof(JobCalendarJobWithSessionsInfo);
        /// <summary>
        /// As in JobCalendarMonthlyInfo, this is nonzero only when Items is an ICollection such as
        /// a List; any other enumerable or null gives 0.
        /// </summary>
        int IPageInfo.ItemsCount => (Items as ICollection<JobCalendarJobWithSessionsInfo>)?.Count ?? 0;

        /// <summary>
        /// Workload's heatmap values
        /// </summary>
        public IEnumerable<JobCalendarWorkloadInfo> Workloads { get; set; }

        /// <summary>
        /// Restricted items
        /// </summary>
        public JobCalendarRestrictions Restrictions { get; set; }
    }
}
