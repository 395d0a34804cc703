/*
 * Carries two numbers, labelled from and to, and formats them into a log message such as "Accepted
 * from 5 to 9".
 */
using MelneRio.Collector.Vcf.Proxy.Common.Logs;

namespace MelneRio.Agent.DataCollectionService.Logs;

public class NotificationAcceptedLog : INotificationLog
{
    private readonly long _from;
    private readonly long _to;

    public NotificationAcceptedLog(long from, long to)
    {
        _from = from;
        _to = to;
    }

    public string GetMessage() => 
        $"Accepted from {_from} to {_to}";
}
