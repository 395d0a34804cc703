namespace Cyleno.Reporter.DataFormatting.Configuration;

/// <summary>
/// Price settings. The report fills ValueSuffix and PriceMultiplier from the report parameters that
/// the two parameter names point to.
/// </summary>
public class PriceFormatterConfiguration : NumberFormatterConfiguration
{
	public string CurrencySymbolParameter { get; set; }

	public string PriceMultiplierParameter { get; set; }

	/// <summary>
	/// The value is multiplied by it before formatting; unset means 1.
	/// </summary>
	public float? PriceMultiplier { get; set; }
}
