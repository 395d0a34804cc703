using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IReportDataProvider in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ReportDataProvider : IReportDataProvider
    {
        public Task<string> UpdateBusinessViewParameter(string parameterValue) => throw new NotSupportedException("not part of this build");
        public Task<DataTable> InvokeReportDataSet(DataSetInfo dataSetInfo, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<IDictionary<string, DataTable>> InvokeReportDataSets(IEnumerable<DataSetInfo> dataSetsInfos, bool useSingleConnection, bool scheduling) => throw new NotSupportedException("not part of this build");
    }
}
