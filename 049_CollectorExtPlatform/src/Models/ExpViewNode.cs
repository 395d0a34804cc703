/*
 * Describes one node of a view, keyed by Id, ViewId and InfrastructureId, with a display name, an
 * object type and a set of path strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Models;

public class ExpViewNode : Record
{
    /// <summary>
    /// The set compares ordinally and ignores case, so adding "Root" after "root" keeps only one
    /// entry. Enumeration order is not guaranteed, and that order carries into Path.
    /// </summary>
    public HashSet<string> PathSet = 
        new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    
    public ExpViewNode() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("E03AF8D5-8FC9-4B0A-A1D0-DD8EB4242D6C");
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpViewNode", typeof(ExpViewNode)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get; set; }
    [RecordField]
    [RecordKey]
    public string ViewId { get; set; }
    [RecordField]
    [RecordKey]
    public string InfrastructureId { get; set; }
    [RecordField]
    public string DisplayName { get; set; }
    /// <summary>
    /// Path is read-only: each read copies PathSet into a new array, so changes must go through
    /// PathSet.
    /// </summary>
    [RecordField]
    public string[] Path => PathSet.ToArray();
    [RecordField]
    public ObjectViewNodeType ObjectType { get; set; }
}
