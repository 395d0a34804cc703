/*
 * Declares how preview links, offline report generation, viewer URI settings, link sharing, file
 * links and async task status and cancellation are obtained. Previews return a Uri together with a
 * cookie.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Reports;


namespace Cyleno.Reporter.Shared.Interfaces;
public interface IReportViewLinkManager
{
    /// <summary>
    /// The returned tuple pairs the preview Uri with an HttpCookieDto, so callers need both to open
    /// the preview.
    /// </summary>
    Task<(Uri, HttpCookieDto)> GetReportTemplatePreviewLink(int reportPackId, int templateId, ParameterValueInfo[] parameters, int userId, CancellationToken cancellationToken);

    /// <summary>
    /// Unlike the other preview calls, this one takes no cancellation token.
    /// </summary>
    Task<(Uri, HttpCookieDto)> GetDeploymentProjectPreviewLink(int projectId, int userId);

    Task<(Uri, HttpCookieDto)> GetReportPreviewLink(int reportId, int userId, CancellationToken cancellationToken);


    Task<AsyncTaskStatus> GenerateOfflineReport(int reportId, int userId, CancellationToken cancellationToken);

    Task<AsyncTaskStatus> GenerateOfflineReportFromTemplate(int reportPackId, int templateId, ParameterValueInfo[] parameters, int userId, CancellationToken cancellationToken);

    /// <summary>
    /// This getter is synchronous, while setting and checking the viewer URI are asynchronous.
    /// </summary>
    string GetReportViewerUri();

    Task<CheckingResult> CheckReportViewer(string uri);

    Task SetReportViewerUri(string uri);

    Task<string> GetReportTemplateMonitorLink(int templateId, string monitorLinkParameters);

    Task<LinkShareInfo> GetReportLinkShare(int reportId, int userId, CancellationToken cancellationToken);

    Task<LinkShareInfo> SetReportLinkShare(int reportId, LinkShareUpdateRequest updateRequest, int userId, CancellationToken cancellationToken);

    /// <summary>
    /// All task-status calls identify the task by Guid together with the requesting user id.
    /// </summary>
    Task<AsyncTaskStatus> GetOfflineReportAsyncTaskStatus(Guid taskId, int userId);


    Task<AsyncTaskStatus> GetReportExportAsyncTaskStatus(Guid taskId, int userId);

    Task<AsyncTaskStatus> GetReportImportAsyncTaskStatus(Guid taskId, int userId);

    Task<AsyncTaskStatus> CancelAsyncTask(Guid taskId, int userId);

    Task<Uri> MakeFileLink(string linkTarget, string fileContentKey, int userId, CancellationToken cancellationToken);
}
