/*
 * A record naming one supported API version, keyed by that version, with a display name, stored in
 * the collection named by CollectionName.
 */
using System;
using Collector.ExtPlatform.ComModels;


namespace Collector.ExtPlatform.Models;

public class ExpApiVersion : Record
{
  public const string CollectionName = "CollectionSupportedApi";
  
  public ExpApiVersion() : base(ClassInfo)
  {

  }

  public static ClassInfo ClassInfo => LazyClassInfo.Value;
 
  [RecordKey]
  [RecordField]
  public Version
     ApiVersion
  { get; set; }
 
  [RecordField]
  public String
     FriendlyName
  { get; set; }
 
  public static readonly Guid ClassId = Guid.Parse("062387B2-9CF6-4C5E-9759-F98605FB0DF2");
  /// <summary>
  /// The ClassInfo is built on first access, at the latest when the first instance passes it to the
  /// base constructor.
  /// </summary>
  private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpApiVersion), typeof(ExpApiVersion)));
}
