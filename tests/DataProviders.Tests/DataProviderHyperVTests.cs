using System;
using System.IO;
using System.Text.Json.Nodes;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV;
using MelneRio.Enums;
using MelneRio.Net;
using Xunit;

namespace DataProviders.Tests;

// The Hyper-V provider (060) on a copy of its example's WMI repository.
[Collection("Hyper-V stand-ins")]
public class DataProviderHyperVTests
{
    [Fact]
    public void LoginRefusesAClusterWhoseClockIsOutOfTheAllowedRange()
    {
        // The example is set first so the file read here is the unaltered repository, not another
        // test's copy.
        HyperVProviderTests.UseExampleCluster();
        var repository = JsonNode.Parse(File.ReadAllText(Environment.GetEnvironmentVariable("WMI_STANDIN_REPOSITORY")!))!;
        // This puts the cluster's clock years away from now, far beyond the 300 seconds allowed.
        repository["hvclu01.lab.test"]!["root\\cimv2"]!["Win32_UTCTime"] =
            JsonNode.Parse("""[{ "Year": 2020, "Month": 1, "Day": 1, "Hour": 0, "Minute": 0, "Second": 0 }]""");
        // The GUID makes the temp copy's name unique per run.
        string path = Path.Combine(Path.GetTempPath(), $"wmi-skew-{Guid.NewGuid():N}.json");
        File.WriteAllText(path, repository.ToJsonString());
        Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", path);
        try
        {
            var service = new Service { HostType = HostTypes.HyperV_Cluster, AllowedTimeDiffInSec = 300 };
            var error = Assert.Throws<HResultException>(() => service.Login("hvclu01.lab.test", @"LAB\monitor", "Standin-1"));
            Assert.Equal((int)ErrorCode.SEC_E_TIME_SKEW, error.HResult);
        }
        finally
        {
            // The variables are restored before the copy is deleted, so later tests in the
            // collection never point at a missing file.
            HyperVProviderTests.UseExampleCluster();
            File.Delete(path);
        }
    }
}
