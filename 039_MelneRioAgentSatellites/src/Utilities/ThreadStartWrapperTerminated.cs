namespace MelneRio.Agent.Satellites.Utilities;

/// <summary>
/// Raised on the worker thread when the work of a <see cref="ThreadStartWrapper"/> ends; the exception is null
/// when the work completed normally.
/// </summary>
public delegate void ThreadStartWrapperTerminated(ThreadStartWrapper sender, Exception? exception);
