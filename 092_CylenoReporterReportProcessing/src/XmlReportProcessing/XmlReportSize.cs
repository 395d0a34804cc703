using System.Globalization;
using System.Text.RegularExpressions;

namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing;

/// <summary>
/// A report definition size such as "2.5in", "27cm", "10mm", "12pt" or "1pc".
/// </summary>
public readonly struct XmlReportSize
{
    /// <summary>
    /// These ratios drive Inches: 1 in = 2.54 cm = 72 pt = 6 pc, so "12pt" is 1/6 in and "1pc" is
    /// also 1/6 in.
    /// </summary>
    private const double CmPerInch = 2.54;
    private const double PointsPerInch = 72;
    private const double PicasPerInch = 6;

    /// <summary>
    /// Sign, digits and a decimal point are allowed, but no exponent; ".5in" matches and "5.in"
    /// does not. The unit is matched in any case, with spaces around it.
    /// </summary>
    private static readonly Regex SizeRx = new(@"^\s*(?<value>[-+]?\d*\.?\d+)\s*(?<unit>in|cm|mm|pt|pc)\s*$",
        RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    public XmlReportSize(double value, SizeType type)
    {
        Value = value;
        Type = type;
    }

    public double Value { get; }

    public SizeType Type { get; }

    /// <summary>
    /// The size in inches; an invalid size counts as 0.
    /// </summary>
    public double Inches => Type switch
    {
        SizeType.Inch => Value,
        SizeType.Cm => Value / CmPerInch,
        SizeType.Mm => Value / CmPerInch / 10,
        SizeType.Point => Value / PointsPerInch,
        SizeType.Pica => Value / PicasPerInch,
        _ => 0
    };

    public static XmlReportSize FromInch(double inches) => new(inches, SizeType.Inch);

    public static XmlReportSize FromCm(double cm) => new(cm, SizeType.Cm);

    /// <summary>
    /// Text that is empty or not a size gives an invalid size (0 inches).
    /// </summary>
    public static XmlReportSize ParseOrDefault(string? text)
    {
        var match = SizeRx.Match(text ?? string.Empty);
        if (!match.Success)
        {
            // The default has Value 0, so Inches is 0 whatever Type it carries.
            return default;
        }

        var value = double.Parse(match.Groups["value"].Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        // IgnoreCase lets "IN" or "Cm" match, so the unit is lowered first. The regex admits only
        // five units, so the fallback can only be "pc".
        var type = match.Groups["unit"].Value.ToLowerInvariant() switch
        {
            "in" => SizeType.Inch,
            "cm" => SizeType.Cm,
            "mm" => SizeType.Mm,
            "pt" => SizeType.Point,
            _ => SizeType.Pica
        };

        return new XmlReportSize(value, type);
    }

    public override string ToString()
    {
        var unit = Type switch
        {
            SizeType.Inch => "in",
            SizeType.Cm => "cm",
            SizeType.Mm => "mm",
            SizeType.Point => "pt",
            SizeType.Pica => "pc",
            _ => "in"
        };

        // Rounded to 5 decimals with a "." separator, e.g. 2.54 cm prints as "2.54cm".
        return Math.Round(Value, 5).ToString(CultureInfo.InvariantCulture) + unit;
    }
}
