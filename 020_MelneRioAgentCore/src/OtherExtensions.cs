/*
 * Adds null-tolerant, cancellable sequential iteration helpers and reads the agent id from
 * configuration.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core;

public static class OtherExtensions
{
    public static void ForEach<T>(
        this IEnumerable<T> collection,
        Action<T> action,
        CancellationToken cancel = default
    )
    {
        // A null collection acts as empty; the token is checked before each item and not passed to
        // the action, so a running item finishes and the rest are skipped with
        // OperationCanceledException.
        if (collection is null)
            return;
        foreach (var item in collection)
        {
            cancel.ThrowIfCancellationRequested();
            action.Invoke(item);
        }
    }
    
    public static async Task ForEachAsync<T>(
        this IEnumerable<T> collection,
        Func<T, Task> action,
        CancellationToken cancel = default
    )
    {
        if (collection is null)
            return;
        foreach (var item in collection)
        {
            cancel.ThrowIfCancellationRequested();
            // Each task is awaited before the next item starts, so actions never overlap.
            await action.Invoke(item);
        }
    }
    
    public static AgentId GetAgentId(this Microsoft.Extensions.Configuration.IConfiguration config)
    {
        // Falls back to AgentId.Empty whenever TryParse yields null for the AgentId:Value key.
        return AgentId.TryParse(config["AgentId:Value"]) ?? AgentId.Empty;
    }
}
