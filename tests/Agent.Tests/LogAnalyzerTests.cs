/*
 * Runs real satellite processes against a fake agent that the test hosts. A class fixture writes
 * log files and two signature files into a temp folder and starts a channel host that records each
 * satellite's registration. It then launches a worker and a master satellite and runs one analysis
 * of the worker's logs before any fact runs. The facts read that shared result and its matches,
 * start further analyses or satellites through the fixture, and may restart the master. Every wait
 * polls against a deadline and, on timeout, fails with the output collected from the processes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable;
using MelneRio.Agent.LogAnalyzer.Interface;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The LogAnalyzer satellite (034) run as the agent runs it: its program started with the dotnet host from its
/// output folder, with the arguments the agent's satellite manager (039) passes, joining an agent-side channel
/// host. Agent B's satellite collects B's log files; agent A's satellite, asked through its master contract,
/// fetches them from B's, runs the signatures over them and stores the result.
/// </summary>
public class LogAnalyzerTests : IClassFixture<LogAnalyzerTests.Analysis>
{
    /// <summary>
    /// Deadline for every registration wait and every analysis wait in the fixture.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(90);
    /// <summary>
    /// Local date at 10:00. Every log line is stamped from it, so each line falls after the jobs'
    /// start time of now minus one day, and the expected LineTime is built from the same value.
    /// </summary>
    private static readonly DateTime Today = DateTime.Today.AddHours(10);
    private readonly Analysis _analysis;

    public LogAnalyzerTests(Analysis analysis) => _analysis = analysis;

    [Fact]
    public async Task AnalysesTheLogsOfAnAgentAndStoresTheResult()
    {
        var result = _analysis.Result;
        Assert.Equal(LogsAnalysisFinishStatus.Finished, result.FinishStatus);
        Assert.Equal(_analysis.WorkerAgent, result.LogsAgentId);
        // The two files are app.log and service.log in the service subfolder, so files below the
        // logs folder are counted too.
        Assert.Equal(2, result.LogFilesCount);
        Assert.Equal(2, result.LogFilesAnalyzedCount);
        // One disk-full match plus one retry-storm match; service.log adds none.
        Assert.Equal(2, result.MatchesTotalCount);
        // Matches was read in the fixture right after the first job, so jobs started by other
        // facts do not change it.
        var disk = Assert.Single(_analysis.Matches, m => m.SignatureId == _analysis.DiskFullAlarm);
        // LogLineNumber counts from 1: the disk line is the second line written, stamped at second
        // 1, which is the LineTime checked next.
        Assert.Equal(("Disk full", "app.log", 2L), (disk.Title, disk.LogFilename, disk.LogLineNumber));
        Assert.Equal(new DateTimeOffset(Today.AddSeconds(1)), disk.LineTime);
        Assert.Equal(_analysis.JobId, disk.JobId);

        // The result lives in the master's storage: a new process of it still answers with it.
        await _analysis.RestartMasterAsync();
        // The new process answers from its storage folder, which Start derives from the agent id
        // and so reuses for the same master.
        var stored = _analysis.MasterContract.GetLogAnalysisResult(_analysis.WorkerAgent, _analysis.JobId).ValueOrThrow;
        Assert.Equal((result.RequestJobId, result.MatchesTotalCount, result.LogFilesSize), (stored.RequestJobId, stored.MatchesTotalCount, stored.LogFilesSize));
    }

    [Fact]
    public async Task TheMasterAnalysesTheLogsOfItsOwnAgent()
    {
        // The master calls the worker contract of its own pier, Agent[master]-LogAnalyzer, which the channel layer
        // delivers to itself.
        var (_, result) = await _analysis.AnalyseAsync(_analysis.MasterAgent);

        Assert.Equal(LogsAnalysisFinishStatus.Finished, result.FinishStatus);
        Assert.Equal(_analysis.MasterAgent, result.LogsAgentId);
        // The master's logs folder is the same folder the worker reads, so the counts equal those
        // of the first job.
        Assert.Equal((2, 2), (result.LogFilesCount, result.MatchesTotalCount));
    }

    [Fact]
    public void RepeatsCountOnlyWithinTheMaxDispersionWindow()
    {
        // Three retries within four lines in app.log fire the alarm once, at the third; service.log has three
        // retries five lines apart, which do not.
        var retry = Assert.Single(_analysis.Matches, m => m.SignatureId == _analysis.RetryStormAlarm);
        Assert.Equal(("app.log", 5L), (retry.LogFilename, retry.LogLineNumber));
    }

    [Fact]
    public async Task AJobOfAnAgentInSingleComponentModeIsCanceledAndLeavesTheList()
    {
        // Its satellite never starts a job; one not yet started is stopped and ends Canceled.
        var agentId = new AgentId(Guid.NewGuid());
        // A new id gets its own satellite, registered with the single-component mode; the job
        // targets that satellite's own agent.
        var master = await _analysis.StartMasterAsync(agentId, AgentWorkMode.Mydomain_OneComponent);
        var jobId = master.StartLogAnalysis(agentId, new AnalysisJobConfig
        {
            LogsStartTime = DateTimeOffset.Now.AddDays(-1), Placement = AnalysisPlacement.OnMaster
        }).ValueOrThrow;

        var until = DateTime.UtcNow + TimeSpan.FromSeconds(30);
        JobState state;
        // Polled every half second, failing after 30 seconds with the last state seen.
        while ((state = master.GetJobState(agentId, jobId).ValueOrThrow).JobStatus != JobStatus.Canceled)
        {
            Assert.True(DateTime.UtcNow < until, $"Job not canceled: {state}");
            await Task.Delay(500);
        }
    }

    /// <summary>
    /// Built once for the whole class; all facts share its processes, result and matches. A fact
    /// that restarts the master replaces MasterContract for the facts that run after it.
    /// </summary>
    public sealed class Analysis : IAsyncLifetime
    {
        /// <summary>
        /// Holds the logs, the signatures, and each satellite's storage, config and temp paths;
        /// DisposeAsync deletes it.
        /// </summary>
        private readonly string _root = Directory.CreateTempSubdirectory("loganalyzer").FullName;
        /// <summary>
        /// Port of the agent-side host, handed to each satellite as Connection:AgentPort.
        /// </summary>
        private readonly int _port = FreePort();
        private readonly FakeAgent _agent = new();
        private readonly List<Process> _processes = new();
        private readonly StringBuilder _output = new();
        private ChannelHost _host;
        private Process _master;
        private string _masterSettings;

        public AgentId MasterAgent { get; } = new(Guid.NewGuid());
        public AgentId WorkerAgent { get; } = new(Guid.NewGuid());
        public Guid DiskFullAlarm { get; } = Guid.NewGuid();
        public Guid RetryStormAlarm { get; } = Guid.NewGuid();
        public ILogAnalyzerMasterContract MasterContract { get; private set; }
        public Guid JobId { get; private set; }
        public LogsAnalysisResult Result { get; private set; }
        public List<SignatureMatch> Matches { get; private set; }

        public async Task InitializeAsync()
        {
            // Prefixes the text with Today plus the given seconds, e.g. Line(1, ...) is stamped
            // 10:00:01.000 of today.
            string Line(int second, string text) => $"{Today.AddSeconds(second):yyyy-MM-dd HH:mm:ss.fff} {text}";
            var logs = Directory.CreateDirectory(Path.Combine(_root, "logs")).FullName;
            File.WriteAllLines(Path.Combine(logs, "app.log"), new[]
            {
                Line(0, "[Info] Service started"), Line(1, "[Error] Backup failed: disk D: is full (0 MB free)"),
                Line(2, "[Warn] Retry connect to repository"), Line(3, "[Warn] Retry connect to repository"),
                Line(4, "[Warn] Retry connect to repository"), Line(5, "[Info] Connected")
            });
            Directory.CreateDirectory(Path.Combine(logs, "service"));
            // Eleven lines: retries at i = 0, 5 and 10, with [Info] lines between them.
            File.WriteAllLines(Path.Combine(logs, "service", "service.log"), Enumerable.Range(0, 11)
                .Select(i => Line(i, i % 5 == 0 ? "[Warn] Retry connect to repository" : "[Info] Working")));
            WriteSignatures(Directory.CreateDirectory(Path.Combine(_root, "signatures")).FullName);

            // Called before the serializer is created for the host.
            ProtobufSurrogates.RegisterSurrogatesIfRequired();
            // Agent-side host listening on the free port on loopback.
            _host = new ChannelHost(_port, new HostConfiguration { PierName = "Agent", IPListeningStrategy = new IPv6LoopbackV4Strategy() })
            {
                MessageSerializer = ProtobufNetSerializerFactory.Create()
            };
            // The fake agent answers the satellites' RegisterSatelliteConnection calls and records
            // their endpoints.
            _host.PublishSingleton(_agent);
            await _host.StartAsync(CancellationToken.None);

            // The worker gets no signatures folder; it only serves its logs.
            Start(WorkerAgent, $"--LogAnalyzer:LogsFolder={logs}");
            // The master's own satellites write their logs to the same folder.
            _masterSettings = $"--LogAnalyzer:SignaturesFolder={Path.Combine(_root, "signatures")} --LogAnalyzer:LogsFolder={logs}";
            _master = Start(MasterAgent, _masterSettings);
            // The worker has to be connected before the master's job asks it for logs.
            await RegistrationOfAsync(WorkerAgent);
            MasterContract = (await RegistrationOfAsync(MasterAgent)).GetProxyFor<ILogAnalyzerMasterContract>();

            (JobId, Result) = await AnalyseAsync(WorkerAgent);
            Matches = MasterContract.GetLogAnalysisMatches2().ValueOrThrow.List;
        }

        /// <summary>
        /// Asks the master to analyse the logs of the agent on the master and waits for the result.
        /// </summary>
        public async Task<(Guid JobId, LogsAnalysisResult Result)> AnalyseAsync(AgentId agentId)
        {
            var jobId = MasterContract.StartLogAnalysis(agentId, new AnalysisJobConfig
            {
                LogsStartTime = DateTimeOffset.Now.AddDays(-1), Placement = AnalysisPlacement.OnMaster
            }).ValueOrThrow;
            var until = DateTime.UtcNow + Wait;
            JobState state;
            // Stops on any of the three end states. A Faulted or Canceled job still has its result
            // read and asserted non-null, with the output shown.
            while ((state = MasterContract.GetJobState(agentId, jobId).ValueOrThrow).JobStatus is not (JobStatus.Finished or JobStatus.Faulted or JobStatus.Canceled))
            {
                Assert.True(DateTime.UtcNow < until, $"Analysis not finished: {state}\n{Output()}");
                await Task.Delay(500);
            }

            var result = MasterContract.GetLogAnalysisResult(agentId, jobId).ValueOrThrow;
            Assert.True(result != null, $"No result: {state}\n{Output()}");
            return (jobId, result);
        }

        /// <summary>
        /// The master contract of one more satellite, whose agent works in the given mode.
        /// </summary>
        public async Task<ILogAnalyzerMasterContract> StartMasterAsync(AgentId agentId, AgentWorkMode workMode)
        {
            // Set before Start, since FakeAgent reads the mode when the satellite registers; ids
            // without an entry get Normal.
            _agent.WorkModes[agentId] = workMode;
            // Same settings as the master, but with storage derived from the new id.
            Start(agentId, _masterSettings);
            return (await RegistrationOfAsync(agentId)).GetProxyFor<ILogAnalyzerMasterContract>();
        }

        public async Task RestartMasterAsync()
        {
            // Kills the process tree and waits for it to exit before a new process starts on the
            // same storage folder.
            _master.Kill(true);
            await _master.WaitForExitAsync();
            _master = Start(MasterAgent, _masterSettings);
            // The old endpoint stays in Registrations until the new process registers. Passing it
            // as previous makes the wait skip it.
            MasterContract = (await RegistrationOfAsync(MasterAgent, _agent.Registrations[MasterAgent])).GetProxyFor<ILogAnalyzerMasterContract>();
        }

        public Task DisposeAsync()
        {
            // Covers satellites started by StartMasterAsync; a master replaced by
            // RestartMasterAsync has already exited and is skipped.
            foreach (var process in _processes.Where(p => !p.HasExited))
            {
                process.Kill(true);
                process.WaitForExit();
            }

            _host?.Stop();
            Directory.Delete(_root, true);
            return Task.CompletedTask;
        }

        /// <summary>
        /// "Disk full": one line with the disk as a variable. "Retry storm": a retry line three times within four lines.
        /// </summary>
        private void WriteSignatures(string folder)
        {
            // Builds one pattern line from its elements, in order.
            static TextLine Text(params TextElement[] elements) => new() { Elements = elements.ToList() };
            var diskAlarm = new NodeAlarm { AlarmId = new SignatureAlarmId(DiskFullAlarm), Name = "Disk full" };
            // Plain text, then the named variable, then plain text; in app.log the text "D:"
            // stands between the two plain parts.
            var disk = new NodeTextPattern { Name = "disk", BoundTo = { diskAlarm.Id }, Lines =
            {
                Text(new TextElement { Type = TextElementTypeEnum.PlainText, Text = "Backup failed: disk " },
                    new TextElement { Type = TextElementTypeEnum.NamedVariable, VariableName = new SignatureVariableName("disk") },
                    new TextElement { Type = TextElementTypeEnum.PlainText, Text = " is full" })
            } };
            var retryAlarm = new NodeAlarm { AlarmId = new SignatureAlarmId(RetryStormAlarm), Name = "Retry storm" };
            var retry = new NodeTextPattern { Name = "retry", BoundTo = { retryAlarm.Id }, Lines =
            {
                Text(new TextElement { Type = TextElementTypeEnum.PlainText, Text = "Retry connect" })
            } };
            // Bound to the retry pattern rather than to the alarm: at least three matches within
            // four lines are needed, which leaves one alarm match in app.log and none in
            // service.log.
            var dispersion = new FilterByMaxDispersion { PatternRepeatsMin = 3, MaxLinesDistance = 4, BoundTo = { retry.Id } };
            // Enum values are written as their names.
            var settings = new JsonSerializerSettings { Converters = { new StringEnumConverter() }, Formatting = Formatting.Indented };
            // Within each file the nodes refer to one another through the Ids listed in BoundTo.
            File.WriteAllText(Path.Combine(folder, "disk.json"), JsonConvert.SerializeObject(new SignatureRoot { Nodes = { disk, diskAlarm } }, settings));
            File.WriteAllText(Path.Combine(folder, "retry.json"), JsonConvert.SerializeObject(new SignatureRoot { Nodes = { retry, dispersion, retryAlarm } }, settings));
        }

        private Process Start(AgentId agentId, string settings)
        {
            var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            // Climbs from bin/<configuration>/<framework> of this test project up to the common
            // parent and reuses the same configuration and framework folder names.
            var program = Path.Combine(output.Parent!.Parent!.Parent!.Parent!.Parent!.FullName, "034_MelneRioAgentLogAnalyzer", "bin",
                output.Parent.Name, output.Name);
            // Storage path per agent, built from the first eight hex digits of the id. It is also
            // the stem of the agent's .yaml config and .temp folder, so a restart with the same id
            // reuses all three.
            var storage = Path.Combine(_root, "storage" + agentId.Value.ToString("N")[..8]);
            // Uses the dotnet host that runs the tests when it is one, otherwise dotnet from PATH.
            var process = new Process { StartInfo = new ProcessStartInfo(Environment.ProcessPath is { } host && Path.GetFileNameWithoutExtension(host) == "dotnet" ? host : "dotnet",
                $"MelneRio.Agent.LogAnalyzer.dll --AgentId:Value={agentId.Value} --AgentType=Master --Connection:AgentPort={_port} --Connection:Enable=true " +
                $"--Config={storage}.yaml --Folders:StorageFolder:Linux={storage} --Folders:StorageFolder:Windows={storage} " +
                $"--LogAnalyzer:ServiceConnectRetryDelaySec=1 --LogAnalyzer:TempFolder={storage}.temp {settings}")
            {
                // The working directory is the program folder, so the dll is given by file name
                // alone.
                WorkingDirectory = program, RedirectStandardOutput = true, RedirectStandardError = true
            } };
            process.OutputDataReceived += (_, e) => Append(e.Data);
            process.ErrorDataReceived += (_, e) => Append(e.Data);
            process.Start();
            // Reading begins after Start; both streams go into the shared buffer that failure
            // messages show.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            _processes.Add(process);
            return process;
        }

        private void Append(string line)
        {
            // Output and error events arrive on other threads, hence the lock on the buffer.
            lock (_output)
                _output.AppendLine(line);
        }

        private string Output()
        {
            lock (_output)
                return _output.ToString();
        }

        /// <summary>
        /// The channel of the agent's satellite once it has registered (again, when previous is given).
        /// </summary>
        private async Task<ChannelEndPoint> RegistrationOfAsync(AgentId agentId, ChannelEndPoint previous = null)
        {
            var until = DateTime.UtcNow + Wait;
            ChannelEndPoint endPoint;
            // Keeps waiting while no endpoint is recorded for the id, or while the recorded one is
            // still the previous one.
            while (!_agent.Registrations.TryGetValue(agentId, out endPoint) || endPoint == previous)
            {
                Assert.True(DateTime.UtcNow < until, $"No registration of {agentId}\n{Output()}");
                await Task.Delay(100);
            }

            return endPoint;
        }

        private static int FreePort()
        {
            // Port 0 makes the system pick a free port, which is read back and then released for
            // the host.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    private sealed class FakeAgent : IAgentContract
    {
        public ConcurrentDictionary<AgentId, ChannelEndPoint> Registrations { get; } = new();
        public ConcurrentDictionary<AgentId, AgentWorkMode> WorkModes { get; } = new();

        public SatelliteRegistrationResult RegisterSatelliteConnection(SatelliteConnectionRegistrationInfo registrationInfo)
        {
            // The last registration wins, so a restarted satellite overwrites its old endpoint.
            Registrations[registrationInfo.AgentId] = InvocationContext.Current.EndPoint;
            return SatelliteRegistrationResult.Success(new AgentStatusInfo
            {
                AgentId = registrationInfo.AgentId, AgentType = AgentType.Master, HostName = "agent", Version = new Version(1, 0),
                Status = AgentStatus.Connected, AgentWorkMode = WorkModes.GetValueOrDefault(registrationInfo.AgentId, AgentWorkMode.Normal), InstanceId = new AgentInstanceId(Guid.NewGuid())
            });
        }

        public AgentStatusInfo GetAgentStatusInfo() => throw new NotSupportedException();
        public void ChangeWorkMode(AgentWorkMode agentWorkMode) => throw new NotSupportedException();
        public AgentPackageVersionsResponse GetPackageVersions() => throw new NotSupportedException();
        public Task<PackageInstallResponse> UpgradePackageAsync(RpcUserStream stream, bool allowDowngrade, CancellationToken cancel) => throw new NotSupportedException();
        public Task InstallCertificateAsync(ExportableCertificate certificate, CancellationToken cancellationToken) => throw new NotSupportedException();
        public void StartReconnect() => throw new NotSupportedException();
        public Task GetLogs(DateTime fromDate, bool attachDatabase, RpcUserStream stream) => throw new NotSupportedException();
    }
}
