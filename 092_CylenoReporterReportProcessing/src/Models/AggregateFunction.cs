/*
 * Lists aggregate functions, with NotSet as the zero default value.
 */
namespace Cyleno.Reporter.ReportProcessing.Models;

public enum AggregateFunction
{
    NotSet,
    Sum,
    Max,
    Count
}
