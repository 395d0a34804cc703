using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Core;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Management;
using MelneRio.Agent.Deployment.Management.Repositories;
using MelneRio.Agent.Deployment.Management.TaskManagement;
using MelneRio.Agent.Deployment.Scenarios;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// 027's remote Windows agent installation, built by its task builder and run by the engine as the host registers
/// it (026 and 027 on 024's stores), with this machine ("localhost") as target and a local package folder. The
/// scenario first removes an old deployment service through the target's service manager, logged on with the
/// share account: neither exists on this machine, so it must stop there and report the failure.
/// </summary>
public class DeploymentScenarioTests
{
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

        using var cts = new CancellationTokenSource();
        var loop = provider.GetRequiredService<TaskBroker>().StartProcessingLoopAsync(TimeSpan.FromMilliseconds(100), cts.Token);
        var deadline = DateTime.UtcNow.AddSeconds(30);
        while (DateTime.UtcNow < deadline && !taskManager.GetTask(agentTaskId).Status.IsFinished())
            await Task.Delay(100);
        cts.Cancel();
        await loop;

        var task = taskManager.GetTask(agentTaskId);
        Assert.Equal(EAgentTaskStatus.Failed, task.Status);
        Assert.Contains("Logging on a Windows account is not possible on this platform", task.Error);

        var session = provider.GetRequiredService<IDeploymentSessionManager>().FindLatestSession(agentTaskId)!;
        var log = provider.GetRequiredService<IDeploymentSessionLogManager>().GetSessionLogs(session.SessionId)
            .OrderBy(l => l.LogDateTime).Select(l => l.Details).ToList();
        Assert.Equal("Installing Cyleno Analytics service", log.First());
        Assert.Contains(log, l => l.StartsWith("[error] Failed to install Cyleno Analytics service.") && l.Contains("Windows account"));
        Assert.False(Directory.Exists(Path.Combine(work, "target")));
    }

    private static AdditionalComponentInstallationSpec Component(string name, string packages)
        => new(name, new Version(8, 0, 17), Path.Combine(packages, name + ".exe"), packages, new[] { "/quiet" },
            new FileSignatureVerificationSpec(new[] { "CN=.NET" }, 1, null));
}
