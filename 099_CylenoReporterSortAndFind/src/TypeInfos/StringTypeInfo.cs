using System.Reflection;

namespace Cyleno.Reporter.SortAndFind.TypeInfos;

/// <summary>
/// String methods used in filter and sort expressions; the one-argument forms, which query
/// providers translate.
/// </summary>
public static class StringTypeInfo
{
    public static readonly MethodInfo ToLowerMethodInfo = typeof(string).GetMethod(nameof(string.ToLower), Type.EmptyTypes)!;

    public static readonly MethodInfo ContainsMethodInfo = typeof(string).GetMethod(nameof(string.Contains), [typeof(string)])!;

    public static readonly MethodInfo StartsWithMethodInfo = typeof(string).GetMethod(nameof(string.StartsWith), [typeof(string)])!;

    public static readonly MethodInfo EndsWithMethodInfo = typeof(string).GetMethod(nameof(string.EndsWith), [typeof(string)])!;
}
