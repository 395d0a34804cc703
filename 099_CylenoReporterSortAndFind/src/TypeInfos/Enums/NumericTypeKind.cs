/*
 * Classifies numeric types as signed integer, unsigned integer, floating point, or none.
 */
namespace Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

public enum NumericTypeKind
{
    None,
    SignedInteger,
    UnsignedInteger,
    FloatingPoint
}
