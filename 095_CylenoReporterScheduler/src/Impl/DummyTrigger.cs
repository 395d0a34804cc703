/*
 * A trigger that never schedules anything: every request for the next run time yields null.
 */
using System;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Scheduler.Impl
{
   internal class DummyTrigger : IScheduleTrigger
   {
      public Task<DateTimeOffset?> GetNextRunTime(IScheduleTask scheduleContext)
      {
         return Task.FromResult((DateTimeOffset?)null);
      }
   }
}
