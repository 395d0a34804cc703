using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.SortAndFind.AnonymousType;

/// <summary>
/// Gives compact type tags used in the cache names of emitted types.
/// </summary>
public class TypeNameShortener
{
    private static readonly IDictionary<Type, string> BaseTypeShortNames = new Dictionary<Type, string>
    {
        {typeof(bool), "B"},
        {typeof(byte), "UB"},
        {typeof(char), "C"},
        {typeof(decimal), "DC"},
        {typeof(double), "D"},
        {typeof(float), "F"},
        {typeof(short), "SS"},
        {typeof(int), "I"},
        {typeof(long), "L"},
        {typeof(sbyte), "SB"},
        {typeof(ushort), "US"},
        {typeof(uint), "UI"},
        {typeof(ulong), "UL"},
        {typeof(string), "S"},
        {typeof(object), "O"},
        {typeof(void), "V"},
        {typeof(Guid), "G"},
        {typeof(DateTime), "DT"},
        {typeof(DateOnly), "DO"},
        {typeof(TimeOnly), "TO"},
        {typeof(TimeSpan), "TS"},
        {typeof(DateTimeOffset), "DTO"}
    };

    /// <summary>
    /// Shorten type name cases:
    ///     - Base types: bool -> B, byte -> UB, char -> C, decimal -> DC, double -> D, etc.
    ///     - Nullable: Nullable{int} -> NI, Nullable{DateTime} -> NDT
    /// </summary>
    public static string GetShortTypeName(Type type)
    {
        // Returns null for non-nullable types, which selects the plain tag.
        var underlyingType = Nullable.GetUnderlyingType(type);

        if (underlyingType == null)
            return GetBaseTypeShortName(type);

        return "N" + GetBaseTypeShortName(underlyingType);
    }

    /// <summary>
    /// Types outside the table use the full type name with namespace and generic arguments,
    /// e.g. "System.Collections.Generic.List`1[System.Int32]".
    /// </summary>
    private static string GetBaseTypeShortName(Type type)
    {
        return
            BaseTypeShortNames.TryGetValue(type, out var shortName) ?
                shortName :
                type.ToString();
    }
}
