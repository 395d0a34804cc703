/*
 * Numbered as LicenseBehaviourStatus, with 0 named Unlicensed, so an unset field reads as
 * Unlicensed.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public enum JobCalendarBackupLicenseBehaviour
    {
        Unknown = -1,
        Unlicensed = 0,
        All = 1,
        VmsOnly = 2,
        NonVmsOnly = 3
    }
}
