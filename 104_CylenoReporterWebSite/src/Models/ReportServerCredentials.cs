using System.Net;
using Microsoft.Reporting.WebForms;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.SsrsClient.ReportRendering;

namespace Cyleno.Reporter.WebSite.Models
{
    /// <summary>
    /// The report server account of the reporter's settings, as the viewer signs in to the report server.
    /// </summary>
    public class ReportServerCredentials : IReportServerCredentials
    {
        private readonly ReportServerSettingsDto _settings;

        public ReportServerCredentials(ReportServerSettingsDto settings)
        {
            _settings = settings;
        }

        public ICredentials NetworkCredentials => CredentialUtils.CredentialFromSettings(_settings);
    }
}
