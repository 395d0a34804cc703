/*
 * Computes the next run of a schedule that fires at a fixed local time on chosen days of chosen
 * months, in the user's time zone. The constructor stores the months as numbers, copies the day
 * list and records whether the last-day marker is present. GetNextRunTime then scans forward from
 * today. It jumps over whole months that are not selected and steps one day at a time otherwise,
 * until it finds a candidate after now that has not already run since the last change.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.Scheduler.Impl
{
   internal class MonthlyOnDaysTrigger : IScheduleTrigger
   {
      /// <summary>
      /// Day value that stands for the last day of any month, whatever its length.
      /// </summary>
      private const int LastDayNumber = 32;

      private readonly int[] _days;
      private readonly int[] _months;
      private readonly TimeSpan _timeOfDayLocal;
      private readonly TimeZoneInfo _userTimeZone;

      private readonly bool _lastDay;

      public MonthlyOnDaysTrigger(DateTime timeOfDayUtc, TimeZoneInfo timezone, System.Collections.Generic.IEnumerable<Month> months, System.Collections.Generic.IEnumerable<int> days)
      {
         _userTimeZone = timezone ?? TimeZoneInfo.Local;
         _months = months?.Select(m => (int)m).ToArray();
         _days = days?.Select(d => d).ToArray();
         _lastDay = _days?.Contains(LastDayNumber) ?? false;

         if (timeOfDayUtc.Kind == DateTimeKind.Local)
            timeOfDayUtc = timeOfDayUtc.ToUniversalTime();

         // convert time of day from utc to user time zone
         DateTime timeOfDayUser = TimeZoneInfo.ConvertTimeFromUtc(timeOfDayUtc, _userTimeZone);
         _timeOfDayLocal = timeOfDayUser.TimeOfDay;
      }

      public async Task<DateTimeOffset?> GetNextRunTime(IScheduleTask scheduleContext)
      {

         // Without days or months nothing can match, so there is no next run.
         if (_days == null || !_days.Any() || _months == null || !_months.Any())
            return null;

         // Last time the scheduled task ran in the target time zone.
         DateTimeOffset? lastScheduledUtc = await scheduleContext.FindLastScheduledTime();
         DateTime? modificationDateUtc = scheduleContext.ModificationDate;

         DateTime lastScheduled = lastScheduledUtc != null ? TimeZoneInfo.ConvertTimeFromUtc(lastScheduledUtc.Value.UtcDateTime, _userTimeZone) : DateTime.MinValue;
         DateTime modified = modificationDateUtc != null ? TimeZoneInfo.ConvertTimeFromUtc(modificationDateUtc.Value, _userTimeZone) : DateTime.MinValue;

         // This time the trigger should run
         DateTime nowUser = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, _userTimeZone);
         DateTime nextSchedule = nowUser.Date + _timeOfDayLocal;

         // Day 32 matches the 28th to 31st, depending on the month. E.g. with months {March} and
         // days {32}, a search starting on 10 February jumps to 1 March, then walks day by day to
         // 31 March.
         while ((lastScheduled > modified && lastScheduled >= nextSchedule) ||
                (nextSchedule <= nowUser) ||
                !_months.Contains(nextSchedule.Month) ||
                (!_days.Contains(nextSchedule.Day) &&
                 !(_lastDay && nextSchedule.Day == DateTime.DaysInMonth(nextSchedule.Year, nextSchedule.Month))))
         {
            if (!_months.Contains(nextSchedule.Month))
            {
               // it's not month the trigger should run, try to find next month
               nextSchedule = new DateTime(nextSchedule.Year, nextSchedule.Month, 1);
               nextSchedule = nextSchedule.AddMonths(1);
               nextSchedule = nextSchedule.Date + _timeOfDayLocal;
            }
            else
            {
               nextSchedule = nextSchedule.AddDays(1).Date + _timeOfDayLocal;
            }

            // Stops with null once the candidate passes the end of next calendar year.
            if (nextSchedule.Year > nowUser.Year + 1)
               return null;
         }

         var result = new DateTimeOffset(DateTime.SpecifyKind(nextSchedule, DateTimeKind.Unspecified), _userTimeZone.GetUtcOffset(nextSchedule));
         return result;
      }
   }
}
