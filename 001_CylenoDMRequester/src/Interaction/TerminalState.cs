/*
 * Four terminal states; Ready, being zero, is the default value of this enum.
 */
namespace Cyleno.DM.Requester.Interaction;

internal enum TerminalState
{
    Ready,
    Connecting,
    Connected,
    Disconnected
}
