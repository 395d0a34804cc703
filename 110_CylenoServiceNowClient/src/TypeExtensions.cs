/*
 * Builds C#-like display names for types, recursing through generic arguments.
 */
namespace Cyleno.ServiceNow.Client;

using System;
using System.Linq;

internal static class TypeExtensions
{
    public static string GetFormattedName(this Type type)
    {
        if (!type.IsGenericType)
        {
            return type.Name;
        }

        var genericArgumentTypes = type.GetGenericArguments();

        // Drops the arity suffix: List`1 of Int32 becomes List<Int32>, Dictionary`2 becomes
        // Dictionary<String, Int32>, and Nullable`1 of Int32 becomes Int32?; open generics print
        // parameter names, as in List<T>.
        int backtickIndex = type.Name.IndexOf("`", StringComparison.Ordinal);
        string genericTypeName = backtickIndex >= 0 ? type.Name.Substring(0, backtickIndex) : type.Name;

        if (genericArgumentTypes.Length > 0)
        {
            if (genericTypeName.EqualsOrdinal("Nullable"))
            {
                genericTypeName =
                    $"{string.Join(", ", genericArgumentTypes.Select(GetFormattedName))}?";
            }
            else
            {
                genericTypeName =
                    $"{genericTypeName}<{string.Join(", ", genericArgumentTypes.Select(GetFormattedName))}>";
            }
        }

        return genericTypeName;
    }
}
