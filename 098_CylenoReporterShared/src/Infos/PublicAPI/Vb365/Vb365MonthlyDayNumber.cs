/*
 * Week-of-month position, from First at 1 up to Last at 5, with Unknown at -1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365MonthlyDayNumber
    {
        Unknown = -1,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Last = 5,
    }
}
