namespace Cyleno.Reporter.DataFormatting.Configuration;

public class TimeSpanFormatterConfiguration : DefaultFormatterConfiguration
{
	/// <summary>
	/// A .NET TimeSpan format string; when unset, "c" ("1.02:03:04").
	/// </summary>
	public string Format { get; set; }
}
