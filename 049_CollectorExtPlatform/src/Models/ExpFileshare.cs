/*
 * A record for one file share, stored in CollectionFileshares. It is keyed by Id and
 * InfrastructureId and carries display, size and region fields, and its class metadata is built
 * once, on first access.
 */
using System;
using Collector.ExtPlatform.ComModels;


namespace Collector.ExtPlatform.Models;

public class ExpFileshare : Record
{
    public const string CollectionName = "CollectionFileshares";
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public ExpFileshare() : base(ClassInfo)
    {

    }

    /// <summary>
    /// Id and InfrastructureId both carry RecordKey and together identify the share.
    /// </summary>
    [RecordField] [RecordKey]
    public string Id
    { get; set; }

    [RecordField] [RecordKey]
    public string
       InfrastructureId
    { get; set; }

    [RecordField]
    public String
       DisplayUid
    { get; set; }

    [RecordField]
    public String
       DisplayName
    { get; set; }

    /// <summary>
    /// Nullable, so an unknown size is kept apart from zero.
    /// </summary>
    [RecordField]
    public Int64?
       Size
    { get; set; }

    [RecordField]
    public String
      Region
    { get; set; }

    public static readonly Guid ClassId = System.Guid.Parse("4214C8BB-8507-4A33-B7F5-01FA3A0AB2F9");
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpFileshare), typeof(ExpFileshare)));
}
