/*
 * A generic database record stored in CollectionDatabases. Its key is formed from Id and
 * InfrastructureId, and it carries display, size, region, engine and server details plus optional
 * status and type enums from MelneRio.Enums.
 */
using System;
using Collector.ExtPlatform.ComModels;
using MelneRio.Enums;


namespace Collector.ExtPlatform.Models;

public class ExpDatabase : Record
{
    public const string CollectionName = "CollectionDatabases";
    public ExpDatabase() : base(ClassInfo)
    {

    }

    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    /// <summary>
    /// Both Id and InfrastructureId are marked RecordKey, so the same Id under a different
    /// infrastructure is a different key.
    /// </summary>
    [RecordField]
    [RecordKey]
    public string Id
    { get; set; }

    [RecordField]
    [RecordKey]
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
      Engine
    { get; set; }

    /// <summary>
    /// Status and Type are nullable enums, so a record may hold neither value instead of falling
    /// back to an enum default.
    /// </summary>
    [RecordField]
    public BpExpDatabaseStatus?
      Status
    { get; set; }

    [RecordField]
    public BpExpDatabaseType?
      Type
    { get; set; }

    [RecordField]
    public String
      ServerName
    { get; set; }

    public static readonly Guid ClassId = System.Guid.Parse("78AB01E9-FC0D-42E3-829C-AB646329DF80");
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(ExpDatabase), typeof(ExpDatabase)));
}
