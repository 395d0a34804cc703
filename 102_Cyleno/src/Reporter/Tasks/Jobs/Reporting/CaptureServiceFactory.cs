using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// Registered by the service's IocConfig; chart and dashboard capture is not part of this build's jobs,
    /// so it is declared only as far as compiling needs.
    /// </summary>
    public class CaptureServiceFactory : ICaptureServiceFactory
    {
        public Task<IChartCaptureService> CreateChartCaptureService(UserDetailsDto userDetailsDto, Serilog.ILogger logger, CancellationToken cancellationToken) =>
            throw new NotSupportedException("not part of this build");

        public Task<IDashboardCaptureService> CreateDashboardCaptureService(UserDetailsDto userDetailsDto, Serilog.ILogger logger, CancellationToken cancellationToken) =>
            throw new NotSupportedException("not part of this build");
    }
}
