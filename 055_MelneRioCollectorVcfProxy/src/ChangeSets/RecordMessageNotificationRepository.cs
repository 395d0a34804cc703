/*
 * Keeps a thread-safe per-agent flag meaning "messages may be pending", which can be set, tested
 * and cleared. A log entry is written only when the flag actually changes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public sealed class RecordMessageNotificationRepository(
    ILogger<RecordMessageNotificationRepository> logger
) : IRecordMessageNotificationRepository
{
    /// <summary>
    /// Only the presence of a key carries meaning; the stored true value is never read.
    /// </summary>
    private ConcurrentDictionary<Guid, bool> _notifications = new();


    public void RegisterNotification(Guid agentId)
    {
        if (_notifications.TryAdd(agentId, true))
        {
            logger?.LogInformation("Notification accepted from agent {Id}", agentId);
        }
    }

    public bool HasNotification(Guid agentId)
    {
        return _notifications.ContainsKey(agentId);
    }

    public void ResetNotification(Guid agentId)
    {
        if (_notifications.Remove(agentId, out _))
        {
            logger?.LogInformation("Notification reset for agent {Id}", agentId);
        }
    }
}
