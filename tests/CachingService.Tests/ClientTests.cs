using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.ReportEntities;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Interfaces.Rest;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Xunit;

namespace CachingService.Tests;

/// <summary>
/// 074's client (what the Reporter uses) calls the running service: it signs in with the Reporter's JWT on
/// the first 401, prepares a report resource, queries it and reads the event log.
/// </summary>
[Collection(CachingServiceHostCollection.Name)]
public class ClientTests
{
    /// <summary>
    /// Supplies the Reporter's JWT, which the client signs in with after its first 401.
    /// </summary>
    private sealed class ReporterJwt : IRestJwtProvider
    {
        private readonly CachingServiceHost _service;
        public ReporterJwt(CachingServiceHost service) => _service = service;
        public Task<string> GetJwtToken(CancellationToken cancellationToken = default) => Task.FromResult(_service.ReporterJwt());
    }

    private readonly CachingServiceHost _service;

    public ClientTests(CachingServiceHost service) => _service = service;

    [Fact]
    public async Task ChamberOfReportsClient_PreparesAndQueriesAResource_ReadsTheEventLog_AndReportsUnknownTasks()
    {
        var ct = CancellationToken.None;
        var client = new ChamberOfReportsClient(_service.CreateClient(), new ReporterJwt(_service), ReportsEntityContext.EntityHash);

        Assert.NotEqual(Guid.Empty, (await client.AboutAsync(ct)).Id);
        Assert.Equal(DatabaseConnectionState.Connected, (await client.GetDatabaseStateAsync(ct)).ConnectionState);

        var (sessionId, resourceId) = (Guid.NewGuid(), Guid.NewGuid());
        var task = await client.PrepareReportResourceAsync(new CreateReportResourceRequestDto(sessionId, resourceId,
            Guid.Parse("1ad8d011-fe59-435a-aa49-d96a42520241"), "Exported Tapes", new[] { new ReportDataSetDto("dsData", Array.Empty<System.Collections.Generic.KeyValuePair<string, string>>()) },
            Array.Empty<CreateNestedReportResourceDto>()), ct);
        // Polls at most 60 times, 500 ms apart (about 30 s), while the task is pending.
        for (var i = 0; i < 60 && task.Status == AsyncTaskStatus.Pending; i++)
        {
            await Task.Delay(500);
            task = await client.GetAsyncTask(task.TaskId, ct);
        }
        Assert.Equal(AsyncTaskStatus.Success, task.Status);

        var page = await client.QueryPreparedReportResourceAsync(new ReportDataRequestDto(sessionId, resourceId, null, "dsData", new SortAndFindQueryModel
        {
            Limit = 2, Sort = "{\"property\":\"date_of_export\",\"direction\":\"Ascending\"}",
            Filter = "{\"property\":\"media_pool\",\"operation\":\"Equals\",\"value\":\"Monthly\"}"
        }), ct);
        Assert.Equal(2, page.TotalCount);
        // With the Monthly filter and an ascending export-date sort, the two matching rows are
        // T-0003 and T-0004, and TotalCount equals the page size.
        Assert.Equal(new[] { "T-0003", "T-0004" }, page.Items.Select(i => ((System.Text.Json.JsonElement)i).GetProperty("tape_id").GetString()));

        // Waits until the job history collection has finished with result 1, so a session exists
        // to be listed.
        await CollectionJobTests.WaitForRows("SELECT id::text FROM reporting_cache.task WHERE name = 'Job History report data collection' AND result = 1", 1);
        var sessions = await client.GetTaskSessionsAsync(new SortAndFindQueryModel
        {
            Limit = 10, Filter = "{\"property\":\"taskName\",\"operation\":\"Begins\",\"value\":\"Job History\"}"
        }, ct);
        Assert.Contains(sessions.Items, s => s.TaskName == "Job History report data collection" && s.Result == Cyleno.Reporter.Shared.Infos.Cor.AuditLog.CacheSessionResult.Success);

        // An unknown task id reaches the caller as a CachingServiceException carrying the HTTP
        // status 404.
        var unknown = await Assert.ThrowsAsync<CachingServiceException>(() => client.GetAsyncTask(Guid.NewGuid(), ct));
        Assert.Equal(404, unknown.StatusCode);
    }
}
