using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IReportViewDataManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ReportViewDataManager : IReportViewDataManager
    {
        public Task<ReportViewData> ViewReport(int id, string userSid, string remoteAddress, bool skipDataTable, bool isScheduling, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportViewData> ViewTemplate(int templateId, string parametersKey, string userSid, string remoteAddress, bool skipDataTable, bool isScheduling, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportViewData> ViewDeploymentProject(int projectId, string userSid, string remoteAddress, bool skipDataTable, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportViewData> ViewLicenseReport(string uid, string remoteAddress, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ReportViewData> ViewSubReport(string reportName, IDictionary<string, string> parameters, bool isDrillThrough, string userSid, string remoteAddress, bool skipDataTable, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<DataSetInfo> GetReportDataSetData(string templateUid, string dataSetName, IDictionary<string, string> parameters, string userSid, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
