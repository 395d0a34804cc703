/*
 * Credential assignment kinds from 1; no member is 0, the default.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
    public enum AssignType
    {
        Ordinary = 1,
        GuestWindows = 2,
        GuestLinux = 3
    }
}
