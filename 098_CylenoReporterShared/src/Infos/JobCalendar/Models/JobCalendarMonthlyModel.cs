/*
 * Row shape for one job on one date from the monthly query, with a one-character past_future value
 * and an optional per-day count.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar.Models
{
    public class JobCalendarMonthlyModel
    {
        /// <summary>
        /// Typed as char, so the column must yield a single character.
        /// </summary>
        [Column("past_future")]
        public char PastFuture { get; set; }

        [Column("the_date")]
        public DateTime Date { get; set; }

        [Column("job_uid")]
        public Guid Uid { get; set; }

        [Column("count_per_day")]
        public int? CountPerDay { get; set; }
    }
}
