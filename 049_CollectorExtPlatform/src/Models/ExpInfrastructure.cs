/*
 * Describes one infrastructure as a record: a key Id, a display name, CPU core and socket counts,
 * and total memory in bytes. The class descriptor is built once, lazily, the first time ClassInfo
 * is read. The constructor reads it and hands it to the Record base.
 */
using System;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Models;

public class ExpInfrastructure : Record
{
    public ExpInfrastructure() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("7CEE35F5-293D-4E95-B645-0F05CE55F4AC");
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpInfrastructure", typeof(ExpInfrastructure)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get; set; }
    [RecordField]
    public string DisplayName { get; set; }
    [RecordField]
    public int CpuCoresCount { get; set; }
    [RecordField]
    public int CpuSocketsCount { get; set; }
    [RecordField]
    public long TotalMemoryInBytes { get; set; }
}
