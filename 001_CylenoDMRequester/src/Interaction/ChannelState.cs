/*
 * The three connection states a channel can report, with Connected as the zero default.
 */
namespace Cyleno.DM.Requester.Interaction;

public enum ChannelState
{
    Connected,
    Connecting,
    Disconnected
}
