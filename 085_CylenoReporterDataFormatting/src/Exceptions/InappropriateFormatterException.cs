/*
 * Reports that a formatter could not convert a value to its target value type.
 */
using Cyleno.Reporter.DataFormatting.Enums;

namespace Cyleno.Reporter.DataFormatting.Exceptions;

public class InappropriateFormatterException : DataFormatterException
{
	/// <summary>
	/// Placeholder 0 is the formatter type, 1 the value type and 2 the value, so the text names the
	/// value first; a null value prints as empty quotes.
	/// </summary>
	private const string MessageTemplate =
		"Failed to convert the report data. Cannot convert value \"{2}\" to \"{1}\" type by \"{0}\".";

	public InappropriateFormatterException(FormatterType formatterType, FormatterValueType valueType, object? value,
		Exception? innerException = null) : base(string.Format(MessageTemplate, formatterType, valueType, value), innerException)
	{
	}
}
