/*
 * Turns the string-valued request model into a SortAndFindQuery. ToQuery checks the paging bounds,
 * then each private parser converts one string into expression objects. Any parsing failure is
 * rethrown as SortAndFindParseException naming the request property, which carries HTTP 400.
 * ToFilterExpression reuses the same filter parser for models that hold only a filter.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Extensions
{
    public static class SortAndFindModelExtension
    {
        /// <summary>
        /// Convert SortAndFindQueryModel to SortAndFindQuery
        /// </summary>
        public static SortAndFindQuery ToQuery(this SortAndFindQueryModel model)
        {
            // && binds tighter than ||, so null comes back only for a null model or one with zero
            // limit, zero offset and no filter or sort. Select is ignored in this test. A model
            // left at its default Limit of int.MaxValue does not match and produces a query.
            if (model == null || model.Limit == 0 && model.Offset == 0 && model.Filter == null && model.Sort == null)
            {
                return null;
            }

            if (model.Offset < 0)
            {
                throw new SortAndFindParseException("Query offset can not be a negative number");
            }

            if (model.Limit <= 0)
            {
                throw new SortAndFindParseException("Query limit must be a positive number");
            }

            // GroupBy and NoTotalCount exist only on the private subtype; for a plain model they
            // become null and false.
            var privateModel = model as SortAndFindQueryPrivateModel;

            return new SortAndFindQuery(model.Offset, model.Limit)
            {
                Filter = ParseFilterExpression(model.Filter),
                Sort = ParseSortExpression(model.Sort),
                Grouping = ParseGroupByExpression(privateModel?.GroupBy),
                SelectedProperties = ParseSelectProperties(model.Select),
                NoTotalCount = privateModel?.NoTotalCount ?? false
            };
        }
        
        /// <summary>
        /// Convert FilterExpressionModel to FilterExpressions
        /// </summary>
        public static FilterExpression ToFilterExpression(this FilterExpressionModel model)
        {
            return ParseFilterExpression(model?.Filter);
        }

        private static FilterExpression ParseFilterExpression(string filter)
        {
            if (string.IsNullOrEmpty(filter))
            {
                return null;
            }

            try
            {
                var filterRootObject = JObject.Parse(filter);
                var itemsProperty = filterRootObject.Property("items", StringComparison.InvariantCultureIgnoreCase);

                // An "items" property holding an array, with its name matched case-insensitively,
                // marks an aggregate, which is read through the converter attached to that type;
                // otherwise the object is read as a single predicate. An empty top-level items
                // array makes that converter return null.
                return itemsProperty?.Value is JArray
                    ? filterRootObject.ToObject<AggregateFilterExpression>()
                    : filterRootObject.ToObject<PredicateExpression>();
            }
            catch (Exception e)
            {
                throw new SortAndFindParseException("Invalid \"filter\" property format", e);
            }
        }

        private static SortExpression[] ParseSortExpression(string sort)
        {
            if (string.IsNullOrEmpty(sort))
            {
                return Array.Empty<SortExpression>();
            }

            try
            {
                // A leading '[' selects the array form; a single object is wrapped, so callers get
                // an array, and an empty one when sort is missing.
                return sort.StartsWith("[")
                    ? JsonConvert.DeserializeObject<SortExpression[]>(sort)
                    : new[] {JsonConvert.DeserializeObject<SortExpression>(sort)};
            }
            catch (Exception e)
            {
                throw new SortAndFindParseException("Invalid \"sort\" property format", e);
            }
        }

        private static GroupingExpression ParseGroupByExpression(string groupBy)
        {
            try
            {
                if (!string.IsNullOrEmpty(groupBy))
                {
                    var grouping = JsonConvert.DeserializeObject<GroupingExpression>(groupBy);
                    // Blank names are dropped, and if none remain the grouping is discarded. A
                    // missing GroupBy list throws inside the try and is reported as a groupBy
                    // format error.
                    grouping.GroupBy = grouping.GroupBy.Where(g => !string.IsNullOrEmpty(g)).ToArray();

                    return grouping.GroupBy.Any() ? grouping : null;
                }
            }
            catch (Exception e)
            {
                throw new SortAndFindParseException("Invalid \"groupBy\" property format", e);
            }

            return null;
        }

        private static string[] ParseSelectProperties(string select)
        {
            var trimmed = select?.Trim() ?? string.Empty;

            if (string.IsNullOrEmpty(trimmed))
            {
                return null;
            }

            if (trimmed.Length == 1 && trimmed[0] == '*')
            {
                return null;
            }

            // Brackets, commas and quotes are stripped by hand rather than parsed as JSON.
            // Example: ["a", "b",] becomes a and b.
            var properties = trimmed
                .TrimStart('[')
                .TrimEnd(']')
                .Split(',')
                .Select(e => e.Trim().Trim('\"'))
                .Where(e => !string.IsNullOrWhiteSpace(e));
            
            return properties.ToArray();
        }
    }
}
