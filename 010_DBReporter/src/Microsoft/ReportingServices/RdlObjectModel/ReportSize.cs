using System;
using System.Globalization;

namespace Microsoft.ReportingServices.RdlObjectModel;

/// <summary>
/// An RDL size such as "1.2cm" or "11in": a number and its unit. Sums and comparisons work in
/// the unit of the left operand; ToString writes the RDL form back.
/// </summary>
public readonly struct ReportSize : IComparable<ReportSize>
{
    public double Value { get; }

    public SizeTypes SizeType { get; }

    public ReportSize(double value, SizeTypes type)
    {
        Value = value;
        SizeType = type;
    }

    public ReportSize(string size)
    {
        string text = (size ?? string.Empty).Trim().ToLowerInvariant();
        // The unit is always the last two characters: "11in" gives "in" and "11". Null, empty or
        // "5" gives a unit that is not two letters, so UnitOf throws FormatException before any
        // number is parsed.
        int unitStart = text.Length >= 2 ? text.Length - 2 : text.Length;
        SizeType = UnitOf(text.Substring(unitStart));
        Value = double.Parse(text.Substring(0, unitStart), NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    public ReportSize ChangeType(SizeTypes type)
    {
        // Converts through centimetres: 1 inch to points is 1 × 2.54 / (2.54 / 72) = 72.
        return new ReportSize(Value * CmPer(SizeType) / CmPer(type), type);
    }

    public int CompareTo(ReportSize other)
    {
        // The comparison is in this size's unit, so 1in against 2.54cm compares as 1 against 1, up
        // to double rounding.
        return Value.CompareTo(other.ChangeType(SizeType).Value);
    }

    public static ReportSize operator +(ReportSize left, ReportSize right)
    {
        // The result keeps the left unit: 1in + 2.54cm gives 2in.
        return new ReportSize(left.Value + right.ChangeType(left.SizeType).Value, left.SizeType);
    }

    public static bool operator <(ReportSize left, ReportSize right) => left.CompareTo(right) < 0;

    public static bool operator >(ReportSize left, ReportSize right) => left.CompareTo(right) > 0;

    public override string ToString()
    {
        return Value.ToString(CultureInfo.InvariantCulture) + UnitText(SizeType);
    }

    private static SizeTypes UnitOf(string unit) => unit switch
    {
        "in" => SizeTypes.Inch,
        "cm" => SizeTypes.Cm,
        "mm" => SizeTypes.Mm,
        "pt" => SizeTypes.Point,
        "pc" => SizeTypes.Pica,
        _ => throw new FormatException("Unknown RDL size unit: " + unit)
    };

    private static string UnitText(SizeTypes type) => type switch
    {
        SizeTypes.Inch => "in",
        SizeTypes.Cm => "cm",
        SizeTypes.Mm => "mm",
        SizeTypes.Point => "pt",
        SizeTypes.Pica => "pc",
        _ => throw new FormatException("Size type is not set.")
    };

    private static double CmPer(SizeTypes type) => type switch
    {
        SizeTypes.Inch => 2.54,
        SizeTypes.Cm => 1.0,
        SizeTypes.Mm => 0.1,
        SizeTypes.Point => 2.54 / 72,
        SizeTypes.Pica => 2.54 / 6,
        _ => throw new FormatException("Size type is not set.")
    };
}
