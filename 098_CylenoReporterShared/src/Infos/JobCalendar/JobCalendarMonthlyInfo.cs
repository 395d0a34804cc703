/*
 * One page of monthly calendar items implementing IPage, with a total count and restriction
 * counters alongside.
 */
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarMonthlyInfo : IPage<JobCalendarMonthlyItemInfo>
    {
        public IEnumerable<JobCalendarMonthlyItemInfo> Items { get; set; }
        public int TotalCount { get; set; }
        string IPageInfo.ItemsTypeName => nameof(JobCalendarMonthlyItemInfo);
        /// <summary>
        /// Counts only when Items is an ICollection: a List of 3 items gives 3, while a lazy LINQ
        /// query or null gives 0, so materialize Items before returning the page.
        /// </summary>
        int IPageInfo.ItemsCount => (Items as ICollection<JobCalendarMonthlyItemInfo>)?.Count ?? 0;

        /// <summary>
        /// Restricted items
        /// </summary>
        public JobCalendarRestrictions Restrictions { get; set; }
    }
}
