/*
 * Calendar months numbered 1 to 12 by counting up from January, as DateTime.Month does.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public enum Month
    {
        January = 1,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December
    }
}
