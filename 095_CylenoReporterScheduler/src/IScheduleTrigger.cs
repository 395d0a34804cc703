/*
 * Returns a nullable next run time for the given task.
 */
using System;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Scheduler;


public interface IScheduleTrigger
{
    Task<DateTimeOffset?> GetNextRunTime(IScheduleTask scheduleContext);
}
