/*
 * Lists the ways an alarm is closed; with no 0 member, default(ResolveType) has no name.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    public enum ResolveType
    {
        Resolve = 1,
        Acknowledge = 2,
        Action = 3,
    }
}
