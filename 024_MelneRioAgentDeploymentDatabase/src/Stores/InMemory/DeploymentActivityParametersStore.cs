/*
 * Caches deployment activity parameters in memory, keyed by activity id. The cache is loaded from
 * the repository on first use, and the store hands entries out in rising sequence-number order.
 * Add and Remove write to the repository first and then update the cache. GetNext remembers the
 * last sequence number it returned and only looks above it, so it moves forward through the items
 * and returns null once none is left past that mark.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Database.Stores.InMemory;

public class DeploymentActivityParametersStore : IDeploymentActivityParametersStore
{
    readonly IDeploymentActivityParametersRepository _repository;
    /// <summary>
    /// Lazy defers the repository GetAll until a member first reads Items; its default thread-safe
    /// mode runs the load once even if callers race.
    /// </summary>
    readonly Lazy<ConcurrentDictionary<Guid, DeploymentActivityParametersModel>> _lazyItems;
    /// <summary>
    /// Sequence number of the last item GetNext returned; null before the first call, so every item
    /// qualifies.
    /// </summary>
    int? _lastItemNumber;
    ConcurrentDictionary<Guid, DeploymentActivityParametersModel> Items => _lazyItems.Value;
    private readonly ILogger<DeploymentActivityParametersStore> _logger;

    public DeploymentActivityParametersStore(
        IDeploymentActivityParametersRepository repository,
        ILogger<DeploymentActivityParametersStore> logger)
    {
        _repository = repository;
        _logger = logger;
        _lazyItems = new Lazy<ConcurrentDictionary<Guid, DeploymentActivityParametersModel>>(
            () => LoadActivityParameters(_repository));
    }

    public void Add(DeploymentActivityParametersModel item)
    {
        using var _ = _logger.Operation(logLevel: LogLevel.Trace);

        // The cache keeps the model the repository returns, not the argument.
        item = _repository.Add(item);
        // On a duplicate ActivityId the cached entry is kept and only a warning is logged,
        // although the repository add has already happened.
        if (!Items.TryAdd(item.ActivityId, item))
        {
            _logger.LogWarning($"Failed to add Activity {item.ActivityId}");
        }
    }

    public DeploymentActivityParametersModel? GetNext()
    {
        var items = Items.Values.ToArray();
        DeploymentActivityParametersModel? result = null;

        if (items.Length > 0)
        {
            // Example: with sequence numbers 3, 5 and 8 and a mark of 5, only 8 passes and is
            // returned; the next call, with mark 8, finds nothing. Items added later with a number
            // at or below the mark are never returned.
            result = items
                .Where(i => !_lastItemNumber.HasValue || i.SequenceNumber > _lastItemNumber)
                .OrderBy(i => i.SequenceNumber)
                .FirstOrDefault();
        }

        // The mark is left unchanged when nothing is found.
        if (result != null)
        {
            _lastItemNumber = result.SequenceNumber;

            _logger.LogTrace(
                $"Found next deployment activity parameters: {nameof(DeploymentActivityParametersModel.SequenceNumber)}: {result.SequenceNumber}, {nameof(DeploymentActivityParametersModel.ActivityId)}: {result.ActivityId}");
        }

        return result;
    }

    public void Remove(Guid activityId)
    {
        using var operation = _logger.Operation(logLevel: LogLevel.Trace);
        _repository.Remove(activityId);
        Items.TryRemove(activityId, out _);
    }

    ConcurrentDictionary<Guid, DeploymentActivityParametersModel> LoadActivityParameters(
        IDeploymentActivityParametersRepository repository)
    {
        var cachedItems = new ConcurrentDictionary<Guid, DeploymentActivityParametersModel>();
        var items = repository.GetAll();
        foreach (var item in items)
        {
            // If the repository yields an id twice, the first occurrence is kept.
            cachedItems.TryAdd(item.ActivityId, item);
        }

        return cachedItems;
    }
}
