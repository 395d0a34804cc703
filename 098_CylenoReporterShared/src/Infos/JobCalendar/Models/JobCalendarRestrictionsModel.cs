/*
 * Row shape holding the VmExceed and AgentExceed counters; unlike JobCalendarRestrictions it has
 * no restricted-jobs column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar.Models
{
    public class JobCalendarRestrictionsModel
    {
        [Column("VmExceed")]
        public int VmExceed { get; set; }

        [Column("AgentExceed")]
        public int AgentExceed { get; set; }
    }
}
