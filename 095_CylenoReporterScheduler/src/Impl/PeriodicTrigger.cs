/*
 * Computes the next run of a schedule that repeats at a fixed interval aligned to the last
 * recorded run, and expresses it with the user's time-zone offset. GetPeriod turns an interval
 * count and unit (minutes or hours) into that interval.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.Scheduler.Impl
{
   internal class PeriodicTrigger : IScheduleTrigger
   {
      private readonly TimeSpan _period;
      private readonly TimeZoneInfo _userTimeZone;

      public PeriodicTrigger(TimeSpan period, TimeZoneInfo timezone)
      {
         // A zero or negative period would break the division in GetNextRunTime.
         if (period <= TimeSpan.Zero)
            throw new ArgumentException(nameof(period));

         _period = period;
         _userTimeZone = timezone ?? TimeZoneInfo.Local;
      }

      public async Task<DateTimeOffset?> GetNextRunTime(IScheduleTask context)
      {
         DateTimeOffset? lastScheduledUtc = await context.FindLastScheduledTime();
         DateTime utcNow = DateTime.UtcNow;

         // Without a previous run, now is returned. Otherwise the result is the first period
         // boundary after now: last run 10:00, now 10:25, period 10 minutes gives 25/10+1 = 3
         // periods, so 10:30.
         DateTime nextTime = lastScheduledUtc == null ? utcNow : new DateTime(lastScheduledUtc.Value.Ticks + ((utcNow.Ticks - lastScheduledUtc.Value.Ticks) / _period.Ticks + 1) * _period.Ticks);

         TimeSpan offset = _userTimeZone.GetUtcOffset(DateTime.SpecifyKind(nextTime, DateTimeKind.Unspecified));
         return new DateTimeOffset(nextTime.Ticks + offset.Ticks, offset);
      }

      public static TimeSpan GetPeriod(int interval, ScheduleIntervalType intervalType)
      {
         switch (intervalType)
         {
            case ScheduleIntervalType.Minutes:
               return TimeSpan.FromMinutes(interval);
            case ScheduleIntervalType.Hours:
               return TimeSpan.FromHours(interval);
            default:
               throw new InvalidOperationException($"Unknown {nameof(ScheduleIntervalType)}: {intervalType}");
         }
      }
   }
}
