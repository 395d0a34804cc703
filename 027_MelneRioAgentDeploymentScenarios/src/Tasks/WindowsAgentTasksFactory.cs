/*
 * Maps task type identifiers to constructors for Windows agent deployment tasks. The table is
 * built once in the constructor and exposed through the TaskActivators override. Each entry takes
 * an action item and a context accessor and builds a task, taking its key names from the item's
 * positional parameter keys and, for some tasks, from its result key. Tasks that log receive
 * either a typed logger or the whole logger factory.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.DotNetTasks;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

public class WindowsAgentTasksFactory : ActionTaskFactoryBase
{
    public WindowsAgentTasksFactory(ILoggerFactory loggerFactory)
    {
        TaskActivators = InitTaskActivators(loggerFactory);
    }

    /// <summary>
    /// Get-only and assigned once in the constructor, so the set of supported task types is fixed
    /// for the factory's lifetime.
    /// </summary>
    protected override Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>> TaskActivators { get; }

    /// <summary>
    /// Each lambda indexes ParameterKeys by position, so an action item must carry at least as many
    /// keys as its entry reads, or building the task throws. The positions must also follow the
    /// target constructor's parameter order, because a swapped key silently reads the wrong store
    /// value.
    /// </summary>
    private static Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>> InitTaskActivators(
        ILoggerFactory loggerFactory)
    {
        // The collection initializer calls Add, so a duplicate task type would throw while the
        // factory is being constructed. Example: an UploadDeploymentServiceFiles item with keys
        // for the file list, the directory and the executable name, plus a result key, builds
        // UploadDeploymentServiceFilesTask, which stores the uploaded executable path under that
        // result key. The copy, download and DotNet install entries also bind their result key,
        // while DeleteDeploymentServiceIfExists takes no keys at all.
        return new Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>>
        {
            {
                TaskTypes.FindInstalledDotNetComponentVersion,
                (a, ctx) => new FindInstalledDotNetComponentVersionTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ResultKey,
                    loggerFactory.CreateLogger<FindInstalledDotNetComponentVersionTask>())
            },
            {
                TaskTypes.InstallDotNetComponent,
                (a, ctx) => new InstallDotNetComponentLocallyTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ParameterKeys[1],
                    a.ResultKey)
            },
            {
                TaskTypes.InjectHandshakeTokenInMsiPackage,
                (a, ctx) => new InjectHandshakeTokenInMsiPackageTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ParameterKeys[1],
                    a.ParameterKeys[2],
                    a.ParameterKeys[3],
                    loggerFactory)
            },
            {
                TaskTypes.UploadDeploymentServiceFiles,
                (a, ctx) => new UploadDeploymentServiceFilesTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ParameterKeys[1],
                    a.ParameterKeys[2],
                    a.ResultKey)
            },
            {
                TaskTypes.CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory,
                (a, ctx) => new CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectoryTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ParameterKeys[1],
                    a.ResultKey)
            },
            {
                TaskTypes.DeleteDeploymentServiceIfExists,
                (a, ctx) => new DeleteDeploymentServiceIfExistsTask(a.Guid, ctx)
            },
            {
                TaskTypes.DownloadAgentMsiFromServer,
                (a, ctx) => new DownloadAgentMsiFromServerTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ParameterKeys[1],
                    a.ResultKey)
            },
            {
                TaskTypes.InstallAgentFromMsi,
                (a, ctx) => new InstallAgentMsiTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ParameterKeys[1],
                    a.ParameterKeys[2],
                    a.ParameterKeys[3],
                    a.ParameterKeys[4],
                    a.ParameterKeys[5],
                    a.ParameterKeys[6],
                    loggerFactory.CreateLogger<InstallAgentMsiTask>())
            },
            {
                TaskTypes.UpdateAgentFromMsi,
                (a, ctx) => new UpdateAgentMsiTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ParameterKeys[1],
                    a.ParameterKeys[2],
                    a.ParameterKeys[3],
                    a.ParameterKeys[4],
                    loggerFactory.CreateLogger<UpdateAgentMsiTask>())
            },
            {
                TaskTypes.PatchAgentFromMsp,
                (a, ctx) => new PatchAgentMspTask(
                    a.Guid,
                    ctx,
                    a.ParameterKeys[0],
                    a.ParameterKeys[1],
                    a.ParameterKeys[2],
                    a.ParameterKeys[3],
                    a.ParameterKeys[4],
                    loggerFactory.CreateLogger<PatchAgentMspTask>())
            }
        };
    }
}
