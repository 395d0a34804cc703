/*
 * Keeps resource handler items in the deployment database, each identified by the pair of Type and
 * Key. Reads, the Save upsert and RemoveItem each run inside one DoInScopedContext call, find rows
 * through FindEntity or the same filter written inline, and map entities to models with ToModel.
 * Save overwrites every stored field except Type and Key, which are set only when the row is first
 * created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Deployment.Database.Entities;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Agent.Deployment.Database.Stores;

internal class DeploymentResourceHandlerItemsStore<TContext>
    : AgentDeploymentStoreBase<TContext>, IDeploymentResourceHandlersStore
    where TContext : DbContext
{
    public DeploymentResourceHandlerItemsStore(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
    }

    public IReadOnlyCollection<DeploymentResourceHandlerItemModel> GetItems(string type)
    {
        // The matching rows are materialized with ToList inside the scoped call, and ToModel then
        // runs over that in-memory list. An unknown type gives an empty collection.
        return DoInScopedContext(ctx =>
            ctx.DeploymentResourceHandlerItems
                .Where(i => i.Type == type)
                .ToList())
            .Select(ToModel)
            .ToList();
    }

    public DeploymentResourceHandlerItemModel FindItem(string type, string key)
    {
        return DoInScopedContext(ctx =>
        {
            var entity = ctx.DeploymentResourceHandlerItems
                .FirstOrDefault(i => i.Type == type && i.Key == key);

            // A missing (Type, Key) pair returns null instead of throwing.
            if (entity == null)
                return null;

            return ToModel(entity);
        });
    }

    public void Save(DeploymentResourceHandlerItemModel itemModel)
    {
        DoInScopedContext(ctx =>
        {
            // For example, saving Type "a" and Key "k" when no such row exists adds a new entity.
            // Saving the same pair again finds that entity and only updates the fields below, so
            // no second row is added.
            var entity = FindEntity(ctx, itemModel.Type, itemModel.Key);
            if (entity == null)
            {
                entity = new DeploymentResourceHandlerItemEntity
                {
                    Type = itemModel.Type,
                    Key = itemModel.Key
                };
                ctx.DeploymentResourceHandlerItems.Add(entity);
            }

            entity.Counter = itemModel.Counter;
            entity.TaskState = itemModel.TaskState;
            entity.Serializer = itemModel.SerializerType;
            entity.SerializedResource = itemModel.SerializedResource;
            entity.SerializedResourceParameters = itemModel.SerializedResourceParameters;
            entity.SerializedReleasePolicies = itemModel.SerializedReleasePolicies;

            // A single SaveChanges writes either the insert or the updates.
            ctx.SaveChanges();
        });
    }

    public void RemoveItem(string type, string key)
    {
        DoInScopedContext(ctx =>
        {
            var entity = FindEntity(ctx, type, key);
            // Removing an unknown pair does nothing.
            if (entity != null)
            {
                ctx.DeploymentResourceHandlerItems.Remove(entity);
                ctx.SaveChanges();
            }
        });
    }

    /// <summary>
    /// Returns the first row matching both Type and Key, or null when there is none.
    /// </summary>
    private DeploymentResourceHandlerItemEntity FindEntity(IAgentDeploymentDb<TContext> ctx, string type, string key)
    {
        return ctx.DeploymentResourceHandlerItems
            .FirstOrDefault(i => i.Type == type && i.Key == key);
    }

    private DeploymentResourceHandlerItemModel ToModel(DeploymentResourceHandlerItemEntity entity)
    {
        // The entity column Serializer maps back to the model property SerializerType.
        return new DeploymentResourceHandlerItemModel
        {
            Key = entity.Key,
            Type = entity.Type,
            Counter = entity.Counter,
            TaskState = entity.TaskState,
            SerializerType = entity.Serializer,
            SerializedResource = entity.SerializedResource,
            SerializedResourceParameters = entity.SerializedResourceParameters,
            SerializedReleasePolicies = entity.SerializedReleasePolicies
        };
    }
}
