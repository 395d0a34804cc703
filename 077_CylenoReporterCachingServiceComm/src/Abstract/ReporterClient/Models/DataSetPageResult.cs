using System.Collections.Generic;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    /// <summary>
    /// Defines a requested page of a dataset items with a total count in the dataset as in-progress reporter implementation.
    /// </summary>
    /// <param name="Items">Page items.</param>
    /// <param name="TotalCount">A total number of items in the dataset.</param>
    public record DataSetPageResult<T>(IEnumerable<T> Items, int TotalCount) where T : IDataSetItem;
}
