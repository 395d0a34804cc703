/*
 * Kinds of tolerance: none, numeric, or date-time.
 */
namespace Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

public enum ToleranceType
{
    None,
    Numeric,
    DateTime
}
