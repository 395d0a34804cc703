namespace MelneRio.Collector.Vcf.Proxy.Common.Logs;

/// <summary>
/// Writes notification events to the log in batches.
/// </summary>
public interface INotificationsLogger : IDisposable
{
    void Log(INotificationLog log);
}
