using System;

namespace MelneRio.Agent.LogAnalyzer.Core;

/// <summary>
/// An error that carries a short message for the user interface beside its technical message.
/// </summary>
public interface IUiInfoException
{
    string UiMessage { get; }
    Exception InnerException { get; }
}

public class UiInfoException : Exception, IUiInfoException
{
    public UiInfoException(string message, string uiMessage, Exception innerException = null) : base(message, innerException)
    {
        UiMessage = uiMessage;
    }

    public string UiMessage { get; }
}

/// <summary>
/// The logs of an agent could not be collected or loaded.
/// </summary>
public class LogArchiveLoadException : UiInfoException
{
    public LogArchiveLoadException(string message, string uiMessage, Exception innerException = null) : base(message, uiMessage, innerException)
    {
    }
}
