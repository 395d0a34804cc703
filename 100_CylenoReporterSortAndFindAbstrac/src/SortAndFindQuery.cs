using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;

namespace Cyleno.Reporter.SortAndFind.Abstractions
{
    /// <summary>
    /// SortAndFindQuery represents Query request to the model
    /// </summary>
    public class SortAndFindQuery
    {
        /// <summary>
        /// Creates query
        /// </summary>
        /// <param name="offset">Query offset</param>
        /// <param name="limit">Query limit</param>
        public SortAndFindQuery(int offset = 0, int limit = int.MaxValue)
        {
            // Offset and limit are stored as given; range checks happen in ToQuery, not here, so
            // direct construction can hold negative values.
            Offset = offset;
            // The default limit of int.MaxValue means a query built without arguments is
            // effectively unpaged.
            Limit = limit;
        }

        /// <summary>
        /// Sort and find query offset
        /// </summary>
        public int Offset { get; set; }

        /// <summary>
        /// Sort and find query limit
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// Sort and find query filter
        /// </summary>
        public FilterExpression Filter { get; set; }

        /// <summary>
        /// Sort and find query sort expressions
        /// </summary>
        public SortExpression[] Sort { get; set; }

        /// <summary>
        /// Sort and find query grouping
        /// </summary>
        public GroupingExpression Grouping { get; set; }

        /// <summary>
        /// Sort and find query selected properties
        /// </summary>
        public string[] SelectedProperties { get; set; }

        /// <summary>
        /// Indicate that query should not calculate total count
        /// </summary>
        public bool NoTotalCount { get; set; }
    }
}
