namespace MelneRio.Collector.Vcf.Proxy.Common.Logs;

/// <summary>
/// One notification event for the notifications logger; the message is built only when written.
/// </summary>
public interface INotificationLog
{
    string GetMessage();
}
