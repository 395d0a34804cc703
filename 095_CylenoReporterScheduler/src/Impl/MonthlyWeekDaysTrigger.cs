/*
 * Computes the next run of a schedule that fires at a fixed local time on chosen weekdays, in
 * chosen occurrences within the month (by week number, or the last), in chosen months of the
 * user's time zone. GetNextRunTime scans forward from today, jumping over unselected months and
 * stepping one day at a time otherwise. IsAppearanceFit decides the occurrence test using
 * GetDayOfWeekAppearance and IsLastAppearance.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.Scheduler.Impl
{
   internal class MonthlyWeekDaysTrigger : IScheduleTrigger
   {
      private readonly DayOfWeekAppearance[] _dayOfWeekAppearance;
      private readonly DayOfWeek[] _daysOfWeek;
      private readonly int[] _months;
      private readonly TimeSpan _timeOfDayLocal;
      private readonly TimeZoneInfo _userTimeZone;

      public MonthlyWeekDaysTrigger(DateTime timeOfDayUtc, TimeZoneInfo timezone, System.Collections.Generic.IEnumerable<Month> months, DayOfWeekAppearance[] dayOfWeekAppearance, DayOfWeek[] daysOfWeek)
      {
         _userTimeZone = timezone ?? TimeZoneInfo.Local;
         _months = months?.Select(m => (int)m).ToArray();
         _dayOfWeekAppearance = dayOfWeekAppearance;
         _daysOfWeek = daysOfWeek;

         if (timeOfDayUtc.Kind == DateTimeKind.Local)
            timeOfDayUtc = timeOfDayUtc.ToUniversalTime();

         // convert time of day from utc to user time zone
         DateTime timeOfDayUser = TimeZoneInfo.ConvertTimeFromUtc(timeOfDayUtc, _userTimeZone);
         _timeOfDayLocal = timeOfDayUser.TimeOfDay;
      }

      public async Task<DateTimeOffset?> GetNextRunTime(IScheduleTask scheduleContext)
      {

         // All three lists are needed; if any is empty, no date can match.
         if (_daysOfWeek == null || !_daysOfWeek.Any() || _months == null || !_months.Any() || _dayOfWeekAppearance == null || !_dayOfWeekAppearance.Any())
            return null;

         // Last time the scheduled task ran in the target time zone.
         DateTimeOffset? lastScheduledUtc = await scheduleContext.FindLastScheduledTime();
         DateTime? modificationDateUtc = scheduleContext.ModificationDate;

         DateTime lastScheduled = lastScheduledUtc != null ? TimeZoneInfo.ConvertTimeFromUtc(lastScheduledUtc.Value.UtcDateTime, _userTimeZone) : DateTime.MinValue;
         DateTime modified = modificationDateUtc != null ? TimeZoneInfo.ConvertTimeFromUtc(modificationDateUtc.Value, _userTimeZone) : DateTime.MinValue;

         // This time the trigger should run
         DateTime nowUser = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, _userTimeZone);
         DateTime nextSchedule = nowUser.Date + _timeOfDayLocal;

         // A candidate must lie after now, must not have already run since the last change, and
         // must be in a selected month, on a selected weekday and in a selected occurrence.
         while ((lastScheduled > modified && lastScheduled >= nextSchedule) ||
                (nextSchedule <= nowUser) ||
                !_months.Contains(nextSchedule.Month) ||
                !_daysOfWeek.Contains(nextSchedule.DayOfWeek) ||
                !IsAppearanceFit(_dayOfWeekAppearance, nextSchedule))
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

            // Null once the search passes the end of next calendar year.
            if (nextSchedule.Year > nowUser.Year + 1)
               return null;
         }

         var result = new DateTimeOffset(DateTime.SpecifyKind(nextSchedule, DateTimeKind.Unspecified), _userTimeZone.GetUtcOffset(nextSchedule));
         return result;
      }

      /// <summary>
      /// A date fits if its occurrence number is listed, or if Last is listed and the date lies in
      /// the month's final seven days; a fifth occurrence can therefore match both ways.
      /// </summary>
      private static bool IsAppearanceFit(DayOfWeekAppearance[] appearances, DateTime date)
      {
         return appearances.Contains(GetDayOfWeekAppearance(date)) ||
                appearances.Contains(DayOfWeekAppearance.Last) && IsLastAppearance(date);
      }

      /// <summary>
      /// Days 1–7 give 1, days 8–14 give 2, and so on up to 5 for days 29–31; e.g. day 15 gives
      /// 14/7+1 = 3.
      /// </summary>
      private static DayOfWeekAppearance GetDayOfWeekAppearance(DateTime date)
      {
         return (DayOfWeekAppearance)((date.Day - 1) / 7 + 1);
      }

      /// <summary>
      /// True for the final seven days of the month, so every weekday's last occurrence matches; in
      /// a 30-day month that is days 24 to 30.
      /// </summary>
      private static bool IsLastAppearance(DateTime date)
      {
         int daysInMonth = CultureInfo.InvariantCulture.Calendar.GetDaysInMonth(date.Year, date.Month);
         return date.Day > daysInMonth - 7;
      }
   }
}
