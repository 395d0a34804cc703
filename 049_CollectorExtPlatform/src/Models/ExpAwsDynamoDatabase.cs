/*
 * A record describing one DynamoDB database, stored in the CollectionAwsDynamoDb collection.
 * ClassInfo is created lazily from the fixed ClassId.
 */
using System;
using Collector.ExtPlatform.ComModels;


namespace Collector.ExtPlatform.Models;

public class ExpAwsDynamoDatabase : Record
{
  public const string CollectionName = "CollectionAwsDynamoDb";
  public ExpAwsDynamoDatabase() : base(ClassInfo)
  {

  }

  public static ClassInfo ClassInfo => LazyClassInfo.Value;
 
  /// <summary>
  /// Both Id and InfrastructureId are marked RecordKey, so each enters the record's key.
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
 
  /// <summary>
  /// Size is nullable, so a record can carry no size at all rather than zero.
  /// </summary>
  [RecordField]
  public Int64?
     Size
  { get; set; }
 
  [RecordField]
  public String
     Region
  { get; set; }
 
  public static readonly Guid ClassId = System.Guid.Parse("6489BE7F-7F36-4572-A425-72396B1F6003");
  private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpAwsDynamoDatabase), typeof(ExpAwsDynamoDatabase)));
}
