/*
 * Computes the next run of a schedule that fires at one wall-clock time on chosen weekdays, in the
 * user's time zone. The constructor keeps only the local time of day. GetNextRunTime then steps
 * forward from today, one day at a time, until it finds an allowed weekday that lies after now and
 * is not already covered by a run since the last change.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Scheduler.Impl
{
   internal class DailyTrigger : IScheduleTrigger
   {
      private readonly DayOfWeek[] _days;
      private readonly TimeSpan _timeOfDayLocal;
      private readonly TimeZoneInfo _userTimeZone;

      public DailyTrigger(DateTime timeOfDayUtc, TimeZoneInfo timezone, DayOfWeek[] days)
      {
         _userTimeZone = timezone ?? TimeZoneInfo.Local;
         _days = days;

         if (timeOfDayUtc.Kind == DateTimeKind.Local)
            timeOfDayUtc = timeOfDayUtc.ToUniversalTime();

         // convert time of day from utc to user time zone
         DateTime timeOfDayUser = TimeZoneInfo.ConvertTimeFromUtc(timeOfDayUtc, _userTimeZone);
         _timeOfDayLocal = timeOfDayUser.TimeOfDay;
      }

      public async Task<DateTimeOffset?> GetNextRunTime(IScheduleTask scheduleContext)
      {
         if (_days == null || !_days.Any())
            return null;

         // Last time the scheduled task ran in the target time zone.
         DateTimeOffset? lastScheduledUtc = await scheduleContext.FindLastScheduledTime();
         DateTime? modificationDateUtc = scheduleContext.ModificationDate;

         DateTime lastScheduled = lastScheduledUtc != null ? TimeZoneInfo.ConvertTimeFromUtc(lastScheduledUtc.Value.UtcDateTime, _userTimeZone) : DateTime.MinValue;
         DateTime modified = modificationDateUtc != null ? TimeZoneInfo.ConvertTimeFromUtc(modificationDateUtc.Value, _userTimeZone) : DateTime.MinValue;

         // This time the trigger should run
         DateTime nowUser = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, _userTimeZone);
         DateTime nextSchedule = nowUser.Date + _timeOfDayLocal;

         // A recorded run skips a candidate only if it is newer than the modification. E.g. at
         // 09:00 with days {Wednesday} and now Monday 10:00: Monday 09:00 is past, Tuesday is not
         // allowed, so Wednesday 09:00 is returned.
         while (!_days.Contains(nextSchedule.DayOfWeek) ||
                (lastScheduled > modified && lastScheduled >= nextSchedule) ||
                (nextSchedule <= nowUser))
         {
            nextSchedule = nextSchedule.AddDays(1).Date + _timeOfDayLocal;

            // Gives up once the search passes the end of next calendar year.
            if (nextSchedule.Year > nowUser.Year + 1)
               return null;
         }

         var result = new DateTimeOffset(DateTime.SpecifyKind(nextSchedule, DateTimeKind.Unspecified), _userTimeZone.GetUtcOffset(nextSchedule));
         return result;
      }
   }
}
