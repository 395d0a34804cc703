/*
 * Host states; Unknown is 0, so an unset field reads as Unknown.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public enum HostStatus
    {
        Unknown = 0,
        NotFound = 1,
        ExistConnected = 2,
        ExistDisconnected = 3,
        MarkedToDeletion = 4
    }
}
