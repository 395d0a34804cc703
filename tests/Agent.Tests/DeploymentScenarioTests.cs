using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Core;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Deployment.Management;
using MelneRio.Agent.Deployment.Management.Repositories;
using MelneRio.Agent.Deployment.Management.Sessions;
using MelneRio.Agent.Deployment.Management.TaskManagement;
using MelneRio.Agent.Deployment.Scenarios;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Scenarios.Interfaces;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.Network;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using UpdaterApiStandIn;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// 027's scenarios built by their task builders and run by the engine (026 on 024's stores), with this machine as
/// target.
/// </summary>
public class DeploymentScenarioTests
{
    /// <summary>
    /// 027's Linux agent upgrade on this machine (the scenario the host hands to the agent's updater), with 026 and 027
    /// registered for the agent: the package files are read from the host's package folder over the deployment
    /// server contract, bundled with their signature manifests and the agent's setup config, and uploaded to this
    /// machine's updater (the stand-in, keeping what it receives in its folder), which installs the bundle; the session
    /// is polled until it has a result. On this path no signature is checked before the copy: the manifests travel in
    /// the bundle for the target's updater. The local identity service is reached at https://localhost:443, the port
    /// 042 fixes, so this test needs that port.
    /// </summary>
    [Fact]
    public async Task LinuxAgentUpgradeOnThisMachineCopiesTheBundleIntoTheUpdaterFolderAndCompletes()
    {
        var work = Directory.CreateTempSubdirectory("deploy-scenario").FullName;
        var packages = Directory.CreateDirectory(Path.Combine(work, "packages")).FullName;
        var target = Path.Combine(work, "updater");
        var bundle = CylenoUpdaterBundleSpec.CreateAgentBundle(packages);
        foreach (var file in bundle.PackageFiles)
            File.WriteAllText(file.SourceFileName, "content of " + file.TargetFileName);
        foreach (var file in bundle.ManifestFiles)
            File.WriteAllText(file.SourceFileName, "{}");
        using var updater = UpdaterStandIn.Start(target);

        // The local identity service: hands out a token to the local account, which the updater's login takes.
        var identity = WebApplication.CreateSlimBuilder();
        identity.Logging.ClearProviders();
        identity.WebHost.ConfigureKestrel(k => k.ListenLocalhost(443, l => l.UseHttps(updater.Certificate)));
        await using var identityService = identity.Build();
        identityService.MapGet("/", () => Results.Ok());
        identityService.MapPost("/", () => Results.Json(new { token_type = "Bearer", access_token = "local", expires_in = 900 }));
        await identityService.StartAsync();

        var services = DeploymentTestDbContext.CreateServices(Path.Combine(work, "deploy.db"));
        services.RegisterDeploymentManagementServicesForAgent()
            .AddSingleton<IDeploymentSessionLogger>(sp => sp.GetRequiredService<DeploymentSessionLogger>())
            .AddSingleton<IAgentTasksRepository, AgentTasksRepository>()
            .AddSingleton<IAgentTaskStatusManager, AgentTaskStatusManager>()
            .AddSingleton<IRootDirectoryProvider>(new RootDirectory(work))
            .AddSingleton<IRemoteContractProvider>(new HostPackageFolder())
            .RegisterDeploymentScenariosServicesForAgent();
        using var provider = services.BuildServiceProvider();

        var agentTaskId = Guid.NewGuid();
        var activityId = Guid.NewGuid();
        var agentId = Guid.NewGuid();
        // As the host gives them (031), the identity service and the updater have one address: this machine's updater.
        var address = $"https://127.0.0.1:{updater.Port}";
        var spec = new LocalLinuxAgentDeploymentSpec(
            new AgentSpec(new AgentId(agentId), new AgentInstanceId(Guid.NewGuid()), AgentType.Worker, new AgentHostSpec("127.0.0.1", 6180, "AB12")),
            new LocalCylenoIdentityServiceSpec(address),
            new CylenoUpdaterServiceSpec(address, null, TimeSpan.FromMilliseconds(200)),
            bundle);
        var parameters = new LocalLinuxAgentDeploymentTaskBuilder(activityId, agentTaskId, spec, NullLogger.Instance).Build();

        var taskManager = provider.GetRequiredService<IAgentTaskManager>();
        taskManager.StartTask(new StartAgentTaskDto(agentTaskId, agentId, Guid.NewGuid(), "127.0.0.1", activityId, EAgentTaskType.Deploy, parameters));
        provider.GetRequiredService<IActivityParameterRepository>().Add(parameters);
        await RunUntilFinished(provider, taskManager, agentTaskId);

        var task = taskManager.GetTask(agentTaskId);
        Assert.Equal((EAgentTaskStatus.Success, null), (task.Status, task.Error));
        Assert.Equal(new[]
        {
            "Installing Cyleno Analytics service",
            "Adding task Check Cyleno Analytics service configuration to the queue",
            "The task Check Cyleno Analytics service configuration completed successfully",
            "Uploading Cyleno Analytics service bundle to the backup server",
            "Cyleno Analytics service bundle has been uploaded to the backup server",
            "Adding task Install Cyleno Updater component to the queue",
            "The task Install Cyleno Updater component completed successfully",
            "Cyleno Analytics service has been installed"
        }, SessionLog(provider, agentTaskId));

        // The bundle in the updater's folder: every package file and manifest, and the setup config for this agent.
        var copied = Assert.Single(Directory.GetFiles(target));
        Assert.Equal("cyleno-analytics.el9.x86_64.bndl", Path.GetFileName(copied));
        using var zip = ZipFile.OpenRead(copied);
        foreach (var file in bundle.PackageFiles.Concat(bundle.ManifestFiles))
        {
            using var entry = new StreamReader(zip.GetEntry(file.TargetFileName)!.Open());
            Assert.Equal(File.ReadAllText(file.SourceFileName), entry.ReadToEnd());
        }
        using var config = new StreamReader(zip.GetEntry("agent_setup.json")!.Open());
        Assert.Contains(agentId.ToString(), config.ReadToEnd());
    }

    /// <summary>
    /// 027's remote Windows agent installation, as the host (031) runs it (026 and 027 registered for the server), with
    /// this machine ("localhost") as target and a local package folder. The scenario first removes an old deployment
    /// service through the target's service manager, logged on with the share account: neither exists on this
    /// machine, so it must stop there and report the failure.
    /// </summary>
    [Fact]
    public async Task RemoteWindowsInstallOnThisMachineStopsWhereWindowsIsNeededAndReportsIt()
    {
        var work = Directory.CreateTempSubdirectory("deploy-scenario").FullName;
        var packages = Directory.CreateDirectory(Path.Combine(work, "packages")).FullName;
        var msi = Path.Combine(packages, "MelneRio.Agent.x64.msi");
        File.WriteAllBytes(msi, new byte[] { 1, 2, 3 });
        File.WriteAllText(msi + ".vsentry", "{}");

        var services = DeploymentTestDbContext.CreateServices(Path.Combine(work, "deploy.db"));
        services.RegisterDeploymentManagementServicesForServer()
            .AddSingleton<IAgentTasksRepository, AgentTasksRepository>()
            .AddSingleton<IAgentTaskStatusManager, AgentTaskStatusManager>()
            .RegisterDeploymentScenariosServicesForServer();
        using var provider = services.BuildServiceProvider();

        var agentTaskId = Guid.NewGuid();
        var activityId = Guid.NewGuid();
        var agentId = Guid.NewGuid();
        var spec = new RemoteWindowsAgentDeploymentSpec("localhost",
            new AgentSpec(new AgentId(agentId), new AgentInstanceId(Guid.NewGuid()), AgentType.Worker, new AgentHostSpec("localhost", 6180, "AB12")),
            new UserPasswordCredentialsSpec("deployer", "secret"),
            new UserPasswordCredentialsSpec("agent", "secret"),
            new DotNetInstallationSpec(Component("Microsoft.NETCore.App", packages), Component("Microsoft.AspNetCore.App", packages)),
            new AgentMsiSpec(msi, new CylenoSentryManifestVerificationSpec(msi + ".vsentry", "Failed to verify the agent")),
            new HandshakeTokenSpec(24),
            new SharedFolderSpec("ADMIN$", "Temp\\Deploy", new Credential("deployer", "secret", "WORKGROUP")),
            new DeploymentServiceSpec(CommonDeploymentConstants.DeployServiceName, new[] { Path.Combine(packages, CommonDeploymentConstants.DeployServiceFileName) },
                Path.Combine(work, "target"), CommonDeploymentConstants.DeployServiceFileName, new FileSignatureVerificationSpec(new[] { "CN=Cyleno" }, 1, null)),
            new AgentConnectionPollingSpec(1, 1));
        var parameters = new RemoteWindowsAgentDeploymentTaskBuilder(activityId, agentTaskId, spec, NullLogger.Instance).Build();

        var taskManager = provider.GetRequiredService<IAgentTaskManager>();
        taskManager.StartTask(new StartAgentTaskDto(agentTaskId, agentId, Guid.NewGuid(), "localhost", activityId, EAgentTaskType.Deploy, parameters));
        provider.GetRequiredService<IActivityParameterRepository>().Add(parameters);

        await RunUntilFinished(provider, taskManager, agentTaskId);

        var task = taskManager.GetTask(agentTaskId);
        Assert.Equal(EAgentTaskStatus.Failed, task.Status);
        Assert.Contains("Logging on a Windows account is not possible on this platform", task.Error);

        var log = SessionLog(provider, agentTaskId);
        Assert.Equal("Installing Cyleno Analytics service", log.First());
        Assert.Contains(log, l => l.StartsWith("[error] Failed to install Cyleno Analytics service.") && l.Contains("Windows account"));
        Assert.False(Directory.Exists(Path.Combine(work, "target")));
    }

    /// <summary>
    /// The host's choice of an update for an agent (031 asks each package whether it applies): a patch whose version
    /// descriptor gives three parts applies to an older build of the same major and minor version.
    /// </summary>
    [Fact]
    public void PatchWithAThreePartVersionAppliesToAnOlderBuildOfItsVersion()
    {
        var patch = new PatchingPackageInfo("Agent", new Version(13, 0, 2), OsFamily.Windows, "AgentPackage", "MelneRio.Agent.x64.msp");

        Assert.True(patch.CanApply(new AgentStatusInfo { Version = new Version(13, 0, 1, 500) }));
        Assert.False(patch.CanApply(new AgentStatusInfo { Version = new Version(13, 0, 2, 0) }));
    }

    private static AdditionalComponentInstallationSpec Component(string name, string packages)
        => new(name, new Version(8, 0, 17), Path.Combine(packages, name + ".exe"), packages, new[] { "/quiet" },
            new FileSignatureVerificationSpec(new[] { "CN=.NET" }, 1, null));

    private static async Task RunUntilFinished(IServiceProvider provider, IAgentTaskManager taskManager, Guid agentTaskId)
    {
        using var cts = new CancellationTokenSource();
        var loop = provider.GetRequiredService<TaskBroker>().StartProcessingLoopAsync(TimeSpan.FromMilliseconds(100), cts.Token);
        var deadline = DateTime.UtcNow.AddSeconds(30);
        while (DateTime.UtcNow < deadline && !taskManager.GetTask(agentTaskId).Status.IsFinished())
            await Task.Delay(100);
        cts.Cancel();
        await loop;
    }

    private static List<string> SessionLog(IServiceProvider provider, Guid agentTaskId)
    {
        var session = provider.GetRequiredService<IDeploymentSessionManager>().FindLatestSession(agentTaskId)!;
        return provider.GetRequiredService<IDeploymentSessionLogManager>().GetSessionLogs(session.SessionId)
            .OrderBy(l => l.LogDateTime).Select(l => l.Details).ToList();
    }

    private sealed class RootDirectory(string folder) : IRootDirectoryProvider
    {
        public string GetRootDirectory() => folder;
    }

    /// <summary>
    /// The host's side of the deployment server contract as the scenario calls it: a file of the host by its path
    /// (031 opens the resolved path likewise).
    /// </summary>
    private sealed class HostPackageFolder : IRemoteContractProvider, IDeploymentServerContract
    {
        public TContract GetRemoteContract<TContract>() where TContract : class => this as TContract;
        public Stream DownloadFile(string filePath) => File.OpenRead(filePath);
        public Stream DownloadAgentMsi() => throw new NotSupportedException();
        public void UpdateTaskStatus(Guid taskId, EAgentTaskStatus status, string error = null, bool rebootRequired = false) => throw new NotSupportedException();
        public void SetRebootRequired(Guid taskId, bool rebootRequired) => throw new NotSupportedException();
        public void UploadDeploymentSessionLogs(List<DeploymentSessionLogDto> logs) => throw new NotSupportedException();
        public AgentTaskDto FindTaskByActivityId(Guid activityId) => throw new NotSupportedException();
        public List<DeploymentSessionDto> GetTaskSessions(Guid taskId) => throw new NotSupportedException();
    }
}
