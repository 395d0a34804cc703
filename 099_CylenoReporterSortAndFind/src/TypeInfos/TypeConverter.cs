using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;

namespace Cyleno.Reporter.SortAndFind.TypeInfos;

/// <summary>
/// Turns a filter value into a constant of a property's type.
/// </summary>
public static class TypeConverter
{
    /// <summary>
    /// Strings are parsed with the invariant culture (enum names ignore case), numbers become
    /// enum members by value, and other values are converted with Convert.ChangeType. A value
    /// that cannot be converted throws.
    /// </summary>
    public static Expression CreateConvertedValueExpression(object value, Type type)
    {
        var targetType = TypeHelper.GetNonNullableType(type);

        object convertedValue = value switch
        {
            _ when targetType.IsInstanceOfType(value) => value,
            string text when targetType.IsEnum => Enum.Parse(targetType, text, ignoreCase: true),
            string text => TypeDescriptor.GetConverter(targetType).ConvertFromInvariantString(text)!,
            _ when targetType.IsEnum => Enum.ToObject(targetType, value),
            _ => Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture)
        };

        return Expression.Constant(convertedValue, type);
    }
}
