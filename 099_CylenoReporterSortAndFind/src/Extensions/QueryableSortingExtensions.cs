using System.Linq.Expressions;
using System.Reflection;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.ExpressionBuilders;

namespace Cyleno.Reporter.SortAndFind.Extensions;

/// <summary>
/// Provides a set of static methods for querying <see cref="System.Linq.IQueryable"/> objects.
/// </summary>
public static class QueryableSortingExtensions
{
  /// <summary>
  ///    Sorts the elements of a sequence in ascending or descending order according to a key.
  /// </summary>
  /// <param name="queryable">The source <see cref="IQueryable{T}" />.</param>
  /// <param name="query">The query.</param>
  /// <returns>
  ///    An <see cref="System.Linq.IOrderedQueryable" /> whose elements are sorted according to a key.
  /// </returns>
  public static IQueryable<T> ApplySorting<T>(this IQueryable<T> queryable, SortAndFindQuery query)
    => (IQueryable<T>)ApplySorting((IQueryable)queryable, query);

  /// <summary>
  ///    Sorts the elements of a sequence according to the query.
  /// </summary>
  /// <param name="queryable">The queryable.</param>
  /// <param name="query">The query.</param>
  public static IQueryable ApplySorting(this IQueryable queryable, SortAndFindQuery query)
  {
    // Grouping takes over ordering: the sort list is rebuilt from the group-by fields in their own
    // order, and Sort entries on other fields are dropped.
    SortExpression[] GetSortingExpressions(SortAndFindQuery sortAndFindQuery)
    {
      GroupingExpression? groupByExpression = sortAndFindQuery.Grouping;
      if (groupByExpression?.GroupBy is not null)
      {
        var sortingsByGrouping = new List<SortExpression>();

        // A group-level direction applies to every group key with ordinal collation, overriding
        // any matching Sort entries.
        if (groupByExpression.Sorting != Direction.None)
        {
          foreach (string propertyName in groupByExpression.GroupBy)
          {
            var newSorting = new SortExpression
            {
              Property = propertyName,
              Collation = Collation.Ordinal,
              Direction = groupByExpression.Sorting
            };

            sortingsByGrouping.Add(newSorting);
          }
        }
        else
        {
          foreach (string groupByProperty in groupByExpression.GroupBy)
          {
            // With no group-level direction, a group key is sorted only when Sort names it
            // exactly; keys without a match stay unsorted.
            SortExpression? foundSorting = sortAndFindQuery.Sort
              .FirstOrDefault(s => string.Equals(s.Property, groupByProperty, StringComparison.Ordinal));

            if (foundSorting is not null)
            {
              sortingsByGrouping.Add(foundSorting);
            }
          }
        }

        return sortingsByGrouping.ToArray();
      }

      return sortAndFindQuery.Sort;
    }

    // A null Sort skips sorting entirely, even when grouping is present. An empty array still goes
    // to the builder.
    if (query?.Sort is null)
    {
      return queryable;
    }

    SortExpression[] sortingExpressions = GetSortingExpressions(query);

    return SortingLinqExpressionBuilder.BuildSortingLinqExpression(queryable, sortingExpressions);
  }

  /// <summary>
  ///    Sorts by the first primitive property.
  /// </summary>
  /// <param name="queryable">The queryable.</param>
  internal static IQueryable<T> ApplyDefaultSorting<T>(this IQueryable<T> queryable)
    => (IQueryable<T>)ApplyDefaultSorting((IQueryable)queryable);

  /// <summary>
  ///    Sorts by the first primitive property.
  /// </summary>
  /// <param name="queryable">The queryable.</param>
  internal static IQueryable ApplyDefaultSorting(this IQueryable queryable)
  {
    foreach (PropertyInfo propertyInfo in queryable.ElementType.GetProperties())
    {
      // Any non-Object type code counts as simple, including string, enums and DateTime; Guid and
      // nullable types report Object and are passed over. The first one found in reflection order
      // becomes the key.
      if (Type.GetTypeCode(propertyInfo.PropertyType) != TypeCode.Object)
      {
        SortExpression[] sortByFields = CreateSorting(propertyInfo.Name, Direction.Ascending);

        return SortingLinqExpressionBuilder.BuildSortingLinqExpression(queryable, sortByFields);
      }
    }

    // With no simple property, no order is added, so paging stays unordered.
    return queryable;
  }

  /// <summary>
  ///    Creates the sorting.
  /// </summary>
  /// <param name="propertyName">Name of the property.</param>
  /// <param name="direction">The direction.</param>
  internal static SortExpression[] CreateSorting(string propertyName, Direction direction = Direction.Ascending)
    => new SortExpression[] { new() { Collation = Collation.Ordinal, Direction = direction, Property = propertyName } };
}
