namespace Cyleno.SPP.Communication.Logging;

/// <summary>
/// Receives the channel layer's log messages once registered with LogProvider.
/// </summary>
public interface ILogListener
{
    void WriteMessage(ref LogMessage message);
}
