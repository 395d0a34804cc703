using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Configuration;

/// <summary>
/// Describes a formatter to build: its kind, the value type it expects, and its settings.
/// </summary>
public class CreateFormatterConfiguration
{
	public FormatterType FormatterType { get; set; }

	public FormatterValueType FormatterValueType { get; set; }

	/// <summary>
	/// Must be set before use; the null-forgiving initializer only silences the nullable warning.
	/// </summary>
	public IFormatterConfiguration FormatterConfiguration { get; set; } = null!;
}
