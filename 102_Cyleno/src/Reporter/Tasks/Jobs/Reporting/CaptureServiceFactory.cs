using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Capture;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using SelvoVio;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// Captures of the web site's dashboards and report charts for the jobs: the capture program (015's
    /// CaptureManager) opens the headless page of the site (ReportViewerUri) signed in with a refresh token made
    /// for the job's user, and saves the picture to the file given.
    /// </summary>
    public class CaptureServiceFactory : ICaptureServiceFactory
    {
        private readonly IAccessTokenProvider _tokenProvider;

        public CaptureServiceFactory(IAccessTokenProvider tokenProvider)
        {
            _tokenProvider = tokenProvider;
        }

        /// <summary>
        /// The token is made once per service, so every capture of that service uses the same
        /// token.
        /// </summary>
        public async Task<IChartCaptureService> CreateChartCaptureService(UserDetailsDto userDetailsDto, Serilog.ILogger logger, CancellationToken cancellationToken)
            => new ChartCapture(await Token(userDetailsDto, cancellationToken), logger);

        public async Task<IDashboardCaptureService> CreateDashboardCaptureService(UserDetailsDto userDetailsDto, Serilog.ILogger logger, CancellationToken cancellationToken)
            => new DashboardCapture(await Token(userDetailsDto, cancellationToken), logger);

        /// <summary>
        /// The refresh token of the pair is handed to the capture program. It is made for the job's
        /// user with the Reporter role and the Restricted and WebApi flags.
        /// </summary>
        private async Task<string> Token(UserDetailsDto user, CancellationToken cancellationToken)
            => (await _tokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = user.Name,
                ReporterUserId = user.Id,
                Sid = user.Sid,
                Role = AccessTokenRole.Reporter,
                Flags = AccessTokenFlags.Restricted | AccessTokenFlags.WebApi,
                TokenPurpose = "CaptureJob"
            }, cancellationToken)).JwtRefreshToken;

        /// <summary>
        /// The setting is read on every capture, and a value that is not a valid absolute URI
        /// throws there.
        /// </summary>
        private static Uri Site => new(ReporterSettings.ReportViewerUri);

        private sealed class DashboardCapture(string token, Serilog.ILogger log) : IDashboardCaptureService
        {
            public Task CaptureDashboard(int dashboardId, int width, string outputFilename, CancellationToken cancellationToken)
                => new CaptureManager().CaptureDashboard(Site, dashboardId, width, token, outputFilename, log);
        }

        private sealed class ChartCapture(string token, Serilog.ILogger log) : IChartCaptureService
        {
            public Task CaptureChart(Guid sessionId, Guid resourceId, Guid? nestedResourceId, int reportPackId, int templateId, int? sharedReportId, string chartId,
                string virtualChartId, int width, int height, CaptureFormatType captureFormatType, string outputFilename, CancellationToken cancellationToken)
                => new CaptureManager().CaptureChart(Site, sessionId, reportPackId, templateId, virtualChartId ?? chartId, width, height, token, outputFilename, log);
        }
    }
}
