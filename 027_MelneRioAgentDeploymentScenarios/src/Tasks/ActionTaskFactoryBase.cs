/*
 * Looks up the action's ActionTaskType in a Guid-keyed table of task constructors that each
 * subclass supplies, and builds the task from the action and the context accessor when a match is
 * found.
 */
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using System;
using System.Collections.Generic;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

public abstract class ActionTaskFactoryBase : IActionTaskFactory
{
    protected abstract Dictionary<Guid, Func<ActionItemDto, IContextAccessor, ITask>> TaskActivators { get; }

    public bool TryCreate(ActionItemDto actionDto, IContextAccessor contextAccessor, out ITask task)
    {
        if (TaskActivators.TryGetValue(actionDto.ActionTaskType, out var activator))
        {
            task = activator.Invoke(actionDto, contextAccessor);
            return true;
        }

        // An unknown type leaves task null and returns false rather than throwing.
        task = null;
        return false;
    }
}
