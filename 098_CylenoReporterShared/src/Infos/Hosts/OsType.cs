/*
 * Operating system kinds; no member is 0, the default, and Unknown is -1.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public enum OsType
    {
        Unknown = -1,
        Windows = 1,
        Linux = 2
    }
}
