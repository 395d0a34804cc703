namespace Cyleno.Reporter.DataFormatting.Interfaces;

public interface IFormatterConfiguration
{
	/// <summary>
	/// Text appended to every formatted non-null value, for example " EUR".
	/// </summary>
	string ValueSuffix { get; set; }
}
