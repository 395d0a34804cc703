/*
 * Wraps an ITaskSharedStore and forwards every member to it. The only addition is an
 * information-level log line with the runtime type of each value read through Get or a successful
 * TryGetValue. Writes, deletions, enumeration, key queries and KeySeparator pass through unchanged
 * and are not logged.
 */
using Microsoft.Extensions.Logging;
using System.Diagnostics.CodeAnalysis;
using Cyleno.Deployment.Abstract;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders;

internal class TaskStoreWithLogging : ITaskSharedStore
{
    private readonly ILogger _logger;
    private readonly ITaskSharedStore _store;

    public TaskStoreWithLogging(ITaskSharedStore store, ILogger logger)
    {
        _store = store;
        _logger = logger;
    }

    public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
    {
        return _store.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return _store.GetEnumerator();
    }

    /// <summary>
    /// The log reads value.GetType() after the underlying read, so a null stored value throws a
    /// NullReferenceException here instead of being returned.
    /// </summary>
    public object Get(string valueKeyPath)
    {
        var value = _store.Get(valueKeyPath);
        _logger.LogInformation($"{valueKeyPath} is {value.GetType()}");
        return value;
    }

    public void Set(string valueKeyPath, object value)
    {
        _store.Set(valueKeyPath, value);
    }

    /// <summary>
    /// The log line is written only when the inner lookup succeeds. On a miss, the out value is
    /// whatever the inner store set, and no log line is written.
    /// </summary>
    public bool TryGetValue(string valueKeyPath, [UnscopedRef] out object value)
    {
        if (_store.TryGetValue(valueKeyPath, out value))
        {
            _logger.LogInformation($"{valueKeyPath} is {value.GetType()}");
            return true;
        }

        return false;
    }

    public IList<string> GetChildObjectKeys(string objectKeyPath)
    {
        return _store.GetChildObjectKeys(objectKeyPath);
    }

    public IList<string> GetPropertyKeys(string objectKeyPath)
    {
        return _store.GetPropertyKeys(objectKeyPath);
    }

    public void DeletePath(string path)
    {
        _store.DeletePath(path);
    }

    public bool ContainsKeyPath(string path)
    {
        return _store.ContainsKeyPath(path);
    }

    public char KeySeparator => _store.KeySeparator;
}
