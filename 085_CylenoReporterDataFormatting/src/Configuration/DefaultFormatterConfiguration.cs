using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Configuration;

/// <summary>
/// Settings every formatter has; the string and bool formatters need no more.
/// </summary>
public class DefaultFormatterConfiguration : IFormatterConfiguration
{
	public string ValueSuffix { get; set; }
}
