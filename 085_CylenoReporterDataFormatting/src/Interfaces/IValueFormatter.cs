using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Interfaces;

/// <summary>
/// Turns one value of the given value type into report text.
/// </summary>
public interface IValueFormatter
{
	FormatterType FormatterType { get; }

	FormatterValueType FormatterValueType { get; }

	string Format(object value);
}
