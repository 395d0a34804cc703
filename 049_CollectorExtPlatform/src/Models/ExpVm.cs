/*
 * Describes one virtual machine record keyed by Id and InfrastructureId. It holds a display id and
 * name, addresses in a single string, an optional size, a protection domain, a region and two
 * cloud identifiers.
 */
using System;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Models;

public class ExpVm : Record
{
    /// <summary>
    /// AwsId and AwsAlias start as empty strings, while the other string properties start as null.
    /// </summary>
    [RecordField]
    public string AwsId { get; set; } = "";
    [RecordField]
    public string AwsAlias { get; set; } = "";

    public ExpVm() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("F5692D5D-6F33-4CB4-B71F-F7BAEF8E6550");
    /// <summary>
    /// The name string passed here is "ExpVM", which differs in casing from the type name ExpVm.
    /// </summary>
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpVM", typeof(ExpVm)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get; set; }
    [RecordField]
    [RecordKey]
    public string InfrastructureId { get; set; }
    [RecordField]
    public string DisplayUid { get; set; }
    [RecordField]
    public string DisplayName { get; set; }
    [RecordField]
    public string IpAddresses { get; set; }
    [RecordField]
    public long? Size { get; set; }
    [RecordField]
    public string ProtectionDomainName { get; set; }
    [RecordField]
    public string Region { get; set; }
}
