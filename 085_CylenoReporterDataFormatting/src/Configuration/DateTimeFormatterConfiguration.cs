namespace Cyleno.Reporter.DataFormatting.Configuration;

public class DateTimeFormatterConfiguration : DefaultFormatterConfiguration
{
	/// <summary>
	/// A .NET date format string; when unset, "g" (short date and time) or "d" for a date only.
	/// </summary>
	public string Format { get; set; }
}
