using System.Globalization;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Formatters;

public class DateTimeFormattingService : IDateTimeFormatter
{
	/// <summary>
	/// A null value gives an empty string, not an error.
	/// </summary>
	public string FormatDate(CultureInfo culture, DateTime? value, string format) =>
		value?.ToString(format, culture) ?? string.Empty;

	/// <summary>
	/// A null span gives an empty string.
	/// </summary>
	public string FormatSpan(TimeSpan? value) =>
		value is { } span ? DurationFormatter.ToText(span) : string.Empty;
}
