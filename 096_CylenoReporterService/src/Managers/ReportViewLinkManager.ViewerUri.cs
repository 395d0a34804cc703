using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Interfaces;
using SelvoVio;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The address of the report viewer (the web site that renders reports), kept in the ReportViewerUri
    /// setting of the service; the setup writes it through the gRPC setup service.
    /// </summary>
    public partial class ReportViewLinkManager : IReportViewLinkManager
    {
        public string GetReportViewerUri() => ReporterSettings.ReportViewerUri;

        public Task SetReportViewerUri(string uri)
        {
            ReporterSettings.ReportViewerUri = uri;
            return Task.CompletedTask;
        }
    }
}
