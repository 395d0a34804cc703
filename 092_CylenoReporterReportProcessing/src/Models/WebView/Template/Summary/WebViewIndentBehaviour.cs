/*
 * Indent behaviour choices for summaries; None is the zero default.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;

public enum WebViewIndentBehaviour
{
    None,
    All,
    AllExceptFirst,
}
