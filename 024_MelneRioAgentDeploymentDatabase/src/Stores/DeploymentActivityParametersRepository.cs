/*
 * Stores activity parameter rows in the deployment database and maps them to
 * DeploymentActivityParametersModel, exposing the entity's Id as SequenceNumber. Add and Remove
 * each run one unit of work through the base class DoInScopedContext helper and find rows by
 * ActivityId. GetAll streams rows lazily from a scoped service. Add and Remove are also wrapped in
 * a logging operation named after the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Deployment.Database.Entities;

using Microsoft.Extensions.Logging.Abstractions;

namespace MelneRio.Agent.Deployment.Database.Stores;

internal class DeploymentActivityParametersRepository<TContext>
    : AgentDeploymentStoreBase<TContext>, IDeploymentActivityParametersRepository
    where TContext : DbContext
{
    private readonly ILogger<DeploymentActivityParametersRepository<TContext>> _logger;

    public DeploymentActivityParametersRepository(IServiceProvider serviceProvider,
        ILogger<DeploymentActivityParametersRepository<TContext>> logger) : base(serviceProvider)
    {
        _logger = logger;
    }

    public DeploymentActivityParametersModel Add(DeploymentActivityParametersModel item)
    {
        using var logOperation = _logger.Operation(nameof(Add));

        // The model's SequenceNumber is not copied into the entity. After SaveChanges the row is
        // read back by ActivityId, so the returned model carries the Id the database stored.
        return DoInScopedContext(ctx =>
        {
            var entity = new DeploymentActivityParametersEntity
            {
                ActivityId = item.ActivityId,
                Serializer = item.Serializer,
                SerializedParameters = item.SerializedParameters,
                Priority = item.Priority
            };

            ctx.DeploymentActivityParameters.Add(entity);
            ctx.SaveChanges();

            return Convert(ctx.DeploymentActivityParameters.First(p => p.ActivityId == item.ActivityId));
        });
    }

    public void Remove(Guid activityId)
    {
        using var logOperation = _logger.Operation(nameof(Remove));

        // Removing an ActivityId that has no row does nothing and skips SaveChanges.
        DoInScopedContext(ctx =>
        {
            var entity = ctx.DeploymentActivityParameters
                .FirstOrDefault(p => p.ActivityId == activityId);

            if (entity != null)
            {
                ctx.DeploymentActivityParameters.Remove(entity);
                ctx.SaveChanges();
            }
        });
    }

    public IEnumerable<DeploymentActivityParametersModel> GetAll()
    {
        // Because GetAll is an iterator, the scope is created on the first MoveNext. It is
        // disposed only when enumeration finishes or the enumerator is disposed, and a foreach
        // that breaks early still disposes it.
        using var scope = GetScopedService();

        foreach (var entity in scope.Service.DeploymentActivityParameters)
        {
            yield return Convert(entity);
        }
    }

    private DeploymentActivityParametersModel Convert(DeploymentActivityParametersEntity entity)
    {
        return new DeploymentActivityParametersModel
        {
            SequenceNumber = entity.Id,
            ActivityId = entity.ActivityId,
            Serializer = entity.Serializer,
            SerializedParameters = entity.SerializedParameters,
            Priority = entity.Priority
        };
    }
}
