namespace Cyleno.Reporter.DataFormatting.Enums;

/// <summary>
/// The kind of text a formatter makes of a value. String is the zero value, so a template that names
/// no formatter type gets plain text.
/// </summary>
public enum FormatterType
{
	String,
	/// <summary>
	/// A number held in binary floating point (float, double).
	/// </summary>
	BinaryNumber,
	/// <summary>
	/// A number held as System.Decimal, formatted without the rounding of a double.
	/// </summary>
	DecimalNumber,
	Capacity,
	TimeInterval,
	Label,
	Percent,
	DateTime,
	Bool,
	TimeSpan,
	Price,
	/// <summary>
	/// Built directly as CompositeFormatter, never by the factory.
	/// </summary>
	Composite
}
