/*
 * Parameter condition operations, with None as the zero default.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Condition;

public enum ConditionOperation
{
    None,
    Equals,
    NotEquals,
    Contains,
    NotContains
}
