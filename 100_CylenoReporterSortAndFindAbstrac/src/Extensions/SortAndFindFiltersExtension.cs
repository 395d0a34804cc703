/*
 * Merges two filter trees under one operation, flattening into an existing aggregate whose
 * operation matches instead of nesting a new level. A null on either side returns the other
 * unchanged.
 */
using System.Collections.Generic;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Extensions
{
    public static class SortAndFindFiltersExtension
    {
        /// <summary>
        /// Combine two filter expressions using the specified operation
        /// </summary>
        public static FilterExpression Combine(this FilterExpression leftFilter, FilterExpression rightFilter, Operation operation)
        {
            if (rightFilter == null)
            {
                return leftFilter;
            }
            if (leftFilter == null)
            {
                return rightFilter;
            }

            // When the left side is already an aggregate with this operation, its Items is
            // replaced in place and the same object is returned, so anyone holding leftFilter sees
            // the change. Example: Combine(And[A,B], And[C], And) gives And[A,B,C], and
            // Combine(And[A,B], C, And) also gives And[A,B,C].
            if (leftFilter is AggregateFilterExpression leftAggregate && leftAggregate.Operation == operation)
            {
                if (rightFilter is AggregateFilterExpression rightAggregate && rightAggregate.Operation == operation)
                {
                    var rightList = new List<FilterExpression>();
                    rightList.AddRange(leftAggregate.Items);
                    rightList.AddRange(rightAggregate.Items);
                    leftAggregate.Items = rightList;
                }
                else
                {
                    var rightList = new List<FilterExpression>();
                    rightList.AddRange(leftAggregate.Items);
                    rightList.Add(rightFilter);
                    leftAggregate.Items = rightList;
                }

                return leftAggregate;
            }

            // The left side is not a matching aggregate, so both sides go under a new node even
            // when the right side matches: Combine(A, And[B,C], And) gives And[A, And[B,C]].
            return new AggregateFilterExpression
            {
                Operation = operation,
                Items = new List<FilterExpression>
                {
                    leftFilter, rightFilter
                }
            };
        }
    }
}
