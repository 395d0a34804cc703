/*
 * Server connection state where Unknown is 0, so a default-initialized value reads as Unknown.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365ServerConnectionState
    {
        Unknown = 0,
        Connected,
        NotResponding
    }
}
