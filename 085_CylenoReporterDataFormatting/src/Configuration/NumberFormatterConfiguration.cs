namespace Cyleno.Reporter.DataFormatting.Configuration;

/// <summary>
/// Number settings of the number, percent, capacity and price formatters.
/// </summary>
public class NumberFormatterConfiguration : DefaultFormatterConfiguration
{
	/// <summary>
	/// Fixed count of decimals. When unset, a number shows up to two decimals and no trailing zeros.
	/// </summary>
	public int? DecimalPlaces { get; set; }
}
