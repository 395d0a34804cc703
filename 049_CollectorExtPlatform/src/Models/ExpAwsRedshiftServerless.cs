/*
 * A record describing one serverless Redshift resource, stored in CollectionAwsRedshiftServerless.
 * Apart from its ClassId and collection name, it has the same fields as ExpAwsRedshift, so the two
 * kinds remain separate record classes.
 */
using System;
using Collector.ExtPlatform.ComModels;


namespace Collector.ExtPlatform.Models;

public class ExpAwsRedshiftServerless : Record
{
    public const string CollectionName = "CollectionAwsRedshiftServerless";
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public ExpAwsRedshiftServerless() : base(ClassInfo)
    {

    }

    /// <summary>
    /// Both Id and InfrastructureId carry RecordKey and together form the record key.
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
       ServerId
    { get; set; }

    [RecordField]
    public String
       DisplayName
    { get; set; }

    /// <summary>
    /// Size is nullable, so no value can be recorded without implying zero.
    /// </summary>
    [RecordField]
    public Int64?
       Size
    { get; set; }

    [RecordField]
    public String
       Region
    { get; set; }

    [RecordField]
    public String
      RegionCode
    { get; set; }
 
    public static readonly Guid ClassId = System.Guid.Parse("C103387E-9F72-40B5-926E-7FB044CF6E2D");
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpAwsRedshiftServerless), typeof(ExpAwsRedshiftServerless)));
}
