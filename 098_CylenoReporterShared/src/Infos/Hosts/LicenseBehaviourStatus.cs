/*
 * License behaviour states, numbered as JobCalendarBackupLicenseBehaviour except that 0 is No
 * here.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public enum LicenseBehaviourStatus
    {
        Unknown = -1,
        No = 0,
        All = 1,
        VmsOnly = 2,
        NonVmsOnly = 3
    }
}
