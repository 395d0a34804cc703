/*
 * Declares the ways to load ReportViewData: by report, template, deployment project, license uid
 * or sub-report name. Each call also takes the remote address and a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Infos.Reports;

namespace Cyleno.Reporter.Shared.Interfaces;

public interface IReportViewDataManager
{
    Task<ReportViewData> ViewReport(int id, string userSid, string remoteAddress, bool skipDataTable, bool isScheduling, CancellationToken cancellationToken);
    /// <summary>
    /// Template parameters are passed indirectly through a string key rather than as a dictionary.
    /// </summary>
    Task<ReportViewData> ViewTemplate(int templateId, string parametersKey, string userSid, string remoteAddress, bool skipDataTable, bool isScheduling, CancellationToken cancellationToken);
    /// <summary>
    /// Unlike report and template viewing, this has no scheduling flag.
    /// </summary>
    Task<ReportViewData> ViewDeploymentProject(int projectId, string userSid, string remoteAddress, bool skipDataTable, CancellationToken cancellationToken);
    /// <summary>
    /// This is the only view call with no user SID; it identifies the report by uid alone.
    /// </summary>
    Task<ReportViewData> ViewLicenseReport(string uid, string remoteAddress, CancellationToken cancellationToken);
    /// <summary>
    /// Parameters are passed directly, and isDrillThrough marks whether the call comes from a
    /// drill-through.
    /// </summary>
    Task<ReportViewData> ViewSubReport(string reportName, IDictionary<string, string> parameters, bool isDrillThrough, string userSid, string remoteAddress, bool skipDataTable, CancellationToken cancellationToken);
    Task<DataSetInfo> GetReportDataSetData(string templateUid, string dataSetName, IDictionary<string, string> parameters, string userSid, CancellationToken cancellationToken);
}
