using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Cyleno.Deployment.Abstract;

/// <summary>
/// The store an activity's tasks share: values under key paths. A path is made of parts joined by KeySeparator;
/// the parts before the last one name the "object" that holds the value.
/// </summary>
public interface ITaskSharedStore : IEnumerable<KeyValuePair<string, object>>
{
    /// <summary>
    /// Throws KeyNotFoundException when the path holds no value.
    /// </summary>
    object Get(string valueKeyPath);

    void Set(string valueKeyPath, object value);

    bool TryGetValue(string valueKeyPath, [UnscopedRef] out object value);

    /// <summary>
    /// Paths of the objects directly under objectKeyPath (those that hold further parts).
    /// </summary>
    IList<string> GetChildObjectKeys(string objectKeyPath);

    /// <summary>
    /// Paths of the values directly under objectKeyPath.
    /// </summary>
    IList<string> GetPropertyKeys(string objectKeyPath);

    /// <summary>
    /// Removes the value at path and everything under it.
    /// </summary>
    void DeletePath(string path);

    bool ContainsKeyPath(string path);

    char KeySeparator { get; }
}
