namespace Cyleno.Reporter.DataFormatting.Configuration;

/// <summary>
/// Settings of the label formatter.
/// </summary>
public class StringFormatterConfiguration : DefaultFormatterConfiguration
{
	/// <summary>
	/// Display text per raw value, keyed by the value written in the invariant culture ("1", "True").
	/// A value without a label is shown as it is.
	/// </summary>
	public Dictionary<string, string> Labels { get; set; }
}
