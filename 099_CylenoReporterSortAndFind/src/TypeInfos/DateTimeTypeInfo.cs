using System.Reflection;

namespace Cyleno.Reporter.SortAndFind.TypeInfos;

public static class DateTimeTypeInfo
{
    /// <summary>
    /// DateTime(year, month, day, hour, minute, second).
    /// </summary>
    public static readonly ConstructorInfo DatePartsConstructorInfo = typeof(DateTime).GetConstructor(
        [typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int)])!;
}
