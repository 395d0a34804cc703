/*
 * Collecting state of a single server, as held in IServerState.State.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

public enum EServerCollectingState
{
    NotCollected,
    Pending,
    Collected
}
