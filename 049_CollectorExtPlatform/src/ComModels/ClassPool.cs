/*
 * Indexes ClassInfo instances by Id for lookup through IClassPool, and prints them as a readable
 * schema. It reports itself as a deployment data cache target, but its other IDeploymentTarget
 * members throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Collector.ExtPlatform.Extensions;

using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class ClassPool(params ClassInfo[] classes) : IClassPool, IDeploymentTarget
{
    /// <summary>
    /// ToDictionary throws ArgumentException if two classes share an Id.
    /// </summary>
    private readonly Dictionary<Guid, ClassInfo> _classes = classes.ToDictionary(c => c.Id);

    /// <summary>
    /// Returns null for an unknown id, whereas the IClassPool indexer throws KeyNotFoundException.
    /// </summary>
    public ClassInfo TryGetClassInfo(Guid id) => _classes.TryGetValue(id, out var cls) ? cls : null;

    IEnumerator IClassPool.GetEnumerator() => _classes.Values.Cast<IClass>().GetEnumerator();
    IClass IClassPool.this[Guid id] => _classes[id];

    public Guid             Uid        => throw new NotSupportedException();
    string IDeploymentTarget.Name => throw new NotSupportedException();
    public EDeploymentTarget TargetType => EDeploymentTarget.DeploymentDataCache;
    public object Deploy(object resource, IDeploymentData data) => throw new NotSupportedException();
    public override string ToString()
    {
        var str = new StringBuilder();
        foreach (ClassInfo c in _classes.Values)
        {
            str.AppendLine(c.Name).AppendLine("{");
            // Enumerating a ClassInfo yields its Members, so this prints one line per member with
            // its type.
            foreach (ClassMember m in c.OfType<ClassMember>())
                str.AppendLine($"\t{m.PropertyType.ToStringSmart()} {m.Name}");
            str.AppendLine("}").AppendLine();
        }

        return str.ToString();
    }
}
