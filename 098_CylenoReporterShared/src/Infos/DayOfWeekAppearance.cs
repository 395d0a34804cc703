/*
 * Weekday occurrence in a month, 1 to 4, with Last as 5.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public enum DayOfWeekAppearance
    {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Last = 5
    }
}
