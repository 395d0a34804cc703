using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// The value is already a percentage: 42.5 is written "42.5%".
/// </summary>
public class PercentFormatter : ValueFormatter<NumberFormatterConfiguration>
{
	public PercentFormatter(FormatterValueType valueType, NumberFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.Percent, valueType, configuration, culture)
	{
	}

	/// <summary>
	/// Nothing is scaled and no space is added before the culture's PercentSymbol. A value of 0.5
	/// means half a percent, not 50%.
	/// </summary>
	protected override string FormatValue(object value) =>
		ToDouble(value).ToString(NumberFormat(Configuration.DecimalPlaces), Culture) + Culture.NumberFormat.PercentSymbol;
}
