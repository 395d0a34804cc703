/*
 * Defines a filter expression contract that exposes only its operation, read-only, to callers.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.ReportProcessing.WebViewReportProcessing.Filters
{
    public interface IFilterExpression
    {
        Operation Operation { get; }
    }
}
