using System.Globalization;

namespace Cyleno.Reporter.DataFormatting.Interfaces;

/// <summary>
/// Formats single dates and durations for API results.
/// </summary>
public interface IDateTimeFormatter
{
	/// <summary>
	/// Writes the date with a .NET date format string in the given culture; null gives empty text.
	/// </summary>
	string FormatDate(CultureInfo culture, DateTime? value, string format);

	/// <summary>
	/// Writes the duration as days, hours, minutes and seconds ("1d 2h 5s"); null gives empty text.
	/// </summary>
	string FormatSpan(TimeSpan? value);
}
