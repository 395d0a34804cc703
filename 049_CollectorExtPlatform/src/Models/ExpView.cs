/*
 * Describes one view record keyed by Id together with InfrastructureId. It names its root object
 * by id and gives its kind through an ObjectViewType wrapper. The class descriptor is created
 * lazily and passed to Record by the constructor.
 */
using System;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Models;

public class ExpView : Record
{
    public ExpView() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("BA406083-16A5-496B-BF36-22EE4BA562C3");
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpView", typeof(ExpView)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get; set; }
    [RecordField]
    [RecordKey]
    public string InfrastructureId { get; set; }
    [RecordField]
    public string DisplayName { get; set; }
    [RecordField]
    public string RootObjectId { get; set; }
    [RecordField]
    public ObjectViewType Type { get; set; }
}
