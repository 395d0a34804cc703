/*
 * Defines the report-generation exception and its layout-specific subtype, each substituting its
 * own default message when null is given.
 */
namespace MelneRio.Reporter.DocGen.Exceptions;

public class DocGenException : Exception
{
	private const string DefaultMessage = "Failed to generate the report";
    public DocGenException(string? message = null, Exception? innerException = null) : base
        (message ?? DefaultMessage, innerException)
    {
    }
}

public class DocGenInvalidLayoutException : DocGenException
{
	private const string DefaultMessage = "Failed to generate the report. The layout of the PDF report is invalid.";
    /// <summary>
    /// message has no default value, but passing null still yields the layout default before the
    /// base is reached.
    /// </summary>
    public DocGenInvalidLayoutException(string? message, Exception? innerException = null)
        : base(message ?? DefaultMessage, innerException)
    {
    }
}
