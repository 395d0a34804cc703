/*
 * Turns a SchedulePlan into an IScheduleTrigger, resolving the plan's time zone first and then
 * choosing the trigger type by ScheduleType. A null or disabled plan returns the shared
 * ManualRunTrigger, while a plan of type Manually gets a fresh DummyTrigger. Any exception,
 * including a missing section for the chosen type, is logged through FunctionError and rethrown.
 */
using System;
using Cyleno.Reporter.Shared.Infos;
using Serilog;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Scheduler.Impl
{
    public static class TriggerFactory
    {
        private static readonly ILogger Log = LogProvider.GetLogger();
        /// <summary>
        /// One shared instance is handed out for every null or disabled plan.
        /// </summary>
        public static IScheduleTrigger ManualRunTrigger { get; } = new DummyTrigger();

        public static IScheduleTrigger CreateSchedule(SchedulePlan? plan)
        {
            using var _ = Log.Operation();
            try
            {
                if (plan == null || plan.Disabled)
                {
                    Log.Info($"Schedule is disabled");
                    return ManualRunTrigger;
                }

                TimeZoneInfo tzInfo;
                // A blank id uses the server's local zone; an unknown id also falls back to local,
                // with a warning, instead of failing.
                if (string.IsNullOrWhiteSpace(plan.TimeZoneId))
                {
                    tzInfo = TimeZoneInfo.Local;
                    Log.Info("Plan has no TimeZoneId - using server local timezone '{TimeZone}'", tzInfo);
                }
                else
                {
                    try
                    {
                        tzInfo = TimeZoneInfo.FindSystemTimeZoneById(plan.TimeZoneId);
                        Log.Info("Using timezone '{TimeZone}'", tzInfo);
                    }
                    catch (Exception e)
                    {
                        tzInfo = TimeZoneInfo.Local;
                        Log.Warn(e, "Unable to find TimeZoneInfo '{TimeZoneId}' Using server local timezone '{TimeZone}'", plan.TimeZoneId, tzInfo);
                    }
                }

                switch (plan.ScheduleType)
                {
                    case ScheduleType.Manually:
                        return new DummyTrigger();
                    case ScheduleType.Periodic:
                        // The section matching the chosen type must be present; a missing one
                        // throws ArgumentNullException, which the outer catch logs and rethrows.
                        if (plan.Periodically == null)
                            throw new ArgumentNullException(nameof(plan.Periodically));
                        // The periodic trigger takes no StartTime; its period is built from the
                        // Period and Interval values.
                        return new PeriodicTrigger(PeriodicTrigger.GetPeriod(plan.Periodically.Period, plan.Periodically.Interval), tzInfo);
                    case ScheduleType.Daily:
                        if (plan.Daily == null)
                            throw new ArgumentNullException(nameof(plan.Daily));
                        return new DailyTrigger(plan.StartTime, tzInfo, plan.Daily.DaysOfWeek);
                    case ScheduleType.MonthlyDays:
                        if (plan.MonthlyDays == null)
                            throw new ArgumentNullException(nameof(plan.MonthlyDays));
                        return new MonthlyOnDaysTrigger(plan.StartTime, tzInfo, plan.MonthlyDays.Months, plan.MonthlyDays.Days);
                    case ScheduleType.MonthlyWeekDays:
                        if (plan.MonthlyWeekDays == null)
                            throw new ArgumentNullException(nameof(plan.MonthlyWeekDays));
                        return new MonthlyWeekDaysTrigger(plan.StartTime, tzInfo, plan.MonthlyWeekDays.Months, plan.MonthlyWeekDays.DayOfWeekAppearance, plan.MonthlyWeekDays.DaysOfWeek);
                    default:
                        // An unrecognised enum value fails here rather than silently producing a
                        // trigger.
                        throw new InvalidOperationException($"Unknown {nameof(plan.ScheduleType)}: {plan.ScheduleType}");
                }
            }
            catch (Exception e)
            {
                Log.FunctionError(e, nameof(CreateSchedule));
                throw;
            }
        }
    }
}
