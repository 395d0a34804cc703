/*
 * Receives messages from the communication library's log listener interface and forwards them to a
 * Microsoft ILogger. It maps each severity byte to a LogLevel and prefixes the category to the
 * built message text.
 */
using Cyleno.SPP.Communication.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using LogLevel = Microsoft.Extensions.Logging.LogLevel;
using Severity = Cyleno.SPP.Communication.Logging.Severity;

namespace MelneRio.Agent.Configuration.Logging;

public class VcfLoggerAdapter : ILogListener
{
    private ILogger cr;
    
    public const string LogFormatterTemplate = "{Timestamp:dd.MM.yy HH:mm:ss} [{Level:u3}] {ThreadId} {Message:l}{NewLine:l}{Exception:l}";

    public VcfLoggerAdapter(Microsoft.Extensions.Logging.ILogger logger)
    {
        cr = logger;
    }

    public void WriteMessage(ref LogMessage message)
    {
        // Dump is logged as Information, and any unrecognised severity value falls to Trace.
        LogLevel level = message.Severity switch
        {
            (byte)Severity.Info => LogLevel.Information,
            (byte)Severity.Fatal => LogLevel.Critical,
            (byte)Severity.Error => LogLevel.Error,
            (byte)Severity.Warning => LogLevel.Warning,
            (byte)Severity.Dump => LogLevel.Information,
            (byte)Severity.Trace => LogLevel.Trace,
            _ => LogLevel.Trace
        };
        // Checking IsEnabled first skips BuildMessage for levels the logger would drop.
        if (cr.IsEnabled(level))
            cr.Log(level, $"{message.Category} {message.BuildMessage()}");
    }
}
