using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using MelneRio.Agent.Deployment.Common;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The deployment service (028) started from its Main as a console program (the service host stand-in runs it), on a
/// package folder. Its signature check goes through wintrust.dll, which this machine lacks, so it must refuse.
/// </summary>
public class DeploymentServiceTests
{
    [Fact]
    public void InstallFromPackageFolderIsRefusedAtTheSignatureCheck()
    {
        var service = ServiceFolder();
        var packages = Directory.CreateTempSubdirectory("deploy-packages").FullName;
        var msi = Path.Combine(packages, "MelneRio.Agent.x64.msi");
        File.WriteAllBytes(msi, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 1, 2, 3 });
        var log = Path.Combine(service, "OneAgentDeploySvc.log.txt");
        File.Delete(log);

        var exitCode = Run(service, "OneAgentDeploySvc", "Install", msi, Guid.NewGuid().ToString(), Guid.NewGuid().ToString(),
            "host1", "6180", "VO_AGENT_TYPE=0");

        var text = File.ReadAllText(log);
        Assert.Contains("<GResult><ExceptionInfo Type=\"MelneRio.Agent.Deployment.Common.GOperationFailedException\"><Message>Specified patch " + msi + " is invalid or corrupted.", text);
        Assert.Contains("wintrust", text);
        // The result cannot be written into the service description either (no service manager): the exit code says so.
        Assert.Equal(0x20000003 & 0xFF, exitCode);

        // A command the service does not know is refused as such.
        File.Delete(log);
        Run(service, "OneAgentDeploySvc", "Reboot");
        Assert.Contains("Unknown command Reboot", File.ReadAllText(log));
    }

    /// <summary>
    /// A command's result as the service writes it and the transport reads it back: a key whose value is null and a
    /// decimal number, read on a machine whose culture writes numbers with a decimal comma.
    /// </summary>
    [Fact]
    public void ResultWithANullValueAndADecimalReadsBackOnACommaCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var xml = new DeployGResult(new Dictionary<string, object> { ["log"] = null, ["port"] = 8080, ["progress"] = 12.5 }).AsXml();

            var result = new DeployGResult(xml);
            Assert.Null(result.Error);
            Assert.True(result.TryGetValue("port", out int port));
            Assert.True(result.TryGetValue("progress", out double progress));
            Assert.Equal((8080, 12.5), (port, progress));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    private static int Run(string folder, params string[] args)
    {
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder };
        start.ArgumentList.Add(Path.Combine(folder, "MelneRio.Agent.Deployment.Service.dll"));
        foreach (var arg in args)
            start.ArgumentList.Add(arg);
        using var process = Process.Start(start)!;
        Assert.True(process.WaitForExit(60_000), "the deployment service did not stop");
        return process.ExitCode;
    }

    /// <summary>
    /// 028's output for the configuration these tests were built in.
    /// </summary>
    private static string ServiceFolder()
    {
        var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        var root = output.Parent!.Parent!.Parent!.Parent!.Parent!.FullName;
        return Path.Combine(root, "028_MelneRio", "bin", output.Parent.Name, output.Name);
    }
}
