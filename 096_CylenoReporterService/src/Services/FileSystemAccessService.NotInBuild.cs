using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.Enums;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IFileSystemAccessService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class FileSystemAccessService : IFileSystemAccessService
    {
        public Task TestFileSystemAccessSettings(BaseReportSettings settings) => throw new NotSupportedException("not part of this build");
        public Task<string> SaveDashboardToDirectory(BaseReportSettings settings, AccessTokenRole userRole, string dashboardName, string sourceFile, CancellationToken cancellation) => throw new NotSupportedException("not part of this build");
        public Task<bool> TrySaveReportsToDirectory(BaseReportSettings settings, AccessTokenRole userRole, ICollection<ReportResultDataDto> reports, CancellationToken cancellation) => throw new NotSupportedException("not part of this build");
    }
}
