using System.Globalization;
using Cyleno.Reporter.DataFormatting.Configuration;
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Formatters;

/// <summary>
/// Multiplies the value by the price multiplier and writes it with two decimals unless others are
/// set; the currency comes in as the suffix.
/// </summary>
public class PriceFormatter : ValueFormatter<PriceFormatterConfiguration>
{
	private const int DefaultDecimalPlaces = 2;

	public PriceFormatter(FormatterValueType valueType, PriceFormatterConfiguration configuration, CultureInfo culture)
		: base(FormatterType.Price, valueType, configuration, culture)
	{
	}

	protected override string FormatValue(object value)
	{
		var price = ToDecimal(value) * (decimal)(Configuration.PriceMultiplier ?? 1f);
		return price.ToString(NumberFormat(Configuration.DecimalPlaces ?? DefaultDecimalPlaces), Culture);
	}
}
