using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Formats a number with the configured decimal places. A DecimalNumber formatter reads the value
/// as decimal, so large or exact values keep all their digits; a BinaryNumber one reads it as double.
/// </summary>
public class NumberFormatter : ValueFormatter<NumberFormatterConfiguration>
{
	public NumberFormatter(FormatterType formatterType, FormatterValueType valueType, NumberFormatterConfiguration configuration, CultureInfo culture)
		: base(formatterType, valueType, configuration, culture)
	{
	}

	protected override string FormatValue(object value) => FormatterType == FormatterType.DecimalNumber
		? ToDecimal(value).ToString(NumberFormat(Configuration.DecimalPlaces), Culture)
		: ToDouble(value).ToString(NumberFormat(Configuration.DecimalPlaces), Culture);
}
