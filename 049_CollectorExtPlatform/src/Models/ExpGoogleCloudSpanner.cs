/*
 * A record describing one Spanner instance, stored in CollectionGoogleCloudSpanners. It is keyed
 * by Id and InfrastructureId and adds project, config and location fields, with Locations held as
 * a single string; its class metadata is built lazily from ClassId.
 */
using System;
using Collector.ExtPlatform.ComModels;


namespace Collector.ExtPlatform.Models;

public class ExpGoogleCloudSpanner : Record
{
  public const string CollectionName = "CollectionGoogleCloudSpanners";
  public ExpGoogleCloudSpanner() : base(ClassInfo)
  {

  }

  public static ClassInfo ClassInfo => LazyClassInfo.Value;
 
  /// <summary>
  /// Both Id and InfrastructureId are marked RecordKey, so they are read together as the key.
  /// </summary>
  [RecordField] [RecordKey]
  public String Id
  { get; set; } 
 
  [RecordField]  [RecordKey]
  public String
     InfrastructureId
  { get; set; }
 
  [RecordField]
  public System.String
     ServerId
  { get; set; }
 
  [RecordField]
  public System.String
     DisplayName
  { get; set; }
 
  [RecordField]
  public String
     Name
  { get; set; }
 
  [RecordField]
  public String
     ProjectId
  { get; set; }
 
  [RecordField]
  public String
     ConfigName
  { get; set; }
 
  /// <summary>
  /// A single string field, so any list of locations has to be packed into one value.
  /// </summary>
  [RecordField]
  public String
     Locations
  { get; set; }
 
  [RecordField]
  public String
     DisplayUid
  { get; set; }
 
  [RecordField]
  public String
     Region
  { get; set; }
 
  public static readonly Guid ClassId = System.Guid.Parse("1127859B-4596-450C-AF53-3809E911CCD8");
  private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpGoogleCloudSpanner), typeof(ExpGoogleCloudSpanner)));
}
