/*
 * Describes one repository record linked to an infrastructure by InfrastructureId, with a display
 * name and a type kept as free text rather than an enum. Id is the sole key, and the descriptor is
 * built lazily through ClassInfo, which the constructor reads.
 */
using System;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Models;

public class ExpRepository : Record
{
    public ExpRepository() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("D904FB11-F9D1-449D-BF66-098B2E54384D");
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpRepository", typeof(ExpRepository)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get; set; }
    [RecordField]
    public string InfrastructureId { get; set; }
    [RecordField]
    public string DisplayName { get; set; }
    [RecordField]
    public string Type { get; set; }
}
