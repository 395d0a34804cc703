using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Writes a time interval, given as a TimeSpan or a number of seconds, as "1d 2h 3m 4s", leaving
/// out the parts that are zero.
/// </summary>
public class DurationFormatter : ValueFormatter<DurationFormatterConfiguration>
{
	public DurationFormatter(FormatterValueType valueType, DurationFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.TimeInterval, valueType, configuration, culture)
	{
	}

	protected override string FormatValue(object value) =>
		ToText(value is TimeSpan span ? span : TimeSpan.FromSeconds(ToDouble(value)));

	internal static string ToText(TimeSpan span)
	{
		var length = span.Duration();
		var parts = new List<string>(4);
		if (length.Days > 0) parts.Add(length.Days + "d");
		if (length.Hours > 0) parts.Add(length.Hours + "h");
		if (length.Minutes > 0) parts.Add(length.Minutes + "m");
		if (length.Seconds > 0 || parts.Count == 0) parts.Add(length.Seconds + "s");
		return (span < TimeSpan.Zero ? "-" : string.Empty) + string.Join(" ", parts);
	}
}
