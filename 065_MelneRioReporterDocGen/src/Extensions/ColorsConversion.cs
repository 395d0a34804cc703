/*
 * Converts a color string to SkiaSharp's packed 32-bit color value. Strings SKColor.TryParse
 * accepts, such as hex codes, are tried first. Anything else is looked up, case-insensitively,
 * among the names of SKColors' public static fields, so "cornflowerblue" matches CornflowerBlue.
 * That name table is built by reflection once, on first lookup, and reused afterwards.
 */
using System.Reflection;
using SkiaSharp;

namespace MelneRio.Reporter.DocGen.Extensions;

public static class ColorsConversion
{
    /// <summary>
    /// Lazy defers the reflection scan until a string fails TryParse, then keeps the result.
    /// </summary>
    private static readonly Lazy<IReadOnlyDictionary<string, SKColor>> LazyColorsNames = new(GetColorsNamesMapping);

    private static IReadOnlyDictionary<string, SKColor> ColorsMapping => LazyColorsNames.Value;

    public static uint ConvertColor(string colorString)
    {
        if (SKColor.TryParse(colorString, out var skColorRgb))
        {
            return (uint)skColorRgb;
        }

        if (ColorsMapping.TryGetValue(colorString, out var skColorName))
        {
            return (uint)skColorName;
        }

        // Neither parsing nor name lookup matched, so the rejected string is carried in the
        // exception.
        throw new ArgumentOutOfRangeException(nameof(colorString), colorString,
            @"Unknown color format");
    }

    private static IReadOnlyDictionary<string, SKColor> GetColorsNamesMapping()
    {
        var fields = typeof(SKColors).GetFields(BindingFlags.Public | BindingFlags.Static);

        var result = new Dictionary<string, SKColor>(StringComparer.OrdinalIgnoreCase);

        foreach (var field in fields)
        {
            var fieldName = field.Name;
            var fieldValue = (SKColor)(field.GetValue(null) ?? throw new InvalidOperationException());

            result.Add(fieldName, fieldValue);
        }

        return result.AsReadOnly();
    }
}
