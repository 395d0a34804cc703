/*
 * Only the guest assignment kinds, with AssignType's numbers 2 and 3.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
    public enum GuestAssignType
    {
        GuestWindows = AssignType.GuestWindows,
        GuestLinux = AssignType.GuestLinux
    }
}
