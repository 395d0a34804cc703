/*
 * Comparison operators for report filters; Equal, not a none value, is the zero default.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;

public enum ReportFilterOperator
{
    Equal,
    GreaterThan,
    GreaterThanOrEqual,
    LessThan,
    LessThanOrEqual,
    NotEqual,
    NotAvailable,
    Includes,
    NotIncludes
}
