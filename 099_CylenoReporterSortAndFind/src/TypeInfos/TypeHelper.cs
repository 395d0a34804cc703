using Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

namespace Cyleno.Reporter.SortAndFind.TypeInfos;

/// <summary>
/// Describes property types of the queried type for sorting and filtering.
/// </summary>
public static class TypeHelper
{
    /// <summary>
    /// True when a value of the type can be null: reference types and Nullable{T}.
    /// </summary>
    public static bool IsNullableType(Type type)
        => !type.IsValueType || Nullable.GetUnderlyingType(type) is not null;

    /// <summary>
    /// Nullable{T} gives T; any other type is returned as it is.
    /// </summary>
    public static Type GetNonNullableType(Type type)
        => Nullable.GetUnderlyingType(type) ?? type;

    /// <summary>
    /// True for enums and nullable enums.
    /// </summary>
    public static bool IsEnumType(Type type)
        => GetNonNullableType(type).IsEnum;

    /// <summary>
    /// Kind of a numeric type (nullable or not); enums and other types give None.
    /// </summary>
    public static NumericTypeKind GetNumericTypeKind(Type type)
    {
        var underlyingType = GetNonNullableType(type);

        if (underlyingType.IsEnum)
        {
            return NumericTypeKind.None;
        }

        return Type.GetTypeCode(underlyingType) switch
        {
            TypeCode.SByte or TypeCode.Int16 or TypeCode.Int32 or TypeCode.Int64 => NumericTypeKind.SignedInteger,
            TypeCode.Byte or TypeCode.UInt16 or TypeCode.UInt32 or TypeCode.UInt64 => NumericTypeKind.UnsignedInteger,
            TypeCode.Single or TypeCode.Double or TypeCode.Decimal => NumericTypeKind.FloatingPoint,
            _ => NumericTypeKind.None
        };
    }

    /// <summary>
    /// Which tolerance comparison a property type supports: numbers and DateTime (nullable or
    /// not), None for the rest.
    /// </summary>
    public static ToleranceType GetToleranceType(Type type)
    {
        if (GetNonNullableType(type) == typeof(DateTime))
        {
            return ToleranceType.DateTime;
        }

        return GetNumericTypeKind(type) == NumericTypeKind.None ? ToleranceType.None : ToleranceType.Numeric;
    }
}
