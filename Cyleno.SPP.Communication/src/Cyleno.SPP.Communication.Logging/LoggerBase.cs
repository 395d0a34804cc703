using System;

namespace Cyleno.SPP.Communication.Logging;

/// <summary>
/// Logger of one category of the channel layer; writes to the listeners of LogProvider.Instance.
/// </summary>
public class LoggerBase
{
    public LoggerBase(string category)
    {
        Category = category;
    }

    public string Category { get; }

    /// <summary>
    /// The text is the exception's message, so a null exception throws here.
    /// </summary>
    public void Error(Exception exception) => Write(Severity.Error, exception.Message, exception);

    public void Error(string text, Exception exception) => Write(Severity.Error, text, exception);

    public void Warning(string text, Exception exception = null) => Write(Severity.Warning, text, exception);

    public void Info(string text) => Write(Severity.Info, text, null);

    public void Trace(string text) => Write(Severity.Trace, text, null);

    private void Write(Severity severity, string text, Exception exception)
    {
        var message = new LogMessage(severity, Category, text, exception);
        // LogProvider.Instance is read on every write, so replacing it affects loggers that
        // already exist.
        LogProvider.Instance.Write(ref message);
    }
}
