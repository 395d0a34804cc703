using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Core.ResourcePool;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Deployment.Implementation.TaskBuilders;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using Cyleno.Deployment.Implementation.TaskLog;
using MelneRio.Agent.Deployment.Management;
using MelneRio.Agent.Deployment.Management.Repositories;
using MelneRio.Agent.Deployment.Management.TaskManagement;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The deployment engine as 026 registers it, on 024's stores (SQLite): activities built with the task list
/// builders are queued as agent tasks, run by the task broker in order on their shared store over this machine's
/// transport, and their results and logs reach the agent tasks and the task log.
/// </summary>
public class DeploymentEngineTests
{
    /// <summary>
    /// This is the action type the copy action is built with and that CopyFileTaskFactory matches.
    /// The same value is used on both sides.
    /// </summary>
    private static readonly Guid CopyFile = new("7D7E3F3A-1B53-4F0B-8C9E-2C5A0D6B1E01");

    [Fact]
    public async Task ActivitiesRunInOrderWithSharedStoreAndReportResults()
    {
        var work = Directory.CreateTempSubdirectory("deploy-engine").FullName;
        var source = Directory.CreateDirectory(Path.Combine(work, "package")).FullName;
        foreach (var name in new[] { "agent.msi", "agent.msi.vsentry" })
            File.WriteAllText(Path.Combine(source, name), name);
        var taskLog = new CollectingTaskLog();
        using var provider = CreateServices(Path.Combine(work, "deploy.db"), taskLog);
        var taskManager = provider.GetRequiredService<IAgentTaskManager>();
        var queue = provider.GetRequiredService<IActivityParameterRepository>();

        // 1: copies the package folder's files to the target, then checks the copied installer's signature; this
        // machine cannot verify it, so the scope's error list reports the error and the activity fails.
        var failing = Queue(taskManager, queue, work, source, "target1", checkSignature: true);
        // 2: only copies, and completes.
        var completing = Queue(taskManager, queue, work, source, "target2", checkSignature: false);

        using var cts = new CancellationTokenSource();
        // The broker polls every 100 ms until it is cancelled.
        var loop = provider.GetRequiredService<TaskBroker>().StartProcessingLoopAsync(TimeSpan.FromMilliseconds(100), cts.Token);
        var deadline = DateTime.UtcNow.AddSeconds(30);
        // The wait ends after 30 s; if it times out, the status assertions below fail.
        while (DateTime.UtcNow < deadline && new[] { failing, completing }.Any(t => !taskManager.GetTask(t).Status.IsFinished()))
            await Task.Delay(100);
        cts.Cancel();
        // The loop is awaited so it has ended before the provider is disposed.
        await loop;

        var failed = taskManager.GetTask(failing);
        Assert.Equal(EAgentTaskStatus.Failed, failed.Status);
        Assert.Contains("The installer's signature is not valid", failed.Error);
        Assert.Equal(EAgentTaskStatus.Success, taskManager.GetTask(completing).Status);
        // target1 holds the copied files even though its activity failed, because the copy runs
        // before the signature check.
        Assert.True(File.Exists(Path.Combine(work, "target1", "agent.msi.vsentry")));
        Assert.Equal("agent.msi", File.ReadAllText(Path.Combine(work, "target2", "agent.msi")));

        // The events in run order: each activity's start, then the first one's error from its error list.
        Assert.Equal(new[] { "1 Deployment started", "2 [error] Deployment failed. The installer's signature is not valid", "1 Deployment started", "3 Deployment completed" },
            taskLog.Lines);
        // Both queued activities have been taken.
        Assert.Null(queue.GetNext());
    }

    private static Guid Queue(IAgentTaskManager taskManager, IActivityParameterRepository queue, string work, string source,
        string target, bool checkSignature)
    {
        var store = new TaskSharedStore();
        // The files are sorted so the copy order does not depend on the order in which the file
        // system lists them.
        new StoreValueListWriter(store).Write("Files", Directory.GetFiles(source).OrderBy(f => f).ToList());
        store.Set("Target", Path.Combine(work, target));
        new StoreValueListWriter(store).Write("Trusted", new List<string> { "CN=Cyleno Software Group GmbH" });
        store.Set("RevocationOffline", 1);
        // These numbers become the first field of each line in the task log.
        store.Set("Event.Started", 1);
        store.Set("Event.Failed", 2);
        store.Set("Event.Completed", 3);
        store.Set("Error.Signature", "The installer's signature is not valid");

        var builder = new TaskListBuilder()
            .Scope()
            .LogEvent("Event.Started", "Deployment started")
            .ForEachValue("Files", "Current")
                .Action(CopyFile).ParamKeys("Current", "Target").ResultKey("Copied").BuildAction()
            .BuildForEach();
        if (checkSignature)
            builder = builder
                .CheckFileSignature("Trusted", "Copied", "RevocationOffline", "SignatureValid")
                .IfFalse("SignatureValid")
                    .Throw("Error.Signature")
                .BuildIf();
        // The error list logs the failure and then throws again, so the agent task fails and its
        // Error holds the message.
        var list = builder
            .LogEvent("Event.Completed", "Deployment completed")
            .Finish()
            .ErrorList()
            .LogError("Event.Failed", "Deployment failed")
            .ThrowLastException()
            .BuildScope()
            .BuildList();

        var activityId = Guid.NewGuid();
        var agentTaskId = Guid.NewGuid();
        var agentId = Guid.NewGuid();
        var dto = DeploymentDtoFactory.CreateActivity(store, list, new ExecutionTransportsBuilder().AddLocalTransport().Build());
        var parameters = new TordeToActivityParameters(agentId.ToString(), activityId, dto, agentTaskId, 0, string.Empty, 1,
            PriorityDescriptor.High.Priority);
        // The agent task is started with the activity's Ids before its parameters are queued for
        // the broker.
        taskManager.StartTask(new StartAgentTaskDto(agentTaskId, agentId, Guid.NewGuid(), "localhost", activityId, EAgentTaskType.Deploy, parameters));
        queue.Add(parameters);
        return agentTaskId;
    }

    private static ServiceProvider CreateServices(string databaseFile, CollectingTaskLog taskLog)
    {
        // The engine's stores run on the deployment test context's SQLite file.
        var services = DeploymentTestDbContext.CreateServices(databaseFile);
        services.RegisterDeploymentManagementServicesForServer()
            .AddSingleton<IAgentTasksRepository, AgentTasksRepository>()
            .AddSingleton<IAgentTaskStatusManager, AgentTaskStatusManager>()
            .AddSingleton<IDeployTaskLogFactory>(taskLog)
            .AddSingleton(sp => new RequestPoolManager(TimeSpan.FromSeconds(1), Adapter(sp)))
            .AddSingleton<SharedResourceHandlerProvider>(sp => new SharedResourceHandlerProvider(Adapter(sp)))
            .AddSingleton<IHandlerProvider>(sp => sp.GetRequiredService<SharedResourceHandlerProvider>())
            .AddSingleton<IResourceTypeProvider, NoResourceTypes>()
            .AddSingleton<ISharedResourcePool>(sp => new SharedResourcePool(sp.GetRequiredService<IHandlerProvider>(),
                sp.GetRequiredService<RequestPoolManager>(), sp.GetRequiredService<IResourceTypeProvider>(), Adapter(sp)))
            .AddSingleton<IDeploymentTransportFactory>(sp => new LocalDeploymentTransportFactory(Adapter(sp)))
            .AddSingleton<IActionTaskFactory>(sp => new ActionTaskFactory(new IActionTaskFactory[]
                { new CommonTaskFactory(Adapter(sp)), new CopyFileTaskFactory() }));
        return services.BuildServiceProvider();
    }

    private static DeploymentLoggerAdapter Adapter(IServiceProvider sp)
        => new(sp.GetRequiredService<ILoggerFactory>().CreateLogger("Deployment"));

    /// <summary>
    /// A scenario's own task, as 027's task factories add them: copies a file over the action's transport.
    /// </summary>
    private class CopyFileTaskFactory : IActionTaskFactory
    {
        public bool TryCreate(ActionItemDto actionDto, IContextAccessor contextAccessor, out ITask task)
        {
            // For any other action type this returns null and false.
            task = actionDto.ActionTaskType == CopyFile ? new CopyFileTask(actionDto, contextAccessor) : null;
            return task != null;
        }
    }

    private class CopyFileTask : ITask
    {
        private readonly ActionItemDto _action;
        private readonly IContextAccessor _context;

        public CopyFileTask(ActionItemDto action, IContextAccessor context)
        {
            _action = action;
            _context = context;
        }

        public Guid Guid => _action.Guid;

        public async Task Start(ITaskSharedStore store)
        {
            var ctx = await _context.Get();
            var copied = await ctx.GetDeploymentTransport<IFileTransport>()
                .UploadFile((string)store.Get(_action.ParameterKeys[0]), (string)store.Get(_action.ParameterKeys[1]));
            // Each copy overwrites the ResultKey value, so after the loop it holds the last copied
            // file.
            store.Set(_action.ResultKey, copied);
        }
    }

    private class NoResourceTypes : IResourceTypeProvider
    {
        /// <summary>
        /// No resource type is known, so any pooled resource lookup throws.
        /// </summary>
        public Type GetResourceType(string typeKey) => throw new NotSupportedException(typeKey);
    }

    /// <summary>
    /// One logger serves every activity, so Lines holds all activities' events in run order.
    /// </summary>
    private class CollectingTaskLog : IDeployTaskLogFactory, IDeployTaskLogger
    {
        public List<string> Lines { get; } = new();

        public Task<IDeployTaskLogger> Create(ActivityLogParameters parameters) => Task.FromResult<IDeployTaskLogger>(this);

        /// <summary>
        /// Each line is the event number, a space, then the message.
        /// </summary>
        public void StatusLog(int taskLogEvent, string message) => Lines.Add($"{taskLogEvent} {message}");

        public void StatusLog(int taskLogEvent, string message, DateTime time) => StatusLog(taskLogEvent, message);

        public void StatusLog(string logRecordUniqueId, int taskLogEvent, string message, DateTime time) => StatusLog(taskLogEvent, message);

        public void SetProgress(int progressValue)
        {
        }

        public void LogException(int taskLogEvent, Exception ex) => StatusLog(taskLogEvent, ex.Message);
    }
}
