/*
 * Sort direction for ordered queries: ascending or descending.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind;

public enum Direction
{
    Ascending,
    Descending
}
