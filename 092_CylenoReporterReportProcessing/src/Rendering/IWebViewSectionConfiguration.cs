using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.ReportProcessing.Rendering;

/// <summary>
/// One configured section of a web view report, as the renderer walks them.
/// </summary>
public interface IWebViewSectionConfiguration
{
    string Id { get; }

    bool Hidden { get; }

    WebViewSectionType Type { get; }
}
