/*
 * Supplies the base factory's activator table for fourteen common deployment tasks, each keyed by
 * a TaskTypes Guid. Every activator builds its task from the action's Guid, its positional
 * parameter keys and usually its result key, and most also pass the context accessor through. The
 * table is built once per factory instance. The logger factory given to the constructor is
 * captured by the activators that need logging, so loggers are created only when such a task is
 * built.
 */
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Common;
using System;
using System.Collections.Generic;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.DotNetTasks;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

public class CommonAgentTasksFactory : ActionTaskFactoryBase
{
    /// <summary>
    /// The table must be assigned here because TaskActivators is get-only, and the base TryCreate
    /// reads it on every call.
    /// </summary>
    public CommonAgentTasksFactory(ILoggerFactory loggerFactory)
    {
        TaskActivators = InitTaskActivators(loggerFactory);
    }

    protected override Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>> TaskActivators { get; }

    private static Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>> InitTaskActivators(ILoggerFactory loggerFactory)
    {
        // The collection initializer adds entries one at a time, so two TaskTypes members with the
        // same Guid would make the constructor throw ArgumentException.
        return new Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>>
        {
            #region Common

            { 
                TaskTypes.StringEndWith, 
                (ActionItemDto a, IContextAccessor ctx) => 
                {
                    // Parameter keys are read by position, so an action of this type must carry at
                    // least two of them; with fewer, the indexer throws when the task is built,
                    // not when it runs.
                    return new StringEndsWithTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ResultKey) as ITask;
                } 
            },
            { 
                TaskTypes.EvaluateExpression, 
                (ActionItemDto a, IContextAccessor ctx) => 
                {
                    // Unlike the other activators, this one does not pass the context accessor to
                    // the task.
                    return new EvaluateExpressionTask(a.Guid, a.ParameterKeys[0], a.ParameterKeys[1], a.ResultKey) as ITask;
                } 
            },
            {
                TaskTypes.EvaluateRequiredAndInstalledVersions, 
                (ActionItemDto a, IContextAccessor ctx) =>
                { 
                    return new EvaluateRequiredAndInstalledVersionsTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ResultKey) as ITask;
                }
            },
            {
                TaskTypes.UploadFile, 
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    return new UploadFileTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ResultKey) as ITask;
                }
            },
            {
                TaskTypes.DownloadFile,
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    return new DownloadFileTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ResultKey) as ITask;
                }
            },
            {
                TaskTypes.CheckRemoteFileSignature, 
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    // This check takes three parameter keys, indexes 0 to 2.
                    return new CheckRemoteFileSignatureTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ParameterKeys[2], a.ResultKey) as ITask;
                }
            },
            {
                TaskTypes.CheckCylenoSentrySignatureRemotely, 
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    return new CheckCylenoSentrySignatureRemotelyTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ResultKey) as ITask;
                }
            },
            {
                TaskTypes.CheckCylenoSentrySignatureLocally, 
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    // A typed logger is created from the captured factory each time this task is
                    // built.
                    return new CheckCylenoSentrySignatureLocallyTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ResultKey, loggerFactory.CreateLogger<CheckCylenoSentrySignatureLocallyTask>()) as ITask;
                }
            },
            {
                TaskTypes.GenerateHandshakeToken,
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    // This task needs four parameter keys and no context accessor, and it receives
                    // the logger factory itself rather than a logger.
                    return new GenerateHandshakeTokenTask(a.Guid, a.ParameterKeys[0], a.ParameterKeys[1], a.ParameterKeys[2], a.ParameterKeys[3], a.ResultKey, loggerFactory) as ITask;
                }
            },
            {
                TaskTypes.WaitForAgentToConnect,
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    // Three parameter keys are passed, but the action's ResultKey is not; the same
                    // holds for the certificate upload, reconnect and failure-log tasks.
                    return new WaitForAgentConnectionTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ParameterKeys[2]) as ITask;
                }
            },
            {
                TaskTypes.PrepareAgentCertificate,
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    return new PrepareAgentCertificateTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1], a.ParameterKeys[2], a.ResultKey) as ITask;
                }
            },
            {
                TaskTypes.UploadAgentCertificate,
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    return new UploadAgentCertificateTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1]) as ITask;
                }
            },
            {
                TaskTypes.ReconnectAgent,
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    // Only the first parameter key is used.
                    return new ReconnectAgentTask(a.Guid, ctx, a.ParameterKeys[0]) as ITask;
                }
            },
            {
                TaskTypes.LogTaskFailure,
                (ActionItemDto a, IContextAccessor ctx) =>
                {
                    return new LogTaskFailureTask(a.Guid, ctx, a.ParameterKeys[0], a.ParameterKeys[1]) as ITask;
                }
            },
            #endregion Common
        };
    }
}
