/*
 * Describes one policy record, linked to an infrastructure and a repository by their id strings.
 * It carries scheduling flags, creation and next-run times, a protection type, and arrays of
 * included and excluded objects. Only Id is marked as the key. The descriptor is created lazily on
 * the first read of ClassInfo, which the constructor performs.
 */
using System;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Models;

public class ExpPolicy : Record
{
    public ExpPolicy() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("DB59EC5F-37F2-4A37-9F6A-A29E0C1E2398");
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpPolicy", typeof(ExpPolicy)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get; set; }
    [RecordField]
    public string InfrastructureId { get; set; }
    [RecordField]
    public string DisplayName { get; set; }
    [RecordField]
    public string RepositoryId { get; set; }
    [RecordField]
    public string PolicyTag { get; set; }
    [RecordField]
    public ObjectPolicyProtectionType? Type { get; set; }
    /// <summary>
    /// This is non-nullable, so an unset value stays DateTime.MinValue rather than null;
    /// NextRunTimeUtc behaves the same way.
    /// </summary>
    [RecordField]
    public DateTime CreationDateUtc { get; set; }
    [RecordField]
    public DateTime NextRunTimeUtc { get; set; }
    [RecordField]
    public bool? IsScheduleConfigured { get; set; }
    [RecordField]
    public bool? IsScheduleEnabled { get; set; }
    [RecordField]
    public ObjectExclude[]? Excludes { get; set; }
    [RecordField]
    public ObjectInclude[]? Includes { get; set; }
}
