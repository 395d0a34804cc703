/*
 * Declares a syslog sender that queues messages with a severity and reloads its settings.
 */
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Interfaces;

public interface ISysLogSendService
{
    void AddMessage(SyslogSeverity severity, string msg);

    void ReloadSettings();
}
