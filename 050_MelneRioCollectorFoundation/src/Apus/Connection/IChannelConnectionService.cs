/*
 * Declares a channel connection contract: connect, disconnect and reconnect as cancellable tasks,
 * a readable current state, and an event carrying ChannelConnectionStateEvent.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

/// <summary>
/// Failure states are negative and Disconnected is zero, so a value above zero means connecting or
/// connected.
/// </summary>
public enum ChannelConnectionState
{
    Unavailable = -2,
    AccessDenied = -1,
    Disconnected = 0,
    Connecting = 1,
    Connected = 2,
}

public interface IChannelConnectionService
{
    System.Threading.Tasks.Task Connect(System.Threading.CancellationToken cancellation);
    System.Threading.Tasks.Task Disconnect(System.Threading.CancellationToken cancellation);
    System.Threading.Tasks.Task Reconnect(System.Threading.CancellationToken cancellation);
    ChannelConnectionState State { get;  }

    event EventHandler<ChannelConnectionStateEvent> Events;
}
