using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

public class TimeSpanFormatter : ValueFormatter<TimeSpanFormatterConfiguration>
{
	public TimeSpanFormatter(FormatterValueType valueType, TimeSpanFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.TimeSpan, valueType, configuration, culture)
	{
	}

	/// <summary>
	/// The default "c" is the culture-independent constant format, so 1 day 2 h 3 min 4 s gives
	/// "1.02:03:04". Text is parsed in the invariant culture and throws on a bad value.
	/// </summary>
	protected override string FormatValue(object value) => value switch
	{
		TimeSpan span => span.ToString(Configuration.Format ?? "c", Culture),
		string text => TimeSpan.Parse(text, CultureInfo.InvariantCulture).ToString(Configuration.Format ?? "c", Culture),
		_ => throw Inappropriate(value)
	};
}
