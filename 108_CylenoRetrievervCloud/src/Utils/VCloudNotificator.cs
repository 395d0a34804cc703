namespace Cyleno.Retriever.vCloud.Utils;

using Utilities;

/// <summary>
/// Passes the retriever's progress and warnings to the caller's handlers; a handler that asks to cancel stops the
/// run with OperationCanceledException.
/// </summary>
public class VCloudNotificator
{
    private readonly ProgressEventHandler _progressHandler;
    private readonly ProgressEventHandler _warningHandler;

    /// <summary>
    /// The percentage of the last progress report; warnings are reported at it.
    /// </summary>
    public int LastPercent { get; private set; }

    public VCloudNotificator(ProgressEventHandler progressHandler, ProgressEventHandler warningHandler)
    {
        _progressHandler = progressHandler;
        _warningHandler = warningHandler;
    }

    public void DoProgress(string message, int percent)
    {
        LastPercent = percent;
        Notify(_progressHandler, message, percent);
    }

    public void DoWarning(string message, int percent)
    {
        BaseLog.WriteWarn("{0}", message);
        Notify(_warningHandler, message, percent);
    }

    private static void Notify(ProgressEventHandler handler, string message, int percent)
    {
        if (handler == null)
            return;

        bool cancel;
        handler(message, percent, out cancel);
        if (cancel)
            throw new OperationCanceledException();
    }
}
