using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces.Accessor;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// The licence check of the report jobs: the monitor's licence must be present and not expired.
    /// </summary>
    public static class ReportingLicenseChecker
    {
        public static async Task CheckLicenseAndThrow(IScheduleTaskSession session, IMonitorLicenseAccessor licenseAccessor)
        {
            var license = await licenseAccessor.GetLicenseInfo(true);
            if (license == null || license.ExpirationDate is { } expires && expires < DateTime.UtcNow)
            {
                await session.AddSessionLogErrorAsync("License is missing or expired");
                throw new AccessDeniedException("License is missing or expired");
            }
        }
    }
}
