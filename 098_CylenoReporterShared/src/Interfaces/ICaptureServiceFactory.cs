/*
 * Creates chart and dashboard capture services for a given user, each bound to a Serilog logger.
 * Both are built asynchronously and can be cancelled.
 */
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ICaptureServiceFactory
    {
        Task<IChartCaptureService> CreateChartCaptureService(UserDetailsDto userDetailsDto, Serilog.ILogger logger, CancellationToken cancellationToken);

        Task<IDashboardCaptureService> CreateDashboardCaptureService(UserDetailsDto userDetailsDto, Serilog.ILogger logger, CancellationToken cancellationToken);
    }
}
