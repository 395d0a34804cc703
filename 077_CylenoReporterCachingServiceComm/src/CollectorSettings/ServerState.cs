/*
 * Holds the collecting state of one server, kept in the ServerStates list of collector settings.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

public class ServerState : IServerState
{
    public long ServerID { get; set; }
    public EServerCollectingState State { get; set; }
}
