using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Schedules;
using MelneRio.Enums;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    /// <summary>
    /// Exports to local directories or network shares.
    /// </summary>
    public interface IFileSystemAccessService
    {
        /// <summary>
        /// Checks the specified file system settings for access and throws InvalidOperationException if an access problem is detected.
        /// </summary>
        Task TestFileSystemAccessSettings(BaseReportSettings settings);

        /// <summary>
        /// Save the specified dashboard to specified a directory or network file shares.
        /// </summary>
        Task<string> SaveDashboardToDirectory(BaseReportSettings settings, AccessTokenRole userRole, string dashboardName, string sourceFile, CancellationToken cancellation);

        /// <summary>
        /// Save the specified report to specified a directory or network file shares.
        /// </summary>
        Task<bool> TrySaveReportsToDirectory(BaseReportSettings settings, AccessTokenRole userRole, ICollection<ReportResultDataDto> reports, CancellationToken cancellation);
    }
}
