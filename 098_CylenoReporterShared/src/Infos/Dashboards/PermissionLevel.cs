/*
 * Dashboard permissions; Administrator is 0, so an unset field reads as Administrator.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Dashboards
{
    public enum PermissionLevel
    {
        Administrator = 0,
        View = 1,
        ViewEdit = 2
    }
}
