/*
 * Holds one member of a group as a record keyed jointly by Id, OrganizationId and the raw string
 * id. GroupId points at the owning group as a plain field rather than a key. No parsing is defined
 * here, so callers set every property.
 */
using System;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Models;

public class VbmGroupMember : Record
{
    public const String CollectionName = "CollectionGroupMembers";
    public static readonly Guid ClassId = Guid.Parse("49AD1D41-DA0D-4FE0-8231-66BB068BB5B1");

    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, "GroupMember", typeof(VbmGroupMember)));

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmGroupMember() : base(ClassInfo)
    {
    }

    [RecordKey] public Guid Id { get; set; }

    [RecordKey] public Guid OrganizationId { get; set; }

    /// <summary>
    /// RawId is part of the key, so members that differ only by raw id are separate records.
    /// </summary>
    [RecordKey] public String? RawId { get; set; }

    [RecordField] public Guid GroupId { get; set; }

    [RecordField] public String? Name { get; set; }

    [RecordField] public String? Login { get; set; }

    [RecordField] public VbmGroupMemberType? Type { get; set; }

    [RecordField] public Boolean? IsCloud { get; set; }
}
