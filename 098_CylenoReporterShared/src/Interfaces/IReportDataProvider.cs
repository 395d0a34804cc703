/*
 * Runs report data sets into DataTable results, either one at a time or several at once keyed by
 * string, and rewrites a business view parameter value. The batch call has a useSingleConnection
 * flag and takes no cancellation token.
 */
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IReportDataProvider
    {
        Task<string> UpdateBusinessViewParameter(string parameterValue);

        Task<DataTable> InvokeReportDataSet(DataSetInfo dataSetInfo, CancellationToken cancellationToken = default);
        
        Task<IDictionary<string, DataTable>> InvokeReportDataSets(IEnumerable<DataSetInfo> dataSetsInfos, bool useSingleConnection, bool scheduling); 
    }
}
