/*
 * Schedule kinds; Manually is 0 and so the default.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public enum ScheduleType
    {
        Manually = 0,
        Daily = 1,
        MonthlyDays = 2,
        MonthlyWeekDays = 3,
        Periodic = 4
    }
}
