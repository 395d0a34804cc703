namespace Cyleno.Reporter.DataFormatting.Configuration;

/// <summary>
/// Settings of the time interval formatter, which reads a number of seconds or a TimeSpan.
/// </summary>
public class DurationFormatterConfiguration : DefaultFormatterConfiguration
{
}
