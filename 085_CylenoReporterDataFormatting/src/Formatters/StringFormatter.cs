using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

public class StringFormatter : ValueFormatter<DefaultFormatterConfiguration>
{
	public StringFormatter(FormatterValueType valueType, DefaultFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.String, valueType, configuration, culture)
	{
	}

	/// <summary>
	/// Numbers and dates follow the culture. Convert.ToString gives an empty string for null.
	/// </summary>
	protected override string FormatValue(object value) => Convert.ToString(value, Culture);
}
