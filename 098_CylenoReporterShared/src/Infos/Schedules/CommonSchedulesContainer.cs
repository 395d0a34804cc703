namespace Cyleno.Reporter.Shared.Infos.Schedules
{
    using System.Collections.Generic;

    /// <summary>
    /// Short schedules counts container.
    /// </summary>
    public class CommonSchedulesContainer
    {
        /// <summary>
        /// Gets or sets short schedule info.
        /// </summary>
        public IEnumerable<CommonScheduleShortInfo> Schedules { get; set; }

        /// <summary>
        /// Gets or sets schedules count.
        /// </summary>
        public int SchedulesCount { get; set; }

        /// <summary>
        /// Gets or sets the sort priority.
        /// </summary>
        public int SortPriority { get; set; }
    }
}
