/*
 * Database link states; Connected is 0, so an unset field reads as Connected.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public enum DatabaseConnectionState
    {
        Connected = 0,
        Disconnected = 1
    }
}
