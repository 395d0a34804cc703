/*
 * Distinguishes enumerable-backed from queryable-backed query sources, with Unknown as the
 * default.
 */
namespace Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

public enum QuerySourceType
{
    Unknown,
    EnumerableQuery,
    QueryableQuery
}
