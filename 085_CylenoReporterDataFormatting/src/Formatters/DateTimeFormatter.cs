using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Writes dates with the configured format; text is read as an invariant-culture date first.
/// </summary>
public class DateTimeFormatter : ValueFormatter<DateTimeFormatterConfiguration>
{
	public DateTimeFormatter(FormatterValueType valueType, DateTimeFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.DateTime, valueType, configuration, culture)
	{
	}

	/// <summary>
	/// Without a configured format, DateTime and DateTimeOffset use "g" and DateOnly uses "d". Text
	/// is parsed in the invariant culture and throws FormatException when it is not a date.
	/// </summary>
	protected override string FormatValue(object value) => value switch
	{
		DateTime date => date.ToString(Configuration.Format ?? "g", Culture),
		DateTimeOffset date => date.ToString(Configuration.Format ?? "g", Culture),
		DateOnly date => date.ToString(Configuration.Format ?? "d", Culture),
		string text => DateTime.Parse(text, CultureInfo.InvariantCulture).ToString(Configuration.Format ?? "g", Culture),
		_ => throw Inappropriate(value)
	};
}
