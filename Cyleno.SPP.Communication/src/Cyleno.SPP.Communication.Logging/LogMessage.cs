using System;

namespace Cyleno.SPP.Communication.Logging;

/// <summary>
/// One log message of the channel layer, handed to the listeners by reference.
/// </summary>
public readonly struct LogMessage
{
    public LogMessage(Severity severity, string category, string text, Exception exception)
    {
        Severity = (byte)severity;
        Category = category;
        Text = text;
        Exception = exception;
    }

    public byte Severity { get; }

    public string Category { get; }

    public string Text { get; }

    public Exception Exception { get; }

    /// <summary>
    /// The text, followed by the exception on the next line when there is one.
    /// </summary>
    public string BuildMessage() => Exception == null ? Text : Text + Environment.NewLine + Exception;
}
