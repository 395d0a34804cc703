/*
 * A grouping identified by a single settable string key.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind;

public interface IGrouping
{
    string Key { get; set; }
}
