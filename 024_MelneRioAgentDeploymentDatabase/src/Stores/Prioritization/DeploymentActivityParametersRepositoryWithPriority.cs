/*
 * Narrows a shared parameters repository to one priority level. GetAll returns only items whose
 * Priority equals the configured value, while Add and Remove pass straight through whatever the
 * item's priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Database.Stores.Prioritization;

internal class DeploymentActivityParametersRepositoryWithPriority : IDeploymentActivityParametersRepository
{
    readonly int _priority;
    readonly IDeploymentActivityParametersRepository _repository;

    public DeploymentActivityParametersRepositoryWithPriority(
        int priority,
        IDeploymentActivityParametersRepository repository)
    {
        _priority = priority;
        _repository = repository;
    }

    public DeploymentActivityParametersModel Add(DeploymentActivityParametersModel item)
    {
        return _repository.Add(item);
    }

    public void Remove(Guid activityId)
    {
        _repository.Remove(activityId);
    }

    public IEnumerable<DeploymentActivityParametersModel> GetAll()
    {
        // The filter is deferred and runs each time the caller enumerates the result.
        return _repository.GetAll().Where(a => a.Priority == _priority);
    }
}
