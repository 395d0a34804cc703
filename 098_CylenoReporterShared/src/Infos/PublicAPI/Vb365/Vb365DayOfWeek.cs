/*
 * Weekdays from Sunday 0 through Saturday 6, the same numbering as System.DayOfWeek, with Unknown
 * at -1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365DayOfWeek
    {
        Unknown = -1,
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
    }
}
