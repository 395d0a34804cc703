/*
 * Column alignment choices for tables; None is the zero default.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Table;

public enum TableColumnAlign
{
    None,
    Left,
    Right,
    Center
}
