/*
 * Sort order choices, where None is the zero default value.
 */
namespace Cyleno.Reporter.ReportProcessing.Models;

public enum SortDirection
{
    None,
    Ascending,
    Descending
}
