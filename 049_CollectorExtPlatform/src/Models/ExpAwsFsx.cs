/*
 * A record describing one FSx file system, with the same fields as the other AWS records, stored
 * in CollectionAwsFsx. Its class metadata is built once, on first access.
 */
using System;
using Collector.ExtPlatform.ComModels;


namespace Collector.ExtPlatform.Models;

public class ExpAwsFsx : Record
{
  public const string CollectionName = "CollectionAwsFsx";

  public static ClassInfo ClassInfo => LazyClassInfo.Value;
 
  public ExpAwsFsx() : base(ClassInfo)
  {

  }

  /// <summary>
  /// Id and InfrastructureId both carry RecordKey and together make up the key.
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
  /// Nullable, so a missing size stays distinct from zero.
  /// </summary>
  [RecordField]
  public Int64?
     Size
  { get; set; }

  [RecordField]
  public String Region
  { get; set; }
 
  public static readonly Guid ClassId = System.Guid.Parse("0A3FD41D-5967-409C-8C9B-CA3F7697985A");
  private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpAwsFsx), typeof(ExpAwsFsx)));
}
