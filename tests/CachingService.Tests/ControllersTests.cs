using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Authentication;
using Xunit;

namespace CachingService.Tests;

/// <summary>
/// 083's controllers over HTTPS against the running service: lists, queries with sort and find, and the
/// answers their code gives on bad input.
/// </summary>
[Collection(CachingServiceHostCollection.Name)]
public class ControllersTests
{
    private const string ExportedTapesTemplate = "1ad8d011-fe59-435a-aa49-d96a42520241";
    private readonly CachingServiceHost _service;

    public ControllersTests(CachingServiceHost service) => _service = service;

    private static string Query(string sort, string filter = null, int limit = 100) =>
        $"?offset=0&limit={limit}&sort={Uri.EscapeDataString(sort)}" + (filter == null ? "" : "&filter=" + Uri.EscapeDataString(filter));

    private static async Task<JsonObject> Json(HttpResponseMessage response, HttpStatusCode expected)
    {
        var text = await response.Content.ReadAsStringAsync();
        Assert.True(expected == response.StatusCode, $"{response.StatusCode}: {text}");
        return string.IsNullOrEmpty(text) ? null : JsonNode.Parse(text)!.AsObject();
    }

    [Fact]
    public async Task Token_And_About_SignInWithTheReportersJwt_AndRefresh_RejectingOthers()
    {
        using var client = _service.CreateClient();
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("api/v1/about")).StatusCode);

        var rejected = await client.PostAsync("api/oauth2/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            // Signed with another key than the one registered for the Reporter.
            ["grant_type"] = "authorization_code", ["code"] = JwkIssuer.IssueKey().PrivateKey.IssueReporterAuthorizationJwt(CachingServiceHost.CrAppId)
        }));
        Assert.Equal("AccessDenied", (await Json(rejected, HttpStatusCode.Unauthorized))["errorCode"]!.GetValue<string>());

        var token = await Json(await client.PostAsync("api/oauth2/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code", ["code"] = _service.ReporterJwt()
        })), HttpStatusCode.OK);
        var refreshed = await Json(await client.PostAsync("api/oauth2/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "refresh_token", ["refresh_token"] = token["refresh_token"]!.GetValue<string>()
        })), HttpStatusCode.OK);

        client.DefaultRequestHeaders.Authorization = new("Bearer", refreshed["access_token"]!.GetValue<string>());
        var about = await Json(await client.GetAsync("api/v1/about"), HttpStatusCode.OK);
        Assert.NotEqual(Guid.Empty, about["id"]!.GetValue<Guid>());
    }

    [Fact]
    public async Task EventLog_ListsTheCollectorsSessions_SortedAndFound_AndRejectsABadSort()
    {
        using var client = await _service.SignedInClient();
        await CollectionJobTests.WaitForRows("SELECT id::text FROM reporting_cache.task WHERE name = 'Job History report data collection' AND result = 1", 1);

        var all = await Json(await client.GetAsync("api/v1/eventLog/taskSessions" + Query("{\"property\":\"startTime\",\"direction\":\"Descending\"}")), HttpStatusCode.OK);
        var starts = all["items"]!.AsArray().Select(s => s!["startTime"]!.GetValue<DateTime>()).ToList();
        Assert.Equal(starts.OrderByDescending(s => s), starts);

        var found = await Json(await client.GetAsync("api/v1/eventLog/taskSessions" + Query("{\"property\":\"startTime\",\"direction\":\"Ascending\"}",
            "{\"property\":\"taskName\",\"operation\":\"Contains\",\"value\":\"Job History\"}")), HttpStatusCode.OK);
        var session = Assert.Single(found["items"]!.AsArray().Where(s => s!["result"]!.GetValue<string>() == "success"))!;
        Assert.Equal("ReportDataCollection", session["taskType"]!.GetValue<string>());

        var jobs = await Json(await client.GetAsync($"api/v1/eventLog/{session["taskSessionId"]}/jobSessions" + Query("{\"property\":\"jobName\",\"direction\":\"Ascending\"}")), HttpStatusCode.OK);
        var collection = jobs["items"]!.AsArray().Single(j => j!["jobName"]!.GetValue<string>().Contains("collection"))!;
        var events = await Json(await client.GetAsync($"api/v1/eventLog/{session["taskSessionId"]}/jobSessions/{collection["jobSessionId"]}/events" +
            Query("{\"property\":\"order\",\"direction\":\"Ascending\"}")), HttpStatusCode.OK);
        Assert.Contains(events["items"]!.AsArray(), e => e!["details"]!.GetValue<string>() == "Job was finished");

        var bad = await client.GetAsync("api/v1/eventLog/taskSessions" + Query("not a sort expression"));
        Assert.Equal(HttpStatusCode.BadRequest, bad.StatusCode);
    }

    [Fact]
    public async Task Data_And_AsyncTask_PrepareAReportResource_QueryItSortedAndFound_AndAnswerUnknownIds()
    {
        using var client = await _service.SignedInClient();
        var (sessionId, resourceId) = (Guid.NewGuid(), Guid.NewGuid());
        var created = await Json(await client.PostAsJsonAsync("api/v1/data/createReportResourceAsync", new
        {
            sessionId, resourceId, templateId = ExportedTapesTemplate, reportName = "Exported Tapes",
            dataSets = new[] { new { dataSetName = "dsData", parameters = Array.Empty<object>() } },
            nestedResources = Array.Empty<object>()
        }), HttpStatusCode.OK);

        var taskId = created["taskId"]!.GetValue<Guid>();
        var state = created["status"]!.GetValue<string>();
        for (var i = 0; i < 60 && state == "pending"; i++)
        {
            await Task.Delay(500);
            state = (await Json(await client.GetAsync($"api/v1/asyncTasks/{taskId}"), HttpStatusCode.OK))["status"]!.GetValue<string>();
        }
        Assert.Equal("success", state);
        // Every row of the stand-in's data is in section 1.
        Assert.Equal(new[] { 1 }, (await Json(await client.GetAsync($"api/v1/asyncTasks/{taskId}"), HttpStatusCode.OK))["sectionsReady"]!.AsArray().Select(s => s!.GetValue<int>()));

        var page = await Json(await client.PostAsJsonAsync($"api/v1/data/queryDataSet/{sessionId}/{resourceId}/dsData", new
        {
            query = new
            {
                offset = 0, limit = 10, sort = "{\"property\":\"tape_id\",\"direction\":\"Descending\"}",
                filter = "{\"property\":\"bp_server_name\",\"operation\":\"Equals\",\"value\":\"bs-east\"}"
            }
        }), HttpStatusCode.OK);
        Assert.Equal(new[] { "T-0007", "T-0004", "T-0001" }, page["items"]!.AsArray().Select(r => r!["tape_id"]!.GetValue<string>()));
        Assert.Equal(3, page["totalCount"]!.GetValue<int>());

        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"api/v1/asyncTasks/{Guid.NewGuid()}")).StatusCode);
        Assert.Equal(HttpStatusCode.NoContent, (await client.DeleteAsync($"api/v1/asyncTasks/cancel/{taskId}")).StatusCode);
        var unknown = await client.PostAsJsonAsync($"api/v1/data/queryDataSet/{sessionId}/{Guid.NewGuid()}/dsData", new { query = new { offset = 0, limit = 10 } });
        Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);

        Assert.Equal(HttpStatusCode.NoContent, (await client.DeleteAsync($"api/v1/data/releaseResource/{resourceId}")).StatusCode);

        // Once the infrastructure and the job history are collected, the data sets list their collecting state.
        await CollectionJobTests.WaitForRows("SELECT name FROM reporting_cache.task WHERE result = 1 AND name IN ('Infrastructure collection task', 'Job History report data collection')", 2);
        var datasets = await Json(await client.GetAsync("api/v1/data/datasets"), HttpStatusCode.OK);
        var jobHistory = datasets["items"]!.AsArray().Single(d => d!["id"]!.GetValue<Guid>() == Guid.Parse("e5f36e2f-dc78-4418-b963-39f267db75d8"))!;
        Assert.Equal("Collected", jobHistory["collectingState"]!.GetValue<string>());
    }

    [Fact]
    public async Task Maintenance_ReportsTheDatabase_MasksThePassword_AndFailsATestWithoutADatabaseName()
    {
        using var client = await _service.SignedInClient();

        var state = await Json(await client.GetAsync("api/v1/maintenance/databaseState"), HttpStatusCode.OK);
        Assert.Equal("Connected", state["connectionState"]!.GetValue<string>());
        Assert.False(string.IsNullOrEmpty(state["databaseVersion"]!.GetValue<string>()));

        var connection = await Json(await client.GetAsync("api/v1/maintenance/connectionString"), HttpStatusCode.OK);
        Assert.Equal(("cachingtest", "*****"), (connection["database"]!.GetValue<string>(), connection["password"]!.GetValue<string>()));

        var test = await Json(await client.PostAsJsonAsync("api/v1/maintenance/connectionString/test", new
        {
            dbAuthType = "Native", server = "127.0.0.1", port = 5432, database = "", userName = "cachingtest", password = "x"
        }), HttpStatusCode.OK);
        Assert.Equal("Fail", test["result"]!.GetValue<string>());
    }
}
