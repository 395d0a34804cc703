/*
 * Carries a raw filter JSON string that ToFilterExpression parses.
 */
namespace Cyleno.Reporter.SortAndFind.Abstractions.Models
{
    public class FilterExpressionModel
    {
        public string Filter { get; set; }
    }
}
