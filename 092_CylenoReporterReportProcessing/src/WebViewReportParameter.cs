/*
 * An immutable record that pairs a named string value with an enabled flag; record equality
 * compares all three.
 */
namespace Cyleno.Reporter.ReportProcessing
{
    public record WebViewReportParameter(string Name, string Value, bool Enabled);
}
