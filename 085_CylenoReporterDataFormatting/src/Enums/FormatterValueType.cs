namespace Cyleno.Reporter.DataFormatting.Enums;

/// <summary>
/// The CLR type a formatter receives its values as.
/// </summary>
public enum FormatterValueType
{
	Char,
	String,
	Boolean,
	Byte,
	Short,
	Int,
	Long,
	Single,
	Double,
	Decimal,
	DateTime,
	DateOnly,
	TimeSpan,
	Guid,
	// The report processing names the same kinds after their CLR type names.
	Bool = Boolean,
	Int16 = Short,
	Int32 = Int,
	Int64 = Long
}
