/*
 * A record describing one Cosmos database, stored in CollectionAzureCosmosDatabase. Besides the
 * shared id, server and name fields, it holds status, account type, subscription, region and a
 * restore timestamp, and its class metadata is created lazily from ClassId.
 */
using System;
using Collector.ExtPlatform.ComModels;


namespace Collector.ExtPlatform.Models;

public class ExpAzureCosmosDatabase : Record
{
  public const string CollectionName = "CollectionAzureCosmosDatabase";
  public ExpAzureCosmosDatabase() : base(ClassInfo)
  {

  }

  public static ClassInfo ClassInfo => LazyClassInfo.Value;
 
  /// <summary>
  /// Id and InfrastructureId both carry RecordKey, so records are told apart by the pair.
  /// </summary>
  [RecordField]  [RecordKey]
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
  public System.String
    DisplayUid
  { get; set; }
  [RecordField]
  public String
     Status
  { get; set; }
 
  [RecordField]
  public String
     AccountType
  { get; set; }
  /// <summary>
  /// Unlike the DateTimeOffset times on the database rows, this is a plain DateTime with no offset,
  /// and null when unset.
  /// </summary>
  [RecordField]
  public DateTime?
     LatestRestorableTimestamp
  { get; set; }
 
  /// <summary>
  /// Nullable, so an absent size is not read as zero.
  /// </summary>
  [RecordField]
  public Int64?
     SourceSize
  { get; set; }
  [RecordField]
  public String
     SubscriptionId
  { get; set; }
  [RecordField]
  public String
     RegionId
  { get; set; }
  [RecordField]
  public String
     RegionDisplayName
  { get; set; }
 
  [RecordField]
  public String
    PostgresVersion
  { get; set; }
 
  public static readonly Guid ClassId = System.Guid.Parse("81539F60-A8DB-4FA1-9E69-F4AFEE9B2A6B");
  private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpAzureCosmosDatabase), typeof(ExpAzureCosmosDatabase)));
}
