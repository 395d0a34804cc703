/*
 * Edits a query's filter tree in place around a root And aggregate: appended filters become its
 * children, and RemoveFilter takes them back out by reference. Both Append methods return the node
 * they added so the caller can pass it to RemoveFilter later.
 */
using System.Collections.Generic;
using System.Linq;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Extensions
{
    public static class SortAndFindQueryExtension
    {
        /// <summary>
        /// Append InFilter to filter expression using property name and value
        /// </summary>
        public static FilterExpression AppendInFilter(this SortAndFindQuery query, string propertyName, IEnumerable<object> values, Collation collation = Collation.Ordinal)
        {
            // Select is deferred: each value becomes an Equals predicate only when the Or node's
            // Items is enumerated. An empty values list gives an Or node with no children.
            var filters = values.Select(propertyValue => new PredicateExpression
            {
                Collation = collation,
                Value = propertyValue,
                Property = propertyName,
                Operation = Operation.Equals,
            });

            var filter = new AggregateFilterExpression
            {
                Operation = Operation.Or,
                Items = filters
            };
            
            AppendFilter(query, filter);

            return filter;
        }

        /// <summary>
        /// Append equality filter to filter expression using property name and value
        /// </summary>
        public static FilterExpression AppendEqualityFilter(this SortAndFindQuery query, string propertyName, object propertyValue, Collation collation = Collation.Ordinal)
        {
            var filter = new PredicateExpression
            {
                Collation = collation,
                Value = propertyValue,
                Property = propertyName,
                Operation = Operation.Equals,
            };
            
            AppendFilter(query, filter);

            return filter;
        }

        /// <summary>
        /// Remove filter expression from sort and find query
        /// </summary>
        public static void RemoveFilter(this SortAndFindQuery query, FilterExpression filter)
        {
            // Only direct children of a root And are searched, matched by reference, so pass the
            // instance an Append method returned; under any other root the query is left
            // unchanged.
            if (query.Filter is AggregateFilterExpression { Operation: Operation.And } rootAnd)
            {
                var andFilters = new List<FilterExpression>(rootAnd.Items);
                for (var i = 0; i < andFilters.Count; i++)
                {
                    if (ReferenceEquals(andFilters[i], filter))
                    {
                        andFilters.RemoveAt(i);
                    }
                }

                rootAnd.Items = andFilters;
                // Removing the last child clears the filter rather than leaving an empty And.
                query.Filter = andFilters.Count == 0
                    ? null
                    : rootAnd;
            }
        }

        /// <summary>
        /// Appends filter expression to the root And filter of the query
        /// </summary>
        private static void AppendFilter(SortAndFindQuery query, FilterExpression filter)
        {
            // Items is only an IEnumerable, so it is copied into a new list with the filter added
            // at the end.
            if (query.Filter is AggregateFilterExpression { Operation: Operation.And } rootAnd)
            {
                var andFilters = new List<FilterExpression>(rootAnd.Items) { filter };
                rootAnd.Items = andFilters;
            }
            else
            {
                // Any other root, whether an Or aggregate or a lone predicate, becomes the first
                // child of a new And. Example: with Filter P, appending Q gives And[P,Q], and
                // appending R then gives And[P,Q,R].
                var andFilters = query.Filter == null
                    ? new List<FilterExpression> { filter }
                    : new List<FilterExpression> { query.Filter, filter };

                var aggregateFilter = new AggregateFilterExpression
                {
                    Operation = Operation.And,
                    Items = andFilters
                };

                query.Filter = aggregateFilter;
            }
        }
    }
}
