namespace Cyleno.SPP.Communication.Logging;

/// <summary>
/// Severity of a channel layer log message, carried as a byte in LogMessage.
/// </summary>
public enum Severity : byte
{
    Fatal = 1,
    Error = 2,
    Warning = 3,
    Info = 4,
    Trace = 5,
    Dump = 6
}
