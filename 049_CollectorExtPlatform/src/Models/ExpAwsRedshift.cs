/*
 * A record describing one Redshift cluster, stored in CollectionAwsRedshift. It carries a
 * RegionCode alongside Region, and its class metadata is built lazily from ClassId.
 */
using System;
using Collector.ExtPlatform.ComModels;


namespace Collector.ExtPlatform.Models;

public class ExpAwsRedshift : Record
{
    public const string CollectionName = "CollectionAwsRedshift";
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    public ExpAwsRedshift() : base(ClassInfo)
    {

    }

  /// <summary>
  /// Id and InfrastructureId are both marked RecordKey, so neither alone identifies the record.
  /// </summary>
  [RecordField] [RecordKey]
  public string Id
  { get; set; }
 
  [RecordField]  [RecordKey]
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
 
  [RecordField]
  public Int64?
     Size
  { get; set; }
 
  [RecordField]
  public String
     Region
  { get; set; }
 
  /// <summary>
  /// Stored as a separate field from Region, so the two strings are kept independently.
  /// </summary>
  [RecordField]
  public String
    RegionCode
  { get; set; }
 
  public static readonly Guid ClassId = System.Guid.Parse("E857F795-3F7F-441B-A7B6-ADBD9B2C1FC6");
  private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpAwsRedshift), typeof(ExpAwsRedshift)));
}
