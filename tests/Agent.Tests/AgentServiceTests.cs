using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The agent program (043) run from its own build folder as a console program, as its Main starts outside a
/// service: its settings in a temporary folder, and the LogAnalyzer, RemedyService, VbrRuntimeService and
/// DataCollectionService satellites (034, 037, 045, 021) packed from their build folders as the agent receives packages.
/// </summary>
public class AgentServiceTests : IDisposable
{
    /// <summary>
    /// A single timeout covers starting, stopping and every wait on the log.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);
    private readonly string _root = Directory.CreateTempSubdirectory("agentservice").FullName;
    private readonly List<Process> _agents = new();

    public void Dispose()
    {
        // Kill(true) ends the whole process tree, so satellites left by a failed test are stopped
        // as well.
        foreach (var agent in _agents.Where(a => !a.HasExited))
            agent.Kill(true);
        // The setup file lies in the shared build folder, so it is removed even if the agent never
        // took it. File.Delete does not throw when the file is missing.
        File.Delete(SetupFile);
        Directory.Delete(_root, true);
    }

    [Fact]
    public async Task TheAgentStartsItsSatellitesAsProcesses_AndStopsThemOnShutdown()
    {
        // The packages must be in place before the agent starts so it finds them at start-up.
        Pack("LogAnalyzer", "034_MelneRioAgentLogAnalyzer");
        Pack("RemedyService", "037_MelneRioAgentRemedyService");
        Pack("VbrRuntimeService", "045_MelneRioAgentVbrRuntimeService");

        var (agent, output) = await StartAgentAsync();

        // One successful registration line is expected in the log for each packed satellite.
        await WaitForAsync(() => Regex.Matches(ReadLog(), @"<--RegisterSatelliteConnection .* OK").Count == 3);
        Assert.Equal(3, SatelliteProcesses().Count);
        foreach (var folder in new[] { "LogAnalyzer_1.0", "RemedyService_1.0", "VbrRuntimeService_1.0" })
            Assert.True(File.Exists(Path.Combine(_root, "Satellites", folder, "manifest.xml")), folder);
        // This is the AgentId written into the config by StartAgentAsync.
        Assert.Contains(output, l => l.StartsWith("Cyleno Analytics service ID: \"6f1c1e2a-0000-4000-8000-000000000001\""));

        Assert.Equal(0, await StopAsync(agent));
        // All satellite processes must be gone by the time the agent has exited.
        Assert.Empty(SatelliteProcesses());
        Assert.Contains("Stopped", output);
    }

    [Fact]
    public async Task TheAgentTakesItsSetupFile_CreatesItsCertificate_AndLoadsItOnTheNextStart()
    {
        var agentId = Guid.NewGuid();
        var instanceId = Guid.NewGuid();
        // The doubled braces are literal braces in the interpolated string. The asserts below
        // expect AgentType 0 to be saved as Worker.
        File.WriteAllText(SetupFile, $"{{\"AgentId\":\"{agentId}\",\"InstanceId\":\"{instanceId}\",\"AgentType\":0}}");

        var (first, _) = await StartAgentAsync();
        Assert.Equal(0, await StopAsync(first));

        // The agent deletes the setup file once it has applied it.
        Assert.False(File.Exists(SetupFile));
        var config = File.ReadAllText(ConfigFile);
        Assert.Contains($"Value: {agentId}", config);
        Assert.Contains($"Value: {instanceId}", config);
        Assert.Contains("AgentType: Worker", config);
        // 40 uppercase hex characters make up a SHA-1 thumbprint of 20 bytes.
        var thumbprint = Regex.Match(config, "ClientCertThumbprint: ([0-9A-F]{40})").Groups[1].Value;
        var stored = new[] { thumbprint + ".pem", thumbprint + "_key.pem" };
        // Exactly the two PEM files are present. In ordinal order ".pem" sorts before "_key.pem"
        // because '.' (0x2E) is less than '_' (0x5F).
        Assert.Equal(stored, Directory.GetFiles(Path.Combine(_root, "Storage")).Select(Path.GetFileName).Order(StringComparer.Ordinal));

        var (second, _) = await StartAgentAsync();
        Assert.Equal(0, await StopAsync(second));

        // On the second start the agent loads the stored certificate, and the file set stays the
        // same.
        Assert.Contains($"The agent certificate \"{thumbprint}\" is installed", ReadLog());
        Assert.Equal(stored, Directory.GetFiles(Path.Combine(_root, "Storage")).Select(Path.GetFileName).Order(StringComparer.Ordinal));
        Assert.Contains($"ClientCertThumbprint: {thumbprint}", File.ReadAllText(ConfigFile));
    }

    /// <summary>
    /// The data collection service (021) from its package, with only the arguments the agent passes: it starts on the
    /// folders of its own settings, and again on the settings it saved.
    /// </summary>
    [Fact]
    public async Task AWorkerAgentStartsTheDataCollectionServiceFromItsPackage_AgainOnItsSavedSettings()
    {
        Pack("DataCollectionService", "021_MelneRioAgentDataCollectionServi");
        // The log file keeps the lines from earlier runs, so after start n it holds n registration
        // lines.
        foreach (var start in new[] { 1, 2 })
        {
            var (agent, _) = await StartAgentAsync("Worker");
            await WaitForAsync(() => Regex.Matches(ReadLog(), @"<--RegisterSatelliteConnection .* OK").Count == start);
            Assert.Equal(0, await StopAsync(agent));
        }
        Assert.Contains("StorageFolder: {Windows: Storage, Linux: Storage}", File.ReadAllText(Path.Combine(_root, "Satellites", "DataCollectionService_1.0", "satellite.local.yaml")));
    }

    private string ConfigFile => Path.Combine(_root, "agent.local.yaml");

    /// <summary>
    /// The installation's one-time setup file, which the agent looks for beside its program.
    /// </summary>
    private static string SetupFile => Path.Combine(Build("043_MelneRioAgentService"), "agent_setup.json");

    /// <summary>
    /// The config is written only if it is absent, so a later start runs on what the previous one
    /// saved, and agentType has effect only on the first start.
    /// </summary>
    private async Task<(Process Agent, ConcurrentQueue<string> Output)> StartAgentAsync(string agentType = "Master")
    {
        if (!File.Exists(ConfigFile))
        {
            var lines = new List<string>
            {
                "AgentId:", "  Value: 6f1c1e2a-0000-4000-8000-000000000001", "InstanceId:", "  Value: 6f1c1e2a-0000-4000-8000-000000000002",
                $"AgentType: {agentType}", "Connection:", "  Enable: false", "Folders:"
            };
            foreach (var folder in new[] { "Satellites", "Packages", "Storage" })
                lines.AddRange(new[] { $"  {folder}Folder:", $"    Windows: {Path.Combine(_root, folder)}", $"    Linux: {Path.Combine(_root, folder)}" });
            lines.AddRange(new[] { "Logging:", "  LogsFolder:", $"    Windows: {Path.Combine(_root, "Logs")}", $"    Linux: {Path.Combine(_root, "Logs")}" });
            File.WriteAllLines(ConfigFile, lines);
        }

        var agent = new Process
        {
            StartInfo = new ProcessStartInfo("dotnet", $"\"{Path.Combine(Build("043_MelneRioAgentService"), "MelneRio.Agent.Service.dll")}\" --Config={ConfigFile}")
            {
                WorkingDirectory = _root,
                RedirectStandardOutput = true,
                UseShellExecute = false
            }
        };
        var output = new ConcurrentQueue<string>();
        // A null Data value marks the end of the output stream.
        agent.OutputDataReceived += (_, e) => { if (e.Data != null) output.Enqueue(e.Data); };
        agent.Start();
        _agents.Add(agent);
        agent.BeginOutputReadLine();
        // The wait also ends on an early exit, so the assert below can report the output gathered
        // so far.
        await WaitForAsync(() => output.Contains("Started") || agent.HasExited);
        Assert.False(agent.HasExited, string.Join("\n", output));
        return (agent, output);
    }

    /// <summary>
    /// Asks the agent to shut down as the system does (SIGTERM) and returns its exit code.
    /// </summary>
    private static async Task<int> StopAsync(Process agent)
    {
        // 15 is SIGTERM. The libc kill call returns 0 when the signal was delivered.
        Assert.Equal(0, kill(agent.Id, 15));
        // WaitAsync throws TimeoutException if the agent has not exited within the timeout.
        await agent.WaitForExitAsync().WaitAsync(Wait);
        return agent.ExitCode;
    }

    [DllImport("libc", SetLastError = true)]
    private static extern int kill(int pid, int signal);

    private string ReadLog()
    {
        // FileShare.ReadWrite is needed because the agent keeps the log open for writing.
        using var log = new FileStream(Path.Combine(_root, "Logs", "Agent.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        return new StreamReader(log).ReadToEnd();
    }

    /// <summary>
    /// A satellite package as the agent receives it: the program's folder with its manifest.xml, zipped with an
    /// entry for each folder.
    /// </summary>
    private void Pack(string type, string part)
    {
        var package = Path.Combine(_root, "Packages", $"{type}_1.0.zip");
        Directory.CreateDirectory(Path.GetDirectoryName(package)!);
        using var zip = ZipFile.Open(package, ZipArchiveMode.Create);
        var build = Build(part);
        // Directory entries are written explicitly so that empty folders survive unpacking.
        zip.CreateEntry(type + "/");
        foreach (var directory in Directory.GetDirectories(build, "*", SearchOption.AllDirectories))
            zip.CreateEntry($"{type}/{Path.GetRelativePath(build, directory)}/");
        foreach (var file in Directory.GetFiles(build, "*", SearchOption.AllDirectories))
            zip.CreateEntryFromFile(file, $"{type}/{Path.GetRelativePath(build, file)}");
        // The manifest writer is declared after the archive, so it is disposed and flushed before
        // the archive is closed.
        using var manifest = new StreamWriter(zip.CreateEntry($"{type}/manifest.xml").Open());
        manifest.Write($"<Manifest><Type>{type}</Type><Version>1.0</Version><Date>{DateTime.UtcNow:O}</Date></Manifest>");
    }

    /// <summary>
    /// A part's build output for the configuration that these tests were built in.
    /// </summary>
    private static string Build(string part)
    {
        // With the trailing separator trimmed, Name is the last folder rather than an empty
        // string.
        var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        // From ".../<root>/tests/Agent.Tests/bin/<config>/<framework>", five parents lead back to
        // <root>.
        var root = output.Parent!.Parent!.Parent!.Parent!.Parent!.FullName;
        return Path.Combine(root, part, "bin", output.Parent.Name, output.Name);
    }

    /// <summary>
    /// This relies on Linux /proc. Folder names that are not numbers map to 0 and are dropped.
    /// </summary>
    private List<int> SatelliteProcesses() => Directory.GetDirectories("/proc")
        .Select(d => int.TryParse(Path.GetFileName(d), out var pid) ? pid : 0)
        .Where(pid => pid > 0 && ReadCommandLine(pid).Contains(Path.Combine(_root, "Satellites")))
        .ToList();

    private static string ReadCommandLine(int pid)
    {
        try
        {
            // A process may exit between the listing and this read, which then counts as an empty
            // command line.
            return File.ReadAllText($"/proc/{pid}/cmdline");
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    private static async Task WaitForAsync(Func<bool> condition)
    {
        var until = DateTime.UtcNow + Wait;
        // The condition is polled every 200 ms until the shared timeout.
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < until, "Timed out");
            await Task.Delay(200);
        }
    }
}
