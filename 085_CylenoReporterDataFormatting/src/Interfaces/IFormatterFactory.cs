using Cyleno.Reporter.DataFormatting.Configuration;

namespace Cyleno.Reporter.DataFormatting.Interfaces;

public interface IFormatterFactory
{
	/// <summary>
	/// An invariant formatter writes in the invariant culture, for output read by programs.
	/// </summary>
	IValueFormatter CreateFormatterFromConfiguration(CreateFormatterConfiguration configuration, bool invariantFormatter = false);
}
