using System;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.Shared.Interfaces.WebView
{
    /// <summary>
    /// A web-view report built from its stored template (implemented by the report processing).
    /// </summary>
    public interface IWebViewReport
    {
        Guid ReportTemplateUid { get; }

        ReportDto ReportModel { get; }
    }
}
