/*
 * Maps task type ids to functions that build the matching task from an action item and a context
 * accessor. The table is built once in the constructor and exposed through the overridden
 * TaskActivators property. Each builder passes the item's Guid, the context accessor, parameter
 * keys by position and, for most entries, the result key; some builders also get a logger created
 * for that task type.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

public class LinuxAgentTaskFactory : ActionTaskFactoryBase
{
    public LinuxAgentTaskFactory(ILoggerFactory loggerFactory) => 
        TaskActivators = InitTaskActivators(loggerFactory);
    
    protected override Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>> TaskActivators { get; }

    private static Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>> InitTaskActivators(ILoggerFactory loggerFactory)
    {
        return new Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>>
        {
            { TaskTypes.GenerateAgentSetupConfig, (a, ctx) =>
                new GenerateAgentSetupConfigTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1],
                    a.ParameterKeys[2], a.ParameterKeys[3], a.ResultKey) },
            { TaskTypes.PrepareAndUploadUpdaterBundleForAgent, (a, ctx) =>
                new PrepareAndUploadUpdaterBundleTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1],
                    a.ParameterKeys[2], a.ParameterKeys[3], a.ParameterKeys[4], a.ParameterKeys[5],
                    a.ParameterKeys[6], a.ParameterKeys[7], a.ResultKey,
                    loggerFactory.CreateLogger<PrepareAndUploadUpdaterBundleTask>()) },
            { TaskTypes.PrepareAndUploadUpdaterBundleForServer, (a, ctx) =>
                new PrepareAndUploadUpdaterBundleTaskServer(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1],
                    a.ParameterKeys[2], a.ParameterKeys[3], a.ParameterKeys[4], a.ParameterKeys[5],
                    a.ParameterKeys[6], a.ParameterKeys[7], a.ResultKey,
                    loggerFactory.CreateLogger<PrepareAndUploadUpdaterBundleTaskServer>()) },
            { TaskTypes.InstallUpdaterBundle, (a, ctx) =>
                new InstallUpdaterBundleTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1],
                    a.ParameterKeys[2], a.ParameterKeys[3], a.ParameterKeys[4], a.ParameterKeys[5],
                    a.ParameterKeys[6], a.ResultKey) },
            { TaskTypes.PollUpdaterSession, (a, ctx) =>
                new PollUpdaterSessionTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1],
                    a.ParameterKeys[2], a.ParameterKeys[3], a.ParameterKeys[4], a.ParameterKeys[5],
                    a.ParameterKeys[6], a.ParameterKeys[7], a.ParameterKeys[8], a.ResultKey) },
            { TaskTypes.LogUpdaterSessionLogs, (a, ctx) =>
                new LogUpdaterSessionLogsTask(a.Guid, ctx, a.ParameterKeys[0],
                    loggerFactory.CreateLogger<LogUpdaterSessionLogsTask>()) },
            { TaskTypes.ValidateCurrentVersionInstalled, (a, ctx) =>
                new ValidateCurrentVersionInstalledTask(a.Guid, ctx, a.ParameterKeys[0],
                    a.ParameterKeys[1], a.ParameterKeys[2], a.ParameterKeys[3], a.ParameterKeys[4],
                    a.ParameterKeys[5], a.ParameterKeys[6], a.ParameterKeys[7], a.ResultKey) },
            { TaskTypes.UninstallUpdaterBundle, (a, ctx) =>
                new UninstallUpdaterBundleTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], 
                    a.ParameterKeys[2], a.ParameterKeys[3], a.ParameterKeys[4], a.ParameterKeys[5], a.ParameterKeys[6], a.ResultKey) }
        };
    }
}
