using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace CachingService.Tests;

/// <summary>
/// The running service's collector (075) pulls the job history report from the Reporter stand-in and stores it.
/// </summary>
[Collection(CachingServiceHostCollection.Name)]
public class CollectionJobTests
{
    private readonly CachingServiceHost _service;

    public CollectionJobTests(CachingServiceHost service) => _service = service;

    public static async Task<List<string>> WaitForRows(string sql, int count)
    {
        var rows = new List<string>();
        for (var i = 0; i < 120 && rows.Count < count; i++)
        {
            await Task.Delay(500);
            rows = await RepositoryDatabase.Sql(sql);
        }
        return rows;
    }

    [Fact]
    public async Task JobHistoryCollection_StoresTheSessionsOfTheReadyServers_WithinTheRetention()
    {
        // The stand-in lists bs-east and bs-west as ready (bs-new is still collecting), keeps 60 days and has one
        // session of each server 45, 20 and 3 days ago, one 90 days ago and one of a section the job skips.
        var rows = await WaitForRows("SELECT bs_name || '|' || job_status FROM reporting_cache.job_history ORDER BY bs_name, job_start_time", 6);

        Assert.Equal(new[] { "bs-east|Success", "bs-east|Warning", "bs-east|Failed", "bs-west|Success", "bs-west|Warning", "bs-west|Failed" }, rows);
        Assert.Contains(_service.StandIn.Requests, r => r.StartsWith("POST /api/v2.3/cor/report/tasks/e5f36e2f-dc78-4418-b963-39f267db75d8/cachedDataset/dsCollectingData/start"));
        Assert.Contains("POST /api/v2.3/cor/report/tasks/read/stream", _service.StandIn.Requests);

        // The initial collect is done: the settings now wait for the next incremental collect of both servers.
        var settings = await WaitForRows("SELECT collector_mode::text FROM reporting_cache.job_history_collector_settings", 1);
        Assert.Equal(new[] { "1" }, settings);
    }
}
