/*
 * Base exception for report formatting failures, built from a message and an inner exception.
 */
namespace Cyleno.Reporter.DataFormatting.Exceptions;

public class DataFormatterException : Exception
{
	public DataFormatterException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
