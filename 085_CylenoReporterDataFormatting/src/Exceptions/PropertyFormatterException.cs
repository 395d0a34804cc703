/*
 * Reports a failure to format one member of an object, naming the member and the value it held.
 */
namespace Cyleno.Reporter.DataFormatting.Exceptions;

public class PropertyFormatterException : DataFormatterException
{
	/// <summary>
	/// The second placeholder receives the member's value, not the whole object.
	/// </summary>
	private const string MessageTemplate =
		"Failed to convert the report data. Cannot convert property \"{0}\" with value \"{1}\".";

	public PropertyFormatterException(string propertyName, object? sourceObject, Exception innerException) : 
		base(string.Format(MessageTemplate, propertyName, sourceObject), innerException)
	{
	}
}
