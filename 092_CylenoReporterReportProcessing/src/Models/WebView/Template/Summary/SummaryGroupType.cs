/*
 * Summary section grouping kinds; None is the zero default value.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Summary;

public enum SummaryGroupType
{
    None,
    Group,
    KeyValueGroup
}
