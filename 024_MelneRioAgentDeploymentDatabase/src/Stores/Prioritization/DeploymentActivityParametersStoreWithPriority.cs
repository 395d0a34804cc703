/*
 * Serves deployment activity parameters by weighted turns across priority levels. For each entry
 * in PriorityDescriptor.All the constructor builds a separate in-memory store over a repository
 * filtered to that priority. Add routes an item to the store for its priority, and Remove tries
 * every store. GetNext walks the priorities in the stores dictionary's key order and takes up to
 * that priority's Multiplier items from a store before moving to the next one. Both enumerators
 * keep their position across calls, so all three public methods share one lock.
 */
using Microsoft.Extensions.Logging;
using System.Collections;
using System.Collections.Generic;
using MelneRio.Agent.Deployment.Database.Stores.InMemory;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;
using System;

namespace MelneRio.Agent.Deployment.Database.Stores.Prioritization;


internal class DeploymentActivityParametersStoreWithPriority : IDeploymentActivityParametersStore
{
    private readonly ILogger _logger;
    private readonly DeploymentActivityParameterStoresEnumerator _storesEnumerator;
    readonly object _lock = new();
    readonly IReadOnlyDictionary<PriorityDescriptor, DeploymentActivityParametersStore> _stores;

    public DeploymentActivityParametersStoreWithPriority(
        IDeploymentActivityParametersRepository repository,
        ILoggerFactory loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<DeploymentActivityParametersStoreWithPriority>();
        var stores = new Dictionary<PriorityDescriptor, DeploymentActivityParametersStore>();
        foreach (var priority in PriorityDescriptor.All)
        {
            var repositoryWithPriority = new DeploymentActivityParametersRepositoryWithPriority(priority.Priority, repository);
            stores.Add(priority, new DeploymentActivityParametersStore(repositoryWithPriority, loggerFactory.CreateLogger<DeploymentActivityParametersStore>()));
        }

        _stores = stores.AsReadOnly();
        _storesEnumerator = new DeploymentActivityParameterStoresEnumerator(_stores);
    }

    public void Add(DeploymentActivityParametersModel item)
    {
        using var _ = _logger.Operation($"{item}", logLevel: LogLevel.Trace);

        lock (_lock)
        {
            var priority = PriorityDescriptor.GetPriority(item.Priority);
            // A priority that GetPriority maps to no store from PriorityDescriptor.All fails with
            // an exception, and nothing is added.
            if (!_stores.TryGetValue(priority, out var store))
            {
                throw new Exception($"Unable to read the depoyment parameters: {priority}");
            }

            store.Add(item);
        }
    }

    public DeploymentActivityParametersModel? GetNext()
    {
        lock (_lock)
        {
            // Positions on the first priority only at the start of a cycle; otherwise the call
            // resumes on the priority the previous call left off at.
            if (!_storesEnumerator.Moved)
            {
                _storesEnumerator.MoveNext();
            }

            while (_storesEnumerator.Moved)
            {
                var enumerator = _storesEnumerator.Current;
                while (enumerator.MoveNext())
                {
                    // Returns with the outer enumerator still on this priority, so the next call
                    // keeps drawing from it until its quota is spent or its store has nothing
                    // left.
                    return enumerator.Current;
                }

                // Clears this priority's count so it gets a full quota on the next cycle.
                enumerator.Reset();
                _storesEnumerator.MoveNext();
            }

            // Example with two priorities of Multiplier 3 and 1, both well stocked: calls one to
            // three return items from the first priority and call four from the second. Call five
            // finds both turns used up, reaches this reset and returns null, and call six starts a
            // new cycle.
            _storesEnumerator.Reset();
        }

        return null;
    }

    public void Remove(Guid activityId)
    {
        lock (_lock)
        {
            foreach (var store in _stores.Values)
            {
                store.Remove(activityId);
            }
        }
    }
}

/// <summary>
/// Gives one priority's store a turn capped at the priority's Multiplier.
/// </summary>
internal class DeploymentActivityParameterStoreItemsEnumerator : IEnumerator<DeploymentActivityParametersModel>
{
    readonly PriorityDescriptor _priority;
    readonly DeploymentActivityParametersStore _store;
    int _itemsRead;
    DeploymentActivityParametersModel? _currentItem;

    public DeploymentActivityParameterStoreItemsEnumerator(PriorityDescriptor priority, DeploymentActivityParametersStore store)
    {
        _store = store;
        _priority = priority;
    }

    public bool MoveNext()
    {
        // Once the quota is used, the store is not asked again until Reset.
        if (_itemsRead < _priority.Multiplier)
        {
            _currentItem = _store.GetNext();
            if (_currentItem != null)
            {
                // Only items actually returned count toward the quota.
                _itemsRead++;
            }
        }
        else
        {
            _currentItem = null;
        }

        return _currentItem != null;
    }

    public void Reset()
    {
        // Clears only the count; the store's own sequence mark stays, so the next turn continues
        // past the items already handed out.
        _itemsRead = 0;
        _currentItem = null;
    }

    /// <summary>
    /// Throws when there is no current item, as after a MoveNext that returned false or after
    /// Reset.
    /// </summary>
    public DeploymentActivityParametersModel Current => _currentItem ?? throw new InvalidOperationException();

    object IEnumerator.Current => Current;
    public void Dispose()
    {
    }
}

/// <summary>
/// Moves over the priorities and exposes each one's item enumerator. Moved records whether the last
/// MoveNext landed on a priority.
/// </summary>
internal class DeploymentActivityParameterStoresEnumerator : IEnumerator<DeploymentActivityParameterStoreItemsEnumerator>
{
    readonly IReadOnlyDictionary<PriorityDescriptor, DeploymentActivityParameterStoreItemsEnumerator> _stores;
    readonly IEnumerator<PriorityDescriptor> _priorityEnumerator;

    public bool Moved { get; private set; }

    public DeploymentActivityParameterStoresEnumerator(IReadOnlyDictionary<PriorityDescriptor, DeploymentActivityParametersStore> stores)
    {
        // Each item enumerator is created once here and reused across cycles, which keeps its
        // count state between GetNext calls.
        var enumerators = new Dictionary<PriorityDescriptor, DeploymentActivityParameterStoreItemsEnumerator>(stores.Count);
        foreach (var store in stores)
        {
            enumerators.Add(store.Key, new DeploymentActivityParameterStoreItemsEnumerator(store.Key, store.Value));
        }
        _stores = enumerators.AsReadOnly();

        _priorityEnumerator = stores.Keys.GetEnumerator();
    }

    public void Dispose()
    {
        _priorityEnumerator.Dispose();
        foreach (var store in _stores.Values)
        {
            store.Dispose();
        }
    }

    public bool MoveNext()
    {
        Moved = _priorityEnumerator.MoveNext();
        return Moved;
    }

    public void Reset()
    {
        _priorityEnumerator.Reset();
        Moved = false;
    }

    public DeploymentActivityParameterStoreItemsEnumerator Current => _stores[_priorityEnumerator.Current];

    object IEnumerator.Current => Current;
}
