/*
 * One detail line of a job session record, with an optional log time.
 */
using System;
namespace Cyleno.Reporter.Shared.Infos.Collectors
{
    public class JobSessionDetailsInfo
    {
        public int SessionRecordId { get; set; }
        public string Details { get; set; }
        public DateTime? LogDateTime { get; set; }

    }
}
